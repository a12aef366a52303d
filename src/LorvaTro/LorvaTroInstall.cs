/*
 * Reads the [INSTALL] section of the ini file into three read-only properties when the object is
 * built, and can later clear the first-run flag after renaming the installer's notice files. The
 * ini path is fixed per instance by a field initializer, and both the constructor and
 * InstMsgRename go through xFLE. Read or write failures are logged inside xFLE and fall back to
 * defaults, so neither member throws for a missing or unreadable ini.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;

/*******************************************************************
// 機能　　　：インストール情報（LorvaTroPortal.iniの[INSTALL]）
// 引　数　　：なし
// 戻り値　　：なし
*******************************************************************/
namespace LorvaTro
{
    public class LorvaTroInstall
    {
        /// <summary>
        /// インストール日（未設定の時はDateTime.MinValue）
        /// </summary>
        public DateTime InstallDate { get; private set; }
        /// <summary>
        /// インストール後初回起動前
        /// </summary>
        public bool InstallFlg { get; private set; }
        /// <summary>
        /// バージョンアップによるインストール
        /// </summary>
        public bool VerUpFlg { get; private set; }

        /// <summary>
        /// Built once, when the instance is created, from the shared folder variable and file-name
        /// constant, so a later change to Gs_INIPATH does not reach this instance.
        /// </summary>
        private string Ps_IniFile = Gc_Variable.Gs_INIPATH + Gc_Constant.Gs_PTL_INIFILE;

        /******************************************************************************
        // 処理概要 ： コンストラクタ（iniファイルからインストール情報を取得）
        // 引　数   ： なし
        // 戻り値　 ： なし
        ******************************************************************************/
        public LorvaTroInstall()
        {
            xFLE cIni = new xFLE();
            DateTime dInstall;
            // Parsing uses the invariant culture, so the slash is literal whatever the machine's
            // date settings; text not matching yyyy/MM/dd, a missing key or a missing file all end
            // in DateTime.MinValue because the read default is empty.
            InstallDate = DateTime.TryParseExact(cIni.Gf_ReadIniStr(Ps_IniFile, "INSTALL", "INSTALL_DATE", ""), "yyyy/MM/dd",
                                                 CultureInfo.InvariantCulture, DateTimeStyles.None, out dInstall) ? dInstall : DateTime.MinValue;
            // Only the exact text 1 counts as set; 0, empty or any other value reads as false, and
            // surrounding spaces do not matter because Gf_ReadIniStr trims the value.
            InstallFlg = cIni.Gf_ReadIniStr(Ps_IniFile, "INSTALL", "INSTALL_FLG", "") == "1";
            VerUpFlg = cIni.Gf_ReadIniStr(Ps_IniFile, "INSTALL", "VERUP_FLG", "") == "1";
        }

        /******************************************************************************
        // 機能　　 ： インストーラが格納したお知らせ（先頭i）を通常の名前に戻し、
        //            初回起動フラグを落とす
        // 引　数   ： なし
        // 戻り値　 ： なし
        ******************************************************************************/
        public void InstMsgRename()
        {
            xFLE cFle = new xFLE();
            try
            {
                // Each file in the message folder whose name starts with i gets that first letter
                // dropped, for example iabc.txt becomes abc.txt in the same folder.
                foreach (string sFile in Directory.GetFiles(Gc_Variable.Gs_MSGPATH, "i*"))
                {
                    string sName = Path.GetFileName(sFile).Substring(1);
                    // Any file already holding the target name is deleted first because File.Move
                    // fails when the destination exists; if the delete fails it is only logged and
                    // the rename then fails and is logged as well.
                    cFle.Gf_DelFile(Gc_Variable.Gs_MSGPATH + sName);
                    cFle.Gf_Rename(sFile, sName);
                    Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + sFile + "を" + sName + "に変更しました。");
                }
            }
            catch (Exception e)
            {
                // An exception from Directory.GetFiles, such as a missing message folder, lands
                // here; files renamed before the failure stay renamed.
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
            }
            // Runs after the loop whether or not every rename worked, so the first-run flag is
            // cleared in both the ini file and the property in every case.
            cFle.Gf_WriteIni(Ps_IniFile, "INSTALL", "INSTALL_FLG", "0");
            InstallFlg = false;
        }
    }
}
