/*
 * Shows one notice in a fixed dialog: the caller fills Ps_Msg with a row from the notice list, and
 * when the form loads it opens the file path held in that row's MsgFile column. The file is split
 * on tabs and the release date, title and body fields are picked by the positions in
 * Gc_kvpConstant. The path must be in place before the form is shown, because it is read only in
 * the Load handler.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using LorvaTro;

/************************************************************************************************
インターフェース

【出力項目】　なし

【処理概要】　
               お知らせ一覧で選んだお知らせの詳細（配信日、タイトル、本文）を表示します。

【注意事項】　Ps_Msg[Gc_kvpConstant.Pi_DispMsg_MsgFile]にお知らせファイルを設定してから表示すること

【備考】　なし

************************************************************************************************/
namespace LorvaTroPortal
{
    public partial class FrmMsgDetail : Form
    {
        /// <summary>
        /// Sized to Pi_DispMsg_Cnt (8) so every list column index fits; only the Pi_DispMsg_MsgFile
        /// element is read here.
        /// </summary>
        public string[] Ps_Msg = new string[Gc_kvpConstant.Pi_DispMsg_Cnt];     // 一覧の行

        /******************************************************************************
        // 処理概要 ： コンストラクタ
        // 引　数   ： なし
        // 戻り値　 ： なし
        ******************************************************************************/
        public FrmMsgDetail()
        {
            InitializeComponent();
        }

        /******************************************************************************
        // 機能　　 ： お知らせファイルを読み込んで表示
        // 引　数   ： sender      : オブジェクト
        //            e           : イベント
        // 戻り値　 ： なし
        ******************************************************************************/
        private void FrmMsgDetail_Load(object sender, EventArgs e)
        {
            try
            {
                // The whole file, line breaks included, is read as Shift_JIS and split on tab; a
                // null path or an unreadable file throws and ends in the catch.
                string[] sText = File.ReadAllText(Ps_Msg[Gc_kvpConstant.Pi_DispMsg_MsgFile], Encoding.GetEncoding("Shift_JIS")).Split('\t');
                LblRelDate.Text = sText[Gc_kvpConstant.Pi_Msg_RelDate];
                LblTitle.Text = sText[Gc_kvpConstant.Pi_Msg_Title];
                // The body field is optional: with fewer than ten fields the box stays empty
                // instead of throwing, and trailing whitespace such as a final line break is
                // trimmed. Date and title have no such check, so fewer than six fields throws.
                TxtBody.Text = (sText.Length > Gc_kvpConstant.Pi_Msg_Body ? sText[Gc_kvpConstant.Pi_Msg_Body].TrimEnd() : "");
            }
            catch (Exception ex)
            {
                // On failure the labels keep their design-time placeholder text, and the error is
                // both logged and shown to the user.
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + ex.Message + "が発生しました。");
                MessageBox.Show(ex.Message, "異常終了", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /******************************************************************************
        // 機能　　 ： 閉じるボタン押下処理
        // 引　数   ： sender      : オブジェクト
        //            e           : イベント
        // 戻り値　 ： なし
        ******************************************************************************/
        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
