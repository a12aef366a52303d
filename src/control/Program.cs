/*
 * Runs Gc_StartUp.Main with this executable's path and the command-line arguments. On failure it
 * shows a message and exits with code 0; otherwise it shows FrmControl, which does the startup
 * work and starts the portal.
 */
using System;
using System.Windows.Forms;
using LorvaTro;
using System.Reflection;

namespace control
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
                // Gb_DblStart tells a second running instance apart from any other setup failure.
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

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmControl());
        }
    }
}
