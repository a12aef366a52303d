/*
 * Holds shared startup, file and communication helpers, plus constants and static runtime values,
 * for several executables. Gc_StartUp.Main runs a fixed chain of setup steps through Gc_Method,
 * sets Gc_Variable.Gs_APPNAME from the executable's file name and logs each step. It stops at the
 * first failing step. xBAS compacts an Access MDB through JRO, reads and writes small text files,
 * and drives an external communication program by writing INI keys, launching it and parsing its
 * result file. The xBAS methods catch exceptions, log them through Gc_Method.LogOutput and return
 * false or an empty string.
 */
namespace LorvaTro  {
  using System;
  using System.IO;
  using System.Windows.Forms;
  using System.Threading;

  /// <summary>
  /// File and process helpers. They keep no state of their own and read paths from the static
  /// Gc_Variable fields.
  /// </summary>
  public class xBAS {
    //================
    //IN
    //  asFilePath    : 圧縮するMDBファイル名
    //OUT
    //  bool
    //================
    public bool Gf_MdbOptimization(string asFilePath, string rsMsg, string osOption="") {
        // Steps run in order: clear the temp file, copy the original to a timestamped backup,
        // compact the backup into the temp file, delete the original, copy the temp file back to
        // the original name, then delete the temp file and the backup. The first step that fails
        // logs and returns false, and files from earlier steps stay on disk. For example, a
        // failure while deleting the original leaves both the backup and the compacted temp file
        // in place.
        try {
          //共通クラス
          Gc_Method cmet = new Gc_Method();
          //共通ファイル操作関数
          xFLE cFle = new xFLE();
          //接続文字列
          string lsConString = "Provider=Microsoft.Jet.OLEDB.4.0;"
                             + "Data Source=";
          // The option text goes in front of the provider. For example, "A=B" gives
          // "A=B;Provider=Microsoft.Jet.OLEDB.4.0;Data Source=". The same prefix is used for both
          // the source and the destination connection strings.
          lsConString = (osOption == "" ? lsConString
                                        : osOption + ";" + lsConString);
          //圧縮用ファイル名
          string lsFile1 = asFilePath + ".tmp.mdb";
          string lsFile2 = asFilePath + ".bup."
                         + DateTime.Now.ToString("yyyyMMddHHmmss")
                         + ".mdb";
          //圧縮用ファイルがある場合は、削除
          if (cFle.Gf_DelFile(lsFile1) == -1) {
            Gc_Method.LogOutput.Error("作業ファイルの削除に失敗しました(" +  lsFile1 + ")");
            return false;
          }
          //ファイルをコピーして、同じファイルが起動中でも圧縮できるようにする
          if (cFle.Gf_CopyFile(asFilePath, lsFile2, true) == -1) {
            Gc_Method.LogOutput.Error("ファイルコピーに失敗しました(" + asFilePath
                        + "→" + lsFile2 + ")");
            return false;
          }
          //コピーしたファイルを圧縮用ファイルに最適化する（JRO.JetEngine）
          Type lJro = Type.GetTypeFromProgID("JRO.JetEngine");
          if (lJro == null) {
            Gc_Method.LogOutput.Error("最適化に失敗しました(JRO.JetEngineがありません)");
            return false;
          }
          // Late-bound COM call with the backup as the source and the temp file as the
          // destination, each passed as a full connection string. Exceptions raised inside the
          // call arrive wrapped by InvokeMember and are logged by the catch below.
          lJro.InvokeMember("CompactDatabase", System.Reflection.BindingFlags.InvokeMethod, null,
                            Activator.CreateInstance(lJro),
                            new object[] { lsConString + lsFile2, lsConString + lsFile1 });
          //もとのファイルを削除
          if (cFle.Gf_DelFile(asFilePath) == -1) {
            Gc_Method.LogOutput.Error("作業ファイルの削除に失敗しました(" + asFilePath + ")");
            return false;
          }
          //圧縮前のファイルを取得したファイルの名前に戻す
          if (cFle.Gf_CopyFile(lsFile1, asFilePath, true) == -1) {
            Gc_Method.LogOutput.Error("ファイルコピーに失敗しました(" + lsFile1
                        + "→" + asFilePath + ")");
            return false;
          }
          //圧縮用ファイルがある場合は、削除
          if (cFle.Gf_DelFile(lsFile1) == -1) {
            Gc_Method.LogOutput.Error("作業ファイルの削除に失敗しました(" +  lsFile1 + ")");
            return false;
          }
          //作業用ファイルの削除
          if (cFle.Gf_DelFile(lsFile2) == -1) {
            Gc_Method.LogOutput.Error("作業ファイルの削除に失敗しました(" +  lsFile2 + ")");
            return false;
          }
          return true;
        }
        catch (System.Exception e) {
          // Logs the method's name, found through reflection, with the exception message. Any
          // exception therefore turns into a false result.
          Gc_Method.LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
          return false;
        }
    }
    
