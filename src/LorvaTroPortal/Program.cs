/*
 * Starts the portal. Gc_StartUp first settles the application settings from the executable's
 * location and the arguments. Only when that succeeds does the start batch run and the main window
 * open.
 */
using System;
using System.Windows.Forms;
using LorvaTro;
using System.Reflection;

namespace LorvaTroPortal
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            //   アプリケーション設定
            Gc_StartUp StartUp = new Gc_StartUp();
            if (StartUp.Main(Assembly.GetExecutingAssembly().Location, args) == false)
            {
                // Gb_DblStart, read after a false return, tells a second running copy apart from
                // any other setup failure.
                if (Gc_Variable.Gb_DblStart)
                {
                    MessageBox.Show(Gc_Variable.Gs_APPNAME + "は既に起動されています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(Gc_Variable.Gs_APPNAME + "の初期設定に失敗しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                Environment.Exit(0);
            }

            // 開始バッチ実行処理
            Gc_Method xGM = new Gc_Method();
            // The result of the batch run is not checked, so the window opens either way.
            xGM.Gf_RunBat(Gc_Constant.Gs_PTL_STA);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmLorvaTroPortal());
        }
    }
}
