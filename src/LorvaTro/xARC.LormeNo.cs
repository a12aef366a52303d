/*
 * Wraps the Tar export of tar32.dll to pack and unpack archives. Both methods build a tar command
 * line, switch the process's current directory to the folder the command should work in, and call
 * Tar with no output buffer. Any nonzero return from Tar counts as failure. The current directory
 * is reset to Gs_MAINPATH in finally, whether the call succeeds, fails or throws, and errors are
 * logged, never shown, and reported only as a false result.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace LorvaTro
{
    /// <summary>
    /// Has no fields, so an instance carries no state between calls.
    /// </summary>
    public class xARC
    {
        #region DLL参照

        /// <summary>
        /// TAR32.DLL参照
        /// </summary>
        [System.Runtime.InteropServices.DllImport("tar32.dll", EntryPoint = "Tar", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        private static extern int Tar(IntPtr _hwnd, string _szCmdLine, string _szOutput, int _dwSize);

        #endregion

        #region メソッド

        /// <summary>
        /// 指定したファイルを圧縮対象フォルダ上でTARで圧縮する
        /// </summary>
        /// <param name="asCmpFilePath">圧縮ファイル名</param>
        /// <param name="asArcDir">圧縮対象フォルダ(フルパス)</param>
        /// <param name="asArcFiles">圧縮対象ファイル</param>
        /// <returns>true:正常終了/false:異常終了</returns>
        public bool Gf_CompTar(string asCmpFilePath, string asArcDir, string[] asArcFiles)
        {
            try
            {
                // パス分解オブジェクト
                xFLE cls_fle = new xFLE();

                // Changes the process-wide current directory while tar runs; the archive path and
                // the bare file names below are resolved relative to it.
                Environment.CurrentDirectory = asArcDir;
                // 書庫作成パラメータ
                string sParam = "-zcvf \"" + asCmpFilePath + "\"";
                // 引数ファイル名文繰り返し
                foreach (string fleName in asArcFiles)
                {
                    // Only the file-name part is passed because the current directory is the
                    // archive folder. For example, C:\w\TD1.csv and C:\w\TM2.csv give -zcvf
                    // "x.tar" "TD1.csv" "TM2.csv". The z flag requests gzip compression.
                    sParam = sParam + " \"" + Path.GetFileName(fleName) + "\"";
                }   
                // 書庫作成処理
                if (Tar(IntPtr.Zero, sParam, null, 0) != 0)
                {
                    Gc_Method.LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + asArcDir + "への圧縮に失敗しました。");
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                Gc_Method.LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                return false;
            }
            finally
            {
                // カレントパスを戻す
                Environment.CurrentDirectory = Gc_Variable.Gs_MAINPATH;
            }
        }

        /// <summary>
        /// 指定したファイルを解凍先フォルダに解凍する
        /// </summary>
        /// <param name="asCmpFilePath">圧縮ファイル名(フルパス)</param>
        /// <param name="sExtractPath">解凍先フォルダ</param>
        /// <returns>true:正常終了/false:異常終了</returns>
        public bool Gf_DecompTar(string asCmpFilePath, string sExtractPath)
        {
            try
            {
                // パス分解オブジェクト
                xFLE cls_fle = new xFLE();

                // 解凍先フォルダの作成
                Gc_Method.LogOutput.Info(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + sExtractPath + "フォルダを作成します。");
                // A -1 from Gf_MakeDir is the failure signal; the folder must exist before the
                // method switches into it.
                if (cls_fle.Gf_MakeDir(sExtractPath) == -1)
                {
                    Gc_Method.LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":解凍先フォルダの作成に失敗しました(" + sExtractPath + ")");
                    return false;
                }

                // Extracted entries land in this folder, and a relative archive path would also
                // resolve against it, so the archive path needs to be absolute.
                Environment.CurrentDirectory = sExtractPath;
                // 解凍パラメータ
                string sParam = "-zxvf \"" + asCmpFilePath + "\"";

                // 書庫解凍処理
                if (Tar(IntPtr.Zero, sParam, null, 0) != 0)
                {
                    Gc_Method.LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + asCmpFilePath + "の解凍に失敗しました。");
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                Gc_Method.LogOutput.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                return false;
            }
            finally
            {
                // カレントパスを戻す
                Environment.CurrentDirectory = Gc_Variable.Gs_MAINPATH;
            }
        }

        #endregion

    }

}
