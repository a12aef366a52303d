/*
 * Sets up logging and a set of global paths and settings in Gc_Variable, then uses them to
 * download, unpack and apply program and notice updates. Startup code calls Gf_LogSetting first,
 * because it fills Gs_PARPATH, then Gf_NameSet, which builds the other paths from it, then
 * Gf_IniRead, which reads the settings file chosen there. The update flow runs in three steps:
 * Gf_RecieveVerUp fetches archives into per-entry release folders, Gf_Release decides which
 * folders to apply, and Gf_FileReplace copies their files with a backup and passes INI change
 * files to Gf_IniUpdate. Gf_MsgDownload and Pf_MsgReplace keep the notice folder current; the
 * remaining methods are code-to-label lookups, a batch runner and OLE DB helpers. Most methods log
 * and return false, -1 or an empty string instead of throwing.
 */
using System;
using System.Collections.Generic;

namespace LorvaTro
{
    /// <summary>
    /// 共通で使用する処理（メソッド）を集約したクラス
    /// </summary>
    public class Gc_Method
    {
        /// <summary>
        /// ログファイルの設定処理を行います。
        /// </summary>
        /// <param name="AppPath">実行中のアセンブリ名</param>
        /// <returns>
        /// true  :正常終了
        /// false :異常終了 
        /// </returns>
        public Boolean Gf_LogSetting(String AppPath)
        {
            // Any exception here, such as a null or malformed AppPath, is reported only as false
            // with no log entry, since the file target is configured only at the end of the try.
            try
            {
                // Holds the log file name chosen by the switch below; every case assigns it, so
                // the initial empty value is never used.
                String sFileLog = "";

                // The choice depends on the executable's file name alone, so AppPath may be a full
                // path: two known names get their own log file, and any other name falls back to
                // Gs_FILE_LOG.
                switch (System.IO.Path.GetFileName(AppPath))
                {
                    case Gc_Constant.Gs_INFOFILE:
                        sFileLog = Gc_Constant.Gs_INFO_FILE_LOG;
                        break;

                    case Gc_Constant.Gs_BUPFILE:
                        sFileLog = Gc_Constant.Gs_BKUP_FILE_LOG;
                        break;

                    default:
                        sFileLog = Gc_Constant.Gs_FILE_LOG;
                        break;
                }

                // Gs_PARPATH is the parent of the executable's folder plus a backslash. For
                // C:\A\bin\x.exe the folder is C:\A\bin and the result is C:\A\. Gf_NameSet and
                // most later methods build their paths on this value, so this method must run
                // before them.
                Gc_Variable.Gs_PARPATH = System.IO.Directory.GetParent(System.IO.Path.GetDirectoryName(AppPath)) + "\\";

                // The log sits in the Gs_LOGDIR folder under that parent; Gf_IniUpdate later
                // copies used INI change files into the same folder.
                String _sLogFile = Gc_Variable.Gs_PARPATH + Gc_Constant.Gs_LOGDIR + sFileLog;

                // A fresh configuration replaces whatever configuration NLog held before, so
                // calling this method twice keeps only the last file name.
                var config = new NLog.Config.LoggingConfiguration();

                var logfile = new NLog.Targets.FileTarget("logfile") { FileName = _sLogFile };
                var logconsole = new NLog.Targets.ConsoleTarget("logconsole");

                // The file receives Info, Warn and Error; the console receives Debug only. Trace
                // and Fatal match neither rule and are written nowhere.
                config.AddRule(NLog.LogLevel.Info, NLog.LogLevel.Error, logfile, "*");
                config.AddRule(NLog.LogLevel.Debug, NLog.LogLevel.Debug, logconsole, "*");

                // Assigning LogManager.Configuration applies these rules to loggers obtained from
                // LogManager, including LogOutput.
                NLog.LogManager.Configuration = config;

                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// One static logger shared by every instance, so the many short-lived Gc_Method objects
        /// created inside these methods all write through the same rules.
        /// </summary>
        public static NLog.ILogger LogOutput = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// 名称各種を設定する処理
        /// </summary>
        /// <param name="AppPath">
        /// 実行中のアセンブリ名
        /// </param>
        /// <param name="args">
        /// 実行時に渡されたパラメータ
        /// </param>
        /// <returns>
        /// true  :正常終了
        /// false :異常終了 
        /// </returns>
        public Boolean Gf_NameSet(String AppPath, String[] args)
        {
            // An empty string means the value was not given on the command line; each one is
            // replaced by its default after the argument loop.
            String sInifile = "";
            String sSysDir  = "";
            String sSysPg   = "";
            String sSysDb   = "";

            // Gs_INIPATH is built from Gs_PARPATH, so Gf_LogSetting must already have run.
            try
            {
                // iniファイルフォルダの箱詰め
                Gc_Variable.Gs_INIPATH = Gc_Variable.Gs_PARPATH + Gc_Constant.Gs_INIDIR;

                // Arguments are handled in order, so a later KEY:value overrides an earlier one
                // for the same key.
                foreach (String wArg in args)
                {
                    // The bare argument OTC, in any case, sets all four names to fixed constants,
                    // stores OTC in Gs_NETOPT and ends the loop. Arguments after it are neither
                    // parsed nor logged, and OTC itself is not logged.
                    if (wArg.ToUpper() == "OTC")
                    {
                        sSysPg  = Gc_Constant.Gs_VANPGFILE_O;
                        sSysDb  = Gc_Constant.Gs_VANDBFILE_O;
                        sInifile = Gc_Constant.Gs_INIFILE_O;
                        sSysDir = Gc_Constant.Gs_SYSDIR;


                        Gc_Variable.Gs_NETOPT = "OTC";
                        break;
                    }

                    // Other arguments are split on ':' and aArg[1] is taken as the value. A known
                    // key with no colon throws IndexOutOfRange, which the catch turns into false.
                    // Unknown keys are ignored but still logged.
                    String[] aArg = wArg.Split(':');
                    switch (aArg[0].ToUpper())
                    {
                        case "INI":
                            sInifile = aArg[1];
                            break;

                        case "SYSDIR":
                            sSysDir  = aArg[1];
                            break;

                        case "SYSPG":
                            sSysPg  = aArg[1];
                            break;

                        case "SYSDB":
                            sSysDb  = aArg[1];
                            break;

                    }
                    // Each parsed argument is logged, including unrecognised ones, so the log
                    // shows the exact command line that was used.
                    LogOutput.Info(wArg);

                }

                // Each name falls back to its default when no argument supplied it. The ini file
                // name is joined to Gs_INIPATH, and the program folder goes through Gf_AdjustDir.
                sInifile = sInifile == "" ? Gc_Constant.Gs_INIFILE_V : sInifile;
                Gc_Variable.Gs_INIFILE = Gc_Variable.Gs_INIPATH + sInifile;
                Gc_Variable.Gs_VANDIR = Gf_AdjustDir(sSysDir == "" ? Gc_Constant.Gs_SYSDIR : sSysDir);
                Gc_Variable.Gs_VANPGFILE = sSysPg == "" ?  Gc_Constant.Gs_VANPGFILE_V : sSysPg;
                Gc_Variable.Gs_VANDBFILE = sSysDb == "" ?  Gc_Constant.Gs_VANDBFILE_V : sSysDb;
                Gc_Variable.Gs_NETOPT    = Gc_Variable.Gs_NETOPT == "" ? "" : Gc_Variable.Gs_NETOPT;

                // おくすりばんポータル置き場
                Gc_Variable.Gs_MAINPATH = Gc_Variable.Gs_PARPATH + Gc_Constant.Gs_MAINDIR;

                // おくすりばんポータル置き場 - 個別お知らせ
                Gc_Variable.Gs_MSGPATH = Gc_Variable.Gs_PARPATH + Gc_Constant.Gs_MSGDIR;

                // Gs_PGPATH joins Gs_PARPATH with Gs_VANDIR as chosen above. The work folder and
                // Gs_TenFileName, set next, sit beside the executable rather than under
                // Gs_PARPATH.
                Gc_Variable.Gs_PGPATH = Gc_Variable.Gs_PARPATH + Gc_Variable.Gs_VANDIR;

                // おくすりばんポータル置き場 - 作業用
                Gc_Variable.Gs_WRKDIR = Gf_AdjustDir(System.IO.Path.GetDirectoryName(AppPath)) + Gc_Constant.Gs_WRKDIR;

                // おくすりばんポータル置き場 - 解凍用
                Gc_Variable.Gs_RELPATH = Gc_Variable.Gs_PARPATH + Gc_Constant.Gs_RELDIR;

                // 元帳照会ファイルパス箱詰め
                Gc_Variable.Gs_TenFileName = Gf_AdjustDir(System.IO.Path.GetDirectoryName(AppPath)) + Gc_Constant.Gs_TENFILE;
                
                // 本部用ポータルであることを判別する
                if (System.IO.File.Exists(Gc_Variable.Gs_PARPATH + Gc_Constant.Gs_HONBUDIR + Gc_Constant.Gs_HONBUFILE))
                {
                    // Gb_Honbu is only ever set to true here, never reset, so it is true once the
                    // marker file Gs_HONBUFILE under Gs_HONBUDIR has been seen.
                    Gc_Variable.Gb_Honbu = true;
                }

                // Every derived value is logged, so a startup log shows the exact paths in use.
                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-各種名称設定：Gs_INIFILE[" + Gc_Variable.Gs_INIFILE + "]");
                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-各種名称設定：Gs_VANDIR[" + Gc_Variable.Gs_VANDIR + "]");
                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-各種名称設定：Gs_VANPGFILE[" + Gc_Variable.Gs_VANPGFILE + "]");
                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-各種名称設定：Gs_VANDBFILE[" + Gc_Variable.Gs_VANDBFILE + "]");
                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-各種名称設定：Gs_NETOPT[" + Gc_Variable.Gs_NETOPT + "]");
                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-各種名称設定：Gs_PARPATH[" + Gc_Variable.Gs_PARPATH + "]");
                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-各種名称設定：Gs_PGPATH[" + Gc_Variable.Gs_PGPATH + "]");
                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-各種名称設定：Gs_INIPATH[" + Gc_Variable.Gs_INIPATH + "]");
                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-各種名称設定：Gs_MAINPATH[" + Gc_Variable.Gs_MAINPATH + "]");
                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-各種名称設定：Gs_MSGPATH[" + Gc_Variable.Gs_MSGPATH + "]");
                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-各種名称設定：Gs_WRKDIR[" + Gc_Variable.Gs_WRKDIR + "]");
                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-各種名称設定：Gs_RELPATH[" + Gc_Variable.Gs_RELPATH + "]");
                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-各種名称設定：Gs_TenFileName[" + Gc_Variable.Gs_TenFileName + "]");

                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-各種名称設定：Gb_Honbu[" + Gc_Variable.Gb_Honbu.ToString() + "]");

                return true;
            }
            catch (Exception e)
            {
                // Any exception, including a malformed argument, is logged with the method name
                // and reported as false. Values already assigned to Gc_Variable keep what they
                // were given.
                LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                return false;
            }
        }

        /// <summary>
        /// 引数のディレクトリが存在し、末尾に
        /// ￥がなければ付与して返却します。
        /// </summary>
        /// <param name="asDirName">
        /// 確認したいディレクトリ名
        /// </param>
        /// <returns>
        /// 補正したディレクトリ名
        /// 異常終了時は空文字
        /// </returns>
        public String Gf_AdjustDir(String asDirName)
        {
            try
            {
                // The backslash is added only when the string is non-blank and names an existing
                // directory; otherwise the input comes back unchanged. For example, an existing
                // C:\A gives C:\A\, an existing C:\A\ stays as it is, and a missing folder or a
                // file path is returned untouched. Callers in this file also pass file paths
                // through here, and those come back as they were.
                if ((asDirName.Trim() != "") && (System.IO.Directory.Exists(asDirName)))
                {
                    // Substring(Length - 1, 1) is the last character; the length is at least 1
                    // because the trimmed value is non-empty.
                    return asDirName + (asDirName.Substring(asDirName.Length - 1, 1) == "\\" ? "" : "\\");
                }

                return asDirName;
            }
            catch (Exception e)
            {
                // A null argument throws inside Trim and ends here, so the caller gets an empty
                // string rather than null.
                LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                return "";
            }
        }

        /// <summary>
        /// iniファイルの読取処理
        /// </summary>
        /// <returns>
        /// true  :正常終了
        /// false :異常終了 
        /// </returns>
        public Boolean Gf_IniRead()
        {
            // Must run after Gf_NameSet, which sets Gs_INIFILE, Gs_INIPATH, Gs_PARPATH and
            // Gs_PGPATH used below.
            try
            {
                // ファイルクラスのinstanciation
                xFLE wcFle = new xFLE();

                // wIni is a local copy, so the fallback below changes only the file read here.
                String wIni = Gc_Variable.Gs_INIFILE;

                // iniファイルが存在しない場合、取下げiniファイルを読込む
                if (!System.IO.File.Exists(wIni))
                {
                    // When the chosen settings file is missing, the default-named file in the same
                    // ini folder is read instead. Gs_INIFILE keeps the missing name, and
                    // Gf_IniUpdate, Gf_Release and Gf_GetSetDir still use it.
                    wIni = Gc_Variable.Gs_INIPATH + Gc_Constant.Gs_INIFILE_V;
                }

                // ＦＴＰ通信手段の取得
                Gc_Variable.Gi_FTPMODE = wcFle.Gf_ReadIniInt(wIni, "CONNECT", "FTPMODE", 0);
                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-INIファイル取得処理：Gi_FTPMODE[" + Gc_Variable.Gi_FTPMODE + "]");

                // 設定値取得（小売コード）
                Gc_Variable.Gs_KOUCD = wcFle.Gf_ReadIniStr(wIni, "SDNCD", "KOUCD", "");
                // KOUCD, TENCD and DLVER are required. An empty value logs an error and returns
                // false at once, so the later settings are not read and keep whatever values they
                // held before.
                if (Gc_Variable.Gs_KOUCD == "")
                {
                    LogOutput.Error("INIファイルに設定されている小売コードが正しくありません。");
                    return false;
                }
                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-INIファイル取得処理：Gs_KOUCD[" + Gc_Variable.Gs_KOUCD + "]");

                // 設定値取得（店コード）
                Gc_Variable.Gs_TENCD = wcFle.Gf_ReadIniStr(wIni, "SDNCD", "TENCD", "");
                if (Gc_Variable.Gs_TENCD == "")
                {
                    LogOutput.Error("INIファイルに設定されている店コードが設定されていません。");
                    return false;
                }
                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-INIファイル取得処理：Gs_TENCD[" + Gc_Variable.Gs_TENCD + "]");

                // バージョン情報の取得
                Gc_Variable.Gs_VER = wcFle.Gf_ReadIniStr(wIni, "CONNECT", "DLVER", "");       
                if (Gc_Variable.Gs_VER == "")
                {
                    LogOutput.Error("バージョン情報が設定されていません。");
                    return false;
                }
                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-INIファイル取得処理：Gs_VER[" + Gc_Variable.Gs_VER + "]");
                

                // SDNインストールファイル置き場の取得
                Gc_Variable.Gs_SDNDIR = wcFle.Gf_ReadIniStr(wIni, "DIRSET", "VAN_PG", "");
                // A missing VAN_PG only logs an error; reading continues with Gs_SDNDIR left
                // empty.
                if (Gc_Variable.Gs_SDNDIR == "")
                {
                    LogOutput.Error("インストールフォルダ情報が設定されていません。");
                }
                else
                {
                    Gc_Variable.Gs_SDNDIR = Gf_AdjustDir(Gc_Variable.Gs_SDNDIR);
                }
                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-INIファイル取得処理：Gs_SDNDIR[" + Gc_Variable.Gs_SDNDIR + "]");

                // 自動通信タイムアウト時間取得
                Gc_Variable.Gl_IniTimeout = wcFle.Gf_ReadIniInt(wIni, "CONNECT", "TIMEOUT", Gc_Constant.DEF_TIMEOUT);
                // The TIMEOUT value has 5 added and is multiplied by 60 * 1000, so a setting of 10
                // becomes (10 + 5) * 60 * 1000 = 900000. The result overwrites the raw setting in
                // the same field, so this step must run once per read.
                Gc_Variable.Gl_IniTimeout = (Gc_Variable.Gl_IniTimeout + 5) * 60 * 1000;
                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-INIファイル取得処理：Gl_IniTimeout[" + Gc_Variable.Gl_IniTimeout + "]");
                
                // 起動モードを取得
                Gc_Variable.Gs_USRMODE = wcFle.Gf_ReadIniStr(wIni, "MODE", "KIND", "Admin");
                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-INIファイル取得処理：Gs_USRMODE[" + Gc_Variable.Gs_USRMODE + "]");
                
                // Control PG取得-KANRIFLG
                Gc_Variable.Gs_KANRIFLG = wcFle.Gf_ReadIniStr(wIni, "SDNCD", "KANRIFLG", "");
                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-INIファイル取得処理：Gs_KANRIFLG[" + Gc_Variable.Gs_KANRIFLG + "]");

                // Control PG取得-KANRINAME
                Gc_Variable.Gs_KANRINAME = wcFle.Gf_ReadIniStr(wIni, "SDNCD", "KANRINAME", "");
                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-INIファイル取得処理：Gs_KANRINAME[" + Gc_Variable.Gs_KANRINAME + "]");

                // 通信モードを取得
                Gc_Variable.Gs_NETMODE = wcFle.Gf_ReadIniStr(wIni, "FTP", "NET_MODE", "0");
                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-INIファイル取得処理：Gs_NETMODE[" + Gc_Variable.Gs_NETMODE + "]");

                // Gs_RCV_DIR is cleared and Gs_VANPG2FILE reset to its default under Gs_PGPATH
                // before the optional second ini file can override them. Without this, a second
                // file that has been removed would leave earlier values in place.
                Gc_Variable.Gs_RCV_DIR = "";
                Gc_Variable.Gs_VANPG2FILE = Gc_Variable.Gs_PGPATH + Gc_Constant.Gs_VANPG2FILE_V; 

                // 子帳票（パーソナルアイパス）の場合とパターンでコントロール
                String wIni2 = Gc_Variable.Gs_PARPATH + Gc_Constant.Gs_INIDIR + Gc_Constant.Gs_INIFILE_S;
                // The second ini file in the ini folder is optional. RCV_DIR is taken as read,
                // even when empty.
                if (System.IO.File.Exists(wIni2))
                {
                    Gc_Variable.Gs_RCV_DIR = wcFle.Gf_ReadIniStr(wIni2, "DIRSET", "RCV_DIR", "");
                    
                    String wVanPG = "";

                    // RUN_FILE replaces the default program file only when it is non-empty; wVanPG
                    // is reused for RUN_NAME below.
                    wVanPG = wcFle.Gf_ReadIniStr(wIni2, "FILESET", "RUN_FILE", "");
                    if (wVanPG != "")
                    {
                        Gc_Variable.Gs_VANPG2FILE = wVanPG;
                    }

                    // RUN_NAME sets Gs_TITLENAME only when non-empty; when the file or the key is
                    // absent, Gs_TITLENAME keeps its earlier value.
                    wVanPG = wcFle.Gf_ReadIniStr(wIni2, "FILESET", "RUN_NAME", "");
                    if (wVanPG != "")
                    {
                        Gc_Variable.Gs_TITLENAME = wVanPG;
                    }

                }

                // 子パソコンの場合は、印刷、帳票作成、差替、再配信、についてはしない
                if ((Gc_Variable.Gs_RCV_DIR.Trim() != "") && (Gc_Variable.Gs_RCV_DIR.Substring(0,1) == "\\" ))
                {
                    // A receive folder starting with a backslash marks this machine as a child:
                    // Gb_Child becomes true and is not reset here. The Substring call is reached
                    // only when the trimmed value is non-empty. Gf_MsgDownload separately skips
                    // downloads when the value is exactly one backslash.
                    Gc_Variable.Gb_Child = true;
                }

                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-INIファイル取得処理：Gs_RCV_DIR[" + Gc_Variable.Gs_RCV_DIR + "]");
                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-INIファイル取得処理：Gs_VANPG2FILE[" + Gc_Variable.Gs_VANPG2FILE + "]");
                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-INIファイル取得処理：Gs_TITLENAME[" + Gc_Variable.Gs_TITLENAME + "]");
                LogOutput.Info(Gc_Variable.Gs_APPNAME + "-INIファイル取得処理：Gb_Child[" + Gc_Variable.Gb_Child.ToString() + "]");

                // Reaching here means every required key was found; the optional values are logged
                // just above.
                return true;
            }
            catch (Exception e)
            {
                LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                return false;
            }
        }

        /// <summary>
        /// 親画面のタイトルを設定
        /// </summary>
        /// <returns name="Gs_PG_TITLE"> </returns>
        public String Gf_GetTitle()
        {
            try
            {
                // KANRIFLG 1, 2 or 3 selects one of three fixed titles, but a non-empty KANRINAME
                // replaces any of them. Any other flag, including an empty one, gives Gs_PG_TITLE
                // and ignores KANRINAME. For example, flag 2 with an empty name returns
                // Gs_PG_TITLE2.
                switch (Gc_Variable.Gs_KANRIFLG)
                {
                    case "1":
                        return (Gc_Variable.Gs_KANRINAME == "" ? Gc_Constant.Gs_PG_TITLE1 : Gc_Variable.Gs_KANRINAME);
                    case "2":
                        return (Gc_Variable.Gs_KANRINAME == "" ? Gc_Constant.Gs_PG_TITLE2 : Gc_Variable.Gs_KANRINAME);
                    case "3":
                        return (Gc_Variable.Gs_KANRINAME == "" ? Gc_Constant.Gs_PG_TITLE3 : Gc_Variable.Gs_KANRINAME);
                    default:
                        return Gc_Constant.Gs_PG_TITLE;
                }
            }
            catch (Exception e)
            {
                LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                return "";
            }
        }

        /// <summary>
        /// おくすりばんロックファイルのチェックを行います。
        /// </summary>
        /// <returns>
        /// true  :正常終了
        /// false :おくすりばんロックファイル有り
        ///        異常終了
        /// </returns>
        public Boolean Gf_VanLockCheck()
        {
            try
            {
                // True means the lock file Gs_VANLOCK under Gs_PARPATH is absent, so work may go
                // ahead. An existing file and an exception both give false, and only the log tells
                // them apart.
                if (!System.IO.File.Exists(Gc_Variable.Gs_PARPATH + Gc_Constant.Gs_VANLOCK))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                return false;
            }
        }

        /// <summary>
        /// 作業用フォルダの存在チェックを行います。
        /// </summary>
        /// <param name="AppPath">実行中のアセンブリ名</param>
        /// <returns>
        /// true  :正常終了
        /// false :異常終了 
        /// </returns>
        public Boolean Gf_WorkAreaMake(String AppPath)
        {
            try
            {
                // Creates the work folder set by Gf_NameSet when it is missing; CreateDirectory
                // also creates any missing parent folders, and an existing folder leaves the call
                // returning true.
                if (!System.IO.Directory.Exists(Gc_Variable.Gs_WRKDIR))
                {
                    System.IO.Directory.CreateDirectory(Gc_Variable.Gs_WRKDIR);
                }
                return true;
            }
            catch (Exception e)
            {
                LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                return false;
            }
        }

        /// <summary>
        /// 二重起動防止チェックを行います。
        /// </summary>
        /// <returns>
        /// true  :正常終了
        /// false :異常終了 
        /// </returns>
        public Boolean Gf_dblStart()
        {

            // Counts running processes with this process's name, which always includes the current
            // one, so exactly one means no other instance is running. Any other program with the
            // same process name is counted too.
            try
            {
                // 起動プロセス名で複数起動の場合、エラーメッセージを返す。
                if (System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).Length == 1)
                {
                return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                return false;
            }

        }

        #region *** アーカイブファイル展開処理 ***

        /// <summary>
        /// 受信したアーカイブファイルを展開する処理を行います。
        /// </summary>
        /// <param name="sRcvFile">受信ファイル</param>
        /// <param name="asDstDir">解凍先ディレクトリ</param>
        /// <param name="bOverWrite">上書き有無</param>
        /// <returns>
        /// 0  … 正常終了
        /// 1  … 受信ファイルなし
        /// -1 … 異常終了
        /// </returns>
        public int Gf_RcvFileDeploy(String sRcvFile, String asDstDir, Boolean bOverWrite = true)
        {
            // Deploys a tar archive in four steps: extract into a temp folder beside it, delete
            // the archive, copy the extracted tree into asDstDir (overwriting unless bOverWrite is
            // false), then remove the temp folder. Returns 1 when the archive is missing, -1 on a
            // failed step or an exception, and 0 otherwise. The end message sits in finally, so it
            // is logged for every outcome.
            String wMsg = sRcvFile + "の展開を開始します。";
            LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);

            try
            {
                // This extra instance is used only for Gf_AdjustDir; it shares the static logger.
                Gc_Method wcMeth = new Gc_Method();
                xARC wcArc = new xARC();
                xFLE wcFle = new xFLE();

                // A missing archive is logged as an error but returns 1, not -1, so callers that
                // act only on -1 treat it as nothing to do.
                if (!System.IO.File.Exists(sRcvFile))
                {
                    LogOutput.Error("受信ファイルがありません（" + sRcvFile + "）");
                    return 1;
                }

                // 展開先フォルダのパスを作成
                String wTempDir = wcMeth.Gf_AdjustDir(System.IO.Path.GetDirectoryName(sRcvFile)) + "temp\\";

                // Gf_AdjustDir adds the separator because the archive's folder exists at this
                // point, giving a folder named temp next to the archive. Archives deployed one
                // after another from the same folder reuse it; it is created when missing.
                if (!System.IO.Directory.Exists(wTempDir))
                {
                    System.IO.Directory.CreateDirectory(wTempDir);
                }

                // ファイルを展開        
                if (!wcArc.Gf_DecompTar(sRcvFile, wTempDir))
                {
                    LogOutput.Error("受信ファイルの解凍に失敗しました（" + sRcvFile + "）");
                    return -1;
                }

                // 受信ファイルの削除を行う
                if (wcFle.Gf_DelFile(sRcvFile) != 0)
                {
                    LogOutput.Error("受信ファイルの削除に失敗しました（" + sRcvFile + "）");
                    return -1;
                }

                // 解凍フォルダの展開
                if (wcFle.Gf_CopyDir(wTempDir, asDstDir, bOverWrite) != 0)
                {
                    // The archive has already been deleted at this point, so a failed copy returns
                    // -1 and leaves the extracted files in the temp folder.
                    LogOutput.Error("解凍先ディレクトリへの展開に失敗しました（" + wTempDir + "）");
                    return -1;
                }

                // Tempフォルダの削除
                if (wcFle.Gf_DelDir(wTempDir) != 0)
                {
                    // Failing to remove the temp folder is logged, but the method still returns 0.
                    LogOutput.Error("解凍先ディレクトリの削除に失敗しました（" + wTempDir + "）");
                }

                return 0;
            }
            catch (Exception e)
            {
                LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                return -1;
            }
            finally
            {
                wMsg = sRcvFile + "の展開が終了しました。";
                LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
            }

        }






        #endregion

        #region *** 差し替え、INI更新処理 ***


        /// <summary>
        /// 差し替え設定ファイルを読み、適用する処理
        /// </summary>
        /// <param name="sFrDir">
        /// 差し替えファイル配置ディレクトリ
        /// </param>
        /// <returns>
        /// 正常終了
        /// 差し替え設定ファイルが存在しない場合
        /// 正常以外 … 差し替え処理、INI更新処理エラー
        /// </returns>
        public int Gf_FileReplace(String sFrDir)
        {
            // MDBファイルの配列の箱詰め
            List<String> wMdbfile = new List<String>();
            // File names whose version is compared before replacing. Gf_GetPGVer has a version
            // table for each of these nine names; any other delivered file is replaced without a
            // version check.
            wMdbfile.Add("LorvaTroPG.mde");
            wMdbfile.Add("LorvaTroHonbuPG.mde");
            wMdbfile.Add("LorvaTroRenkeiPG.mde");
            wMdbfile.Add("LorvaTroTyohyoPG.mde");
            wMdbfile.Add("LorvaTroMituPG.mdb");
            wMdbfile.Add("LorvaTroMentePG.mde");
            wMdbfile.Add("LorvaTroTogoPG.mde");
            wMdbfile.Add("LorvaTroBunsekiRenkeiPG.mde");
            wMdbfile.Add("LorvaTroBunsekiCalcPG.mde");


            // Reads the replacement list in sFrDir and applies it line by line. Returns 1 when
            // sFrDir does not exist and 0 when every line was handled. Returns -1 when the list
            // file is missing, a line is malformed, an INI update, backup or copy fails, the
            // backup folder cannot be removed, or an exception occurs.
            String wMsg = sFrDir + "からの差し替え処理を開始します。";
            LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);

            try
            {
                // The extra instance is used for Gf_AdjustDir and Gf_GetPGVer; Gf_IniUpdate and
                // Gf_GetSetDir are called on this instance directly.
                Gc_Method wcMeth = new Gc_Method();
                xFLE wcFle = new xFLE();

                // 引数の変数
                String wSfFile = "";
                String wDrFile = "";
                String wBpFile = "";

                // 差し替えファイルが存在しない時
                if (!System.IO.Directory.Exists(sFrDir))
                {
                    // A missing folder means nothing was delivered, and it is reported as 1, which
                    // Gf_Release logs and skips.
                    return 1;
                }

                // 差し替え設定ファイルの存在チェック
                String wRepFile = wcMeth.Gf_AdjustDir(sFrDir) + Gc_Constant.Gs_REPFILE;
                // The folder exists but has no list file; this counts as a failure (-1), unlike
                // the missing-folder case.
                if (!System.IO.File.Exists(wRepFile))
                {
                    LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":差し替え設定ファイル(" + wRepFile + ")がありません。");
                    return -1;
                }

                // The whole list is read before any change is made, so edits to the list file
                // during the run have no effect.
                String[] aTxtLine = System.IO.File.ReadAllLines(wRepFile);

                // 差し替え前ファイルのバックアップ先を作成      
                String wBupDir = wcMeth.Gf_AdjustDir(sFrDir) + Gc_Constant.Gs_BUPDIR;
                // Existing target files are copied into this backup folder before they are
                // overwritten. The folder is deleted only after every line succeeds, so any early
                // return leaves the backups in place.
                wcFle.Gf_MakeDir(wBupDir);

                // 差し替え設定ファイル内容を1行ずつ処理を行う
                foreach (String wTxtLine in aTxtLine)
                {
                    // [0]：差し替えファイル
                    // [1]：差し替え先ディレクトリ
                    String[] wRepLine = wTxtLine.Split('\t');

                    // Each line is tab-separated: the file name, then the target folder; extra
                    // fields are ignored. A line with fewer than two fields, including an empty
                    // line, stops processing with -1, and the lines already applied stay applied.
                    if (wRepLine.Length >= 2)
                    {
                        // INIファイルの差し替え
                        if ((wRepLine[0] == Gc_Constant.Gs_INIREPFILE_V) || (wRepLine[0] == Gc_Constant.Gs_INIREPFILE_P))
                        {

                            // A line naming one of the two INI change files is not copied. Its
                            // contents are merged into an ini file by Gf_IniUpdate, which also
                            // deletes the change file, and the line's second field is not used.
                            if (!Gf_IniUpdate(wRepLine[0], sFrDir))
                            {
                                LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":INIファイルの更新(" + wRepLine[0] + ")に失敗しました。");
                                return -1;
                            }

                            continue;
                        }

                        // 差し替え対象ファイルをアイパスのバックアップディレクトリにコピー
                        wSfFile = wcMeth.Gf_AdjustDir(sFrDir + wRepLine[0]);
                        // wSfFile is the delivered file and wBpFile its backup path; both come
                        // back from Gf_AdjustDir unchanged because they name files. When called
                        // from Gf_Release, sFrDir already ends in a backslash, because it passed
                        // through Gf_AdjustDir and was found to exist.
                        wBpFile = wcMeth.Gf_AdjustDir(wBupDir + wRepLine[0]);
                        // The target field may be a literal folder or a #key resolved through the
                        // ini files; an empty result skips this line without an error.
                        String wSetDir = Gf_GetSetDir(wRepLine[1]);

                        if (wSetDir == "")
                        {
                            LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wRepLine[1] + "は設定されていないため、差し替えを行いません。");
                        }
                        else
                        {
                            // A file with the same name as the running executable is never
                            // overwritten, since Windows keeps a running executable locked; it is
                            // logged and skipped.
                            if (System.IO.Path.GetFileName(wSfFile) == System.IO.Path.GetFileName(System.Windows.Forms.Application.ExecutablePath))
                            {
                                LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wSfFile + "は実行中のため、差し替えを行いません。");
                            }
                            else
                            {
                                // wDiDir gets a trailing backslash only if the target folder
                                // already exists; a missing one is created further down.
                                String wDiDir = wcMeth.Gf_AdjustDir(wSetDir);
                                // bMdb starts true, so files outside the version list are always
                                // copied.
                                Boolean bMdb = true;
                                // For the listed database programs, the delivered and installed
                                // versions are read and compared as strings with CompareTo, and
                                // the delivered file is skipped only when its version sorts lower.
                                // A missing installed file yields an empty string, which sorts
                                // below any non-empty version, so the copy goes ahead; equal
                                // versions are also replaced.
                                foreach (String aStr in wMdbfile)
                                {
                                    if (System.IO.Path.GetFileName(wSfFile) == aStr)
                                    {
                                        wDrFile = wDiDir + aStr;
                                        String sExFileVer = wcMeth.Gf_GetPGVer(wSfFile);                //展開ファイルバージョン
                                    	String sExistingFileVer = wcMeth.Gf_GetPGVer(wDrFile);        //差替え先ファイルバージョン

                                        if (sExFileVer.CompareTo(sExistingFileVer) < 0)               //展開ファイルバージョンの方が小さい時、差替えない。初期値は0
                                        {
                                            bMdb = false;
                                            LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wDrFile + "は先行配信PGのため、差し替えを行いません。");
                                        }

                                        // Names in the list are unique, so the search stops at the
                                        // first match.
                                        break;
                                    }
                                }

                                if (bMdb)
                                {
                                    // 差し替え先のディレクトリが存在しない時は作成
                                    if (!System.IO.Directory.Exists(wDiDir))
                                    {
                                        // The target folder is created so the backup and the copy
                                        // below have somewhere to point.
                                        System.IO.Directory.CreateDirectory(wDiDir);
                                    }

                                    // 差し替え先ファイルをバックアップフォルダにバックアップ
                                    wDrFile = wDiDir + System.IO.Path.GetFileName(wSfFile);
                                    // The current target is copied to the backup folder before it
                                    // is overwritten; a -1 from this copy or from the copy below
                                    // ends the whole run with -1.
                                    if (wcFle.Gf_CopyFile(wDrFile, wBpFile, true) == -1)
                                    {
                                        LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":差し替え先ファイル(" + wDrFile + ")のバックアップに失敗しました。");
                                        return -1;
                                    }

                                    // 展開先を強制上書きコピー
                                    if (wcFle.Gf_CopyFile(wSfFile, wDiDir, true) == -1)
                                    {
                                        LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":ファイルの差し替え(" + wDiDir + ")に失敗しました。");
                                        return -1;
                                    }

