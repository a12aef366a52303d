/*
 * Builds the portal window: a grid of notice files read from the message folder, plus buttons that
 * launch configured programs, backup and remote tools, and support pages. The constructor runs
 * release processing, then Pf_FormDisp, then Pf_MsgLoad. Pf_FormDisp hides buttons whose target
 * file is missing, sets icons, and fills the local, latest and stop version lists through
 * Pf_GetVer. It then lays out the rows through Pf_Relocation and Pf_FormHeight. Pf_GetVer must run
 * before Pf_MsgLoad: Pf_ChkVer needs mVersionInfo_PG and mHonbuVersionInfo_PG, and
 * Pf_Chk_MsgVerUpdate only updates majors that Pf_GetVer seeded into the mMsg lists. Pf_PG_Start
 * later compares these lists before launching a program, and layout state is shared through
 * Gc_kvpVariable.Pi_OptCnt and Pb_bProcessing.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Reflection;
using System.Diagnostics;
using System.Drawing;
using LorvaTro;


namespace LorvaTroPortal
{
    /// <summary>
    /// 薬VANポータル画面
    /// </summary>
    public partial class FrmLorvaTroPortal : Form
    {
        /// <summary>
        /// バージョン情報
        /// </summary>
        public class VersionInfo
        {
            /// <summary>
            /// Minor version text. It is compared only after dots (and, in some checks, spaces) are
            /// removed, and only its first eight remaining characters decide ordering in
            /// Pf_Chk_Stop and Pf_Chk_Verup.
            /// </summary>
            public string Version;
            /// <summary>
            /// Major version key; every lookup in this form pairs entries by ordinal string
            /// equality on this field.
            /// </summary>
            public string Ver;
            /// <summary>
            /// Update stamp copied from a notice; Pf_Chk_MsgVerUpdate compares it as plain text, so
            /// a later stamp must also sort later as a string. It stays null on the blank seed
            /// entries Pf_GetVer adds.
            /// </summary>
            public string Update_at;
        }
        /// <summary>
        /// プログラムのローカルバージョン情報
        /// </summary>
        public List<VersionInfo> mVersionInfo_PG = new List<VersionInfo>();
        /// <summary>
        /// 本部プログラムのローカルバージョン情報
        /// </summary>
        public List<VersionInfo> mHonbuVersionInfo_PG = new List<VersionInfo>();

        /// <summary>
        /// インストール済みの最新バージョン情報
        /// </summary>
        public List<VersionInfo> mVersionInfo_Latest = new List<VersionInfo>();
        /// <summary>
        /// インストール済みの本部最新バージョン情報
        /// </summary>
        public List<VersionInfo> mHonbuVersionInfo_Latest = new List<VersionInfo>();
        /// <summary>
        /// インストール済みのサポート終了バージョン情報
        /// </summary>
        public List<VersionInfo> mVersionInfo_Stop = new List<VersionInfo>();
        /// <summary>
        /// インストール済みの本部サポート終了バージョン情報
        /// </summary>
        public List<VersionInfo> mHonbuVersionInfo_Stop = new List<VersionInfo>();

        /// <summary>
        /// お知らせファイルのインストールバージョン情報
        /// </summary>
        public List<VersionInfo> mMsgVersionInfo_Latest = new List<VersionInfo>();
        /// <summary>
        /// お知らせファイルの本部インストールバージョン情報
        /// </summary>
        public List<VersionInfo> mMsgHonbuVersionInfo_Latest = new List<VersionInfo>();
        /// <summary>
        /// お知らせファイルのサポート終了バージョン情報
        /// </summary>
        public List<VersionInfo> mMsgVersionInfo_Stop = new List<VersionInfo>();
        /// <summary>
        /// お知らせファイルの本部サポート終了バージョン情報
        /// </summary>
        public List<VersionInfo> mMsgHonbuVersionInfo_Stop = new List<VersionInfo>();

        public FrmLorvaTroPortal()
        {
            InitializeComponent();
            // InitializeComponent must run first because InitializeObject reads and changes the
            // designer controls.
            InitializeObject();
        }

        // 初期化
        private void InitializeObject()
        {
            // Any exception from setup is logged and shown here, and the form is still constructed
            // and shown with whatever state was reached.
            try
            {
                Gc_Method cMethod = new Gc_Method();

                // The portal ini path must be set before Pf_FormDisp, Pf_GetVer and Pf_Btn_Show,
                // which all read button, path and version settings from it.
                Gc_kvpVariable.Ps_PortalIniFile = Gc_Variable.Gs_INIPATH + Gc_kvpConstant.Ps_PortalIni;

                string sErrMsg;

                // リリース処理
                if (!cMethod.Gf_Release(Assembly.GetExecutingAssembly().Location, ForciblyRelease.No))
                {
                    // A failed release only warns; setup carries on to draw the form and load
                    // notices.
                    sErrMsg = "リリース処理に失敗しました。";
                    MessageBox.Show(sErrMsg, "リリース失敗", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // 画面表示
                Pf_FormDisp();

                // お知らせ画面表示
                Pf_Relocation();
                // The Pf_Relocation call above repeats the layout after Pf_FormHeight has fixed
                // Pi_OptCnt and the form height, because setting Height raises SizeChanged only
                // when the size really changes. Pf_MsgLoad shows its own error box before
                // returning false, so a failure here shows a second box.
                if (!Pf_MsgLoad())
                {
                    sErrMsg = "お知らせの画面出力に失敗しました。";
                    Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + "：" + sErrMsg);
                    MessageBox.Show(sErrMsg, "異常終了", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + ex.Message + "が発生しました。");
                MessageBox.Show(ex.Message, "異常終了", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 画面表示
        /// </summary>
        private void Pf_FormDisp()
        {
            string sReturn = "";
            string sLogMsg = "お知らせ以外の画面表示を開始します。";

            // The start message is logged before the try, so it appears even when the body fails
            // at once.
            Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);

            // Exceptions, including ones Pf_GetVer rethrows, land in the catch below, which skips
            // every later step: icons, backup button, layout and child or head-office adjustments.
            try
            {
                //ポータルメニューのメニュー表示
                LblInfo.Text = "新着情報" + "　（" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "）時点";

                xFLE cIni = new xFLE();
                // Both values are names relative to the main folder; the lines below prefix
                // Gs_MAINPATH. A missing key leaves just the folder path, and File.Exists returns
                // false for a folder, so the matching button ends up hidden.
                Gc_kvpVariable.Ps_RemotePG = cIni.Gf_ReadIniStr(Gc_kvpVariable.Ps_PortalIniFile, "PGSET", "REMO_PG", "");
                Gc_kvpVariable.Ps_LocalBkUpPG = cIni.Gf_ReadIniStr(Gc_kvpVariable.Ps_PortalIniFile, "PGSET", "LBUP_PG", "");

                //ボタンの表示切替処理（設定パスのファイルが無いボタンは表示しない）
                for (int i = 1; i <= 15; i++)
                {
                    // Produces the names BtnPG1 to BtnPG15; Pf_Btn_Show hides each button whose
                    // configured file is absent and relabels the rest from the ini.
                    Pf_Btn_Show("BtnPG" + i);
                }

                // The admission and server-backup programs use fixed file names under the main
                // folder rather than ini settings.
                Gc_kvpVariable.Ps_DockPG = Gc_Variable.Gs_MAINPATH + Gc_Constant.Gs_DCKFILE;
                Gc_kvpVariable.Ps_LocalBkUpPG = Gc_Variable.Gs_MAINPATH + Gc_kvpVariable.Ps_LocalBkUpPG;
                Gc_kvpVariable.Ps_CenterBkUpPG = Gc_Variable.Gs_MAINPATH + Gc_Constant.Gs_BUPFILE;

                Gc_kvpVariable.Ps_RemotePG = Gc_Variable.Gs_MAINPATH + Gc_kvpVariable.Ps_RemotePG;

                // Each of these four buttons is shown only when its program file exists at the
                // path just built, and the click handlers reuse the same paths.
                if (!File.Exists(Gc_kvpVariable.Ps_DockPG))
                {
                    BtnDock.Visible = false;
                }

                if (!File.Exists(Gc_kvpVariable.Ps_LocalBkUpPG))
                {
                    BtnUSBBackup.Visible = false;
                }

                if (!File.Exists(Gc_kvpVariable.Ps_CenterBkUpPG))
                {
                    BtnSVBackup.Visible = false;
                }

                if (!File.Exists(Gc_kvpVariable.Ps_RemotePG))
                {
                    BtnRemote.Visible = false;
                }

                // The sizes are pixel widths and heights passed to Pf_BtnIconSet: 20 for the
                // unread marker, 10 for the small reload and end buttons, 32 for the menu buttons.
                // A missing icon file leaves the control without an image.
                Pf_BtnIconSet(LblUnconfirmedIcon, Gc_Variable.Gs_MAINPATH + Gc_kvpConstant.Ps_ICONDIR + Gc_kvpConstant.Ps_ICON_UCMsg, 20);
                Pf_BtnIconSet(BtnReload, Gc_Variable.Gs_MAINPATH + Gc_kvpConstant.Ps_ICONDIR + Gc_kvpConstant.Ps_ICON_Reload, 10);
                Pf_BtnIconSet(BtnDock, Gc_Variable.Gs_MAINPATH + Gc_kvpConstant.Ps_ICONDIR + Gc_kvpConstant.Ps_ICON_Dock, 32);
                Pf_BtnIconSet(BtnUSBBackup, Gc_Variable.Gs_MAINPATH + Gc_kvpConstant.Ps_ICONDIR + Gc_kvpConstant.Ps_ICON_LBackup, 32);
                Pf_BtnIconSet(BtnSVBackup, Gc_Variable.Gs_MAINPATH + Gc_kvpConstant.Ps_ICONDIR + Gc_kvpConstant.Ps_ICON_CBackup, 32);
                Pf_BtnIconSet(BtnReference, Gc_Variable.Gs_MAINPATH + Gc_kvpConstant.Ps_ICONDIR + Gc_kvpConstant.Ps_ICON_Reference, 32);
                Pf_BtnIconSet(BtnRemote, Gc_Variable.Gs_MAINPATH + Gc_kvpConstant.Ps_ICONDIR + Gc_kvpConstant.Ps_ICON_Remote, 32);
                Pf_BtnIconSet(btnFAQ, Gc_Variable.Gs_MAINPATH + Gc_kvpConstant.Ps_ICONDIR + Gc_kvpConstant.Ps_ICON_FAQ, 32);
                Pf_BtnIconSet(BtnMovie, Gc_Variable.Gs_MAINPATH + Gc_kvpConstant.Ps_ICONDIR + Gc_kvpConstant.Ps_ICON_MvManual, 32);
                Pf_BtnIconSet(BtnManualSearch, Gc_Variable.Gs_MAINPATH + Gc_kvpConstant.Ps_ICONDIR + Gc_kvpConstant.Ps_ICON_GmManual, 32);
                Pf_BtnIconSet(BtnTool, Gc_Variable.Gs_MAINPATH + Gc_kvpConstant.Ps_ICONDIR + Gc_kvpConstant.Ps_ICON_Tool, 32);
                Pf_BtnIconSet(BtnInstaller, Gc_Variable.Gs_MAINPATH + Gc_kvpConstant.Ps_ICONDIR + Gc_kvpConstant.Ps_ICON_Inst, 32);
                Pf_BtnIconSet(BtnEnd, Gc_Variable.Gs_MAINPATH + Gc_kvpConstant.Ps_ICONDIR + Gc_kvpConstant.Ps_ICON_Close, 10);

                // The FAQ button is highlighted in green only in months 3 and 4 of the local
                // clock.
                if (DateTime.Now.Month == 3 || DateTime.Now.Month == 4)
                {
                    btnFAQ.BackColor = Color.LimeGreen;
                }

                // PGのバージョン情報取得
                Pf_GetVer();
                //センターバックアップ
                Btn_CenterBkUp();

                // Pf_GetVer and Btn_CenterBkUp on the lines above have already filled the version
                // lists and drawn the backup button's state. This layout pass runs before
                // Pf_FormHeight, so it uses whatever Pi_OptCnt held at that point.
                Pf_Relocation();

                // On a child terminal the notice area is hidden and the data buttons are disabled.
                // Pf_Relocation then moves the menus up to the top, and Pf_MsgLoad never shows the
                // unread banner.
                if (Gc_Variable.Gb_Child)
                {

                    LblInfo.Visible = false;

                    LblUnconfirmedIcon.Visible = false;
                    LblUnconfirmedMsg.Visible = false;

                    BtnReload.Visible = false;
                    DgvMessage.Visible = false;

                    BtnDock.Enabled = false;
                    BtnUSBBackup.Enabled = false;
                    BtnSVBackup.Enabled = false;
                }

                // Head-office terminals have no server backup button, so the admission button
                // takes its horizontal slot.
                if (Gc_Variable.Gb_Honbu)
                {
                    BtnSVBackup.Visible = false;
                    BtnDock.Left = BtnSVBackup.Left;
                }
                
                // Pf_FormHeight decides how many option rows are in use and sets the form height,
                // which raises SizeChanged and relays the buttons when the height changes.
                Pf_FormHeight();


                return;
            }
            catch (Exception ex)
            {
                // The error is logged and shown but not rethrown, so the constructor continues to
                // Pf_MsgLoad.
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + ex.Message + "が発生しました。");
                MessageBox.Show(ex.Message, "異常終了", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Runs on both success and failure, so the log always holds a closing entry for
                // this step.
                sLogMsg = "お知らせ以外の画面表示を開始します。";
                Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);
            }
        }

        /// <summary>
        /// アナウンス読み込み処理
        /// </summary>
        /// <returns>true，false</returns>
        public bool Pf_MsgLoad()
        {
            string sLogMsg = "お知らせファイルの読み込みを開始します。";

            Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);

            try
            {
                xFLE cFile = new xFLE();
                // Only InstallDate is used from this object, as a lower bound on which notices are
                // shown.
                LorvaTroInstall cInstall = new LorvaTroInstall();
                Gc_Method cMethod = new Gc_Method();

                //表示させるメッセージクリア
                DgvMessage.Rows.Clear();

                // 未確認があるか
                bool bNoChk = false;

                //お知らせファイルインストール時にバージョンチェック用iniファイルを更新する
                string sIniFile = Gc_Variable.Gs_INIPATH + Gc_Constant.Gs_PTL_INIFILE;

                //お知らせを取得し、画面出力
                foreach (string path in Directory.GetFiles(Gc_Variable.Gs_MSGPATH, "*.CSV"))
                {
                    // ファイル名の長さ確認
                    if (Path.GetFileName(path).Length != Gc_kvpConstant.Pi_MsgLen)
                    {
                        // Files whose names are not exactly Pi_MsgLen characters long are skipped
                        // without being opened.
                        continue;
                    }

                    //ファイル読み込みのストリームリーダー
                    using (StreamReader sr = new StreamReader(path, Encoding.GetEncoding("Shift_JIS")))
                    {
                        // The whole file is one record of tab-separated fields read as Shift_JIS,
                        // indexed by the Pi_Msg_* constants. A file with fewer fields than the
                        // largest index used throws, and the outer catch then ends the whole load
                        // and returns false.
                        string[] sMsg = sr.ReadToEnd().Split('\t');
                        // Each element becomes one grid cell by position, so the Pi_DispMsg_*
                        // indexes must match the column order set in the designer.
                        string[] sDispMsg = new string[Gc_kvpConstant.Pi_DispMsg_Cnt];

                        // メッセージが表示対象か判定
                        bool bDisp = true;

                        // バージョン情報
                        VersionInfo cVersionInfo = new VersionInfo();

                        // 未来日はダメ
                        if (sMsg[Gc_kvpConstant.Pi_Msg_RelDate].CompareTo(DateTime.Now.ToString("yyyy/MM/dd")) > 0)
                        {
                            // Both sides use the yyyy/MM/dd form, so an ordinal string comparison
                            // orders them the same way as the dates. A release date after today
                            // hides the notice.
                            bDisp = false;
                        }
                        // インストール日より前の配信基準日もダメ
                        if (cInstall.InstallDate != DateTime.MinValue)
                        {
                            // DateTime.MinValue means no install date is known, and then this
                            // lower bound is not applied.
                            if (sMsg[Gc_kvpConstant.Pi_Msg_RelDate].CompareTo(cInstall.InstallDate.ToString("yyyy/MM/dd")) < 0)
                            {
                                bDisp = false;
                            }
                        }

                        // 区分3,4（バージョンアップ配信、サポート終了配信）
                        if (sMsg[Gc_kvpConstant.Pi_Msg_Kbn] == "3" || sMsg[Gc_kvpConstant.Pi_Msg_Kbn] == "4")
                        {
                            // バージョンチェック

                            // バージョン情報
                            cVersionInfo.Ver = sMsg[Gc_kvpConstant.Pi_Msg_MajorVer];
                            // The major field pairs the notice with local entries, the minor field
                            // is the announced version, and the update field orders competing
                            // notices.
                            cVersionInfo.Version = sMsg[Gc_kvpConstant.Pi_Msg_MinorVer];
                            cVersionInfo.Update_at = sMsg[Gc_kvpConstant.Pi_Msg_UpDate];

                            // お知らせのメジャーバージョンがインストールされていない場合は表示しない
                            // 薬VAN：1，本部参照：2，対象外：0
                            if (Pf_ChkVer(cVersionInfo) == 0)
                            {
                                // Pf_ChkVer only knows majors whose local minor version Pf_GetVer
                                // could read, so kind 3 or 4 notices for any other major stay
                                // hidden.
                                bDisp = false;
                            }
                        }

                        // 表示対象であれば詳細を表示する
                        if (bDisp)
                        {
                            sDispMsg[Gc_kvpConstant.Pi_DispMsg_RelDate] = sMsg[Gc_kvpConstant.Pi_Msg_RelDate];
                            // Gf_GetKbn, Gf_GetImp, Gf_GetType and Gf_GetCheckd turn the raw codes
                            // into the texts shown in the grid.
                            sDispMsg[Gc_kvpConstant.Pi_DispMsg_Kbn] = cMethod.Gf_GetKbn(sMsg[Gc_kvpConstant.Pi_Msg_Kbn]);
                            sDispMsg[Gc_kvpConstant.Pi_DispMsg_Imp] = cMethod.Gf_GetImp(sMsg[Gc_kvpConstant.Pi_Msg_Imp]);
                            // The type comes from the first character of the management number, so
                            // that field needs at least one character.
                            sDispMsg[Gc_kvpConstant.Pi_DispMsg_Type] = cMethod.Gf_GetType(sMsg[Gc_kvpConstant.Pi_Msg_KanriNo].Substring(0, 1));
                            // Pf_CallDetail and DgvMessage_CellFormatting both compare this cell
                            // with the text "未確認", so that text marks an unread row.
                            sDispMsg[Gc_kvpConstant.Pi_DispMsg_Status] = cMethod.Gf_GetCheckd(sMsg[Gc_kvpConstant.Pi_Msg_Status]);

                            // 未確認あり
                            if (sMsg[Gc_kvpConstant.Pi_Msg_Status] == "0")
                            {
                                // A raw status of "0" means the notice is unread; one visible
                                // unread notice is enough to show the banner after the loop.
                                bNoChk = true;
                            }

                            sDispMsg[Gc_kvpConstant.Pi_DispMsg_Title] = sMsg[Gc_kvpConstant.Pi_Msg_Title];
                            // The file path goes into a hidden column so Pf_CallDetail can reopen
                            // and rewrite this notice.
                            sDispMsg[Gc_kvpConstant.Pi_DispMsg_MsgFile] = path;
                            // The update stamp goes into a hidden column, and the grid is later
                            // sorted on it.
                            sDispMsg[Gc_kvpConstant.Pi_DispMsg_Update] = sMsg[Gc_kvpConstant.Pi_Msg_UpDate];

                            // The row is added before the version test below, so a notice is
                            // listed even when its minor version is blank or too short to be
                            // merged. Merging needs a non-blank minor field longer than 10
                            // characters, and only kinds 3 and 4 are merged.
                            DgvMessage.Rows.Add(sDispMsg);

                            // バージョンが入っていたら配信対象
                            if ((sMsg[Gc_kvpConstant.Pi_Msg_MinorVer].Trim() != "") && (sMsg[Gc_kvpConstant.Pi_Msg_MinorVer].Length > 10))
                            {
                                // 区分3（バージョンアップ配信）
                                if (sMsg[Gc_kvpConstant.Pi_Msg_Kbn] == "3")
                                {
                                    //　マイナーバージョンアップ情報の保存
                                    mMsgVersionInfo_Latest = Pf_Chk_MsgVerUpdate(mMsgVersionInfo_Latest, cVersionInfo);

                                    // 本部端末の場合
                                    if (Gc_Variable.Gb_Honbu)
                                    {
                                        //　マイナーバージョンアップ情報の保存
                                        mMsgHonbuVersionInfo_Latest = Pf_Chk_MsgVerUpdate(mMsgHonbuVersionInfo_Latest, cVersionInfo);
                                    }
                                }
                                // 区分4（サポート終了配信）
                                else if (sMsg[Gc_kvpConstant.Pi_Msg_Kbn] == "4")
                                {
                                    // サポート終了バージョン情報更新
                                    mMsgVersionInfo_Stop = Pf_Chk_MsgVerUpdate(mMsgVersionInfo_Stop, cVersionInfo);

                                    // 本部端末の場合
                                    if (Gc_Variable.Gb_Honbu)
                                    {
                                        // On head-office terminals a kind 4 notice also updates
                                        // the head-office stop list, and the same VersionInfo
                                        // object is placed in both lists.
                                        mMsgHonbuVersionInfo_Stop = Pf_Chk_MsgVerUpdate(mMsgHonbuVersionInfo_Stop, cVersionInfo);
                                    }
                                }
                            }
                        }
                    }
                }

                // Merges the announced versions into the in-memory latest and stop lists, which
                // Pf_PG_Start later reads, and writes them to the PGVER section of sIniFile under
                // the given key prefix.
                mVersionInfo_Latest = Pf_IniUpdate_Ver(sIniFile, mVersionInfo_Latest, mMsgVersionInfo_Latest, "LatestVER");
                mHonbuVersionInfo_Latest = Pf_IniUpdate_Ver(sIniFile, mHonbuVersionInfo_Latest, mMsgHonbuVersionInfo_Latest, "LatestHonbuVER");

                mVersionInfo_Stop = Pf_IniUpdate_Ver(sIniFile, mVersionInfo_Stop, mMsgVersionInfo_Stop, "StopVER");
                mHonbuVersionInfo_Stop = Pf_IniUpdate_Ver(sIniFile, mHonbuVersionInfo_Stop, mMsgHonbuVersionInfo_Stop, "StopHonbuVER");

                // The unread banner follows each load: hidden when every notice is read, shown
                // again when a reload brings unread ones (never on a child terminal).
                if (!bNoChk)
                {
                    // No unread notice among the visible rows hides both the marker and the text.
                    LblUnconfirmedMsg.Visible = false;
                    LblUnconfirmedIcon.Visible = false;
                }
                else if (!Gc_Variable.Gb_Child)
                {
                    // The banner is shown again after a reload that finds unread notices, but
                    // never on a child terminal.
                    LblUnconfirmedMsg.Visible = true;
                    LblUnconfirmedIcon.Visible = true;
                }

                // These widths and headers replace the designer values on every load.
                DgvMessage.Columns[Gc_kvpConstant.Pi_DispMsg_RelDate].Width = 80;
                DgvMessage.Columns[Gc_kvpConstant.Pi_DispMsg_RelDate].HeaderText = "リリース日";

                DgvMessage.Columns[Gc_kvpConstant.Pi_DispMsg_Kbn].Width = 100;
                DgvMessage.Columns[Gc_kvpConstant.Pi_DispMsg_Kbn].HeaderText = "";

                DgvMessage.Columns[Gc_kvpConstant.Pi_DispMsg_Imp].Width = 50;
                DgvMessage.Columns[Gc_kvpConstant.Pi_DispMsg_Imp].HeaderText = "";

                DgvMessage.Columns[Gc_kvpConstant.Pi_DispMsg_Type].Width = 30;
                DgvMessage.Columns[Gc_kvpConstant.Pi_DispMsg_Type].HeaderText = "";

                DgvMessage.Columns[Gc_kvpConstant.Pi_DispMsg_Status].Width = 60;
                DgvMessage.Columns[Gc_kvpConstant.Pi_DispMsg_Status].HeaderText = "確認";

                //大元となるメッセージのサイズを変更させた時にサイズを調整する
                int iDiffWidth = DgvMessage.Width
                            - (DgvMessage.Columns[Gc_kvpConstant.Pi_DispMsg_RelDate].Width
                             + DgvMessage.Columns[Gc_kvpConstant.Pi_DispMsg_Kbn].Width
                             + DgvMessage.Columns[Gc_kvpConstant.Pi_DispMsg_Imp].Width
                             + DgvMessage.Columns[Gc_kvpConstant.Pi_DispMsg_Type].Width
                             + DgvMessage.Columns[Gc_kvpConstant.Pi_DispMsg_Status].Width);
                // The title takes the width the other five visible columns leave over: with an
                // 844-pixel grid, 844 − (80 + 100 + 50 + 30 + 60) = 524.
                DgvMessage.Columns[Gc_kvpConstant.Pi_DispMsg_Title].Width = iDiffWidth;
                DgvMessage.Columns[Gc_kvpConstant.Pi_DispMsg_Title].HeaderText = "タイトル";

                // The file-path and update columns stay hidden. The update column is still the
                // sort key, applied descending as text, so the newest stamps come first.
                DgvMessage.Columns[Gc_kvpConstant.Pi_DispMsg_MsgFile].Visible = false;
                DgvMessage.Columns[Gc_kvpConstant.Pi_DispMsg_Update].Visible = false;

                //お知らせの情報の並び替え
                DgvMessage.Sort(DgvMessage.Columns[Gc_kvpConstant.Pi_DispMsg_Update], ListSortDirection.Descending);

                // Returning true tells BtnReload_Click and the constructor that the grid was
                // rebuilt.
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, including a malformed notice file, leaves the grid with however
                // many rows were added before it, and returns false.
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + ex.Message + "が発生しました。");
                MessageBox.Show(ex.Message, "異常終了", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                sLogMsg = "お知らせファイルの読み込みが終了しました。";
                Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);
            }
        }

        /// <summary>
        /// お知らせバージョンチェック処理
        /// </summary>
        /// <param name="MsgVersion">VersionInfo</param>
        /// <returns>0：バージョンアップしていないメジャーバージョン　1：薬VANメジャーバージョン　2：本部メジャーバージョン</returns>
        public int Pf_ChkVer(VersionInfo MsgVersion)
        {
            // 薬VANのメジャーバージョンリストと比較
            foreach (VersionInfo cVersion in mVersionInfo_PG)
            {
                // The local list is checked before the head-office list, so a major present in
                // both returns 1.
                if (cVersion.Ver == MsgVersion.Ver)
                {
                    // 薬VANのメジャーバージョンなら1で返却
                    return 1;
                }
            }

            // 本部参照のメジャーバージョンリストと比較
            foreach (VersionInfo cVersion in mHonbuVersionInfo_PG)
            {
                // Only majors whose head-office local version was read are in this list.
                if (cVersion.Ver == MsgVersion.Ver)
                {
                    // 本部参照のメジャーバージョンなら2で返却
                    return 2;
                }
            }

            // いずれのメジャーバージョンでもないなら0
            return 0;
        }

        /// <summary>
        /// マイナーバージョン更新処理
        /// </summary>
        /// <param name="MsgVersionInfo">バージョン情報リスト</param>
        /// <param name="versionInfo">バージョン情報</param>
        /// <returns>バージョン情報リスト</returns>
        public List<VersionInfo> Pf_Chk_MsgVerUpdate(List<VersionInfo> MsgVersionInfo, VersionInfo versionInfo)
        {
            // The list is changed in place and also returned; callers assign the result back to
            // the same field.
            try
            {
                // バージョンアップ情報を更新する
                foreach (VersionInfo cMsgVersion in MsgVersionInfo)
                {
                    // Only an entry with the same major can be replaced. If Pf_GetVer seeded no
                    // entry for this major, the notice leaves the list unchanged.
                    if (cMsgVersion.Ver == versionInfo.Ver)
                    {
                        if ((cMsgVersion.Version != versionInfo.Version) &&
                            (versionInfo.Version.Trim() != "" && versionInfo.Version.Replace(".", "").Replace(" ", "").Length >= 8))
                        {
                            // A blank seed from Pf_GetVer (null stamp, empty version) is always
                            // replaced. After that, a later notice replaces the entry only when
                            // its stamp sorts higher as text, so the newest notice wins whatever
                            // the file order.
                            if (cMsgVersion.Update_at == null || cMsgVersion.Version == "" || (versionInfo.Version != "" && cMsgVersion.Update_at.CompareTo(versionInfo.Update_at) < 0))
                            {
                                // Remove and Add change the list being enumerated, and the break
                                // right after leaves the foreach before the next MoveNext would
                                // throw. The replacement moves to the end of the list.
                                MsgVersionInfo.Remove(cMsgVersion);
                                MsgVersionInfo.Add(versionInfo);
                                break;
                            }
                        }
                    }
                }
                return MsgVersionInfo;
            }
            catch (Exception ex)
            {
                // The exception goes up to Pf_MsgLoad's catch, which logs it and ends the load.
                throw ex;
            }
        }
        /// <summary>
        /// マイナーバージョン更新処理
        /// </summary>
        /// <param name="sIniFile">バージョンチェック用iniファイル</param>
        /// <param name="lVersionInfo">バージョン情報</param>
        /// <param name="lMsgVersionInfo">最新バージョン情報</param>
        /// <param name="key">iniのキー情報</param>
        /// <returns>バージョン情報リスト</returns>
        public List<VersionInfo> Pf_IniUpdate_Ver(string sIniFile, List<VersionInfo> lVersionInfo, List<VersionInfo> lMsgVersionInfo, string key)
        {
            try
            {
                xFLE cIni = new xFLE();

                // Entries whose Version is still blank are skipped, so majors with no qualifying
                // notice change neither memory nor the ini.
                foreach (VersionInfo cMsgVer in lMsgVersionInfo)
                {
                    //  最新バージョン情報の空白以外を保存
                    if (cMsgVer.Version != null && cMsgVer.Version.Trim() != "")
                    {
                        // Set only when an existing ini slot for this major was rewritten;
                        // otherwise the code below claims a free slot.
                        bool bFlg = false;
                        foreach (VersionInfo cVer in lVersionInfo)
                        {
                            // バージョン情報がメモリ上存在している場合
                            if (cVer.Ver == cMsgVer.Ver)
                            {
                                string[] sPgVer;

                                // The matching in-memory entry takes the announced minor version
                                // at once. This is how mVersionInfo_Latest and the other lists see
                                // new notices before any ini write.
                                cVer.Version = cMsgVer.Version;

                                // At most ten slots exist for each key prefix, named key1 to
                                // key10.
                                for (int iCnt = 1; iCnt <= 10; iCnt++)
                                {
                                    // Each slot holds "major<TAB>minor".
                                    sPgVer = cIni.Gf_ReadIniStr(sIniFile, "PGVER", key + iCnt, "").Split('\t');
                                    if (sPgVer.Length != 0 && sPgVer[0] != "" && sPgVer[0] == cVer.Ver)
                                    {
                                        // The first slot whose major matches is overwritten with
                                        // the new minor, and later duplicate slots are left as
                                        // they are.
                                        cIni.Gf_WriteIni(sIniFile, "PGVER", key + iCnt, cVer.Ver + "\t" + cVer.Version);

                                        // ファイルに書き込みしたことを判定するフラグ
                                        bFlg = true;
                                        break;
                                    }
                                }
                            }
                        }

                        // バージョン情報がメモリ上記存在しない場合
                        if (!bFlg)
                        {
                            // Reached when no slot was rewritten, whether the major was missing
                            // from memory or had no slot yet. The first empty slot from 1 to 10 is
                            // used, and nothing is written when all ten are taken.
                            for (int iCnt = 1; iCnt <= 10; iCnt++)
                            {
                                // An empty value splits into a single empty string, which is why
                                // an empty slot is recognised by a length of 1 with an empty first
                                // element.
                                string[] sPgVer = cIni.Gf_ReadIniStr(sIniFile, "PGVER", key + iCnt, "").Split('\t');
                                // 配列の長さを判定していないと配列の範囲外エラーが発生するので注意
                                if (sPgVer.Length == 1 && sPgVer[0] == "")
                                {
                                    cIni.Gf_WriteIni(sIniFile, "PGVER", key + iCnt, cMsgVer.Ver + "\t" + cMsgVer.Version);
                                    break;
                                }
                            }
                        }
                    }
                }
                // This is the same list object that was passed in, with the matching entries'
                // Version already updated.
                return lVersionInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 再読込ボタン押下処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnReload_Click(object sender, EventArgs e)
        {
            string sLogMsg = "お知らせの再読み込みを開始します。";

            Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);

            // The progress form performs the notice download before the grid is rebuilt.
            frmProgressForm ProgressForm = new frmProgressForm();

            ProgressForm.Ps_LblMsg = "お知らせのダウンロード中です・・・";
            ProgressForm.Ps_Process = ProcessType.MessageDownload;

            // The dialog is modal to this form, so the portal cannot be used during the download.
            DialogResult iRtn = ProgressForm.ShowDialog(this);
            ProgressForm.Dispose();

            // Only an OK result rebuilds the grid; any other result keeps the old rows and shows
            // nothing.
            if (iRtn == DialogResult.OK)
            {
                if (!Pf_MsgLoad())
                {
                    sLogMsg = "お知らせの画面出力に失敗しました。";
                    Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + "：" + sLogMsg);
                    // Pf_MsgLoad has already shown its own error, so a failed reload shows two
                    // boxes.
                    MessageBox.Show(sLogMsg, "異常終了", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                sLogMsg = "お知らせの再読み込みが終了しました。";
                MessageBox.Show(sLogMsg, "処理終了", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);
            }
        }

        /// <summary>
        /// バージョン情報取得処理
        /// </summary>
        private void Pf_GetVer()
        {
            try
            {
                Gc_Method cMethod = new Gc_Method();
                xFLE cFile = new xFLE();
                // This object is replaced before every use below; new instances are needed because
                // the same object is added to lists.
                VersionInfo cVersionInfo = new VersionInfo();

                string sVer = "";
                string sIniPath = "";

                // 薬Onlineの保存先
                // 薬Onlineのローカルバージョンを取得
                for (int iCnt = 1; iCnt <= 10; iCnt++)
                {
                    // 薬Onlineのメジャーバージョンを取得
                    string sKey = Gc_Constant.Gs_DLVER_TENPO + iCnt;
                    // Majors are read from CONNECT keys numbered 1 to 10, and the loop stops at
                    // the first empty key, so a gap hides every later number.
                    string sMajorVer = cFile.Gf_ReadIniStr(Gc_Variable.Gs_INIFILE, "CONNECT", sKey, "");
                    if (sMajorVer == "")
                    {
                        break;
                    }
                    // This blank seed is one object shared by both message lists.
                    // Pf_Chk_MsgVerUpdate needs it to exist before any notice for this major can
                    // be recorded.
                    cVersionInfo = new VersionInfo();
                    cVersionInfo.Ver = sMajorVer;
                    cVersionInfo.Version = "";
                    mMsgVersionInfo_Latest.Add(cVersionInfo);
                    mMsgVersionInfo_Stop.Add(cVersionInfo);

                    // PGバージョン更新窓口確認
                    if (Gc_Variable.Gb_Honbu == true)
                    {
                        // Head-office terminals take the program folder from DIRSET/SET_MRG_DB in
                        // the main ini; other terminals take it from REL_DIR/PG_DIR in the portal
                        // ini.
                        sIniPath = cFile.Gf_ReadIniStr(Gc_Variable.Gs_INIFILE, "DIRSET", "SET_MRG_DB", "");
                    }
                    else
                    {
                        sIniPath = cFile.Gf_ReadIniStr(Gc_kvpVariable.Ps_PortalIniFile, "REL_DIR", "PG_DIR", "");
                    }

                    if (sIniPath != "")
                    {
                        // The minor version is read from a fixed file name under the adjusted
                        // folder.
                        sVer = cMethod.Gf_GetPGVer(cMethod.Gf_AdjustDir(sIniPath) + Gc_Constant.Gs_VANPG2FILE_V);
                    }
                    // Only a non-empty version enters mVersionInfo_PG. A major without one fails
                    // Pf_ChkVer and is skipped by Pf_Chk_Stop and Pf_Chk_Verup.
                    if (sVer != "")
                    {
                        cVersionInfo = new VersionInfo();
                        cVersionInfo.Ver = sMajorVer;
                        cVersionInfo.Version = sVer;

                        // 薬Onlineのローカルバージョンを保存
                        mVersionInfo_PG.Add(cVersionInfo);
                        Gc_Method.LogOutput.Info("薬VANのローカルバージョン：" + sVer);
                    }
                    else
                    {
                        // Without a local version, no forced or offered update can be decided for
                        // this major.
                        Gc_Method.LogOutput.Error("薬VANのマイナーバージョン取得に失敗したため、起動制御は行えません。");
                    }

                    // 薬Onlineの最新アナウンスバージョンを取得
                    cVersionInfo = Pf_GetIniVer(sMajorVer, "LATESTVER");

                    // The latest announced version from the portal ini is added even when blank;
                    // Pf_Chk_Verup then treats a blank entry as "no announcement".
                    mVersionInfo_Latest.Add(cVersionInfo);
                    Gc_Method.LogOutput.Info("薬VANの最新アナウンスバージョン：" + cVersionInfo.Version);
                    // 薬Onlineのサポート終了バージョンを取得
                    cVersionInfo = Pf_GetIniVer(sMajorVer, "STOPVER");

                    // The stop entry is also always added, so every local major has a matching
                    // stop entry for Pf_Chk_Stop.
                    mVersionInfo_Stop.Add(cVersionInfo);
                    Gc_Method.LogOutput.Info("薬VANのサポート終了バージョン：" + cVersionInfo.Version);
                }
                // 本部参照の保存先
                // 本部参照のローカルバージョンを取得
                for (int iCnt = 1; iCnt <= 10; iCnt++)
                {
                    // 本部参照のメジャーバージョンを取得
                    string sKey = Gc_Constant.Gs_DLVER_HONBU + iCnt;
                    // Head-office majors come from a second set of numbered CONNECT keys and also
                    // stop at the first empty key.
                    string sMajorVer = cFile.Gf_ReadIniStr(Gc_Variable.Gs_INIFILE, "CONNECT", sKey, "");
                    if (sMajorVer == "")
                    {
                        break;
                    }

                    // The seed is shared by both head-office message lists, as in the first loop.
                    cVersionInfo = new VersionInfo();
                    cVersionInfo.Ver = sMajorVer;
                    cVersionInfo.Version = "";
                    mMsgHonbuVersionInfo_Latest.Add(cVersionInfo);
                    mMsgHonbuVersionInfo_Stop.Add(cVersionInfo);

                    // 本部参照PGのバージョン情報取得
                    // 薬VANの場合は子PG用のバージョン情報から取得する
                    if (sMajorVer == "h2006sl")
                    {
                        // For the major equal to this literal, the version comes from a fixed file
                        // under LCL_BIN_DIR in the portal ini. Every other major uses SET_MRG_DB
                        // plus Gs_HONBUFILE from the main ini.
                        sIniPath = cFile.Gf_ReadIniStr(Gc_kvpVariable.Ps_PortalIniFile, "REL_DIR", "LCL_BIN_DIR", "");
                        if (sIniPath != "")
                        {
                            sIniPath = cMethod.Gf_AdjustDir(sIniPath) + "LorvaTroTogoPG.mde";
                        }
                    }
                    else
                    {
                        sIniPath = cFile.Gf_ReadIniStr(Gc_Variable.Gs_INIFILE, "DIRSET", "SET_MRG_DB", "");
                        if (sIniPath != "")
                        {
                            sIniPath = cMethod.Gf_AdjustDir(sIniPath) + Gc_Constant.Gs_HONBUFILE;
                        }
                    }
                    // An empty path logs an error and clears sVer, so no version read for an
                    // earlier major is stored for this one.
                    if (sIniPath != "")
                    {
                        // The path here already includes the file name, unlike in the first loop.
                        sVer = cMethod.Gf_GetPGVer(sIniPath);
                    }
                    else
                    {
                        sVer = "";
                        Gc_Method.LogOutput.Error("本部参照システムのマイナーバージョン取得に失敗したため、起動制御は行えません。");
                    }
                    if (sVer != "")
                    {
                        cVersionInfo = new VersionInfo();
                        cVersionInfo.Ver = sMajorVer;
                        cVersionInfo.Version = sVer;

                        // 本部参照のローカルバージョンを保存
                        mHonbuVersionInfo_PG.Add(cVersionInfo);
                        // The counter in the log tells apart the numbered keys that produced each
                        // version.
                        Gc_Method.LogOutput.Info("本部参照システムのローカルバージョン" + iCnt + "：" + sVer);
                    }
                    // 本部参照の最新アナウンスバージョンを取得
                    cVersionInfo = Pf_GetIniVer(sMajorVer, "LatestHonbuVer");

                    // The key prefixes read here differ in case from the ones Pf_MsgLoad writes,
                    // and the lookup relies on xFLE to match the stored names.
                    mHonbuVersionInfo_Latest.Add(cVersionInfo);
                    Gc_Method.LogOutput.Info("本部参照システムの最新アナウンスバージョン" + iCnt + "：" + cVersionInfo.Version);
                    // 本部参照のサポート終了バージョンを取得
                    cVersionInfo = Pf_GetIniVer(sMajorVer, "StopHonbuVer");

                    mHonbuVersionInfo_Stop.Add(cVersionInfo);
                    Gc_Method.LogOutput.Info("本部参照システムのサポート終了バージョン" + iCnt + "：" + cVersionInfo.Version);
                }
            }
            catch (Exception ex)
            {
                // Rethrown to Pf_FormDisp, whose catch then skips the rest of the display setup.
                throw ex;
            }
        }
        /// <summary>
        /// ポータルiniファイル取得
        /// </summary>
        /// <param name="sMajorVer">薬VANバージョン</param>
        /// <param name="sBaseKey">key</param>
        /// <returns>バージョン情報</returns>
        private VersionInfo Pf_GetIniVer(string sMajorVer, string sBaseKey)
        {
            try
            {
                xFLE cIni = new xFLE();
                VersionInfo cVersionInfo = new VersionInfo();

                // Without a matching slot, the result keeps the major with an empty Version, which
                // the check methods treat as no announcement.
                cVersionInfo.Ver = sMajorVer;
                cVersionInfo.Version = "";

                // 薬Onlineのローカルバージョンを取得
                for (int iCnt = 1; iCnt <= 10; iCnt++)
                {
                    // Reads sBaseKey1 to sBaseKey10 from the portal ini's PGVER section, each
                    // stored as "major<TAB>minor".
                    string[] sVer = cIni.Gf_ReadIniStr(Gc_kvpVariable.Ps_PortalIniFile, "PGVER", sBaseKey + iCnt, "").Split('\t');
                    // A slot needs at least two fields and a matching major; the lowest-numbered
                    // match wins.
                    if (sVer.Length > 1 && sVer[0] != "" && sVer[0] == cVersionInfo.Ver)
                    {
                        cVersionInfo.Version = sVer[1];
                        break;
                    }
                }
                return cVersionInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 詳細画面表示処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void DgvMessage_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //詳細画面の表示
            Pf_CallDetail();
        }

        /// <summary>
        /// 参照システムサポート窓口用HPを開きます。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnReference_Click(object sender, EventArgs e)
        {
            // The inquiry target is a constant handed straight to Process.Start; any launch error
            // is not caught here.
            Process.Start(Gc_kvpConstant.Ps_URL_Inq);
        }

        /// <summary>
        /// 詳細画面表示処理
        /// </summary>
        private void Pf_CallDetail()
        {
            string sLogMsg = "お知らせ詳細画面表示処理を開始します。";

            Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);

            try
            {
                // The detail form is disposed when the block ends, including after an exception.
                using (FrmMsgDetail cMsgDetail = new FrmMsgDetail())
                {
                    // The path is copied before Pf_MsgLoad clears the rows below, so the detail
                    // form still gets the right file. With no rows, CurrentRow is null and the
                    // exception goes to the catch.
                    cMsgDetail.Ps_Msg[Gc_kvpConstant.Pi_DispMsg_MsgFile] = (string)DgvMessage.CurrentRow.Cells[Gc_kvpConstant.Pi_DispMsg_MsgFile].Value;

                    // Only unread rows are written back; read ones open the detail form directly.
                    if ((string)DgvMessage.CurrentRow.Cells[Gc_kvpConstant.Pi_DispMsg_Status].Value == "未確認")
                    {
                        string sMsg;

                        string sMsgFile = (string)DgvMessage.CurrentRow.Cells[Gc_kvpConstant.Pi_DispMsg_MsgFile].Value;

                        using (StreamReader sr = new StreamReader(sMsgFile, Encoding.GetEncoding("Shift_JIS")))
                        {
                            // Rebuilds the record field by field with the status field set to "1".
                            // For example, fields a, b, 0, c with a status index of 2 become
                            // "a\tb\t1\tc".
                            string[] sText = sr.ReadToEnd().Split('\t');
                            // Field 0 is copied as it is and the loop starts at 1, so the status
                            // index must not be 0 to be replaced.
                            sMsg = sText[0];
                            for (int iCnt = 1; iCnt < sText.Length; iCnt++)
                            {
                                if (iCnt == Gc_kvpConstant.Pi_Msg_Status)
                                {
                                    sMsg += "\t1";
                                }
                                else
                                {
                                    sMsg += "\t" + sText[iCnt];
                                }
                            }
                        }
                        // The whole file is overwritten in Shift-JIS with the rebuilt record, and
                        // WriteLine adds a line break after it.
                        using (StreamWriter sw = new StreamWriter(sMsgFile, false, Encoding.GetEncoding("shift-jis")))
                        {
                            sw.WriteLine(sMsg);
                        }
                        // Reloading the grid updates the status cell and the unread banner before
                        // the detail form opens.
                        Pf_MsgLoad();
                        this.Invalidate();
                    }
                    cMsgDetail.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + ex.Message + "が発生しました。");
                MessageBox.Show(ex.Message, "異常終了", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                sLogMsg = "お知らせ詳細画面表示処理が終了しました。";
                Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);
            }
        }

        /// <summary>
        /// お知らせのキー押下でも詳細画面表示処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void DgvMessage_KeyDown(object sender, KeyEventArgs e)
        {
            // Return on a selected row opens the same detail form as a double-click.
            if (e.KeyCode == Keys.Return)
            {
                //詳細画面の表示
                Pf_CallDetail();
            }
        }
        /// <summary>
        /// 終了ボタン押下処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnEnd_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("ポータルを終了します。\nよろしいですか？", "終了確認",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // PtlEnd ends the process, so nothing after this call in the handler runs.
                PtlEnd();
            }
        }

        /// <summary>
        /// 入退院情報ロード
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnDock_Click(object sender, EventArgs e)
        {
            //処理終了までボタン操作は不能にする。
            this.Enabled = false;

            //子フォームPGを起動する処理
            xFLE cFile = new xFLE();

            // The form stays disabled while Gf_WaitShell is running and is re-enabled when it
            // returns, whether the launch succeeded or not.
            if (!cFile.Gf_WaitShell(Gc_kvpVariable.Ps_DockPG, Gc_Constant.Gs_wSty_Nor, 0, ""))
            {
                MessageBox.Show(Gc_kvpConstant.Ps_PGNAME_DOCK + "の起動に失敗しました", "起動失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.Enabled = true;
        }

        /// <summary>
        /// バックアップ処理(USBなど)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnUSBBackup_Click(object sender, EventArgs e)
        {
            //処理終了までボタン操作は不能にする。
            this.Enabled = false;

            //子フォームPGを起動する処理
            xFLE cFile = new xFLE();

            // Uses the path built from LBUP_PG in Pf_FormDisp; the button was hidden when that
            // file was missing.
            if (!cFile.Gf_WaitShell(Gc_kvpVariable.Ps_LocalBkUpPG, Gc_Constant.Gs_wSty_Nor, 0, ""))
            {
                MessageBox.Show(Gc_kvpConstant.Ps_PGNAME_USBBackup + "の起動に失敗しました", "起動失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.Enabled = true;
        }

        /// <summary>
        /// バックアップ処理(SV)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnSVBackup_Click(object sender, EventArgs e)
        {
            //処理終了までボタン操作は不能にする。
            this.Enabled = false;

            //子フォームPGを起動する処理
            xFLE cFile = new xFLE();

            if (!cFile.Gf_WaitShell(Gc_kvpVariable.Ps_CenterBkUpPG, Gc_Constant.Gs_wSty_Nor, 0, ""))
            {
                MessageBox.Show(Gc_kvpConstant.Ps_PGNAME_SVBackup + "の起動に失敗しました", "起動失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Redraws the backup button from the last-run file after the backup program returns,
            // so a new backup turns the button white.
            Btn_CenterBkUp();

            this.Enabled = true;
        }

        /// <summary>
        /// 遠隔操作機能呼出処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnRemote_Click(object sender, EventArgs e)
        {
            xFLE cFile = new xFLE();

            // Unlike the other launchers, this one leaves the portal enabled.
            if (!cFile.Gf_WaitShell(Gc_kvpVariable.Ps_RemotePG, Gc_Constant.Gs_wSty_Nor, 0, ""))
            {
                MessageBox.Show(Gc_kvpConstant.Ps_PGNAME_REMOTE + "の起動に失敗しました", "起動失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// お知らせDGV背景色＆文字色変更処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void DgvMessage_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView cDataGridView = (DataGridView)sender;

            //重要度
            if (cDataGridView.Columns[e.ColumnIndex].Name == "Imp")
            {
                // Every importance text other than Ps_NAME_Imp1 is drawn white on red, including
                // empty cells.
                if ((string)e.Value != Gc_kvpConstant.Ps_NAME_Imp1)
                {
                    e.CellStyle.BackColor = Color.Red;
                    e.CellStyle.ForeColor = Color.White;
                }
            }

            //確認
            if (cDataGridView.Columns[e.ColumnIndex].Name == "Check")
            {
                // Only the unread text is coloured; read rows keep the default style.
                if ((string)e.Value == "未確認")
                {
                    e.CellStyle.ForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// バージョンアップ処理
        /// </summary>
        /// <returns>true，false</returns>
        public bool Pf_VerUp()
        {
            string sLogMsg = "バージョンアップ処理を開始します。";
            string sErrMsg = "";

            Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);

            try
            {
                xBAS cxBAS = new xBAS();
                xFLE cFile = new xFLE();
                xARC cArc = new xARC();
                Gc_Method cMethod = new Gc_Method();

                //ロックフォルダにファイルがあったらロック中ということで、バージョンアップさせない
                if (File.Exists(Gc_Variable.Gs_PGPATH + Gc_Constant.Gs_VANLOCK))
                {
                    // A lock file in the program folder blocks the update and returns false, so
                    // Pf_PG_Start does not launch the program.
                    sErrMsg = "薬VANが起動しています。\n終了してからバージョンアップを行ってください。";
                    MessageBox.Show(sErrMsg, "薬VAN起動中", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                //インストールプログラムの起動
                frmProgressForm ProgressForm = new frmProgressForm();

                // The progress form runs the update check; it is shown modally without an owner.
                ProgressForm.Ps_Process = ProcessType.VerUp;
                DialogResult iRtn = ProgressForm.ShowDialog();
                ProgressForm.Dispose();

                //バージョンアップをキャンセルされたら起動しない。
                if (iRtn == DialogResult.Cancel)
                {
                    // Cancel returns false, which makes Pf_PG_Start stop before launching.
                    return false;
                }

                //バージョンアップの有無をチェック
                if (iRtn == DialogResult.Yes)
                {
                    // Yes means a new version was downloaded. The control program is started and
                    // PtlEnd exits the process, so this branch never returns.
                    sErrMsg = "新しいバージョンをダウンロードしました。\n再起動を行います。";
                    MessageBox.Show(sErrMsg, "正常終了", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    //再起動処理
                    Process.Start(cMethod.Gf_AdjustDir(Gc_Variable.Gs_MAINPATH) + Gc_Constant.Gs_CTLFILE);
                    PtlEnd();
                }
                else
                {
                    // Any result other than Cancel or Yes means no new version was found, and the
                    // method returns true, so the launch goes ahead.
                    sErrMsg = "確認が終了しました。\n新しいバージョンはありませんでした。";
                    MessageBox.Show(sErrMsg, "正常終了", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return true;
            }
            catch (Exception ex)
            {
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + ex.Message + "が発生しました。");
                MessageBox.Show(ex.Message, "異常終了", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                sLogMsg = "バージョンアップ処理が終了しました。";
                Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);
            }
        }

        /// <summary>
        /// サポート終了バージョンチェック処理
        /// </summary>
        /// <param name="lVersionInfo_Stop">サポート終了バージョン情報</param>
        /// <param name="lVersionInfo_PG">PGバージョン情報</param>
        /// <returns>true，false</returns>
        private bool Pf_Chk_Stop(List<VersionInfo> lVersionInfo_Stop, List<VersionInfo> lVersionInfo_PG)
        {
            // Returns true when any local entry must be force-updated. An entry is exempt only
            // when a matching stop entry is blank or when the local version is strictly newer; an
            // entry with no matching stop entry is not exempt.
            try
            {
                bool bMissFlg;
                string sLogMsg;

                // ポータルのバージョンと比較
                foreach (VersionInfo cVersion in lVersionInfo_PG)
                {
                    bMissFlg = false;

                    // The flag is only ever set, so any one matching stop entry that exempts the
                    // program is enough.
                    foreach (VersionInfo cVersionStop in lVersionInfo_Stop)
                    {
                        if (cVersionStop.Ver == cVersion.Ver)
                        {
                            if (cVersionStop.Version == null || cVersionStop.Version.Trim() == "")
                            {
                                sLogMsg = "プログラム：" + cVersion.Ver + "はサポート終了通知が配信されていないため、強制バージョンアップ対象外です。";
                                Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);
                                bMissFlg = true;
                            }
                            else
                            {
                                if (cVersionStop.Version.Replace(".", "").Replace(" ", "").Length >= 8 &&
                                    cVersion.Version.Replace(".", "").Replace(" ", "").Length >= 8 &&
                                cVersion.Version.Replace(".", "").Replace(" ", "").Substring(0, 8).CompareTo(cVersionStop.Version.Replace(".", "").Replace(" ", "").Substring(0, 8)) > 0)
                                {
                                    sLogMsg = "プログラム：" + cVersion.Ver + "（" + cVersion.Version + "）はサポート終了バージョン（" + cVersionStop.Version + "）より新しいため、強制バージョンアップ対象外です。";
                                    Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);
                                    bMissFlg = true;
                                }
                                else
                                {
                                    sLogMsg = "プログラム：" + cVersion.Ver + "（" + cVersion.Version + "）はサポート終了バージョン（" + cVersionStop.Version + "）以前のため、強制バージョンアップを行います。";
                                    Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);
                                }
                            }
                        }
                    }
                    // The first non-exempt entry returns true at once; an empty local list returns
                    // false.
                    if (!bMissFlg)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                // An error returns false, which Pf_PG_Start reads as no forced update.
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + ex.Message + "が発生しました。");
                MessageBox.Show(ex.Message, "異常終了", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// バージョンチェック処理
        /// </summary>
        /// <param name="lVersionInfo_Latest">アナウンスバージョン情報</param>
        /// <param name="lVersionInfo_PG">PGバージョン情報</param>
        /// <returns>true，false</returns>
        private bool Pf_Chk_Verup(List<VersionInfo> lVersionInfo_Latest, List<VersionInfo> lVersionInfo_PG)
        {
            // Same shape as Pf_Chk_Stop, but true means an update should be offered. A local entry
            // without a matching latest entry also counts as needing one.
            try
            {
                bool bMissFlg;
                string sLogMsg;

                // ポータルのバージョンと比較
                foreach (VersionInfo cVersion in lVersionInfo_PG)
                {
                    bMissFlg = false;

                    foreach (VersionInfo cVersionLatest in lVersionInfo_Latest)
                    {
                        if (cVersionLatest.Ver == cVersion.Ver)
                        {
                            if (cVersionLatest.Version == null || cVersionLatest.Version.Trim() == "")
                            {
                                sLogMsg = "プログラム：" + cVersion.Ver + "はバージョンアップ通知が配信されていないため、バージョンアップ対象外です。";
                                Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);
                                bMissFlg = true;
                            }
                            else
                            {
                                int iPgVer;
                                int iLatestVer;

                                int.TryParse(cVersion.Version.Replace(".", "").Substring(0, 8), out iPgVer);
                                int.TryParse(cVersionLatest.Version.Replace(".", "").Substring(0, 8), out iLatestVer);
                                if (iLatestVer <= iPgVer)
                                {
                                    sLogMsg = "プログラム：" + cVersion.Ver + "（" + cVersion.Version + "）は最新アナウンスバージョン（" +
                                          cVersionLatest.Version + "）以上のため、バージョンアップ対象外です。";
                                    Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);
                                    bMissFlg = true;
                                }
                                else
                                {
                                    sLogMsg = "プログラム：" + cVersion.Ver + "（" + cVersion.Version + "）は最新アナウンスバージョン（" +
                                          cVersionLatest.Version + "）未満のため、バージョンアップ確認を行います。";
                                    Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);
                                }
                            }
                        }
                    }
                    // The first entry that is behind returns true; the remaining entries are not
                    // checked or logged.
                    if (!bMissFlg)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + ex.Message + "が発生しました。");
                MessageBox.Show(ex.Message, "異常終了", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// ボタンのファイル情報取得処理
        /// </summary>
        /// <param name="sBtn">ボタン名</param>
        private void Pf_PG_Start(string sBtn)
        {
            // sBtn is a button name such as "BtnPG3"; removing "BtnPG" gives the suffix "3" for
            // the RUN_PG3 key.
            string sLogMsg = sBtn + "クリック時の処理を開始します。";

            Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);

            try
            {
                string sFile = "";
                xFLE cFile = new xFLE();
                Gc_Method cMethod = new Gc_Method();

                // サポート終了判定
                // 薬Onlineの判定
                string[] sRUN = cFile.Gf_ReadIniStr(Gc_kvpVariable.Ps_PortalIniFile, "BTNSET", "RUN_PG" + sBtn.Replace("BtnPG", ""), "").Split(',');
                // RUN_PGn holds comma-separated fields: a folder setting, a file name, and a third
                // field. A value of "1" in the third field turns on the forced and offered update
                // checks before launch.
                if (sRUN.Length >= 3 && sRUN[2] == "1")
                {
                    sLogMsg = "薬VANのサポート終了判定を開始します。";
                    Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);

                    // Both the local and head-office results are computed, but only one is used,
                    // depending on the terminal type.
                    bool bBanFlg = Pf_Chk_Stop(mVersionInfo_Stop, mVersionInfo_PG);

                    sLogMsg = "薬VANのサポート終了判定は" + bBanFlg.ToString() + "です。";
                    Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);

                    // 本部参照の判定
                    sLogMsg = "本部参照システムのサポート終了判定を開始します。";
                    Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);

                    bool bHonbuBanFlg = Pf_Chk_Stop(mHonbuVersionInfo_Stop, mHonbuVersionInfo_PG);

                    sLogMsg = "本部参照システムのサポート終了判定は" + bHonbuBanFlg.ToString() + "です。";
                    Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);

                    // バージョンアップ期限が超えた場合
                    if (((!Gc_Variable.Gb_Honbu && bBanFlg != false)) || ((Gc_Variable.Gb_Honbu && bHonbuBanFlg != false)))
                    {
                        // Past the stop version, the update runs without asking. The handler
                        // always returns afterwards, so the program is not launched whatever
                        // Pf_VerUp returns.
                        sLogMsg = "バージョンアップ期限が過ぎたため、\n最新バージョンを適用して再起動します";
                        MessageBox.Show(sLogMsg, "バージョンアップ", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        Pf_VerUp();
                        return;
                    }
                    // 薬Onlineの判定
                    sLogMsg = "薬VANのバージョンアップ判定を開始します。";
                    Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);

                    // Uses the latest lists that Pf_MsgLoad merged from notices and the ini.
                    bool bMissFlg = Pf_Chk_Verup(mVersionInfo_Latest, mVersionInfo_PG);

                    sLogMsg = "薬VANのバージョンアップ判定は" + bMissFlg.ToString() + "です。";
                    Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);

                    // 本部参照の判定
                    sLogMsg = "本部参照システムのバージョンアップ判定を開始します。";
                    Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);

                    bool bHonbuMissFlg = Pf_Chk_Verup(mHonbuVersionInfo_Latest, mHonbuVersionInfo_PG);

                    sLogMsg = "本部参照システムのバージョンアップ判定は" + bHonbuMissFlg.ToString() + "です。";
                    Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);

                    // バージョンアップ確認
                    if ((!Gc_Variable.Gb_Honbu && bMissFlg != false) || (Gc_Variable.Gb_Honbu && bHonbuMissFlg != false))
                    {
                        sLogMsg = "新しいバージョンのプログラムが配信されています。\n適用して再起動しますか？";
                        // Declining still launches the old program. Accepting launches it only
                        // when Pf_VerUp returns true without exiting, which happens when no new
                        // version was found.
                        if (MessageBox.Show(sLogMsg, "バージョンアップ", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            if (!Pf_VerUp())
                            {
                                return;
                            }
                        }
                    }
                }
                // ボタンの設定値を確認
                if (sRUN.Length >= 2)
                {
                    // The path is the folder Gf_GetSetDir resolves from the first field plus only
                    // the file-name part of the second field. Pf_Btn_Show uses the same rule, so a
                    // visible button normally has an existing target.
                    sFile = sRUN[0];
                    sFile = cMethod.Gf_AdjustDir(cMethod.Gf_GetSetDir(sFile)) + Path.GetFileName(sRUN[1]);
                    if (!File.Exists(sFile))
                    {
                        // A configured but missing file ends up in the same error box as a missing
                        // setting.
                        sFile = "";
                    }
                }
                // 設定値が無い場合はエラー
                if (sFile == "")
                {
                    // Fewer than two fields in the setting also ends here.
                    MessageBox.Show("プログラムの起動に失敗しました。", "起動失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // 薬Onlineの場合の処理
                if (Path.GetExtension(sFile) == ".mde" || Path.GetExtension(sFile) == ".mdb")
                {
                    // msaccessのパスチェック
                    string sMsAccessPath = cFile.Gf_ReadIniStr(Gc_Variable.Gs_INIFILE, "MDB", "EXEPATH", "");
                    // Files with a lowercase .mde or .mdb extension are opened through the
                    // executable named in the main ini's MDB/EXEPATH. The extension test is
                    // case-sensitive, so other casings go to the plain Process.Start branch.
                    double db;

                    // 薬Onlineの場合
                    if (sRUN.Length > 2 && sRUN[2] != "" && double.TryParse(sRUN[2], out db) && db == 0)
                    {
                        // The third field is appended as an argument only when it parses to zero,
                        // such as "0" or "0.0"; the check flag "1" is never passed on.
                        sFile = sFile + " " + sRUN[2];
                    }
                    if (File.Exists(sMsAccessPath))
                    {
                        // The file path is passed as the argument string exactly as built.
                        Process.Start(sMsAccessPath, sFile);
                    }
                    else
                    {
                        sLogMsg = "プログラムを起動するためのMSAccess.exeが存在しません";
                        MessageBox.Show(sLogMsg + "\n" + sMsAccessPath, "起動失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + sLogMsg + "(" + sMsAccessPath + ")が発生しました。");
                    }
                }
                else
                {
                    // Other file types are handed to Process.Start directly.
                    Process.Start(sFile);
                }
            }
            catch (Exception ex)
            {
                // Launch errors, such as Process.Start failing, are logged and shown here.
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + ex.Message + "が発生しました。");
                MessageBox.Show(ex.Message, "異常終了", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                sLogMsg = sBtn + "クリック時の処理が終了しました。";
                Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);
            }
        }
        /// <summary>
        /// ボタンの情報設定処理
        /// </summary>
        /// <param name="sBtn">ボタン名</param>
        private void Pf_Btn_Show(string sBtn)
        {
            string sLogMsg = sBtn + "のボタン情報設定処理を開始します。";

            Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);

            try
            {
                // The search also covers nested controls; only matches that are Buttons are
                // handled.
                Control[] cControl = this.Controls.Find(sBtn, true);
                string sFPath = "";

                //ボタンかチェックし、パスの有無で表示の切替
                for (int i = 0; i < cControl.Length; ++i)
                {
                    if (cControl[i] is Button)
                    {
                        xFLE cFile = new xFLE();
                        Gc_Method cMethod = new Gc_Method();

                        // Reads the same RUN_PGn key that Pf_PG_Start launches from.
                        string[] sRUN = cFile.Gf_ReadIniStr(Gc_kvpVariable.Ps_PortalIniFile, "BTNSET", "RUN_PG" + sBtn.Replace("BtnPG", ""), "").Split(',');
                        if (sRUN.Length >= 2)
                        {
                            sFPath = sRUN[0];
                            sFPath = cMethod.Gf_AdjustDir(cMethod.Gf_GetSetDir(sFPath)) + Path.GetFileName(sRUN[1]);
                            if (!File.Exists(sFPath))
                            {
                                sFPath = "";
                            }
                        }

                        // A button without a valid target is hidden and keeps its designer text.
                        // Pf_FormHeight relies on that text to tell unused rows apart.
                        if (sFPath == "")
                        {
                            cControl[i].Visible = false;
                        }
                        else
                        {
                            //ボタンの表示名を取得
                            string sBtnNm = cFile.Gf_ReadIniStr(Gc_kvpVariable.Ps_PortalIniFile, "BTNSET", "RUN_NM" + sBtn.Replace("BtnPG", ""), "");
                            // The label comes from RUN_NMn; a missing key gives an empty label,
                            // which still differs from the designer text and counts as a used
                            // button.
                            cControl[i].Text = sBtnNm;

                            // 画像と文字を重ねて中央に表示する
                            ((Button)cControl[i]).ImageAlign = ContentAlignment.MiddleCenter;
                            ((Button)cControl[i]).TextImageRelation = TextImageRelation.Overlay;
                            //ボタンの画像名も取得出来るだけ行う
                            string sBtnICO = cFile.Gf_ReadIniStr(Gc_kvpVariable.Ps_PortalIniFile, "BTNSET", "RUN_ICO" + sBtn.Replace("BtnPG", ""), "");
                            // RUN_ICOn must hold exactly two comma-separated parts, a folder
                            // setting and a file name; any other count is ignored.
                            if (sBtnICO != "")
                            {
                                string[] sRUNIco = sBtnICO.Split(',');

                                if (sRUNIco.Length == 2)
                                {
                                    // Unlike the program path, the icon file part is appended as
                                    // written, not reduced to its file name.
                                    string sIco = cMethod.Gf_AdjustDir(cMethod.Gf_GetSetDir(sRUNIco[0])) + sRUNIco[1];

                                    // When the icon file exists, Pf_BtnIconSet replaces the
                                    // overlay layout set above with image-before-text. When it is
                                    // missing, the overlay stays and no image is set.
                                    Pf_BtnIconSet(cControl[i], sIco);
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + ex.Message + "が発生しました。");
                MessageBox.Show(ex.Message, "異常終了", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                sLogMsg = sBtn + "のボタン情報設定処理が終了しました。";

                Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);
            }
        }

        #region "プログラム起動処理"

        private void BtnPG1_Click(object sender, EventArgs e)
        {
            // Every BtnPGn handler passes its own control name, so the number in the name selects
            // the ini keys.
            Pf_PG_Start(((Button)sender).Name);
        }

        private void BtnPG2_Click(object sender, EventArgs e)
        {
            Pf_PG_Start(((Button)sender).Name);
        }

        private void BtnPG3_Click(object sender, EventArgs e)
        {
            Pf_PG_Start(((Button)sender).Name);
        }

        private void BtnPG4_Click(object sender, EventArgs e)
        {
            Pf_PG_Start(((Button)sender).Name);
        }

        private void BtnPG5_Click(object sender, EventArgs e)
        {
            Pf_PG_Start(((Button)sender).Name);
        }

        private void BtnPG6_Click(object sender, EventArgs e)
        {
            Pf_PG_Start(((Button)sender).Name);
        }

        private void BtnPG7_Click(object sender, EventArgs e)
        {
            Pf_PG_Start(((Button)sender).Name);
        }

        private void BtnPG8_Click(object sender, EventArgs e)
        {
            Pf_PG_Start(((Button)sender).Name);
        }

        private void BtnPG9_Click(object sender, EventArgs e)
        {
            Pf_PG_Start(((Button)sender).Name);
        }

        private void BtnPG10_Click(object sender, EventArgs e)
        {
            Pf_PG_Start(((Button)sender).Name);
        }

        private void BtnPG11_Click(object sender, EventArgs e)
        {
            Pf_PG_Start(((Button)sender).Name);
        }

        private void BtnPG12_Click(object sender, EventArgs e)
        {
            Pf_PG_Start(((Button)sender).Name);
        }

        private void BtnPG13_Click(object sender, EventArgs e)
        {
            Pf_PG_Start(((Button)sender).Name);
        }

        private void BtnPG14_Click(object sender, EventArgs e)
        {
            Pf_PG_Start(((Button)sender).Name);
        }

        private void BtnPG15_Click(object sender, EventArgs e)
        {
            Pf_PG_Start(((Button)sender).Name);
        }

        #endregion

        /// <summary>
        /// フォームサイズ変更処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void LorvaTroPortal_SizeChanged(object sender, EventArgs e)
        {
            // Pf_Relocation itself assigns Width and Height, which raise this event again; the
            // flag stops that nested call.
            if (!Gc_kvpVariable.Pb_bProcessing)
            {
                Pf_Relocation();
            }
        }

        /// <summary>
        /// ボタンの再配置
        /// </summary>
        private void Pf_Relocation()
        {
            //子が同時にはしらないようにするための処理
            Gc_kvpVariable.Pb_bProcessing = true;

            // フォームの最小サイズは定数値として扱う、見た目の問題で定数値よりも小さい時は、定数値にする
            if (Width < Gc_kvpConstant.Pi_FormWidth)
            {
                // The width floor is a constant. The height floor comes from Pf_FormHeight and
                // depends on how many option rows are in use.
                Width = Gc_kvpConstant.Pi_FormWidth;
            }
            if (Height < Gc_kvpVariable.Pi_FormHeight)
            {
                Height = Gc_kvpVariable.Pi_FormHeight;
            }

            //ラベルボタンのサイズを調整する、サイズだけ同期,キャンセル、DGVボタンは固定なので修正なし
            LblInfo.Width = Width;
            // The section labels span the full form width; the buttons keep their fixed size and
            // column positions.
            LblPortalMenu.Width = Width;
            LblOption.Width = Width;
            LblSuppotMenu.Width = Width;
            LblDataKanri.Width = Width;

            //リサイズさせても1つ左にもっていきたいので、その処理
            BtnReload.Left = this.Width - 113;

            //画面比率
            int iBtnHeight = 43;
            int iLabel = 14;
            // iCnt is the number of 43-pixel button rows and iDiff the number of equal gaps
            // between them. Without option rows the defaults are 4 rows and 9 gaps.
            int iCnt = 4;
            int iDiff = 9;
            //オプションボタンの数で間隔の微調整
            switch (Gc_kvpVariable.Pi_OptCnt)
            {
                case 1:
                    // One option row gives 5 rows and 10 gaps; two give 6 rows and 11 gaps.
                    iCnt = 5;
                    iDiff = 10;
                    break;
                case 2:
                    iCnt = 6;
                    iDiff = 11;
                    break;
            }

            //DGVの高さ調整
            DgvMessage.Width = this.Width - 35;
            // Each unused option row hands 53 pixels (a 43-pixel button plus 10) to the grid. With
            // a height of 700: 100 pixels when both rows are used, and 206 when none are, plus 14
            // more below.
            DgvMessage.Height = this.Height - 600 + ((iBtnHeight + 10) * (2 - Gc_kvpVariable.Pi_OptCnt));

            //オプションが無くなった時の微調整
            if (Gc_kvpVariable.Pi_OptCnt == 0)
            {
                // With no option rows, the hidden option label's 14 pixels also go to the grid.
                DgvMessage.Height = DgvMessage.Height + iLabel;
            }
            //DGVの幅を調整
            //大元となるメッセージのサイズを変更させた時にサイズを調整する
            int iDiffWidth = DgvMessage.Width
                        - (DgvMessage.Columns[Gc_kvpConstant.Pi_DispMsg_RelDate].Width
                         + DgvMessage.Columns[Gc_kvpConstant.Pi_DispMsg_Kbn].Width
                         + DgvMessage.Columns[Gc_kvpConstant.Pi_DispMsg_Imp].Width
                         + DgvMessage.Columns[Gc_kvpConstant.Pi_DispMsg_Type].Width
                         + DgvMessage.Columns[Gc_kvpConstant.Pi_DispMsg_Status].Width);
            // The title column absorbs the width change, as in Pf_MsgLoad.
            DgvMessage.Columns[Gc_kvpConstant.Pi_DispMsg_Title].Width = iDiffWidth;

            //依存関係によっては高さ、ラベル、高さ、ラベルの順なので位置を調整しておく
            int iLabelTop = (Height - 49 - (DgvMessage.Top + DgvMessage.Height + (iBtnHeight * iCnt) + (iLabel * 4))) / iDiff;

            //子だったらここからスタートするのだから上の余白は消す
            if (Gc_Variable.Gb_Child)
            {
                //高さは維持する
                int iHeight;
                // The gap is the leftover height divided evenly: with a height of 700, grid top
                // 45, grid height 100 and 6 rows, (700 − 49 − (45 + 100 + 258 + 56)) / 11 = 17. On
                // a child terminal the form shrinks by the height above the portal label, and the
                // label moves to the top.
                LblPortalMenu.Top = iHeight = DgvMessage.Top + DgvMessage.Height + iLabelTop;
                Height = Height - iHeight;
                LblPortalMenu.Top = 0;
            }
            else
            {
                // Otherwise the portal label sits one gap below the grid.
                LblPortalMenu.Top = DgvMessage.Top + DgvMessage.Height + iLabelTop;
            }

            //ポータルボタンの位置
            int iLabelTop1 = LblPortalMenu.Top + iLabel + iLabelTop;

            //オプションメニューの再配置
            LblOption.Top = iLabelTop1 + iBtnHeight + iLabelTop;
            // Each label sits one button row plus one gap below the row before it, and its buttons
            // start one label height plus one gap below it.
            int iLabelTop2 = LblOption.Top + iLabel + iLabelTop;

            int iLabelTop3 = iLabelTop2 + iBtnHeight + iLabelTop;

            //オプションボタンの再配置
            LblOption.Visible = true;
            switch (Gc_kvpVariable.Pi_OptCnt)
            {
                case 0:
                    // With no option rows, the option label is hidden and the data label takes its
                    // position.
                    LblOption.Visible = false;
                    //データ管理メニューの再配置
                    LblDataKanri.Top = LblOption.Top;
                    break;
                case 1:
                    // Each used option row pushes the data label down by one row and one gap.
                    LblDataKanri.Top = iLabelTop2 + iBtnHeight + iLabelTop;
                    break;
                case 2:
                    LblDataKanri.Top = iLabelTop3 + iBtnHeight + iLabelTop;
                    break;
            }
            // The data row's top also follows from the chosen option layout.
            int iLabelTop4 = LblDataKanri.Top + iLabel + iLabelTop;

            //サポートメニューの再配置
            LblSuppotMenu.Top = iLabelTop4 + iBtnHeight + iLabelTop;

            // The support rows come after the data row, and the tool row follows one step further
            // down.
            int iLabelTop5 = LblSuppotMenu.Top + iLabel + iLabelTop;

            int iLabelTop6 = iLabelTop5 + iBtnHeight + iLabelTop;

            //ボタンに割当
            //1行目
            BtnPG1.Top = iLabelTop1;
            // Rows are moved only vertically; columns keep their designer positions.
            BtnPG2.Top = iLabelTop1;
            BtnPG3.Top = iLabelTop1;
            BtnPG4.Top = iLabelTop1;
            BtnPG5.Top = iLabelTop1;
            //2行め
            BtnPG6.Top = iLabelTop2;
            BtnPG7.Top = iLabelTop2;
            BtnPG8.Top = iLabelTop2;
            BtnPG9.Top = iLabelTop2;
            BtnPG10.Top = iLabelTop2;

            //3行め
            BtnPG11.Top = iLabelTop3;
            BtnPG12.Top = iLabelTop3;
            BtnPG13.Top = iLabelTop3;
            BtnPG14.Top = iLabelTop3;
            BtnPG15.Top = iLabelTop3;

            //4行目
            BtnDock.Top = iLabelTop4;
            // The data buttons share one row, even after head-office terminals move the admission
            // button.
            BtnUSBBackup.Top = iLabelTop4;
            BtnSVBackup.Top = iLabelTop4;

            //5行め
            btnFAQ.Top = iLabelTop5;
            BtnReference.Top = iLabelTop5;
            BtnRemote.Top = iLabelTop5;
            BtnMovie.Top = iLabelTop5;
            BtnManualSearch.Top = iLabelTop5;

            //6行め
            BtnTool.Top = iLabelTop6;
            BtnInstaller.Top = iLabelTop6;
            BtnTroubleShooting.Top = iLabelTop6;

            //終了ボタンの再配置
            BtnEnd.Left = Width - 113;
            // The end button stays 113 pixels from the right edge and 67 from the bottom of the
            // form.
            BtnEnd.Top = Height - 67;


            // Clearing the flag lets the next user resize relay the buttons again.
            Gc_kvpVariable.Pb_bProcessing = false;
        }

        /// <summary>
        /// センターバックアップ実行時刻較正処理
        /// </summary>
        private void Btn_CenterBkUp()
        {
            string sLogMsg = "センターバックアップボタンの描画を開始します。";

            Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);

            string sDT = "";

            try
            {
                // The last server-backup time is read from a fixed file under the main folder.
                string sTCfile = Gc_Variable.Gs_MAINPATH + Gc_Constant.Gs_LSTTIME;

                // 子の場合は固定
                if (Gc_Variable.Gb_Child)
                {
                    // Child terminals always get the plain style, and their text is not changed.
                    BtnSVBackup.BackColor = Color.White;
                    BtnSVBackup.ForeColor = Color.Black;
                    BtnSVBackup.Font = new Font("MS UI Gothic", 9, FontStyle.Regular);
                }
                else
                {
                    //子ではない場合
                    if (File.Exists(sTCfile))
                    {
                        // Only the first line of the file is read; if the file is missing, sDT
                        // stays empty.
                        StreamReader reader = new StreamReader(sTCfile, Encoding.GetEncoding("Shift_JIS"));
                        // Only the first line of the file is used. An empty file counts as no
                        // backup.
                        sDT = (reader.ReadLine() ?? "").Trim();
                        reader.Close();
                    }

                    // 前回実行日時の日時以外を未取得表示とする
                    BtnSVBackup.BackColor = Color.Red;
                    BtnSVBackup.ForeColor = Color.White;
                    BtnSVBackup.Font = new Font("MS UI Gothic", 9, FontStyle.Bold);
                    // The second line of the button shows the raw text from the file, or a
                    // not-taken message when it is empty.
                    BtnSVBackup.Text = Gc_kvpConstant.Ps_PGNAME_SVBackup + "\n" + (sDT == "" ? "バックアップ未取得" : sDT);

                    // 設定した日数とそれ以上経過している場合は、色を変える
                    DateTime dt;
                    if (DateTime.TryParse(sDT, out dt))
                    {
                        // The button turns plain when the backup time is at or after now shifted
                        // by Pi_ProgDate days. If that value were −7, a backup three days old
                        // would turn white and one ten days old would stay red.
                        if (dt.CompareTo(DateTime.Now.AddDays(Gc_kvpConstant.Pi_ProgDate)) >= 0)
                        {
                            BtnSVBackup.BackColor = Color.White;
                            BtnSVBackup.ForeColor = Color.Black;
                            BtnSVBackup.Font = new Font("MS UI Gothic", 9, FontStyle.Regular);
                        }
                    }
                }

                return;
            }
            catch (Exception ex)
            {
                // Read errors are shown, but the button keeps whatever style was set before the
                // failure.
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + ex.Message + "が発生しました。");
                MessageBox.Show(ex.Message, "異常終了", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                sLogMsg = "センターバックアップボタンの描画が終了しました。";
                Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);
            }
        }

        /// <summary>
        /// 終了バッチ処理
        /// </summary>
        private void PtlEnd()
        {
            Gc_Method cMethod = new Gc_Method();

            // The end batch runs before the process exits, and its result is not checked.
            cMethod.Gf_RunBat(Gc_Constant.Gs_PTL_END);

            string sLogMsg = Gc_Constant.Gs_PTL_END + "のバッチ処理が終了しました。";
            Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);

            // Environment.Exit ends the whole process at once, without the normal form close.
            Environment.Exit(0);

        }

        /// <summary>
        /// フォームの高さ調整
        /// </summary>
        private void Pf_FormHeight()
        {
            // Any button in the third option row whose text differs from its designer text sets
            // two option rows. Pf_Btn_Show changes the text only on buttons it leaves visible.
            if (BtnPG11.Text != "プログラム１１")
            {
                Gc_kvpVariable.Pi_OptCnt = 2;
            }
            if (BtnPG12.Text != "プログラム１２")
            {
                Gc_kvpVariable.Pi_OptCnt = 2;
            }
            if (BtnPG13.Text != "プログラム１３")
            {
                Gc_kvpVariable.Pi_OptCnt = 2;
            }
            if (BtnPG14.Text != "プログラム１４")
            {
                Gc_kvpVariable.Pi_OptCnt = 2;
            }
            if (BtnPG15.Text != "プログラム１５")
            {
                Gc_kvpVariable.Pi_OptCnt = 2;
            }
            //三行目が無かったら二行目を確認し、あれば１に設定
            if (Gc_kvpVariable.Pi_OptCnt != 2)
            {
                // The second row is checked only when no third-row button is in use; any change
                // there sets one row. With neither, Pi_OptCnt keeps the value it already had.
                if (BtnPG6.Text != "プログラム６")
                {
                    Gc_kvpVariable.Pi_OptCnt = 1;
                }
                if (BtnPG7.Text != "プログラム７")
                {
                    Gc_kvpVariable.Pi_OptCnt = 1;
                }
                if (BtnPG8.Text != "プログラム８")
                {
                    Gc_kvpVariable.Pi_OptCnt = 1;
                }
                if (BtnPG9.Text != "プログラム９")
                {
                    Gc_kvpVariable.Pi_OptCnt = 1;
                }
                if (BtnPG10.Text != "プログラム１０")
                {
                    Gc_kvpVariable.Pi_OptCnt = 1;
                }
            }
            //フォームの高さを初期化させる
            Gc_kvpVariable.Pi_FormHeight = Gc_kvpConstant.Pi_FormHeight;

            //オプションボタンの行数に合わせて高さを減らす
            switch (Gc_kvpVariable.Pi_OptCnt)
            {
                case 0:
                    // Each missing option row removes one Pi_FormFix from the standard height; two
                    // rows keep the full height.
                    Gc_kvpVariable.Pi_FormHeight = Gc_kvpConstant.Pi_FormHeight - (Gc_kvpConstant.Pi_FormFix * 2);
                    break;
                case 1:
                    Gc_kvpVariable.Pi_FormHeight = Gc_kvpConstant.Pi_FormHeight - Gc_kvpConstant.Pi_FormFix;
                    break;
            }
            // Setting Height raises SizeChanged, which runs Pf_Relocation unless a layout pass is
            // already running.
            this.Height = Gc_kvpVariable.Pi_FormHeight;
        }

        /// <summary>
        /// 動画マニュアル
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnMovie_Click(object sender, EventArgs e)
        {
            // The manual links are constants passed straight to Process.Start; errors are not
            // caught.
            Process.Start(Gc_kvpConstant.Ps_URL_MvManual);
        }

        /// <summary>
        /// マニュアル
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnManualSearch_Click(object sender, EventArgs e)
        {
            Process.Start(Gc_kvpConstant.Ps_URL_GmManual);
        }

        /// <summary>
        /// ツール
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnTool_Click(object sender, EventArgs e)
        {
            Process.Start(Gc_kvpConstant.Ps_URL_Tool);
        }

        /// <summary>
        /// インストーラー
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnInstaller_Click(object sender, EventArgs e)
        {
            Process.Start(Gc_kvpConstant.Ps_URL_Inst);
        }

        /// <summary>
        /// ボタンにアイコンを表示させる処理
        /// </summary>
        /// <param name="cControl">Control</param>
        /// <param name="sIcon">アイコン名</param>
        /// <param name="iSize">アイコン画像サイズ</param>
        private void Pf_BtnIconSet(Control cControl, string sIcon, int iSize = 32)
        {
            // iSize sets the square pixel size of the image placed on the control.
            string sLogMsg = cControl.Name + "のアイコン描画を開始します。";

            Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);

            try
            {
                Gc_Method cMethod = new Gc_Method();

                //アイコンが存在する場合は出力する。
                if (File.Exists(sIcon))
                {
                    //icoファイル
                    if (sIcon.Substring(sIcon.Length - 3, 3) == "ico")
                    {
                        // Files ending in lowercase "ico" load as icons at the requested size;
                        // other endings, including "ICO", take the bitmap path.
                        Icon ico = new Icon(sIcon, iSize, iSize);
                        // ToBitmap makes a separate bitmap, so the icon can be disposed below
                        // while the control keeps the image.
                        Bitmap img = ico.ToBitmap();
                        // The type test is exact, so subclasses of Button or Label get no image.
                        if (cControl.GetType().Equals(typeof(Button)))
                        {
                            ((Button)cControl).Image = img;
                        }
                        else if (cControl.GetType().Equals(typeof(Label)))
                        {
                            ((Label)cControl).Image = img;
                        }
                        ico.Dispose();
                    }
                    else
                    {
                        //その他のファイル
                        FileStream fi = new FileStream(sIcon, FileMode.Open, FileAccess.Read);
                        // A bitmap from FromStream needs its stream kept open; the resized copies
                        // made below do not, so the source bitmap and stream can be released
                        // afterwards.
                        Bitmap bmp = (Bitmap)Image.FromStream(fi);

                        if (cControl.GetType().Equals(typeof(Button)))
                        {
                            ((Button)cControl).Image = new Bitmap(bmp, iSize, iSize);
                        }
                        else if (cControl.GetType().Equals(typeof(Label)))
                        {
                            ((Label)cControl).Image = new Bitmap(bmp, iSize, iSize);
                        }
                        // The scaled copy stays on the control after the original bitmap is
                        // disposed.
                        bmp.Dispose();
                        fi.Close();
                    }

                    // Setting an image on a button puts it to the right and the text after it,
                    // overriding the overlay set by Pf_Btn_Show.
                    if (cControl.GetType().Equals(typeof(Button)))
                    {
                        ((Button)cControl).ImageAlign = ContentAlignment.MiddleRight;
                        ((Button)cControl).TextImageRelation = TextImageRelation.ImageBeforeText;
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                // A bad image file only shows an error; the control keeps whatever image it had
                // before.
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + ex.Message + "が発生しました。");
                MessageBox.Show(ex.Message, "異常終了", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                sLogMsg = cControl.Name + "のアイコン描画が終了しました。";
                Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sLogMsg);
            }
        }

        /// <summary>
        /// よくある質問ページ表示ボタン押下時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnFAQ_Click(object sender, EventArgs e)
        {
            // The FAQ link is a constant handed to Process.Start.
            Process.Start(Gc_kvpConstant.Ps_URL_FAQ);
        }

        /// <summary>
        /// トラブル対応画面表示ボタン押下時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnTroubleShooting_Click(object sender, EventArgs e)
        {
            // The troubleshooting form opens modally over the portal and is disposed when it
            // closes. Its button starts hidden in the designer.
            using (FrmTroubleShooting frmTS = new FrmTroubleShooting())
            {
                frmTS.ShowDialog(this);
            }
        }
    }
}