    //================
    //IN
    //  AsFilePath
    //OUT
    //  string - Text
    //================
    public string Gf_Read1Line(string asFilePath) {
      // Returns only the first line, decoded as Shift_JIS.
      try{
        // A missing file gives "". For a file that exists but is empty, ReadLine gives null rather
        // than "".
        if (File.Exists(asFilePath)) {
          using (StreamReader lFil_INIFILE = new StreamReader(asFilePath, System.Text.Encoding.GetEncoding("Shift_JIS"))) {
            return lFil_INIFILE.ReadLine();
          }
        }
        // Also the result when the file does not exist, so callers cannot tell a missing file from
        // an empty first line.
        return "";
      }
      catch (System.Exception e) {
        Gc_Method.LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
        return "";
      }
    }

    //================
    //IN
    //  AsFilePath
    //　string    - 書き込むファイル名
    //　AsLineData - 書き込むデータ
    //OUT
    //  bool
    //================
    public bool Gf_WriteText(string asFilePath, string asLineData) {
      try{
        // Creates the file or replaces its whole content. WriteAllText without an encoding
        // argument writes UTF-8 with no BOM, unlike the Shift_JIS reading in Gf_Read1Line.
        File.WriteAllText(asFilePath,asLineData);
        return true;
      }
      catch (System.Exception e) {
        Gc_Method.LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
        return false;
      }
    }
    
    //コネクトプロセスを呼ぶ
    //================
    //IN
    //asExecOpt    通信オプション
    //asProcID     プロセスID
    //osTgtDir     ターゲットディレクトリ
    //osTgtFile    ターゲットファイル名
    //osTgtCD      ターゲットコード
    //osDtDir      送受信日時ディレクトリ
    //OUT
    //Bool True:OK False:NG
    //MEMO/2014/06/02
    // target_dir,file,cdの初期化が必要なのは、
    // INIファイルで前回起動時の通信指示がそのまま残ってしまう
    // 可能性があるため
    public bool Gf_ConnectProc(string asExecOpt, string asProcID,
                               string osTgtDir="", string osTgtFile="",
                               string osTgtCD="", string osDtDir="") {

        // Gs_PGPATH ends with '\', so plain concatenation forms the full path of the communication
        // executable.
        string lProgram = Gc_Variable.Gs_PGPATH
                        + Gc_Constant.Gs_CONFILE;
        // The result file the communication program is expected to produce in the same directory.
        string lLOG     = Gc_Variable.Gs_PGPATH
                        + Gc_Constant.Gs_CONFLG;
        string lINI     = Gc_Variable.Gs_INIFILE;
        xFLE cFle       = new xFLE();
        string lMsg;
        try {
          //子機・参照機では通信処理を行わないのでfalseリターン
          if (Gc_Variable.Gb_Child) {
            lMsg = "子機または参照機での通信処理は行いません。";
            Gc_Method.LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + lMsg);
            return false;
          }

          //プロセスIDの設定
          if (!cFle.Gf_WriteIni(lINI, "FTP", "PROC_ID", asProcID)) {
            lMsg = "INIファイル設定に失敗しました[PROC_ID] (" + asProcID + ")";
            Gc_Method.LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + lMsg);
            return false;
          }
          
