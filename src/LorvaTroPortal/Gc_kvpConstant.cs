/*
 * Holds the portal's compile-time constants and its mutable global state. Gc_kvpConstant fixes the
 * field positions in tab-separated notice files, the column order of a notice-list row, window
 * sizing values, and icon and web page names. Gc_kvpVariable keeps static values that any code in
 * the assembly can read and change, so they last for the life of the process and are shared by
 * every form. ProcessType names the two kinds of work the processing screen handles.
 */
namespace LorvaTroPortal
{
    /// <summary>
    /// ポータルで使用する定数
    /// </summary>
    static class Gc_kvpConstant
    {
        // お知らせファイル名（msg＋管理番号10桁＋配信日8桁＋有効期限8桁＋.CSV）の長さ
        public const int Pi_MsgLen = 33;

        // お知らせファイル（タブ区切り）の項目位置
        public const int Pi_Msg_KanriNo = 0;            // 管理番号（先頭i:個別、c:共通）
        /// <summary>
        /// These indexes apply to the array obtained by splitting a notice file on tabs;
        /// FrmMsgDetail reads positions 1, 5 and 9.
        /// </summary>
        public const int Pi_Msg_RelDate = 1;            // 配信日（yyyy/MM/dd）
        public const int Pi_Msg_Kbn = 2;                // データ区分
        public const int Pi_Msg_Imp = 3;                // 重要度
        public const int Pi_Msg_Status = 4;             // 確認フラグ（0:未確認、1:確認済）
        public const int Pi_Msg_Title = 5;              // タイトル
        public const int Pi_Msg_MajorVer = 6;           // メジャーバージョン
        public const int Pi_Msg_MinorVer = 7;           // マイナーバージョン
        public const int Pi_Msg_UpDate = 8;             // 更新日時（yyyy/MM/dd HH:mm:ss）
        /// <summary>
        /// Body is the last field, so a file needs ten fields for a body to appear.
        /// </summary>
        public const int Pi_Msg_Body = 9;               // 本文

        // お知らせ一覧の列位置
        public const int Pi_DispMsg_RelDate = 0;
        public const int Pi_DispMsg_Kbn = 1;
        public const int Pi_DispMsg_Imp = 2;
        public const int Pi_DispMsg_Type = 3;
        public const int Pi_DispMsg_Status = 4;
        public const int Pi_DispMsg_Title = 5;
        /// <summary>
        /// Column 6 of a list row holds the notice file path that FrmMsgDetail opens.
        /// </summary>
        public const int Pi_DispMsg_MsgFile = 6;
        public const int Pi_DispMsg_Update = 7;
        /// <summary>
        /// A count, not a column index: it sizes row arrays such as FrmMsgDetail.Ps_Msg, so it has
        /// to stay one more than the highest column index above, which is 7.
        /// </summary>
        public const int Pi_DispMsg_Cnt = 8;

        public const string Ps_PortalIni = "LorvaTroPortal.ini";
        public const string Ps_NAME_Imp1 = "通常";

        // ボタンの名称
        public const string Ps_PGNAME_DOCK = "入退院";
        public const string Ps_PGNAME_USBBackup = "バックアップ(USBなど)";
        public const string Ps_PGNAME_SVBackup = "バックアップ機能(サーバー)";
        public const string Ps_PGNAME_REMOTE = "遠隔操作機能";

        // アイコン（ファイルがなければ表示しない）
        public const string Ps_ICONDIR = @"icon\";
        /// <summary>
        /// Bare file names; Ps_ICONDIR is a relative folder name already ending in a backslash, so
        /// it can be put directly in front of any of them.
        /// </summary>
        public const string Ps_ICON_UCMsg = "UCMsg.ico";
        public const string Ps_ICON_Reload = "Reload.ico";
        public const string Ps_ICON_Dock = "Dock.ico";
        public const string Ps_ICON_LBackup = "LBackup.ico";
        public const string Ps_ICON_CBackup = "CBackup.ico";
        public const string Ps_ICON_Reference = "Reference.ico";
        public const string Ps_ICON_Remote = "Remote.ico";
        public const string Ps_ICON_FAQ = "FAQ.ico";
        public const string Ps_ICON_MvManual = "MvManual.ico";
        public const string Ps_ICON_GmManual = "GmManual.ico";
        public const string Ps_ICON_Tool = "Tool.ico";
        public const string Ps_ICON_Inst = "Inst.ico";
        public const string Ps_ICON_Close = "Close.ico";

        // 画面サイズ
        public const int Pi_FormWidth = 878;
        public const int Pi_FormHeight = 700;
        /// <summary>
        /// Two rows of option buttons add 2 × 53 = 106 pixels.
        /// </summary>
        public const int Pi_FormFix = 53;               // オプションボタン1行分（ボタン＋間隔）
        public const int Pi_ProgDate = -7;              // センターバックアップの警告日数

        // Webページ
        public const string Ps_URL_Inq = "https://example.com/inquiry";
        public const string Ps_URL_FAQ = "https://example.com/faq";
        public const string Ps_URL_MvManual = "https://example.com/movie";
        public const string Ps_URL_GmManual = "https://example.com/manual";
        public const string Ps_URL_Tool = "https://example.com/tool";
        public const string Ps_URL_Inst = "https://example.com/installer";
    }

    /// <summary>
    /// ポータルで使用するグローバル変数
    /// </summary>
    static class Gc_kvpVariable
    {
        /// <summary>
        /// Empty until assigned at run time, so code that reads these paths before then gets an
        /// empty string, not null.
        /// </summary>
        public static string Ps_PortalIniFile = "";         // ポータルINIファイル
        public static string Ps_RemotePG = "";              // 遠隔操作PG
        public static string Ps_LocalBkUpPG = "";           // バックアップ(USBなど)PG
        public static string Ps_DockPG = "";                // 入退院PG
        public static string Ps_CenterBkUpPG = "";          // センターバックアップPG
        public static int Pi_OptCnt = 0;                    // オプションボタンの行数
        /// <summary>
        /// Starts from the constant 700 but, unlike the constant, can be changed at run time.
        /// </summary>
        public static int Pi_FormHeight = Gc_kvpConstant.Pi_FormHeight;  // 画面の高さ
        /// <summary>
        /// A single flag for the whole process, shared by every form.
        /// </summary>
        public static bool Pb_bProcessing = false;          // 再配置中
    }

    /// <summary>
    /// 処理中画面の処理
    /// </summary>
    public enum ProcessType
    {
        MessageDownload,
        VerUp
    }
}
