/*
 * Shows a small progress form and, on a background worker, runs the startup sequence before
 * starting the portal executable. The steps run in this order: the start batch, the INI
 * replacements, the first start after installation, then either the notice download (parent
 * terminal) or copying update packages from the parent (child terminal), and finally the release,
 * lock-file removal and the end batch. Each step reports a value that bgwControl_ProgressChanged
 * uses as an index into its status texts. For a child terminal, Pf_GetBaseSetting resolves the
 * parent's paths into the static Gc_kvcVariable, and Pf_GetBaseData reads them. Whether the worker
 * finishes or throws, bgwControl_RunWorkerCompleted starts the portal and ends the process.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using LorvaTro;



/************************************************************************************************
インターフェース

【出力項目】　なし

【処理概要】　
               ポータルEXEを起動するプログラムです。

【注意事項】　なし

【備考】　なし

************************************************************************************************/
namespace control
{
    public partial class FrmControl : Form
    {
        public string Ps_LblMsg = "";     // 処理中ラベル

        /******************************************************************************
        // 処理概要 ： コンストラクタ
        // 引　数   ： なし
        // 戻り値　 ： なし
        ******************************************************************************/
        public FrmControl()
        {
            // Besides laying out the controls, this wires Shown to FrmControl_Shown and the three
            // bgwControl events to the handlers below; the constructor does no other work.
            InitializeComponent();
        }

        /******************************************************************************
        // 機能　　 ： ロックファイルの削除
        // 引　数   ： sLckFile    検査するロックファイルのパス
        //            sTitles     アクセスしてるとみなすタイトル
        // 戻り値　 ： なし
        ******************************************************************************/
        private void Pf_LockDel(string sLckFile, string[] sTitles)
        {
            // Deletes sLckFile only when no running MSAccess process has a main window title that
            // begins with one of sTitles. For example, a title of "ABC - x" with sTitles {"ABC"}
            // counts as in use, so the file is kept. A missing file returns at once. Errors are
            // logged and shown in a message box, not thrown.
            try
            {
                if (!File.Exists(sLckFile))
                    return;

                foreach (Process p in Process.GetProcessesByName("MSAccess"))
                {
                    foreach (string s in sTitles)
                    {
                        // The length check keeps Substring from throwing when a title is shorter
                        // than the prefix. An empty entry in sTitles matches every title, so any
                        // running MSAccess process keeps the file.
                        if (p.MainWindowTitle.Length >= s.Length && p.MainWindowTitle.Substring(0, s.Length) == s)
                        {
                            return;
                        }
                    }
                }

                File.Delete(sLckFile);
            }
            catch (Exception ex)
            {
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + ex.Message + "が発生しました。");
                MessageBox.Show(ex.Message, "異常終了", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        /******************************************************************************
        // 機能　　 ： TEMPフォルダ配下のロックファイルの削除
        // 引　数   ： なし
        // 戻り値　 ： なし
        ******************************************************************************/
        private void Pf_AllLockDel()
        {
            // Unlike Pf_LockDel, there is no process check here: each *.ldb file under Gs_PARPATH,
            // in all subfolders, is deleted.
            try
            {
                Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + Gc_Variable.Gs_PARPATH + "配下のロックファイルを全検索します。");
                foreach (string s in Directory.GetFiles(Gc_Variable.Gs_PARPATH, "*.ldb", SearchOption.AllDirectories))
                {
                    // The inner try lets a file that cannot be deleted be logged and skipped while
                    // the remaining files are still tried.
                    try
                    {
                        Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + s + "の削除を行います。");
                        File.Delete(s);
                        Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + s + "を削除しました。");
                    }
                    catch (Exception)
                    {
                        Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + s + "の削除に失敗しました。");
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached when the search itself fails; nothing is rethrown, so the startup
                // sequence goes on.
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + ex.Message + "が発生しました。");
            }
        }

