using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

/*******************************************************************
// 機能　　　：アーカイブ処理
              tar32.dll専用
              LZH32.dllとはインタフェースが違うので注意
// 引　数　　：なし
// 戻り値　　：なし
*******************************************************************/
namespace LorvaTro
{
    /// <summary>
    /// Wraps the Tar entry point of tar32.dll. The command string is marshalled as ANSI, so file
    /// names must be representable in the system code page.
    /// </summary>
    public class xARC
    {
        [DllImport("tar32.dll", EntryPoint = "Tar", SetLastError = true, CharSet = CharSet.Ansi)]//アーカイブ用
        extern static private int Tar(IntPtr _hwnd, string _szCmdLine, string _szOutput, int _dwSize);  //ｈｗｎｄには0を設定する…実質意味がない

        #region 圧縮
        /*******************************************************************
        // 機能　　　：圧縮
        // 引　数　　：asCmpFilePath         圧縮ファイル名
                       asArcFiles           圧縮するファイルたち
        // 戻り値　　：true                  正常終了
                       false                 異常終了
        *******************************************************************/
        public bool Gf_CompTar(string asCmpFilePath, string asArcDir, string[] asArcFiles)
        {
            // Changes the process-wide current directory to asArcDir while tar runs, and sets it
            // back to Gs_MAINPATH on every return. Only bare file names are passed, so every file
            // in asArcFiles must sit directly in asArcDir, because their own folders are dropped.
            // A relative asCmpFilePath also resolves against asArcDir.
            try
            {
                xFLE FLE = new xFLE();

                // カレントパスをAPPDIR直下に設定
                System.Environment.CurrentDirectory = asArcDir;

                // 基本コマンド"-c圧縮　-v詳細表示　-f圧縮後ファイル名"＋ファイル群
                string sCommand = @"-zcvf """ + asCmpFilePath + @"""";

                // TARファイルも圧縮するすべてのファイルを追加
                foreach (string s in asArcFiles)
                {
                    // Names are quoted so spaces survive. With an empty asArcFiles, the command
                    // contains no file names.
                    sCommand = sCommand + @" """ + Path.GetFileName(s) + @"""";
                }
                                
                // 圧縮
                int iRet = Tar(System.IntPtr.Zero, sCommand, null, 0);
                // Tar returns 0 on success.
                if (iRet != 0)
                {
                    Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":" + asArcDir + "への圧縮に失敗しました。");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + ex.Message + "が発生しました。");
                return false;
            }
            finally
            {
                // カレントパス戻す
                System.Environment.CurrentDirectory = Gc_Variable.Gs_MAINPATH;
            }
        }
        #endregion

        #region 解凍
        /*******************************************************************
        // 機能　　　：解凍

        // 引　数　　：asCmpFilePath         圧縮ファイル名
                       sExtractPath         解凍するパス
        // 戻り値　　：true                  正常終了
                       false                 異常終了
        *******************************************************************/
        public bool Gf_DecompTar(string asCmpFilePath, string sExtractPath)
        {
            // Extracts into sExtractPath by making it the current directory. A relative
            // asCmpFilePath is therefore resolved against sExtractPath.
            try
            {
                xFLE xFLE = new xFLE();
                Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sExtractPath + "フォルダを作成します。");
                if (xFLE.Gf_MakeDir(sExtractPath) == -1)
                {
                    Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":解凍先フォルダの作成に失敗しました(" + sExtractPath + ")");
                    return false;
                }

                // カレントパスを渡された解凍先に設定
                System.Environment.CurrentDirectory = sExtractPath;

                // 基本コマンド"-x解凍　-v詳細表示　-f圧縮前ファイル名"
                string sCommand = @"-zxvf """ + asCmpFilePath + @"""";

                // 解凍
                int iRet = Tar(System.IntPtr.Zero, sCommand, null, 0);
                // On every return the current directory is set to Gs_MAINPATH, not back to the
                // directory that was current before.
                if (iRet != 0)
                {
                    Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":" + asCmpFilePath + "の解凍に失敗しました。");
                    return false;
                }
                
                return true;
            }
            catch (Exception ex)
            {
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + ex.Message + "が発生しました。");
                return false;
            }
            finally
            {
                // カレントパス戻す
                System.Environment.CurrentDirectory = Gc_Variable.Gs_MAINPATH;
            }
        }
        #endregion
    }
}
