/*
 * Runs one of two network jobs behind a modal wait screen. The caller sets Ps_Process, and
 * optionally Ps_LblMsg, before showing the form, and Shown then starts the background worker.
 * DoWork picks either the notice download or the version-up check and stores a DialogResult. The
 * completion handler copies that value into the form's DialogResult, which closes a dialog opened
 * with ShowDialog. Any Ps_Process other than MessageDownload takes the version-up path.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using LorvaTro;

/************************************************************************************************
インターフェース

【出力項目】　DialogResult
               MessageDownload … OK：お知らせ取得済　Abort：失敗
               VerUp           … Yes：新バージョン取得済　No：新バージョンなし　Cancel：失敗

【処理概要】　
               お知らせの取得、バージョンアップの確認を処理中画面を出して行います。

【注意事項】　なし

【備考】　なし

************************************************************************************************/
namespace LorvaTroPortal
{
    public partial class frmProgressForm : Form
    {
        public string Ps_LblMsg = "処理中です・・・";     // 処理中ラベル
        public ProcessType Ps_Process;                    // 処理

        /******************************************************************************
        // 処理概要 ： コンストラクタ
        // 引　数   ： なし
        // 戻り値　 ： なし
        ******************************************************************************/
        public frmProgressForm()
        {
            InitializeComponent();
        }

        /******************************************************************************
        // 機能　　 ： frmProgressForm_Shown
        // 引　数   ： sender      :
        //            e           :
        // 戻り値　 ： なし
        ******************************************************************************/
        private void frmProgressForm_Shown(object sender, EventArgs e)
        {
            // Ps_LblMsg is read here rather than in the constructor, so a value set after
            // construction but before showing still appears.
            LblStatus.Text = Ps_LblMsg;
            bgwProgress.RunWorkerAsync();
        }

        /******************************************************************************
        // 機能　　 ： お知らせの取得、バージョンアップの確認
        // 引　数   ： sender      : オブジェクト
        //            e           : イベント
        // 戻り値　 ： なし
        ******************************************************************************/
        private void bgwProgress_DoWork(object sender, DoWorkEventArgs e)
        {
            Gc_Method xGM = new Gc_Method();
            string sMsg;

            if (Ps_Process == ProcessType.MessageDownload)
            {
                // OK is stored first and is replaced by Abort only when the download fails.
                e.Result = DialogResult.OK;
                if (!xGM.Gf_MsgDownload())
                {
                    sMsg = "お知らせのダウンロードに失敗しました。\n詳細はログを確認してください。";
                    MessageBox.Show(sMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + sMsg + "が発生しました。");
                    e.Result = DialogResult.Abort;
                }
            }
            else
            {
                bool bVerUp = false;
                sMsg = "";
                // Cancel is stored before the check so that the early return below leaves the
                // failure value in place.
                e.Result = DialogResult.Cancel;
                if (!xGM.Gf_RecieveVerUp(ref bVerUp, ref sMsg))
                {
                    MessageBox.Show(sMsg, "異常終了", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Yes when a new version was fetched, No when none was found.
                e.Result = bVerUp ? DialogResult.Yes : DialogResult.No;
            }
        }

        /******************************************************************************
        // 機能　　 ： 処理結果を返して画面を閉じる
        // 引　数   ： sender      : オブジェクト
        //            e           : イベント
        // 戻り値　 ： なし
        ******************************************************************************/
        private void bgwProgress_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Result must not be read when DoWork threw, because
            // RunWorkerCompletedEventArgs.Result rethrows in that case. The value chosen here
            // matches what DoWork itself returns on failure in the same mode.
            if (e.Error != null)
            {
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + e.Error.Message + "が発生しました。");
                this.DialogResult = (Ps_Process == ProcessType.MessageDownload ? DialogResult.Abort : DialogResult.Cancel);
                return;
            }
            // e.Result always holds a boxed DialogResult here, because both branches of DoWork
            // assign it before any return.
            this.DialogResult = (DialogResult)e.Result;
        }
    }
}