        /*******************************************************************
        // 機能　　　：子機の親機情報の取得
        // 引　数　　：なし
        // 戻り値　　：なし
        *******************************************************************/
        private void Pf_GetBaseSetting()
        {
            // Derives the parent terminal's machine name from Gs_RCV_DIR as a UNC path and fills
            // the Gc_kvcVariable paths. A folder or file that is not found is stored as an empty
            // string, which bgwControl_DoWork treats as the parent being unavailable.
            try
            {
                if (Gc_Variable.Gs_RCV_DIR.Trim() != "" && Gc_Variable.Gs_RCV_DIR.Substring(0, 1) == "\\")
                {
                    if (Gc_Variable.Gs_RCV_DIR.Trim().Length > 3 && Gc_Variable.Gs_RCV_DIR.IndexOf("\\", 2) > 0)
                    {
                        // The name is the text between the two leading backslashes and the next
                        // backslash. For \\PC01\share, IndexOf returns 6, and Substring(2, 4)
                        // gives PC01. With no such backslash, or a trimmed value of 3 characters
                        // or fewer, Ps_BaseUnitName keeps its previous value.
                        Gc_kvcVariable.Ps_BaseUnitName = Gc_Variable.Gs_RCV_DIR.Substring(2, Gc_Variable.Gs_RCV_DIR.IndexOf("\\", 2) - 2);
                    }


                    Gc_kvcVariable.Ps_BaseIniPath = @"\\" + Gc_kvcVariable.Ps_BaseUnitName + @"\SDN\INI\";            // 親機のINIフォルダ
                    // When the INI folder is missing, Ps_BaseIniFile is not set here and keeps its
                    // previous value, which starts as an empty string.
                    if (Directory.Exists(Gc_kvcVariable.Ps_BaseIniPath))
                    {
                        Gc_kvcVariable.Ps_BaseIniFile = Gc_kvcVariable.Ps_BaseIniPath + Gc_Constant.Gs_INIFILE_V;
                        // A missing INI file clears only Ps_BaseIniFile; Ps_BaseIniPath stays set.
                        if (!File.Exists(Gc_kvcVariable.Ps_BaseIniFile))
                        {
                            Gc_kvcVariable.Ps_BaseIniFile = "";
                        }
                    }
                    else
                    {
                        Gc_kvcVariable.Ps_BaseIniPath = "";
                    }

                    Gc_kvcVariable.Ps_BaseRelPath = @"\\" + Gc_kvcVariable.Ps_BaseUnitName + @"\SDN\release\";      // 親機のリリースフォルダ
                    if (!Directory.Exists(Gc_kvcVariable.Ps_BaseRelPath))
                    {
                        Gc_kvcVariable.Ps_BaseRelPath = "";
                    }
                }

                // All four values are logged even when Gs_RCV_DIR was blank or did not start with
                // a backslash, in which case they keep their previous values.
                Gc_Method.LogOutput.Info(Gc_Variable.Gs_APPNAME + "Ps_BaseUnitName[" + Gc_kvcVariable.Ps_BaseUnitName + "]");
                Gc_Method.LogOutput.Info(Gc_Variable.Gs_APPNAME + "Ps_BaseIniPath[" + Gc_kvcVariable.Ps_BaseIniPath + "]");
                Gc_Method.LogOutput.Info(Gc_Variable.Gs_APPNAME + "Ps_BaseIniFile[" + Gc_kvcVariable.Ps_BaseIniFile + "]");
                Gc_Method.LogOutput.Info(Gc_Variable.Gs_APPNAME + "Ps_BaseRelPath[" + Gc_kvcVariable.Ps_BaseRelPath + "]");
            }
            catch (Exception ex)
            {
                // Failures, such as a null Gs_RCV_DIR throwing on Trim, are logged and shown, and
                // the caller then sees whatever values the fields already held.
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + ex.Message + "が発生しました。");
                MessageBox.Show(ex.Message, "異常終了", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /*******************************************************************
        // 機能　　　：子機親機最新データコピー
        // 引　数　　：なし
        // 戻り値　　：なし
        *******************************************************************/
        private void Pf_GetBaseData()
        {
            // Copies update packages from the parent's release folder into this terminal's release
            // folder. Slots are named prefix+1 to prefix+10 for each entry of aDlVer. Each
            // slot's INI value is a comma list whose first field names who issued the update
            // instruction.
            xFLE FLE = new xFLE();
            // BAS reads the first line of each _NewVersion.date file, which is then parsed as a
            // date.
            xBAS BAS = new xBAS();
            Gc_Method xGM = new Gc_Method();
            string sMsg;


            // Only one prefix is processed; with a prefix P, the INI keys and release folders
            // tried are P1 to P10 on both terminals.
            string[] aDlVer = {Gc_Constant.Gs_DLVER_COMMON};
            for (int i = 0; i < aDlVer.Length; i++)
            {
                for (int j = 1; j <= 10; j++)
                {
                    string DlvName = aDlVer[i] + j;
                    sMsg = DlvName + "のコピー処理を開始します。";
                    Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sMsg);

                    // 子機で指示されているバージョンアップ情報を読み込む
                    string[] sDlvNo = FLE.Gf_ReadIniStr(Gc_Variable.Gs_INIFILE, "CONNECT", DlvName, "").Split(',');
                    // Split on an empty value yields one empty element, so an unset key is caught
                    // by sDlvNo[0] being empty. The break ends the j loop, so child slots after
                    // the first unset one are never read.
                    if (sDlvNo.Length == 0 || sDlvNo[0] == "" )
                    {
                        sMsg = DlvName + "は設定されていないため、以降のコピーを行いません。";
                        Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sMsg);
                        break;
                    }

                    // Scans the parent's ten slots for one whose first field equals the child's.
                    // The slot numbers can differ, so parent slot 3 may feed child slot 1. Every
                    // branch inside a match ends with break, so at most one parent slot is used
                    // for each child slot, and a child slot with no match copies nothing.
                    for (int k = 1; k <= 10; k++)
                    {
                        string F_DlvName = aDlVer[i] + k;

                        // 親機で指示されているバージョンアップ情報を読み込む
                        string[] sBaseDlvNo = FLE.Gf_ReadIniStr(Gc_kvcVariable.Ps_BaseIniFile, "CONNECT", F_DlvName, "").Split(',');

                        // バージョンアップ指示者が同じの場合だけ通る
                        if (sDlvNo.Length != 0 && sDlvNo[0] == sBaseDlvNo[0])
                        {
                            // 親機のリリースフォルダ配下のバージョンアップ指示フォルダにある「DVLXXX_NewVersion.date」を読み込む
                            string F_DlvVer = Gc_kvcVariable.Ps_BaseRelPath + aDlVer[i] + k + @"_NewVersion.date";
                            // The date file is read from parent slot k, but it is compared with,
                            // and later copied onto, the file of child slot j.
                            if (File.Exists(F_DlvVer))
                            {
                                //バージョン未設定
                                DateTime dFBaseDlvVer = new DateTime();

                                //配信日未設定
                                DateTime dBaseDlvVer = new DateTime();

                                //配信日未設定
                                DateTime dSideDlvVer = new DateTime();

                                // 親機のバージョンアップ情報を取得する
                                string sFBaseDlvVer = BAS.Gf_Read1Line(F_DlvVer);
                                // An empty first line, or one that TryParse rejects, leaves
                                // dFBaseDlvVer at the default DateTime, which is never later than
                                // any child date.
                                if (sFBaseDlvVer != "")
                                {
                                    DateTime.TryParse(sFBaseDlvVer, out dFBaseDlvVer);  // 配信日
                                }

                                // 子機のバージョンアップ情報を取得する
                                string F_SideDlvVer = Gc_Variable.Gs_RELPATH + DlvName + @"_NewVersion.date";
                                string sSideDlvVer = "";
                                // With no child date file, or an unreadable one, dSideDlvVer stays
                                // at the default DateTime.
                                if (File.Exists(F_SideDlvVer)) //「NewVersion.date」が存在しているか
                                {
                                    sSideDlvVer = BAS.Gf_Read1Line(F_SideDlvVer);
                                    if (sSideDlvVer != "")
                                    {
                                        DateTime.TryParse(sSideDlvVer, out dSideDlvVer);    // 配信日
                                    }
                                }

                                // 親機でコピー済（NewVersion.date）の取得、子機でコピー済（未設定該当）の検証
                                if (dSideDlvVer.CompareTo(dBaseDlvVer) == 0 || dFBaseDlvVer.CompareTo(dSideDlvVer) > 0)
                                {
                                    // 親機のディレクトリがない場合処理をしない
                                    string sBaseDir = Gc_kvcVariable.Ps_BaseRelPath + F_DlvName;
                                    // Reached when the child has no usable date (dSideDlvVer
                                    // equals dBaseDlvVer, which is never assigned and so holds the
                                    // default DateTime) or when the parent's date is later than
                                    // the child's. A missing parent folder ends the k loop without
                                    // copying.
                                    if (!Directory.Exists(sBaseDir))
                                    {
                                        sMsg = "親機の" + sBaseDir + "を取得出来なかったため、親機からのコピーを行いません。";
                                        Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":" + sMsg);
                                        break;
                                    }

                                    sMsg = sFBaseDlvVer + "配信の" + sDlvNo[0] + "を親機の" + F_DlvName + "から" + DlvName + "へコピーします。";
                                    Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sMsg);

                                    // 親機のリリースフォルダから対象パッチ番号のフォルダへコピー
                                    string sSlvDir = Gc_Variable.Gs_RELPATH + DlvName;
                                    // The folder is copied before the date file. Once the date
                                    // file is copied, the next start sees equal dates and skips
                                    // this slot, so a failed folder copy leaves the date file
                                    // alone and the next start tries again.
                                    if (FLE.Gf_CopyDir(sBaseDir, sSlvDir, true) == -1)
                                    {
                                        // -1 from Gf_CopyDir counts as failure; the break moves on
                                        // to the next child slot.
                                        sMsg = "親機の" + F_DlvName + "から" + DlvName + "へのコピーに失敗しました。";
                                        Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":" + sMsg);
                                        break;
                                    }
                                    else
                                    {
                                        sMsg = sFBaseDlvVer + "配信の" + sDlvNo[0] + "を親機の" + F_DlvName + "から" + DlvName + "へコピーしました。";
                                        Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sMsg);
                                    }

                                    // 親機のバージョンアップ情報ファイル
                                    if (FLE.Gf_CopyFile(F_DlvVer, F_SideDlvVer,true) == -1)
                                    {
                                        // If only this copy fails, the folder has already been
                                        // updated but the child's date stays old, so the next
                                        // start copies the folder again.
                                        sMsg = "NewVersion.dateのコピーに失敗しました。";
                                        Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":" + sMsg);
                                        break;
                                    }
                                    else
                                    {
                                        sMsg = "NewVersion.dateをコピーしました。";
                                        Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sMsg);
                                        // Success also breaks, so processing moves on to the next
                                        // child slot j.
                                        break;
                                    }
                                    
                                }
                                else
                                {
                                    //日付が一緒ならコピー不要
                                    sMsg = sFBaseDlvVer + "配信の" + sDlvNo[0] + "はコピー済のため、親機からのコピーを行いません。";
                                    Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sMsg);
                                    // Taken when the child's date is equal to or later than the
                                    // parent's, which includes a parent date that could not be
                                    // read.
                                    break;
                                }
                            }
                            else
                            {
                                //なければコピーできんのでほっとく
                                sMsg = F_DlvVer + "がないため、親機からのコピーを行いません。";
                                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":" + sMsg);
                                // A matching parent slot with no date file is logged as an error,
                                // and nothing is copied for this child slot.
                                break;
                            }


                        }
                    }
                }
            }
        }

        /******************************************************************************
        // 機能　　 ： FrmControl_Shown
        // 引　数   ： sender      :
        //            e           :
        // 戻り値　 ： なし
        ******************************************************************************/
        private void FrmControl_Shown(object sender, EventArgs e)
        {
            // The startup work runs on bgwControl only after the form is visible, which leaves the
            // UI thread free to animate the marquee bar and update LblStatus.
            bgwControl.RunWorkerAsync();
        }

        /******************************************************************************
        // 機能　　 ： ① アップデート
        //             ② メインEXE起動
        // 引　数   ： sender      : オブジェクト
        //            e           : イベント
        // 戻り値　 ： なし
        ******************************************************************************/
        private void bgwControl_DoWork(object sender, DoWorkEventArgs e)
        {
            // Each ReportProgress value is an index into the status texts of
            // bgwControl_ProgressChanged, not a percentage. The order is 0, then 5 when needed,
            // then 1 on a parent terminal only, then 2, 3 and 4.
            try
            {
                // バックグラウンドワーカを変数に取得
                BackgroundWorker bw = (BackgroundWorker)sender;
                xFLE FLE = new xFLE();
                Gc_Method xGM = new Gc_Method();
                string sMsg;

                bw.ReportProgress(0);

                // バッチ１実行処理
                sMsg = Gc_Constant.Gs_CTL_STA + "のバッチ処理を開始します。";
                Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sMsg);
                xGM.Gf_RunBat(Gc_Constant.Gs_CTL_STA);
                sMsg = Gc_Constant.Gs_CTL_STA + "のバッチ処理が終了しました。";
                Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sMsg);

                // INI更新
                if (File.Exists(Gc_Variable.Gs_PGPATH + Gc_Constant.Gs_INIREPFILE_V))
                {
                    // Each INI replacement file is applied only when it exists in its folder: the
                    // _V file in Gs_PGPATH and the _P file in Gs_MAINPATH. A failed update is
                    // logged and startup continues.
                    if (!xGM.Gf_IniUpdate(Gc_Constant.Gs_INIREPFILE_V, Gc_Variable.Gs_PGPATH))
                    {
                        Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":INIファイルの更新(" + Gc_Constant.Gs_INIREPFILE_V + ")に失敗しました。");
                    }
                }
                if (File.Exists(Gc_Variable.Gs_MAINPATH + Gc_Constant.Gs_INIREPFILE_P))
                {
                    if (!xGM.Gf_IniUpdate(Gc_Constant.Gs_INIREPFILE_P, Gc_Variable.Gs_MAINPATH))
                    {
                        Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":INIファイルの更新(" + Gc_Constant.Gs_INIREPFILE_P + ")に失敗しました。");
                    }
                }

                // バージョンアップ起動時処理
                LorvaTroInstall Inst = new LorvaTroInstall();
                // Taken only when InstallFlg is set and VerUpFlg is not, which the log message
                // calls the first start after installation.
                if (Inst.InstallFlg && Inst.VerUpFlg == false)
                {
                    bw.ReportProgress(5);

                    sMsg = "薬VANインストール後初回起動時の処理を行います。";
                    Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sMsg);

                    Inst.InstMsgRename();
                    bool blVer = false;
                    string sVermsg = "";
                    xGM.Gf_RecieveVerUp(ref blVer, ref sVermsg);
                }

                // 親端末は、お知らせダウンロードする
                if (!Gc_Variable.Gb_Child)
                {
                    bw.ReportProgress(1);

                    sMsg = "お知らせのダウンロードを開始します。";
                    Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sMsg);

                    // ポータルマスタの取得状況チェック
                    bool bDL = true;
                    // DL_DATE in the portal INI records the last day the notices were downloaded.
                    string sIni = Gc_Variable.Gs_INIPATH + Gc_Constant.Gs_PTL_INIFILE;
                    string sDLDate = FLE.Gf_ReadIniStr(sIni, "MSG", "DL_DATE", "");
                    DateTime dDLDate;
                    // A missing or unparsable DL_DATE leaves bDL true, so the download runs. A
                    // stored date of today or later skips the download, so there is at most one
                    // successful download per day.
                    if (DateTime.TryParse(sDLDate, out dDLDate) == true)
                    {
                        if (dDLDate.Date.CompareTo(DateTime.Now.Date) >= 0)
                        {
                            bDL = false;
                            sMsg = sDLDate + "のお知らせはダウンロード済のため、ダウンロードを行いません。";
                            Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sMsg);
                        }
                    }

                    // ダウンロード処理
                    if (bDL)
                    {
                        if (!xGM.Gf_MsgDownload())
                        {
                            sMsg = "お知らせのダウンロードに失敗しました。\n詳細はログを確認してください。";
                            MessageBox.Show(sMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + sMsg + "が発生しました。");
                        }
                        else
                        {
                            // ポータルマスタの取得状況書込
                            FLE.Gf_WriteIni(sIni, "MSG", "DL_DATE", DateTime.Now.ToShortDateString());
                        }
                    }

                    sMsg = "お知らせのダウンロードが終了しました。";
                    Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sMsg);
                }
                else
                {
                    // On a child terminal the parent's paths are resolved first, and packages are
                    // copied only when both the parent's release folder and its INI file were
                    // found.
                    Pf_GetBaseSetting();
                    if (Gc_kvcVariable.Ps_BaseRelPath != "" && Gc_kvcVariable.Ps_BaseIniFile != "")
                    {
                        Pf_GetBaseData();
                    }
                    else
                    {
                        // 親機の情報が取れない場合は処理を行わない
                        sMsg = "親機の設定を取得出来なかったため、親機からのコピーは行いません。";
                        Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":" + sMsg);
                    }
                }


                bw.ReportProgress(2);
                sMsg = "リリース処理を開始します。";
                Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sMsg);

                // まずリリースを行う（バッチ１の中でコントロールを上書きしているため）
                if (!xGM.Gf_Release(Assembly.GetExecutingAssembly().Location, ForciblyRelease.No))
                {
                    sMsg = "バージョンアップのリリースに失敗しました。\n詳細はログを確認してください。";
                    MessageBox.Show(sMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + sMsg + "が発生しました。");
                }
                sMsg = "リリース処理が終了しました。";
                Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sMsg);

                bw.ReportProgress(3);
                // ロックファイルの削除
                sMsg = "ロックファイルの削除を開始します。";
                Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sMsg);

                Pf_AllLockDel();

                sMsg = "ロックファイルの削除を終了します。";
                Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sMsg);

                bw.ReportProgress(4);

                //バッチ２実行処理
                sMsg = Gc_Constant.Gs_CTL_END + "のバッチ処理を開始します。";
                Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sMsg);
                xGM.Gf_RunBat(Gc_Constant.Gs_CTL_END);
                sMsg = Gc_Constant.Gs_CTL_END + "のバッチ処理が終了しました。";
                Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sMsg);

            }
            catch (Exception ex)
            {
                // Rethrowing hands the exception to BackgroundWorker, which passes it as e.Error
                // to bgwControl_RunWorkerCompleted. The remaining steps are skipped, but the
                // portal is still started.
                throw ex;
            }
        }

        /******************************************************************************
        // 機能　　 ： 処理ステータスラベル変更処理
        // 引　数   ： sender      : オブジェクト
        //            e           : イベント
        // 戻り値　 ： なし
        ******************************************************************************/
        private void bgwControl_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                string[] sBar = { "バッチ１実行中です・・・", "お知らせの確認中です・・・", "バージョンアップのリリース中です・・・", "ロックファイルの削除中です・・・", "バッチ２実行中です・・・", "最新バージョンを取得しています・・・" };
                // ProgressPercentage selects the text by position: 0 is batch 1, 1 the notices, 2
                // the release, 3 the lock files, 4 batch 2 and 5 the latest version. Only 0 to 5
                // are valid indices.
                LblStatus.Text = sBar[e.ProgressPercentage];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /******************************************************************************
        // 機能　　 ： 画面表示処理
        // 引　数   ： sender      : オブジェクト
        //            e           : イベント
        // 戻り値　 ： なし
        ******************************************************************************/
        private void bgwControl_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // bgwControl_DoWork failed part way: the error is logged and shown, and the
                // portal is started all the same.
                if (e.Error != null)
                {
                    Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + e.Error.Message + "が発生しました。");
                    MessageBox.Show("起動時の処理に失敗しました。\n詳細はログを確認してください。", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // メインEXE起動
                string sMsg = "ポータル（" + Gc_Variable.Gs_MAINPATH + Gc_Constant.Gs_PTLFILE + "）を起動します。";
                Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sMsg);
                // The portal path is Gs_MAINPATH and Gs_PTLFILE joined by plain concatenation, so
                // Gs_MAINPATH must end with a path separator.
                Process.Start(Gc_Variable.Gs_MAINPATH + Gc_Constant.Gs_PTLFILE);

                sMsg = "コントロールを終了します。";
                Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sMsg);
                // Environment.Exit ends the whole process, closing this form, right after the
                // portal is started.
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }

    /// <summary>
    /// Child-terminal state written by Pf_GetBaseSetting and read by Pf_GetBaseData and
    /// bgwControl_DoWork; an empty string means the item was not found.
    /// </summary>
    static class Gc_kvcVariable
    {
        public static string Ps_BaseUnitName = "";          // 親機デバイス名
        public static string Ps_BaseIniPath = "";           // 親機INIパス
        public static string Ps_BaseRelPath = "";           // 親機のリリースフォルダパス
        public static string Ps_BaseIniFile = "";           // 親機INIファイル
    }
}
