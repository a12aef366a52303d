/*
 * Dialog with one real action: the reapply button calls Gc_Method.Gf_Release with the path of the
 * running assembly and ForciblyRelease.Yes, then shows in a label and writes to the log whether
 * that call returned true or false. The close button only closes the form.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using LorvaTro;

/************************************************************************************************
インターフェース

【出力項目】　なし

【処理概要】　
               ダウンロード済の配信を強制的にリリースし直します。

【注意事項】　なし

【備考】　なし

************************************************************************************************/
namespace LorvaTroPortal
{
    public partial class FrmTroubleShooting : Form
    {
        /******************************************************************************
        // 処理概要 ： コンストラクタ
        // 引　数   ： なし
        // 戻り値　 ： なし
        ******************************************************************************/
        public FrmTroubleShooting()
        {
            InitializeComponent();
        }

        /******************************************************************************
        // 機能　　 ： 再適用ボタン押下処理（強制リリース）
        // 引　数   ： sender      : オブジェクト
        //            e           : イベント
        // 戻り値　 ： なし
        ******************************************************************************/
        private void BtnRelease_Click(object sender, EventArgs e)
        {
            Gc_Method cMethod = new Gc_Method();

            // The whole form is disabled while Gf_Release runs on the UI thread, so the button
            // cannot be pressed again until the call returns.
            this.Enabled = false;
            Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":プログラムの再適用を開始します。");
            // Assembly.GetExecutingAssembly().Location gives the full path of the assembly that
            // contains this form, and the boolean result alone decides which message is shown.
            if (cMethod.Gf_Release(Assembly.GetExecutingAssembly().Location, ForciblyRelease.Yes))
            {
                LblResult.Text = "プログラムの再適用が終了しました。";
            }
            else
            {
                LblResult.Text = "プログラムの再適用に失敗しました。\n詳細はログを確認してください。";
            }
            // The label text, line break included on failure, goes to the log so the log records
            // the same outcome the user sees.
            Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + LblResult.Text);
            this.Enabled = true;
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