          //ターゲットディレクトリの設定
          if (!cFle.Gf_WriteIni(lINI, "FTP", "TARGET_DIR", osTgtDir)) {
            lMsg = "INIファイル設定に失敗しました[TARGET_DIR] (" + osTgtDir + ")";
            Gc_Method.LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + lMsg);
            return false;
          }
          
          //ターゲットファイル名の設定
          if (!cFle.Gf_WriteIni(lINI, "FTP", "TARGET_FILE", osTgtFile)) {
            lMsg = "INIファイル設定に失敗しました[TARGET_FILE] (" + osTgtFile + ")";
            Gc_Method.LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + lMsg);
            return false;
          }

          //ターゲットコードの設定
          if (!cFle.Gf_WriteIni(lINI, "FTP", "TARGET_CD", osTgtCD)) {
            lMsg = "INIファイル設定に失敗しました[TARGET_CD] (" + osTgtCD + ")";
            Gc_Method.LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + lMsg);
            return false;
          }

          //送受信日時保存ディレクトリの設定
          string lRcvDateDir;
          // An empty osDtDir falls back to the program directory. Whatever value is written here
          // is replaced with Gs_MAINPATH in the finally block.
          lRcvDateDir = (osDtDir == "" ? Gc_Variable.Gs_PGPATH : osDtDir);
          if (!cFle.Gf_WriteIni(Gc_Variable.Gs_INIFILE, "DIRSET"
                                            , "RCV_DATE_DIR", lRcvDateDir)) {
            lMsg = "INIファイル設定に失敗しました[RCV_DATE_DIR](" + lRcvDateDir + ")";
            Gc_Method.LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + lMsg);
            return false;
          }
          
          //通信プログラムがあるかチェック
          if (!File.Exists(lProgram)) {
            lMsg = "通信プログラムが存在しません(" + lProgram + ")";
            Gc_Method.LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + lMsg);
            return false;
          }

          //通信プログラム起動前に起動ディレクトリにカレントを移動
          Directory.SetCurrentDirectory(Gc_Variable.Gs_PGPATH);

          //プロセス起動
          string lCmd;
          // The command line is the program path, one space, then the options exactly as passed.
          lCmd = lProgram + " " + asExecOpt;
          // Launched with the "Minimized" window style constant. A false result from Gf_WaitShell
          // counts as a failed communication.
          if (!cFle.Gf_WaitShell(lCmd, Gc_Constant.Gs_wSty_Min, 0, "")) {
            lMsg = "通信処理に失敗しました(" + asProcID + ")";
            Gc_Method.LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + lMsg);
            return false;
          }
          //結果ログファイルが生成されるまで待つ
          //最大約2秒間待つ
          for (int i = 0; i <= 20; i++) {
            Thread.Sleep(100);
            if (i == 20 && !File.Exists(lLOG)) {
              lMsg = "通信結果ファイルが存在しません";
              Gc_Method.LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + lMsg);
              return false;
            }
            if (File.Exists(lLOG)) {
              break;
            }
          }
          //結果ログファイルの確認
          string[] arrData = Gf_Read1Line(lLOG).Split(',');
          if (arrData[0] != "OK") {
            if (arrData.Length < 2) {
              lMsg = "通信結果が異常でした";
              Gc_Method.LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + lMsg);
              return false;
            } else {
              lMsg = "通信結果が異常でした(" + arrData[1] + ")";
              Gc_Method.LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + lMsg);
              return false;
            }
          }
          return true;
        }
        catch (System.Exception e) {
          // Exceptions from any step, including reading the result file, end up here as false. The
          // finally block still runs after this.
          Gc_Method.LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
          return false;
        }
        finally {
          //カレントを戻す
          Directory.SetCurrentDirectory(Gc_Variable.Gs_MAINPATH);
          //送受信日時保存ディレクトリの初期化
          if (!cFle.Gf_WriteIni(Gc_Variable.Gs_INIFILE, "DIRSET"
                                  , "RCV_DATE_DIR", Gc_Variable.Gs_MAINPATH)) {
            // A failure here is only logged. It does not change the value already being returned.
            lMsg = "通信終了後のINIファイル設定に失敗しました[RCV_DATE_DIR](" + Gc_Variable.Gs_MAINPATH + ")";
            Gc_Method.LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + lMsg);
          }
      }
    }
  }
  

  /// <summary>
  /// 定数管理用クラス
  /// </summary>
  public class Gc_Constant {
    /// <summary>
    /// 各システムの実行ファイル
    /// </summary>
    public const string Gs_CTLFILE  = "control.exe";      //コントロール
    /// <summary>
    /// These names are compared with Path.GetFileName in Gc_StartUp.Main using a case-sensitive
    /// string switch, so the executable's file name must match exactly.
    /// </summary>
    public const string Gs_PTLFILE  = "LorvaTroPortal.exe";  //ポータル
    public const string Gs_BUPFILE  = "LormeNo.exe";  //バックアップ
    public const string Gs_DCKFILE  = "LorvaTroDock.exe";    //入退院
    public const string Gs_INFOFILE = "LorvaTroInfo.exe";    //お知らせ管理

    /// <summary>
    /// 各システムの名称
    /// EXEから名称引いてログ出力
    /// </summary>
    public const string Gs_CTLNAME  = "コントロール";  //コントロール
    /// <summary>
    /// Each name pairs with the file constant above. Main copies the matching one into
    /// Gc_Variable.Gs_APPNAME, which prefixes startup log lines.
    /// </summary>
    public const string Gs_PTLNAME  = "ポータル";      //ポータル
    public const string Gs_BUPNAME  = "バックアップ";  //バックアップ
    public const string Gs_DCKNAME  = "入退院";        //入退院
    public const string Gs_INFONAME = "お知らせ管理";  //お知らせ管理

    /// <summary>
    /// ウインドウスタイルに使用する定数
    /// </summary>
    public const string Gs_wSty_Hid = "Hidden";
    public const string Gs_wSty_Nor = "Normal";
    /// <summary>
    /// Gf_ConnectProc passes this value to Gf_WaitShell when it launches the communication program.
    /// </summary>
    public const string Gs_wSty_Min = "Minimized";
    public const string Gs_wSty_Max = "Maximized";

    /// <summary>
    /// タイムアウト値
    /// </summary>
    public static readonly int    DEF_TIMEOUT = 15;

    /// <summary>
    /// タイトルの名称文言
    /// </summary>
    public static readonly string Gs_PG_TITLE = "薬VAN";
    public static readonly string Gs_PG_TITLE1 = "らくらく在庫くん";
    public static readonly string Gs_PG_TITLE2 = "らくらく在庫くん";
    public static readonly string Gs_PG_TITLE3 = "ハイブリッジ連動在庫管理システム";

    /// <summary>
    /// INIファイル
    /// </summary>
    public static readonly string Gs_INIFILE_V = "zaiko.ini";
    public static readonly string Gs_INIFILE_O = "otc.ini";
    public static readonly string Gs_INIFILE_S = "start.ini";
    public static readonly string Gs_PTL_INIFILE = "LorvaTroPortal.ini";

    /// <summary>
    /// 通信用プログラム関連
    /// </summary>
    public static readonly string Gs_CONFILE = "sftpvannet.exe";
    /// <summary>
    /// Gf_ConnectProc waits for this file in Gs_PGPATH and treats its first line as "OK" or as a
    /// failure code followed by a comma and a detail.
    /// </summary>
    public static readonly string Gs_CONFLG = "CONNECT.TXT";

    //バックアップモジュール
    public static readonly string Gs_BUPFILE_O = "LormeNoPG.mdb";

    //Vaコード用
    public static readonly string Gs_VANPGFILE_V = "LorvaTroPG.mdb";
    public static readonly string Gs_VANPG2FILE_V = "LorvaTroPG.mde";
    public static readonly string Gs_VANDBFILE_V = "LorvaTroDB.mdb";

    //OTCコード用
    public static readonly string Gs_VANPGFILE_O = "LorvaTroOTCPG.mdb";
    public static readonly string Gs_VANDBFILE_O = "LorvaTroOTCDB.mdb";

    //お知らせ管理DB
    public static readonly string Gs_INFODBFILE = "LorvaTroInfoDB.mdb";

    //本部ファイル
    public static readonly string Gs_HONBUFILE = "LorvaTroHonbuPG.mde";

    /// <summary>
    /// SFTPVANNET.EXE内部との整合性を取るために\で終了すること
    /// </summary>
    public static readonly string Gs_SYSDIR  = @"tanavan\";
    public static readonly string Gs_WRKDIR  = @"workarea\";
    public static readonly string Gs_LOGDIR  = @"log\";
    public static readonly string Gs_BUPDIR  = @"backup\";
    public static readonly string Gs_INIDIR  = @"ini\";
    public static readonly string Gs_MSGDIR  = @"msg\";
    public static readonly string Gs_MAINDIR = @"main\";
    public static readonly string Gs_RELDIR  = @"release\";
    public static readonly string Gs_HONBUDIR  = @"SV_TOGODB\";

    /// <summary>
    /// MDBファイルのビルド時更新が発生する前に保持する
    /// 文字列。バージョンアップ記録用ファイル等に展開している。
    /// MEMO/2012/12/17
    /// 2009/09/04以前は薬VAN環境のみ対応であったので後ろにVを付けて更新履歴
    /// ファイルとして展開していたがその必要がなくなったのでVは削除した。
    /// 本部側のその他！！！ビルド時更新が発生するものと合わせて変更
    /// </summary>
    public static readonly string Gs_RCVEXT       = "RCV.TAR";
    public static readonly string Gs_SNDEXT       = "SND.TAR";
    public static readonly string Gs_VANLOCK      = "LorvaTroPG.ldb";
    public static readonly string Gs_REPFILE      = "Setting.txt";
    public static readonly string Gs_LSTTIME      = "bupdate.txt";
    public static readonly string Gs_NEWFILE      = "NewVersion.tar";
    public static readonly string Gs_FILE_LOG     = "LorvaTroPortal.log";
    public static readonly string Gs_BKUP_FILE_LOG= "LormeNo.log";
    public static readonly string Gs_INFO_FILE_LOG= "LorvaTroInfo.log";
    public static readonly string Gs_LNK_PWD      = "<LINK_PASSWORD>";
    public static readonly string Gs_DLVER_COMMON = "DLVER_COMMON";
    public static readonly string Gs_DLVER_VANNET = "DLVER_VANNET";
    public static readonly string Gs_DLVER_TENPO  = "DLVER_TENPO";
    public static readonly string Gs_DLVER_HONBU  = "DLVER_HONBU";
    public static readonly string Gs_DLVER_RENKEI = "DLVER_RENKEI";
    public static readonly string Gs_DLVER_OPTION = "DLVER_OPTION";
    public static readonly string Gs_DLVER_SDN    = "DLVER_SDN";
    public static readonly string Gs_TENFILE      = "KOURI.lst";

    public static readonly string Gs_CTL_STA      = "CTL_STA";
    public static readonly string Gs_CTL_END      = "CTL_END";
    public static readonly string Gs_PTL_STA      = "PTL_STA";
    public static readonly string Gs_PTL_END      = "PTL_END";

    public static readonly string Gs_INIREPFILE_V = "ZaikoIniSetting.txt";
    public static readonly string Gs_INIREPFILE_P = "PortalIniSetting.txt";
  }