                                    // Each replaced file is logged, so the log lists exactly what
                                    // was changed.
                                    LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":ファイルの差し替え(" + wSfFile + "⇒" + wDiDir + ")を行いました。");
                                }
                            }
                        }
                    }
                    // 差し替え設定ファイル内容が差し替えファイル、差し替え先ディレクトリでない時       
                    else
                    {
                        return -1;
                    }
                }

                // バックアップの削除
                if (wcFle.Gf_DelDir(wBupDir) == -1)
                {
                    LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":バックアップの削除に失敗しました(" + wBupDir + ")");
                    return -1;
                }

                // Reaching here means every line was applied or skipped and the backup folder was
                // removed.
                return 0;
            }
            catch (Exception e)
            {
                LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                return -1;
            }
            finally
            {
                wMsg = sFrDir + "からの差し替え処理が終了しました。";
                LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
            }
        }

        /// <summary>
        /// INIファイル更新処理を行います。
        /// </summary>
        /// <param name="sFileName">
        /// INI変更設定ファイル名
        /// </param>
        /// <param name="sDirName">
        /// INI変更設定ファイル存在フォルダ
        /// </param>
        /// <returns>
        /// true  : 正常終了
        /// false : 異常終了 
        /// </returns>
        public Boolean Gf_IniUpdate(String sFileName, String sDirName)
        {
            // Merges a tab-separated change file into one ini file, then retires the change file.
            // The Gs_INIREPFILE_V name targets the main settings file Gs_INIFILE; any other name
            // targets the portal ini Gs_PTL_INIFILE in the ini folder. Returns false when the
            // change file is missing, a write fails or an exception occurs, and keys already
            // written stay written.
            String wMsg = "INIファイル更新処理（" + sFileName + "）を開始します。";
            LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);

            try
            {
                Gc_Method wcMeth = new Gc_Method();

                // INI変更設定ファイルまでの絶対パスを作成
                String wIni2File = wcMeth.Gf_AdjustDir(sDirName) + sFileName;

                // A missing change file means there is nothing to merge, and it is reported as
                // failure.
                if (!System.IO.File.Exists(wIni2File))
                {
                    wMsg = ":INI変更設定ファイル(" + wIni2File + ")が存在しません。";
                    LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + wMsg);
                    return false;
                }

                // Only two targets exist; Gf_FileReplace sends only the two change-file names
                // here.
                String wIniFile;

                // iniファイルの指定がvan.iniの場合はzaiko.iniに更新する
                if (sFileName == Gc_Constant.Gs_INIREPFILE_V)
                {
                    wIniFile = Gc_Variable.Gs_INIFILE;
                }
                // portalの場合はportalのiniに更新する
                else
                {
                    wIniFile = wcMeth.Gf_AdjustDir(Gc_Variable.Gs_INIPATH) + Gc_Constant.Gs_PTL_INIFILE;
                }

                // ファイルクラスのinstanciation
                xFLE wcFle = new xFLE();

                // Lines are read one at a time and each valid line is written at once, so a
                // failure partway leaves the earlier lines applied.
                using (System.IO.StreamReader adR = new System.IO.StreamReader(wIni2File))
                {
                    while (!adR.EndOfStream)
                    {
                        // Fields: section, key, and an optional value.
                        String[] aTab = adR.ReadLine().Split('\t');
                        String sType = "";

                        // With only two fields sType stays empty, so the key is written with an
                        // empty value.
                        if (aTab.Length == 3)
                        {
                            sType = aTab[2];
                        }

                        // [0]：セクション
                        // [1]：Iniファイルのセクションに存在するキー
                        // [2]：Iniファイルに設定するキーの値（空白可能）
                        if (aTab.Length == 2 || aTab.Length == 3)
                        {
                            // For example, the fields DIRSET, VAN_PG and a folder path set VAN_PG
                            // to that path in the DIRSET section.
                            if (!wcFle.Gf_WriteIni(wIniFile, aTab[0], aTab[1], sType)) 
                            {
                                wMsg = ":INIファイル(" + wIniFile + ")の更新に失敗しました。";
                                LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + wMsg);
                                return false;
                            }
                            else
                            {
                                wMsg = ":INIファイル(" + wIniFile + ")のセクション：" + aTab[0] + "に「" + aTab[1] + "=" + sType +"」を設定しました。";
                                LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + wMsg);
                            }
                            // After a valid line the checks below are skipped.
                            continue;
                        }

                        //行内容が規定のものではなく、さらに空行でない時
                        if (((aTab.Length == 1) && (aTab[0] != "")) || (aTab.Length >= 4))
                        {
                            // A single non-empty field, or four or more fields, is logged as a bad
                            // line and skipped without failing; an empty line is skipped silently.
                            wMsg = ":INI変更設定ファイル(" + wIni2File + ")の設定に誤りがあります。設定数：" + aTab.Length + "、設定内容：" + aTab[0];
                            LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + wMsg);
                        }
                    }

                }

                // INI2ファイルを作業ディレクトリからログディレクトリにコピー
                wcFle.Gf_CopyFile(wIni2File, wcMeth.Gf_AdjustDir(Gc_Variable.Gs_PARPATH) + Gc_Constant.Gs_LOGDIR, true);

                // 作業ディレクトリからINI2ファイルを削除
                System.IO.File.Delete(wIni2File);

                // By this point the change file has been copied into the log folder under
                // Gs_PARPATH and deleted from its delivery folder, so a second call for the same
                // folder finds no file and returns false.
                return true;
            }
            catch (Exception e)
            {
                LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                return false;
            }
            finally
            {
                wMsg = "INIファイル更新処理（" + sFileName + "）が終了しました。";
                LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
            }
        }


        /// <summary>
        /// リリース処理を行います。
        /// 強制的にリリース処理を行える様に引数を渡せるようにする
        /// </summary>
        /// <param name="sPgFile"></param>
        /// <returns></returns>
        public Boolean Gf_Release(String sPgFile, ForciblyRelease fr = ForciblyRelease.No)
        {
            // Walks the release entries in the CONNECT section of Gs_INIFILE and applies each
            // eligible release folder with Gf_FileReplace. Keys are one of the seven Gs_DLVER_
            // prefixes plus an index from 1 to 10, and each value is comma-separated. A failure in
            // one entry is logged and the next entry is tried, so the method returns false only
            // when an exception escapes.
            String wMsg = "リリース処理を開始します。";
            LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);

            try
            {
                // wcBas reads and writes the per-entry release date files; wcMeth is used for
                // Gf_AdjustDir.
                xFLE wcFle = new xFLE();
                xBAS wcBas = new xBAS();
                Gc_Method wcMeth = new Gc_Method();

                // The same seven prefixes, in the same order, as in Gf_RecieveVerUp.
                String[] aDlVer = new string[] {Gc_Constant.Gs_DLVER_COMMON,
                                                Gc_Constant.Gs_DLVER_VANNET,
                                                Gc_Constant.Gs_DLVER_TENPO,
                                                Gc_Constant.Gs_DLVER_HONBU,
                                                Gc_Constant.Gs_DLVER_RENKEI,
                                                Gc_Constant.Gs_DLVER_OPTION,
                                                Gc_Constant.Gs_DLVER_SDN};
                for (int j = 0; j < aDlVer.Length; j++)
                {
                    // Indices run upward from 1, and the first empty value ends that prefix, so an
                    // entry placed after a gap is never read.
                    for (int i = 1; i <= 10; i++)
                    {
                        // The key is the prefix followed by the index digits, for example prefix P
                        // with index 3 gives P3.
                        String sDlVer = aDlVer[j] + i;

                        wMsg = sDlVer + "のリリース処理を開始します。";
                        LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);


                        // iniファイル内のDLVERを分割する
                        String[] sVerBuf = wcFle.Gf_ReadIniStr(Gc_Variable.Gs_INIFILE, "CONNECT", sDlVer, "").Split(',');

                        // An empty value ends the scan for this prefix.
                        if (sVerBuf.Length == 0 || sVerBuf[0] == "")
                        {
                            // 以降のバージョン設定を読む必要がないので抜ける
                            break;
                        }

                        // PG参照、更新設定を更新
                        Boolean bFlg = false;
                        // A forced release takes every entry. Otherwise only entries with no
                        // second field, or with STOP as the second field, are considered, and the
                        // program file name filters them further: Gs_CTLFILE takes every such
                        // entry except control, Gs_BUPFILE every such entry except portal, and any
                        // other program only the control entry.
                        if (fr == ForciblyRelease.Yes)
                        {
                            // 強制リリース
                            bFlg = true;
                        }
                        else if (System.IO.Path.GetFileName(sPgFile).ToLower() == Gc_Constant.Gs_CTLFILE)
                        {
                            // psipasアイパスの場合は全更新
                            if ((sVerBuf.Length < 2 || sVerBuf[1] == "STOP") && (sVerBuf[0] != "control" && sVerBuf[0] != ""))
                            {
                                bFlg = true;
                            }
                        }
                        else if(System.IO.Path.GetFileName(sPgFile).ToLower() == Gc_Constant.Gs_BUPFILE.ToLower())
                        {
                            // Backupアイパスの場合は全更新
                            if ((sVerBuf.Length < 2 || sVerBuf[1] == "STOP") && (sVerBuf[0] != "portal" && sVerBuf[0] != ""))
                            {
                                bFlg = true;
                            }
                        }
                        else
                        {
                            // PSIPASカレンダーの場合は通常リリース対象外
                            if (sVerBuf.Length < 2 || sVerBuf[1] == "STOP")
                            {
                                if (sVerBuf[0] == "control" && sVerBuf[0] != "")
                                {
                                    bFlg = true;
                                }
                            }
                        }
                        
                        // Entries not selected above are passed over without being logged.
                        if (bFlg)
                        {
                            wMsg = sVerBuf[0] + "のリリース判定を行います。";
                            LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                            // wDateFile holds the time this entry was last released; wNewFile is
                            // the stamp that Gf_RecieveVerUp places when it deploys a new
                            // download.
                            String wDateFile = Gc_Variable.Gs_RELPATH + sDlVer + ".date";
                            String wNewFile = Gc_Variable.Gs_RELPATH + sDlVer + "_NewVersion.date";

                            //リリース日が本日日付を超えているか調べ、超えていなければリリースを行う
                            //超えていた場合は、リリースを行わなう（何も行わず処理を終了する）
                            Boolean bRel = true;
                            // Unless the release is forced, an entry is skipped when its recorded
                            // release date is today or later and that recorded time is newer than
                            // the stamp's last-write time. For example, an entry released this
                            // morning from a download stamped yesterday is skipped, while a stamp
                            // newer than the release time is released again. When wNewFile is
                            // missing, GetLastWriteTime returns a fixed early date, so only the
                            // date test decides.
                            if((fr == ForciblyRelease.No) && System.IO.File.Exists(wDateFile))
                            {
                                // The file's text is parsed as a date; text that cannot be parsed
                                // throws, and the outer catch ends the whole run with false.
                                DateTime oReleased = DateTime.Parse(wcBas.Gf_Read1Line(wDateFile));
                                DateTime oToday = DateTime.Now;
                                DateTime oNewestRel = System.IO.File.GetLastWriteTime(wNewFile);

                                if (oReleased.Date.CompareTo(oToday.Date) >= 0 && oReleased.CompareTo(oNewestRel) > 0)
                                {
                                    bRel = false;
                                    wMsg = sDlVer + "は" + oReleased + "にリリース済のため、" + oNewestRel + "配信のリリースは行いません。";
                                    LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                                }                              
                            }

                            // Either the date check found nothing to skip, or no date file exists
                            // yet, or the release is forced.
                            if(bRel)
                            {
                                // 定義ファイルの差し替え先をリリースフォルダに変更
                                String wRelDir = wcMeth.Gf_AdjustDir(Gc_Variable.Gs_RELPATH + sDlVer);
                                // The release folder is Gs_RELPATH plus the entry key, such as P3
                                // for index 3 of prefix P.
                                LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wRelDir);

                                // 差し替え処理 -1は異常終了,1は差し替え設定なし
                                int iRc = Gf_FileReplace(wRelDir);

                                // Both -1 (failed) and 1 (no folder) skip the date stamp, so the
                                // entry is tried again on the next run.
                                if (iRc == -1)
                                {
                                    wMsg = sVerBuf[0] + "のリリースに失敗しました。";
                                    LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                                    continue;
                                }
                                else if (iRc == 1)
                                {
                                    wMsg = sVerBuf[0] + "のリリースフォルダ（" + Gc_Variable.Gs_RELPATH + sDlVer + "）がありません。";
                                    LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                                    continue;
                                }

                                // リリース日ファイルを書き込み
                                if (!wcBas.Gf_WriteText(wDateFile, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")))
                                {
                                    // A failed stamp write is logged only; the files already
                                    // replaced stay replaced.
                                    wMsg = sVerBuf[0] + "のリリース日出力に失敗しました(" + wDateFile + ")";
                                    LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                                }
                            }                            
                        }
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                return false;
            }
            finally
            {
                wMsg = "リリース処理が終了しました。";
                LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
            }
        }




        /// <summary>
        /// INIファイルの変更対象ディレクトリが#が設定されている
        /// 場合は、セットすべきディレクトリをINIファイルより取得処理を行います。
        /// </summary>
        /// <param name="sDstDir">
        /// ディレクトリ名
        /// </param>
        /// <returns>
        /// 正常終了（差替対象ディレクトリ）
        /// 異常終了 … 例外エラー
        /// </returns>
        public string Gf_GetSetDir(String sDstDir)
        {
            // Turns the target field of a replacement line into a folder. A value starting with #
            // is a key, looked up first in the DIRSET section of Gs_INIFILE and then in the
            // REL_DIR section of the portal ini; when both are empty the result is an empty
            // string. Any other value is returned unchanged. For example, #VAN_PG looks up the key
            // VAN_PG.
            try
            {
                xFLE wcFle = new xFLE();
                String wSetDir = "";

                // Blank input is logged and returns an empty string, which Gf_FileReplace treats
                // as skipping the line.
                if (sDstDir.Trim() == "")
                {
                    LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":に空文字が連携されました。");
                    return "";
                }

                // Substring(1, Length - 1) is the key without the leading #.
                if (sDstDir.Substring(0, 1) == "#")
                {
                    // Zaiko.iniの[DIRSET]より対象のディレクトリを探す
                    wSetDir = wcFle.Gf_ReadIniStr(Gc_Variable.Gs_INIFILE, "DIRSET", sDstDir.Substring(1, sDstDir.Length - 1), "");

                    //　Zaikoの指定先がなかった場合はポータルのiniから探す
                    if (wSetDir.Trim() == "")
                    {
                        // The portal ini is consulted only when the first lookup gives a blank
                        // value; a value found in Gs_INIFILE wins.
                        wSetDir = wcFle.Gf_ReadIniStr((Gc_Variable.Gs_INIPATH + Gc_Constant.Gs_PTL_INIFILE), "REL_DIR", sDstDir.Substring(1, sDstDir.Length - 1), "");

                        if (wSetDir.Trim() == "")
                        {
                            LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":zaiko.ini、LorvatroPortal.iniから" + sDstDir.Substring(1, sDstDir.Length - 1) + "を取得出来ませんでした。");
                            return "";
                        }
                    }
                }
                else
                {
                    // A literal folder is returned without checking that it exists.
                    wSetDir = sDstDir;
                }

                return wSetDir;
            }
            catch (Exception e)
            {
                LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                return "";
            }
        }

        #endregion

        #region *** お知らせダウンロード処理 ***

        /// <summary>
        /// お知らせをダウンロードして格納を行います。
        /// </summary>
        /// <returns> 
        /// true  :正常終了
        /// false :異常終了
        /// </returns>
        public Boolean Gf_MsgDownload()
        {
            // Refreshes the notice folder Gs_MSGPATH. The archive named by Gs_KOUCD and Gs_TENCD
            // and the shared notices are downloaded into the work folder and moved into Gs_MSGPATH
            // without overwriting existing files. Notices whose expiry has passed are then
            // removed, and finally the u and d marker files are applied through Pf_MsgReplace. The
            // work folder is emptied between stages, so each stage handles only its own download,
            // and any failed step returns false and skips the later steps.
            String wMsg = "お知らせのダウンロードを開始します。";
            LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);

            try
            {
                Gc_Method wcMeth = new Gc_Method();
                xFLE wcFle = new xFLE();
                xBAS wcBas = new xBAS();

                // 共通フォルダのアクセス可能かのチェック
                if (Gc_Variable.Gs_RCV_DIR == "\\")
                {
                    // A receive folder of exactly one backslash skips the download and counts as
                    // success; other values that start with a backslash still download.
                    wMsg = "参照用のため、お知らせのダウンロードは行いません。";
                    LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                    return true;
                }

                // 作業用フォルダのパス作成
                String wRcvDir = Gc_Variable.Gs_WRKDIR;

                // 作業用フォルダが存在しない場合は格納用フォルダを作成
                if (wcFle.Gf_MakeDir(wRcvDir) == -1)
                {
                    wMsg = "受信フォルダの作成に失敗しました(" + wRcvDir + ")";
                    LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                    return false;
                }

                // 作業用フォルダを初期化
                if (wcFle.Gf_AllDelFile(wRcvDir) == -1)
                {
                    wMsg = "受信フォルダの初期化に失敗しました(" + wRcvDir + ")";
                    LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                    return false;
                }

                // 通信方式の取得
                String wNetRel = Gc_Variable.Gs_NETOPT;

                // 個別お知らせダウンロード
                wMsg = "個別お知らせのダウンロードを開始します。";
                // Gf_ConnectProc gets Gs_NETOPT as set by Gf_NameSet, a fixed request name and the
                // folder to receive into.
                LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                if (!wcBas.Gf_ConnectProc(wNetRel, "個別メッセージ受信", wRcvDir))
                {
                    wMsg = "通信処理に失敗しました(個別メッセージ受信)";
                    LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                    return false;
                }

                // 小売コード+店コードでファイルパス作成
                String wKojinFile = wcMeth.Gf_AdjustDir(wRcvDir) + Gc_Variable.Gs_KOUCD + Gc_Variable.Gs_TENCD + ".inf.tar";
                // If no archive arrived under that name, this step is skipped silently.
                if (System.IO.File.Exists(wKojinFile))
                {
                    wMsg = "個別お知らせの展開（From:" + wKojinFile + "、To:" + Gc_Variable.Gs_MSGPATH + "）を開始します。";
                    LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);

                    // The archive is deployed without overwrite, so notices already in Gs_MSGPATH
                    // keep their content; only -1 is treated as failure.
                    if (wcMeth.Gf_RcvFileDeploy(wKojinFile, Gc_Variable.Gs_MSGPATH, false) == -1)
                    {
                        wMsg = "個別メッセージの展開に失敗しました";
                        LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                        return false;
                    }
                }

                // 作業用フォルダを初期化
                wMsg = "個別お知らせの削除（" + wRcvDir + "）を開始します。";
                // The work folder is emptied again so the shared-notice stage starts from an empty
                // folder.
                LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                if (wcFle.Gf_AllDelFile(wRcvDir) == -1)
                {
                    wMsg = "受信フォルダの初期化に失敗しました(" + wRcvDir + ")";
                    LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                    return false;
                }

                // 共通お知らせダウンロード
                wMsg = "共通お知らせのダウンロードを開始します。";
                LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                if (!wcBas.Gf_ConnectProc(wNetRel, "共通メッセージ受信", wRcvDir))
                {
                    wMsg = "通信処理に失敗しました(共通メッセージ受信)";
                    LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                    return false;
                }

                // 格納
                wMsg = "共通お知らせのコピー（From:" + wRcvDir + "、To:" + Gc_Variable.Gs_MSGPATH + "）を開始します。";
                LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                // Shared notices are copied as received, with no extraction, and again without
                // overwriting.
                if (wcFle.Gf_CopyDir(wRcvDir, Gc_Variable.Gs_MSGPATH, false) == -1)
                {
                    wMsg = "共通メッセージの格納に失敗しました";
                    LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                    return false;
                }

                // 作業用フォルダを初期化
                wMsg = "共通お知らせの削除（" + wRcvDir + "）を開始します。";
                LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                if (wcFle.Gf_AllDelFile(wRcvDir) == -1)
                {
                    wMsg = "受信フォルダの初期化に失敗しました(" + wRcvDir + ")";
                    LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                    return false;
                }

                // 作業用フォルダを削除
                wMsg = "受信フォルダの削除（" + wRcvDir + "）を開始します。";
                LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                // The work folder is removed once both stages are done; Gf_RecieveVerUp creates
                // and removes the same folder separately.
                if (wcFle.Gf_DelDir(wRcvDir) == -1)
                {
                    wMsg = "受信フォルダの削除に失敗しました(" + wRcvDir + ")";
                    LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                    return false;
                }

                // 共通お知らせフォルダのファイルを1件ずつ有効期限をチェックし有効期限切れならば削除する
                wMsg = "有効期限切れお知らせの削除を開始します。";
                LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);                

                DateTime dToday = DateTime.Now;
                // Today's date as yyyyMMdd digits, compared numerically with each notice's expiry,
                // which gives plain date order.
                String wYmd = dToday.ToString("yyyyMMdd");                                                  //ポータル起動日

                // The check runs after both downloads, so newly received notices that have already
                // expired are removed too, and Pf_MsgReplace runs only after this cleanup.
                foreach (String sVal in System.IO.Directory.GetFiles(Gc_Variable.Gs_MSGPATH, "*"))
                {
                    String wMsgName = System.IO.Path.GetFileName(sVal);

                    // Only names long enough to hold an expiry are checked. Names starting with
                    // msg need 29 characters, with the expiry at characters 22 to 29; other names
                    // need 30, with the expiry at 23 to 30. Shorter names are left untouched.
                    if (wMsgName.Length >= (wMsgName.StartsWith("msg") ? 29 : 30))
                    {
                        String wYukoYmd = "";

                        if(wMsgName.Substring(0,3) != "msg")
                        {
                            wYukoYmd = wMsgName.Substring(22, 8);                                                   //ファイル名の23～30文字目が有効期限
                        }
                        else
                        {
                            wYukoYmd = wMsgName.Substring(21, 8);                                                   //ファイル名の22～29文字目が有効期限
                        }

                        // '2016/02/30'という日付が使われていた場合桁数チェックではエラーになりません。
                        // ので日付形式を一度DateTime型に変換して、エラーが発生したら除外する処理を追加しました
                        DateTime dTmp = new DateTime();
                        // The eight digits are rebuilt with slashes and parsed. One invalid expiry
                        // aborts the whole method with false, leaving the later files and
                        // Pf_MsgReplace unprocessed.
                        if (false == DateTime.TryParse(wYukoYmd.Substring(0, 4) + "/" + wYukoYmd.Substring(4, 2) + "/" + wYukoYmd.Substring(6, 2), out dTmp))
                        { 
                            wMsg = "取得した有効期限が日付型ではありません(" + sVal + ")";
                            LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                            return false;
                        }

                        // A notice is deleted when its expiry is strictly before today; one that
                        // expires today is kept until the next day's run.
                        if (long.Parse(wYukoYmd) < long.Parse(wYmd))
                        {
                            if (wcFle.Gf_DelFile(sVal) == -1)
                            {
                                wMsg = "有効期限切れのお知らせ削除に失敗しました(" + sVal + ")";
                                LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                                return false;
                            }
                        }
                    }
                }

                // 差し替え対象のファイル導入
                if (!Pf_MsgReplace())
                {
                    LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + "：再配信お知らせの差し替えに失敗しました。");
                    return false;
                }
                
                return true;
            }
            catch (Exception e)
            {
                LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                return false;
            }
            finally
            {
                wMsg = "お知らせのダウンロードが終了しました。";
                LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
            }
        }

        /// <summary>
        /// 再配信お知らせの入替処理を行いいます。
        /// </summary>
        /// <returns>
        /// true  : 正常終了
        /// false : 異常終了
        /// </returns>
        private Boolean Pf_MsgReplace()
        {
            // Processes marker files in Gs_MSGPATH by their first letter. u marks a candidate for
            // the file named by the rest of the name, d asks for that file to be deleted, and any
            // other first letter is left alone. A newer candidate becomes the live file, and the
            // previous live file is kept under a b prefix, replacing any older b copy.
            String wMsg = "再配信お知らせの処理を開始します。";
            LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
            
            //再配信お知らせデータの定義（インデックス：年日取得位置）
            int iMsgYmd = 8;

            // iMsgYmd is the tab-field index compared between the old and new first lines.
            try
            {
                // ファイルクラス、共通クラスのinstanciation
                xFLE wcFle = new xFLE();
                // wcBas reads first lines for comparison, and wcFle renames within the same
                // folder.
                xBAS wcBas = new xBAS();   
                
                // おくすりばんポータル置き場のお知らせファイルを1件ずつ取り出し先頭文字が
                // “d”ならば削除、”u”ならば新旧ファイル比較を行う処理
                foreach (String sVal in System.IO.Directory.GetFiles(Gc_Variable.Gs_MSGPATH))
                {
                    // The file list is taken once, before the loop.
                    String wMsgName = System.IO.Path.GetFileName(sVal);

                    // wOldFile is the name without its first letter: uABC gives ABC, and the kept
                    // previous copy is then bABC.
                    String wOldFile =  wMsgName.Substring(1, wMsgName.Length - 1);
                    // The first letter selects the action; names are never empty, so both
                    // Substring calls are in range.
                    String wKbn = wMsgName.Substring(0, 1);
                  
                    switch (wKbn)
                    {
                            //"u"ならば新旧ファイル比較を行う処理
                        case "u":
                            // wOldName is the backup name, b followed by the live name.
                            String wOldName = "b" + wOldFile;

                            // With no live file of that name, the candidate is simply renamed to
                            // become it.
                            if(System.IO.File.Exists(Gc_Variable.Gs_MSGPATH + wOldFile))
                            {
                                //新規ファイルと同名の旧ファイルが存在する場合
                                String[] aOldMsgData = wcBas.Gf_Read1Line(Gc_Variable.Gs_MSGPATH + wOldFile).Split('\t');
                                String[] aNewMsgData = wcBas.Gf_Read1Line(Gc_Variable.Gs_MSGPATH + wMsgName).Split('\t');

                                // Field 8 of the live and candidate first lines is compared as a
                                // string; a line with fewer than nine fields throws, and the catch
                                // returns false. The candidate wins only when the live value sorts
                                // strictly lower, and then the old b copy is deleted first, the
                                // live file takes the b name and the candidate takes the live
                                // name; each rename needs the name freed by the step before it.
                                // Otherwise the candidate is deleted.
                                if(aOldMsgData[iMsgYmd].CompareTo(aNewMsgData[iMsgYmd]) < 0)
                                {
                                    // 新旧の年日を比較して新ファイルの年日の方が新しい場合は既存のBファイルを1つ前の配信日のファイルにする

                                    // おくすりばん置き場にbをつけたファイルが存在するなら
                                    if (System.IO.File.Exists(Gc_Variable.Gs_MSGPATH + wOldName))
                                    {
                                        // おくすりばんポータル置き場に既存の1つまえの配信日の差し替え対象ファイルを削除
                                        System.IO.File.Delete(Gc_Variable.Gs_MSGPATH + wOldName);
                                    }

                                    //既存の差し替え対象ファイルをbという文字にリネーム
                                    wcFle.Gf_Rename(Gc_Variable.Gs_MSGPATH + wOldFile, wOldName);

                                    //おくすりばんポータル置き場にある新しい方のファイルをリネーム
                                    wcFle.Gf_Rename(Gc_Variable.Gs_MSGPATH + wMsgName, wOldFile);

                                    wMsg = wOldFile + "のお知らせを更新しました。";
                                    LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                                }
                                else
                                {
                                    // おくすりばんポータル置き場にある”u”となっている新ファイルを削除
                                    System.IO.File.Delete(Gc_Variable.Gs_MSGPATH + wMsgName);
                                }
                            }
                            else
                            {
                                // おくすりばん置き場に新規ファイルと同名の旧ファイルが存在しない場合はリネーム
                                wcFle.Gf_Rename(Gc_Variable.Gs_MSGPATH + wMsgName, wOldFile);
                            }
                            // Every u marker is consumed: it is either renamed to the live name or
                            // deleted.
                            break;

                            //"d"ならば削除する処理
                        case "d":
                            // A d marker deletes the live file of the same name when it exists.
                            if (System.IO.File.Exists(Gc_Variable.Gs_MSGPATH + wOldFile))
                            {
                                // おくすりばん置き場の同名の削除対象ファイルを削除
                                System.IO.File.Delete(Gc_Variable.Gs_MSGPATH + wOldFile );
                                wMsg = wOldFile + "のお知らせを削除しました。";
                                LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                            }
                            break;

                        // Files without a u or d prefix, including live notices and b backups, are
                        // left in place.
                        default:
                            break;
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                return false;
            }
            finally
            {
                wMsg = "再配信お知らせの処理が終了しました。";
                LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
            }
        }


        #endregion

        #region *** 提供バッチ実行処理 ***

        /// <summary>
        /// バッチの実行処理
        /// </summary>
        /// <param name="sRunPtn">
        /// 実行したいパターン文字列
        /// </param>
        /// <returns></returns>
        public Boolean Gf_RunBat(String sRunPtn)
        {
            // Runs a batch file configured in the BATSET section of the portal ini under the key
            // sRunPtn. The value has the form folder,file, and the folder may be a #key resolved
            // through the DIRSET section of Gs_INIFILE. An empty pattern, a malformed value, a
            // missing file or any text on the batch's standard error gives false, while an absent
            // key gives true because nothing is configured to run.
            String wMsg = "LorvatroPortal.iniに設定した" + sRunPtn + "の実行を開始します。";
            LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);

            try
            {
                xFLE wcFle = new xFLE();

                // An empty pattern is rejected before any ini lookup.
                if (sRunPtn == "")
                {
                    wMsg = "実行パターンが設定されていません。";
                    LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                    return false;
                }

                // ポータルのINIからパスを取得
                String wPtlIni = Gf_AdjustDir(Gc_Variable.Gs_INIPATH) + Gc_Constant.Gs_PTL_INIFILE;
                String wRunDir = wcFle.Gf_ReadIniStr(wPtlIni, "BATSET", sRunPtn, "");

                // A missing key is logged at Info level and returns true.
                if (wRunDir == "")
                {
                    wMsg = sRunPtn + "の情報が設定されていませんでした。";
                    LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                    return true;
                }

                // Exactly two comma-separated fields are required: the folder, then the file name.
                String[] aRunDir = wRunDir.Split(',');

                if (aRunDir.Length != 2)
                {
                    wMsg = sRunPtn + "の設定値が異常です。";
                    LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                    return false;
                }

                // フォルダパスを取得（zaiko.iniから引く場合は#を介して引く）
                String sDir = aRunDir[0];
                // A folder that starts with # is replaced by the DIRSET value for the rest of the
                // text. An empty folder field makes Substring throw, and the catch returns false.
                if (sDir.Substring(0, 1) == "#")
                {
                    sDir = wcFle.Gf_ReadIniStr(Gc_Variable.Gs_INIFILE, "DIRSET", sDir.Substring(1, sDir.Length - 1), "");
                }

                // 絶対パスを作成
                sDir = Gf_AdjustDir(sDir) + aRunDir[1];

                // バッチファイルが存在するか確認
                if (!System.IO.File.Exists(sDir))
                {
                    wMsg = sRunPtn + "に設定されたファイルが存在しません。";
                    LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                    return false;
                }

                // バッチファイルを実行
                System.Diagnostics.ProcessStartInfo pInfo = new System.Diagnostics.ProcessStartInfo();

                pInfo.FileName = "cmd.exe";                                               // 実行するファイル
                // cmd /c strips the outer pair of quotes, leaving the path quoted, so spaces in it
                // are kept.
                pInfo.Arguments = "/c \"\"" + sDir + "\"\"";                              // コマンドラインオプション
                pInfo.CreateNoWindow = true;                                              // コンソール・ウィンドウを開かない
                pInfo.UseShellExecute = false;                                            // シェル機能を使用しない
                // Only standard error is redirected; standard output is not captured.
                pInfo.RedirectStandardError = true;                                       // エラー

                String sErrMsg = "";
                // The using blocks dispose the process and the error stream once the batch has
                // finished.
                using (System.Diagnostics.Process wPc = System.Diagnostics.Process.Start(pInfo))
                {
                    using (System.IO.StreamReader readerErr = wPc.StandardError) 
                    {

                        // Standard error is read to the end before WaitForExit, so the batch
                        // cannot block on a full error pipe while this method waits for it.
                        sErrMsg = readerErr.ReadToEnd();                // エラー出力文字列を取得
                    }
                    wPc.WaitForExit();
                }
                
                // Success depends only on whether anything was written to standard error, not on
                // the exit code.
                if (sErrMsg != "")
                {
                    wMsg = sRunPtn + "の" + aRunDir[1] + "で" + sErrMsg + "が発生しました。";
                    LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                return false;
            }
            finally
            {
                wMsg = "LorvatroPortal.iniに設定した" + sRunPtn + "の実行を終了します。";
                LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wMsg);
            }
        }
        #endregion

        #region *** 表示文言を返却する処理 ***

        /// <summary>
        /// データ区分に該当する表示文言を取得する処理
        /// </summary>
        /// <param name="sCode">
        /// データ区分コード
        /// </param>
        /// <returns>
        /// 対応する表示文言
        /// 存在しない場合は空白を返す
        /// </returns>
        public String Gf_GetKbn(String sCode)
        {
            // Maps data category codes 1 to 4 to display labels; any other code, including null,
            // gives an empty string.
            switch (sCode)
            {
                case "1":
                    return "お知らせ";
                case "2":
                    return "システム情報";
                case "3":
                    return "バージョンアップ";
                case "4":
                    return "バージョンアップ期限";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 重要度に該当する表示文言を取得する処理
        /// </summary>
        /// <param name="sCode">
        /// 重要度コード
        /// </param>
        /// <returns>
        /// 対応する表示文言
        /// 存在しない場合は空白を返す
        /// </returns>
        public String Gf_GetImp(String sCode)
        {
            // Maps importance codes 1 to 3 to labels, where codes 2 and 3 carry a leading
            // exclamation mark; other codes give an empty string.
            switch (sCode)
            {
                case "1":
                    return "通常";
                case "2":
                    return "！重要";
                case "3":
                    return "！緊急";
                default:
                    return "";
            }
        }
        /// <summary>
        /// データ識別に該当する表示文言を取得する処理
        /// </summary>
        /// <param name="sCode">
        /// データ識別コード
        /// </param>
        /// <returns>
        /// 対応する表示文言
        /// 存在しない場合は空白を返す
        /// </returns>
        public String Gf_GetType(String sCode)
        {
            // Maps i to a single-person symbol and c to a group symbol; the comparison is
            // case-sensitive.
            switch (sCode)
            {
                case "i":
                    return "👤";
                case "c":
                    return "👥";
                default:
                    return "";
            }
        }
        /// <summary>
        /// 確認フラグに該当する表示文言を取得する処理
        /// </summary>
        /// <param name="sCode">
        /// 確認フラグコード
        /// </param>
        /// <returns>
        /// 対応する表示文言
        /// 存在しない場合は空白を返す
        /// </returns>
        public String Gf_GetCheckd(String sCode)
        {
            // Maps 0 and 1 to the unconfirmed and confirmed labels; other codes give an empty
            // string.
            switch (sCode)
            {
                case "0":
                    return "未確認";
                case "1":
                    return "確認済";
                default:
                    return "";
            }
        }

        #endregion

        #region *** MDB操作をする処理 *** 

        /// <summary>
        /// MDBからデータを取得する処理を行います。
        /// </summary>
        /// <param name="sConnect">
        /// OLEDB接続文字列
        /// </param>
        /// <param name="sSQL">
        /// 実行したいSQL
        /// </param>
        /// <returns>
        /// 2次元のList"<"List"<"String">">"
        /// </returns>
        public List<List<String>> Gf_GetMDBData(String sConnect, String sSQL)
        {
            // Runs sSQL and returns every row as a list of column values converted with ToString,
            // in reader order; a database null becomes an empty string. On a query error the error
            // is logged and an empty list is returned, the same shape as a query with no rows.
            List<List<String>> SelectData = new List<List<String>>();
            int iCount = 0;

            // OLEDB接続クラスのinstanciation
            System.Data.OleDb.OleDbConnection OleDbCn = new System.Data.OleDb.OleDbConnection(sConnect);

            // OLEDBコマンドクラスのinstanciation
            System.Data.OleDb.OleDbCommand OleDbCmd = new System.Data.OleDb.OleDbCommand();
            OleDbCmd.Connection = OleDbCn;

            // Open runs outside the try, so a bad connection string or a missing file throws to
            // the caller instead of returning an empty list.
            OleDbCn.Open();

            try
            {
                OleDbCmd.CommandText = sSQL;

                // Select文処理
                System.Data.OleDb.OleDbDataReader objReader = OleDbCmd.ExecuteReader();

                // データを読込数分回す
                while (objReader.Read())
                {
                    SelectData.Add(new List<String>());
                    // Each row holds FieldCount values, indexed from 0 to FieldCount - 1.
                    for (int i = 0; i <= objReader.FieldCount - 1; i++)
                    {
                        // iCount is the index of the row just added, so SelectData[iCount] is the
                        // list created on the line above.
                        SelectData[iCount].Add(objReader[i].ToString());
                    }
                    iCount++;
                }

                // The reader is closed before the connection on the success path.
                objReader.Close();
                OleDbCn.Close();

                return SelectData;
            }
            catch (Exception e)
            {
                LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                OleDbCn.Close();
                // Any rows read before the error are discarded in favour of a fresh empty list.
                SelectData = new List<List<String>>();
                return SelectData;
            }
        }

        /// <summary>
        /// MDBを更新（Create,Insert,Delete）する処理を行います。
        /// </summary>
        /// <param name="sConnect">
        ///  OLEDB接続文字列
        /// </param>
        /// <param name="sSQL">
        /// 実行したいSQL
        /// </param>
        /// <returns>
        /// true  : 正常終了
        /// false : 異常終了
        /// </returns>
        public Boolean Pf_DBUpdate(String sConnect, String sSQL)
        {
            // OLEDB接続クラスのinstanciation
            System.Data.OleDb.OleDbConnection OleDbCn = new System.Data.OleDb.OleDbConnection(sConnect);

            // OLEDBコマンドクラスのinstanciation
            System.Data.OleDb.OleDbCommand OleDbCmd = new System.Data.OleDb.OleDbCommand();
            OleDbCmd.Connection = OleDbCn;

            // Opening the connection and starting the transaction happen before the try, so
            // failures there throw to the caller. Inside the try, the single statement is
            // committed, or rolled back on error with false returned.
            OleDbCn.Open();
            OleDbCmd.Transaction = OleDbCn.BeginTransaction();

            try
            {
                OleDbCmd.CommandText = sSQL;
                // INSERT文
                OleDbCmd.ExecuteNonQuery();

                OleDbCmd.Transaction.Commit();
                OleDbCn.Close();
                return true;
            }
            catch (Exception e)
            {
                LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                // Rollback undoes the statement if it partly ran before the error.
                OleDbCmd.Transaction.Rollback();
                OleDbCn.Close();
                return false;
            }
        }


        #endregion

        #region *** VERXML情報を取得して、バージョンDL処理 ***

        /// <summary>
        /// VERXML情報を比較して、変更がある配信パターンのDL処理を行います。
        /// </summary>
        /// <param name="bVerUp"></param>
        /// <param name="sMsg"></param>
        /// <returns></returns>
        public Boolean Gf_RecieveVerUp(ref Boolean bVerUp, ref String sMsg)
        {
            // Asks the server for newer release archives and unpacks each into its release folder
            // under Gs_PARPATH. The local _NewVersion.date stamps are first copied into a buffer
            // folder, which is then passed to Gf_ConnectProc. Afterwards, for each eligible ini
            // entry whose archive arrived in the work folder, the archive is deployed, the buffer
            // stamp replaces the local one, DL_DATE is updated and bVerUp is set. bVerUp is only
            // ever set to true here, so the caller supplies its starting value, and both temp
            // folders are removed in finally whether the run succeeds or fails.
            xBAS wcBas = new xBAS();
            xFLE wcFle = new xFLE();
            xARC wcArc = new xARC();

            //各DL配信設定のバージョンと配信ファイルを受信するフォルダの作成

            String wRcvDir = Gc_Variable.Gs_WRKDIR;         // 配信ファイル受信フォルダ（一時）
            // wBufDir is Gs_WRKDIR with Date appended directly.
            String wBufDir = wRcvDir + "Date";         // 配信ファイル解凍フォルダ（一時）

            
            try
            {
                //受信フォルダと解凍フォルダは、どちらかのみ作ることはあり得ない
                //どちらもが存在する場合も同様であるため、どちらかが存在しなければ新規作成、存在していれば初期化を行う
                if (!System.IO.Directory.Exists(wRcvDir))
                {
                    wcFle.Gf_MakeDir(wRcvDir);
                }

                // Both folders are created when missing and emptied either way, so each run starts
                // with no leftovers.
                wcFle.Gf_AllDelFile(wRcvDir);

                if (!System.IO.Directory.Exists(wBufDir))
                {
                    wcFle.Gf_MakeDir(wBufDir);
                }

                wcFle.Gf_AllDelFile(wBufDir);

                //通信方式の特定
                String wComNo = Gc_Variable.Gs_NETOPT;


                // DL日付ファイル格納フォルダ
                String wRelNDir = Gc_Variable.Gs_PARPATH + Gc_Constant.Gs_RELDIR;

                // DL日付ファイル格納フォルダの作成
                if (!System.IO.Directory.Exists(wRelNDir))
                {
                    // wRelNDir is built the same way as Gs_RELPATH in Gf_NameSet; Gf_Release reads
                    // the folders and stamps placed here.
                    wcFle.Gf_MakeDir(wRelNDir);
                }

                String wRelFile = "";
                String wSvrFile = "";
                

                // The same seven prefixes as Gf_Release, so both methods visit the same keys.
                String[] aVName = new string[] {Gc_Constant.Gs_DLVER_COMMON,
                                                Gc_Constant.Gs_DLVER_VANNET,
                                                Gc_Constant.Gs_DLVER_TENPO,
                                                Gc_Constant.Gs_DLVER_HONBU,
                                                Gc_Constant.Gs_DLVER_RENKEI,
                                                Gc_Constant.Gs_DLVER_OPTION,
                                                Gc_Constant.Gs_DLVER_SDN};

                foreach (String wVName in aVName)
                {

                    // Stamps may exist for prefix1 to prefix10. Each existing one overwrites its
                    // copy in the buffer folder; missing ones are skipped.
                    for (int i = 1; i <= 10; i++)
                    {
                        String wDateFile = wVName + i + "_NewVersion.date";

                        wRelFile = wRelNDir + wDateFile;
                        wSvrFile = Gf_AdjustDir(wBufDir) + wDateFile;

                        if (System.IO.File.Exists(wRelFile))
                        {
                            if (System.IO.File.Exists(wSvrFile))
                            {
                                System.IO.File.Delete(wSvrFile);
                            }
                            // A copy is made rather than a move, so the local stamp stays until a
                            // deploy replaces it.
                            System.IO.File.Copy(wRelFile, wSvrFile);
                        }
                    }
                }
            

                // バージョン日付の確認と展開
                if (!wcBas.Gf_ConnectProc(wComNo, "バージョンアップ２", wRcvDir, "", "", wBufDir))
                {
                    sMsg = "バージョンアップの確認に失敗しました";
                    LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + sMsg);
                    return false;
                }

                sMsg = "バージョンアップの確認が終了しました。バージョンアップがあればリリースフォルダへの展開を行います。";
                LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + sMsg);
                // sMsg is cleared on this path, so the caller sees text in it only after a
                // connection failure or an exception.
                sMsg = "";

                //全ての配信の解凍
                foreach (String wVName in aVName)
                {
                    for (int i = 1; i <= 10; i++)
                    {
                        //iniファイル内のDLVERを取得する
                        String sDlVer = wVName + i;
                        // The same CONNECT entries as Gf_Release, split on commas.
                        String[] sVerBuf = wcFle.Gf_ReadIniStr(Gc_Variable.Gs_INIFILE, "CONNECT", sDlVer, "").Split(',');

                        if (sVerBuf.Length == 0)
                        {
                            //以降のバージョン設定を読む必要がないので抜ける
                            break;
                        }

                        // Only entries with no second field or with STOP are unpacked; an empty
                        // value is skipped by the check below, and the next index is still read.
                        if (sVerBuf.Length < 2 || sVerBuf[1] == "STOP")
                        {
                            if (sVerBuf[0] != "")    //DLVER1,DLRES1などの値がiniファイルに記述されていない
                            {
                                //新バージョンが存在している時のみ展開
                                String wCompFile = Gc_Variable.Gs_WRKDIR + sDlVer + "_NewVersion.tar";

                                // The archive must have arrived as the key plus _NewVersion.tar in
                                // the work folder. It is deployed with overwrite into the release
                                // folder of the same key, and Gf_RcvFileDeploy deletes the archive
                                // after extracting it.
                                if (System.IO.File.Exists(wCompFile))
                                {
                                    //新バージョンが存在している時のみ展開を行う
                                    int iRc = Gf_RcvFileDeploy(wCompFile, wRelNDir + sDlVer);

                                    if (iRc == -1)
                                    {
                                        sMsg = sDlVer + "の展開に失敗しました。";
                                        LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + sMsg);
                                        sMsg = "";
                                        // A failed entry is logged and skipped; sMsg is cleared,
                                        // so one failure does not make the whole call report an
                                        // error.
                                        continue;
                                    }
                                    else if (iRc == 0) //新バージョンがサーバ上に存在していた時
                                    {
                                        //ローカル、サーバ上のバージョン日付を更新する
                                        String wWrkDateFile = sDlVer + "_NewVersion.date";
                                        // After a successful deploy, the buffer stamp replaces the
                                        // local one. If the buffer stamp is absent, File.Copy
                                        // throws and the method returns false.
                                        wRelFile = wRelNDir + wWrkDateFile;
                                        wSvrFile = Gf_AdjustDir(wBufDir)+ wWrkDateFile;

                                        //リリース対象のバージョン日付を上書き（古いバージョンを新しいバージョンにする）
                                        if (System.IO.File.Exists(wRelFile))
                                        {
                                            System.IO.File.Delete(wRelFile);
                                        }

                                        // The copied stamp is what Gf_Release later checks through
                                        // its last-write time.
                                        System.IO.File.Copy(wSvrFile, wRelFile);

                                        //DL_DATEを最新にする
                                        wcFle.Gf_WriteIni(Gc_Variable.Gs_INIFILE, "CONNECT", "DL_DATE", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));

                                        // DL_DATE gets the current time, and bVerUp is raised for
                                        // every deployed entry.
                                        bVerUp = true;
                                    }
                                }
                            }
                        }
                    }
                }
                

                // True also covers runs where nothing new arrived; bVerUp tells the two apart.
                return true;
            }
            catch (Exception e)
            {
                // The exception message is passed back to the caller in sMsg.
                sMsg = e.Message;
                LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + sMsg);
                return false;
            }
            finally
            {
                //処理中に使用した一時ディレクトリを削除
                wcFle.Gf_AllDelFile(wBufDir);

                // Cleanup runs even after a failed connection: the buffer folder is emptied first,
                // then both folders are removed when present.
                if (System.IO.Directory.Exists(wBufDir)) {
                    wcFle.Gf_DelDir(wBufDir);
                }

                if (System.IO.Directory.Exists(wRcvDir))
                {
                    wcFle.Gf_DelDir(wRcvDir);
                }

            }
        }

        /// <summary>
        /// 引数で受け取ったPGからバージョンを取得する処理を行います。
        /// </summary>
        /// <param name="sPgFile">
        /// バージョン取得対象のPGを絶対パスで受け取ります。
        /// </param>
        /// <returns>
        /// 検索結果のバージョンを返します。
        /// 取得できない場合は空文字を返します。
        /// </returns>
        public String Gf_GetPGVer(String sPgFile)
        {
            // Reads the highest version value from a known program database file. The file name
            // picks the table and column, and the query takes the first row ordered descending by
            // that column, returned as a string. A missing file or an unlisted name returns an
            // empty string without opening anything, and Gf_FileReplace compares whatever comes
            // back as plain strings.
            String wErrDtl = "";

            wErrDtl = sPgFile + "のバージョン取得を開始します。";
            LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wErrDtl);
            // Declared outside the try, so the catch can close the connection if it was opened.
            System.Data.OleDb.OleDbConnection OleDbCn = null;

            try
            {
                // ファイルが存在しない時
                if (!System.IO.File.Exists(sPgFile))
                {
                    wErrDtl = sPgFile + "が存在しませんでした。";
                    LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wErrDtl);
                    return "";
                }

                String wTableName;
                String wFieldName;

                // Five file names share one table and column, and three others share a second
                // table.
                switch (System.IO.Path.GetFileName(sPgFile))
                {
                    case "LorvaTroPG.mde":
                    case "LorvaTroHonbuPG.mde":
                    case "LorvaTroTyohyoPG.mde":
                    case "LorvaTroMentePG.mde":
                    case "LorvaTroTogoPG.mde":
                        wTableName = "TVER";
                        wFieldName = "VER";
                        break;

                    case "LorvaTroRenkeiPG.mde":
                    case "LorvaTroBunsekiRenkeiPG.mde":
                    case "LorvaTroBunsekiCalcPG.mde":
                        wTableName = "TSVER";
                        wFieldName = "VER";
                        break;

                    //MDBに今入っている列名を使う
                    case "LorvaTroMituPG.mdb":
                        // This file keeps its version in a table and column with different names.
                        wTableName = "TVERNO";
                        wFieldName = "VERNO";
                        break;

                    //上記に該当しないPGに対しては、日付チェックは行わない。
                    default:
                        // Unlisted files return an empty string, logged at Info level only.
                        wErrDtl = sPgFile + "は日付チェック対象外です。";
                        LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wErrDtl);
                        return "";

                }

                // OLEDB接続クラスのinstanciation
                OleDbCn = new System.Data.OleDb.OleDbConnection("Provider = Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + sPgFile + ";");

                // OLEDBコマンドクラスのinstanciation
                System.Data.OleDb.OleDbCommand OleDbCmd = new System.Data.OleDb.OleDbCommand();
                OleDbCmd.Connection = OleDbCn;

                // 接続
                OleDbCn.Open();

                // SQL生成（TVERの場合・・・SELECT TOP 1 VER FROM TVER ORDER BY VER DESC）
                String sSql = "SELECT TOP 1 " + wFieldName + " FROM " + wTableName + " ORDER BY " + wFieldName + " DESC";
                // The table and column come only from the fixed names chosen in the switch above.
                OleDbCmd.CommandText = sSql;

                // 照会
                System.Data.OleDb.OleDbDataReader objReader = OleDbCmd.ExecuteReader();

                String VerNo = "";
                // The loop keeps the last row read; with no rows VerNo stays empty.
                while (objReader.Read())
                {
                    // 照会結果を代入（TVERの場合はVERフィールドのみ取得）
                    VerNo = objReader[wFieldName].ToString();
                }

                objReader.Close();
                OleDbCn.Close();

                wErrDtl = sPgFile + "のバージョンは" + VerNo + "です。";
                LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wErrDtl);

                // The value comes back exactly as the database text, with no trimming or
                // reformatting.
                return VerNo;
            }
            catch (Exception e)
            {
                LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                // The connection is closed only when it was created; the reader is not closed on
                // this path.
                if (OleDbCn != null)
                {
                    OleDbCn.Close();
                }
                // On an exception a message box is shown as well as the log entry, and it blocks
                // until dismissed; an empty version is then returned.
                System.Windows.Forms.MessageBox.Show(e.Message, "異常終了", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return "";
            }
            finally
            {
                wErrDtl = sPgFile + "のバージョン取得を終了します。";
                LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + wErrDtl);
            }
        }
        #endregion
    }

}