//===============================================================================================
  /// <summary>
  /// ランタイムで上書きするグローバル変数
  /// </summary>
  public class Gc_Variable {
    //--システム共通部分
    /// <summary>
    /// FTPの種類
    /// </summary>
    public static int Gi_FTPMODE;
    /// <summary>
    /// INIファイルのタイムアウト（分）
    /// </summary>
    public static int Gl_IniTimeout;
    /// <summary>
    /// アプリケーション名
    /// ログ出力用に実行ファイル名から設定する。
    /// </summary>
    public static string Gs_APPNAME;
    /// <summary>
    /// サーバ側通信ファイル名
    /// </summary>
    public static string Gs_RMTFILE;
    /// <summary>
    /// 工コード,福岡モード
    /// </summary>
    public static string Gs_KOUCD;
    /// <summary>
    /// 店舗コード
    /// </summary>
    public static string Gs_TENCD;
    /// <summary>
    /// 管理者フラグ
    /// </summary>
    public static string Gs_KANRIFLG;
    /// <summary>
    /// 管理者名
    /// </summary>
    public static string Gs_KANRINAME;
    /// <summary>
    /// 使用者モード(VANNET,TENPO,HONBU))
    /// </summary>
    public static string Gs_USRMODE;
    /// <summary>
    /// バージョン情報
    /// </summary>
    public static string Gs_VER;
    /// <summary>
    /// イントラネットパス(last'\'付きPATH名)
    /// 薬VANネット置場パス情報を保持している
    /// </summary>
    public static string Gs_PARPATH;
    /// <summary>
    /// 薬VAN格納ディレクトリ名
    /// 薬VAN用なら"TANAVAN\"、OTC用なら"OTCVAN\"
    /// </summary>
    public static string Gs_VANDIR;
    /// <summary>
    /// 実行ファイル名(ポータル，バックアップ)
    /// 例：LorvaTroPortal.exe
    /// </summary>
    public static string Gs_VANPGFILE;
    /// <summary>
    /// 実行ファイル名(ポータル，バックアップ)
    /// 例：LorvaTroPortal.mde
    /// MEMO／2012/12/17 mde対応
    /// </summary>
    public static string Gs_VANPG2FILE;
    /// <summary>
    /// DB格納ファイル名(ポータル用)
    /// 例：LorvaTroDB.mdb
    /// </summary>
    public static string Gs_VANDBFILE;
    /// <summary>
    /// INIファイル名
    /// </summary>
    public static string Gs_INIFILE;
    /// <summary>
    /// 起動オプション
    /// </summary>
    public static string Gs_NETOPT;
    /// <summary>
    /// ！！注意！！
    /// タスクの管内で指定できる起動オプション
    /// </summary>
    public static string Gs_ARG;
    /// <summary>
    /// ネット接続方式
    /// </summary>
    public static string Gs_NETMODE;
    /// <summary>
    /// 送受信処理間引きディレクトリ名
    /// </summary>
    public static string Gs_SDNDIR;
    /// <summary>
    /// 実行ファイル名（薬VAN起動時）
    /// </summary>
    public static string Gs_TITLENAME;
    /// <summary>
    /// ワーク保存ディレクトリ名
    /// 薬VAN：「\TANAVAN\KARIDIR\」
    /// OTC：「OTCVAN\KARIDIR\」
    /// </summary>
    public static string Gs_WRKDIR;
    /// <summary>
    /// 送受信ファイル保存先フォルダ名        
    /// 薬VAN：「\TANAVAN\KARIDIR\」
    /// OTC：「OTCVAN\KARIDIR\」
    /// </summary>
    public static string Gs_RCV_DIR;
    /// <summary>
    /// メッセージ・アクションパスパス(last'\'付きPATH名)
    /// </summary>
    public static string Gs_MSGPATH;
    /// <summary>
    /// プログラムパス(last'\'付きPATH名)
    /// </summary>
    public static string Gs_PGPATH;
    /// <summary>
    /// メインパス(last'\'付きPATH名)
    /// </summary>
    public static string Gs_MAINPATH;
    /// <summary>
    /// INIファイルパス(last'\'付きPATH名)
    /// </summary>
    public static string Gs_INIPATH;
    /// <summary>
    /// リリースパス(last'\'付きPATH名)
    /// </summary>
    public static string Gs_RELPATH;
    /// <summary>
    /// 工一覧ファイル名（ファイル名のみ）
    /// </summary>
    public static string Gs_TenFileName;
    /// <summary>
    /// 二重起動チェック
    /// </summary>
    public static bool    Gb_DblStart;
    /// <summary>
    /// 子機であるかのチェック
    /// </summary>
    public static bool    Gb_Child;
    /// <summary>
    /// 本部機であるかのチェック
    /// </summary>
    public static bool    Gb_Honbu;
  }

  //===============================================================================================
  /// <summary>
  /// 起動Mainモジュール
  /// </summary>
  public class Gc_StartUp {
    /// <summary>
    /// 起動メイン処理の起動
    /// </summary>
    /// <param name="AppPath"> 実行ファイルパス(TANAVAN\MAIN直下) </param>
    /// <param name="args"> 起動引数 </param>
    public bool Main(string AppPath,string[] args) {
      // Six steps run in a fixed order: log setup, name setup, INI reading, title lookup, the
      // double-start check and the lock check. The first failure returns false and skips the
      // remaining steps.
      Gc_Method cMet = new Gc_Method();
      //ログの定義、出力先の設定を行う
      if (!cMet.Gf_LogSetting(AppPath)) {
        return false;
      }
      //ロガー用にアプリケーション名を取っておく
      switch (Path.GetFileName(AppPath))
      {
          case Gc_Constant.Gs_BUPFILE:
            Gc_Variable.Gs_APPNAME = Gc_Constant.Gs_BUPNAME;
            break;
          case Gc_Constant.Gs_PTLFILE:
            Gc_Variable.Gs_APPNAME = Gc_Constant.Gs_PTLNAME;
            break;
          case Gc_Constant.Gs_DCKFILE:
            Gc_Variable.Gs_APPNAME = Gc_Constant.Gs_DCKNAME;
            break;
          case Gc_Constant.Gs_CTLFILE:
            Gc_Variable.Gs_APPNAME = Gc_Constant.Gs_CTLNAME;
            break;
          case Gc_Constant.Gs_INFOFILE:
            Gc_Variable.Gs_APPNAME = Gc_Constant.Gs_INFONAME;
            break;
      }

      Gc_Method.LogOutput.Info(Gc_Variable.Gs_APPNAME + "-起動MainのStep1.ログ出力設定が終了しました。");
      //各種名称を設定する
      if (!cMet.Gf_NameSet(AppPath, args)) {
        Gc_Method.LogOutput.Error(Gc_Variable.Gs_APPNAME + "-起動MainのStep2.各種名称設定に失敗しました。");
        return false;
      }
      Gc_Method.LogOutput.Info(Gc_Variable.Gs_APPNAME + "-起動MainのStep2.各種名称設定が終了しました。");
      //INIファイルの値を設定する
      if (!cMet.Gf_IniRead()) {
        Gc_Method.LogOutput.Error(Gc_Variable.Gs_APPNAME + "-起動MainのStep3.INIファイル読込に失敗しました。");
        return false;
      }
      Gc_Method.LogOutput.Info(Gc_Variable.Gs_APPNAME + "-起動MainのStep3.INIファイル読込が終了しました。");
      //タイトル名を取得する
      if (cMet.Gf_GetTitle() == "") {
        Gc_Method.LogOutput.Error(Gc_Variable.Gs_APPNAME + "-起動MainのStep4.タイトル名の取得に失敗しました。");
        return false;
      }
      Gc_Method.LogOutput.Info(Gc_Variable.Gs_APPNAME + "-起動MainのStep4.タイトル名取得が終了しました。");
      //二重起動防止
      if (!cMet.Gf_dblStart()) {
        Gc_Variable.Gb_DblStart = true;
        return false;
      }
      Gc_Method.LogOutput.Info(Gc_Variable.Gs_APPNAME + "-起動MainのStep5.二重起動チェックが終了しました。");
      //プログラム起動中かどうかのチェック
      if (!cMet.Gf_VanLockCheck()) {
        Gc_Method.LogOutput.Error(Gc_Variable.Gs_APPNAME + "起動MainのStep6." + Gc_Variable.Gs_TITLENAME + "が起動中なので、この機能は使用できません。");
        return false;
      }
      Gc_Method.LogOutput.Info(Gc_Variable.Gs_APPNAME + "-起動MainのStep6.システム起動中チェックが終了しました。");
      // Reached only after all six steps have succeeded.
      return true;
    }
  }
}
