/*
 * Wraps the file, folder, ini and process operations used across the program so that callers get a
 * status value instead of an exception: the methods catch exceptions, log the message with their
 * own method name through Gc_Method.LogOutput, and return a default string, -1 or false. Ini
 * access reads, and for writes rewrites, the whole file as Shift_JIS text on every call with no
 * caching, so a write is seen by the next read at once. The class holds no fields, so a new
 * instance per use behaves the same as a shared one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;

/*******************************************************************
// 機能　　　：ファイル操作、INIファイル操作、外部プログラム起動
// 引　数　　：なし
// 戻り値　　：なし
*******************************************************************/
namespace LorvaTro
{
    public class xFLE
    {
        #region INIファイル
        /*******************************************************************
        // 機能　　　：INIファイルの値を文字列で取得
        // 引　数　　：asFile     INIファイル名
                       asSection  セクション名
                       asKey      キー名
                       asDefault  値がない時の戻り値
        // 戻り値　　：取得した値
        *******************************************************************/
        public string Gf_ReadIniStr(string asFile, string asSection, string asKey, string asDefault)
        {
            try
            {
                // A missing file is not treated as an error: the default comes back without any
                // log entry.
                if (!File.Exists(asFile))
                {
                    return asDefault;
                }
                bool bSection = false;
                // The file is read whole on each call and decoded as Shift_JIS; bSection tracks
                // whether the lines now being scanned belong to the requested section.
                foreach (string sLine in File.ReadAllLines(asFile, Encoding.GetEncoding("Shift_JIS")))
                {
                    string sTrim = sLine.Trim();
                    // Any trimmed line starting with [ is a header; the flag turns on only for an
                    // exact, case-sensitive match, so [install] does not match INSTALL, and it
                    // turns off again at the next header.
                    if (sTrim.StartsWith("["))
                    {
                        bSection = (sTrim == "[" + asSection + "]");
                        continue;
                    }
                    int iPos = sLine.IndexOf('=');
                    // The key is the text before the first =, trimmed and compared ignoring case;
                    // iPos > 0 skips lines without = or starting with =. Example: inside the
                    // section, " Install_Flg = 1 " matches key INSTALL_FLG and yields 1.
                    if (bSection && iPos > 0 && string.Compare(sLine.Substring(0, iPos).Trim(), asKey, true) == 0)
                    {
                        // The first match wins and everything after the first = is kept and
                        // trimmed, so a=b=c gives b=c for key a.
                        return sLine.Substring(iPos + 1).Trim();
                    }
                }
                // Reached when the section or the key is absent.
                return asDefault;
            }
            catch (Exception e)
            {
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                return asDefault;
            }
        }

        /*******************************************************************
        // 機能　　　：INIファイルの値を数値で取得
        // 引　数　　：asFile     INIファイル名
                       asSection  セクション名
                       asKey      キー名
                       aiDefault  値がない時の戻り値
        // 戻り値　　：取得した値
        *******************************************************************/
        public int Gf_ReadIniInt(string asFile, string asSection, string asKey, int aiDefault)
        {
            int iValue;
            // An empty default is passed so that a missing key becomes an empty string, which
            // fails int.TryParse and yields aiDefault; a present but non-numeric or out-of-range
            // value such as 12a falls back the same way.
            return int.TryParse(Gf_ReadIniStr(asFile, asSection, asKey, ""), out iValue) ? iValue : aiDefault;
        }

        /*******************************************************************
        // 機能　　　：INIファイルに値を書き込む（ファイル、セクション、キーがなければ作成）
        // 引　数　　：asFile     INIファイル名
                       asSection  セクション名
                       asKey      キー名
                       asValue    書き込む値
        // 戻り値　　：true                  正常終了
                       false                 異常終了
        *******************************************************************/
        public bool Gf_WriteIni(string asFile, string asSection, string asKey, string asValue)
        {
            try
            {
                Encoding cEnc = Encoding.GetEncoding("Shift_JIS");
                List<string> lLines = new List<string>();
                if (File.Exists(asFile))
                {
                    // Existing lines are kept as read and the whole file is rewritten, so other
                    // sections and lines survive; a missing file starts as an empty list and is
                    // created on write.
                    lLines.AddRange(File.ReadAllLines(asFile, cEnc));
                }
                string sNew = asKey + "=" + asValue;
                // iSection holds the index of the matching header or -1; iInsert is where a new
                // key line will go and becomes -1 once an existing key has been replaced in place.
                int iSection = -1;
                int iInsert = lLines.Count;
                for (int i = 0; i < lLines.Count; i++)
                {
                    string sTrim = lLines[i].Trim();
                    if (sTrim.StartsWith("["))
                    {
                        // A header after the target section means the section ended without the
                        // key, so the search stops with iInsert just after its last non-blank
                        // line.
                        if (iSection >= 0)
                        {
                            break;
                        }
                        // Header match is exact and case-sensitive, as on the read side; if the
                        // section appears twice only the first occurrence is searched and changed.
                        if (sTrim == "[" + asSection + "]")
                        {
                            iSection = i;
                            iInsert = i + 1;
                        }
                        continue;
                    }
                    if (iSection < 0)
                    {
                        continue;
                    }
                    int iPos = lLines[i].IndexOf('=');
                    // Key matching follows Gf_ReadIniStr: text before the first =, trimmed, case
                    // ignored; the whole line is replaced, so any spacing or extra text on it is
                    // lost.
                    if (iPos > 0 && string.Compare(lLines[i].Substring(0, iPos).Trim(), asKey, true) == 0)
                    {
                        lLines[i] = sNew;
                        iInsert = -1;
                        break;
                    }
                    // Blank lines do not move iInsert, so a new key follows the section's last
                    // entry rather than its trailing blanks. Example: lines [A], x=1, blank, [B]
                    // with key y give iInsert 2 and result [A], x=1, y=value, blank, [B].
                    if (sTrim != "")
                    {
                        iInsert = i + 1;
                    }
                }
                // セクションがない場合は末尾に追加
                if (iSection < 0)
                {
                    // For a missing or empty file the result is two lines, the header and then
                    // key=value.
                    lLines.Add("[" + asSection + "]");
                    iInsert = lLines.Count;
                }
                if (iInsert >= 0)
                {
                    lLines.Insert(iInsert, sNew);
                }
                // Lines are joined with CRLF plus a final CRLF so the file always ends with a line
                // break; File.WriteAllText replaces or creates the file, but a missing folder
                // makes it throw and the method return false.
                File.WriteAllText(asFile, string.Join("\r\n", lLines) + "\r\n", cEnc);
                return true;
            }
            catch (Exception e)
            {
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                return false;
            }
        }
        #endregion

        #region ファイル、フォルダ
        /*******************************************************************
        // 機能　　　：フォルダ作成（親フォルダも作成、既にあれば正常）
        // 引　数　　：asDir      作成するフォルダ
        // 戻り値　　：0 正常終了　-1 異常終了
        *******************************************************************/
        public int Gf_MakeDir(string asDir)
        {
            try
            {
                // CreateDirectory builds every missing parent and does nothing for an existing
                // folder, so repeated calls keep returning 0.
                Directory.CreateDirectory(asDir);
                return 0;
            }
            catch (Exception e)
            {
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                return -1;
            }
        }

        /*******************************************************************
        // 機能　　　：ファイル削除（ファイルがなければ正常）
        // 引　数　　：asFile     削除するファイル
        // 戻り値　　：0 正常終了　-1 異常終了
        *******************************************************************/
        public int Gf_DelFile(string asFile)
        {
            try
            {
                // The existence check makes a missing file return 0; a read-only or locked file
                // makes File.Delete throw and the method return -1.
                if (File.Exists(asFile))
                {
                    File.Delete(asFile);
                }
                return 0;
            }
            catch (Exception e)
            {
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                return -1;
            }
        }

        /*******************************************************************
        // 機能　　　：フォルダ直下のファイルをすべて削除
        // 引　数　　：asDir      対象フォルダ
        // 戻り値　　：0 正常終了　-1 異常終了
        *******************************************************************/
        public int Gf_AllDelFile(string asDir)
        {
            try
            {
                // Only files directly in the folder are removed and subfolders stay; the first
                // failure stops the loop with later files left in place, and a missing folder also
                // gives -1.
                foreach (string sFile in Directory.GetFiles(asDir))
                {
                    File.Delete(sFile);
                }
                return 0;
            }
            catch (Exception e)
            {
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                return -1;
            }
        }

        /*******************************************************************
        // 機能　　　：フォルダを中身ごと削除（フォルダがなければ正常）
        // 引　数　　：asDir      削除するフォルダ
                       aiRetry    削除に失敗した時の再試行回数
        // 戻り値　　：0 正常終了　-1 異常終了
        *******************************************************************/
        public int Gf_DelDir(string asDir, int aiRetry = 0)
        {
            // The loop ends only through a return: an attempt either succeeds with 0 or fails and
            // retries until i reaches aiRetry. With aiRetry 2 up to three attempts are made with
            // 500 ms pauses between them; the default 0 makes one attempt.
            for (int i = 0; ; i++)
            {
                try
                {
                    if (Directory.Exists(asDir))
                    {
                        // The true argument deletes the folder with all its contents; a folder
                        // already gone counts as success.
                        Directory.Delete(asDir, true);
                    }
                    return 0;
                }
                catch (Exception e)
                {
                    // Only the final failure is logged; earlier ones are retried without a log
                    // entry.
                    if (i >= aiRetry)
                    {
                        Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                        return -1;
                    }
                    System.Threading.Thread.Sleep(500);
                }
            }
        }

        /*******************************************************************
        // 機能　　　：フォルダをサブフォルダごとコピー
        // 引　数　　：asSrcDir    コピー元フォルダ
                       asDstDir    コピー先フォルダ
                       abOverWrite 上書き有無（falseの時、既存ファイルはそのまま）
        // 戻り値　　：0 正常終了　-1 異常終了
        *******************************************************************/
        public int Gf_CopyDir(string asSrcDir, string asDstDir, bool abOverWrite)
        {
            try
            {
                // The destination is created first, parents included, so copying into a new path
                // works at every level of the recursion.
                Directory.CreateDirectory(asDstDir);
                foreach (string sFile in Directory.GetFiles(asSrcDir))
                {
                    string sDst = Path.Combine(asDstDir, Path.GetFileName(sFile));
                    // With abOverWrite false an existing target file is skipped instead of raising
                    // an error, so File.Copy is then called with overwrite true because the skip
                    // has already covered the false case.
                    if (abOverWrite || !File.Exists(sDst))
                    {
                        File.Copy(sFile, sDst, true);
                    }
                }
                foreach (string sDir in Directory.GetDirectories(asSrcDir))
                {
                    // Each subfolder is copied by recursion into a same-named folder; a failure at
                    // any depth returns -1 at once and leaves the copy partly done.
                    if (Gf_CopyDir(sDir, Path.Combine(asDstDir, Path.GetFileName(sDir)), abOverWrite) == -1)
                    {
                        return -1;
                    }
                }
                return 0;
            }
            catch (Exception e)
            {
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                return -1;
            }
        }

        /*******************************************************************
        // 機能　　　：ファイルコピー（コピー元がなければ何もせず正常）
        // 引　数　　：asSrcFile   コピー元ファイル
                       asDstFile   コピー先ファイル（フォルダの時は同じ名前で格納）
                       abOverWrite 上書き有無
        // 戻り値　　：0 正常終了　-1 異常終了
        *******************************************************************/
        public int Gf_CopyFile(string asSrcFile, string asDstFile, bool abOverWrite)
        {
            try
            {
                // A missing source returns 0 without copying, so the return value does not tell a
                // skipped copy from a completed one.
                if (!File.Exists(asSrcFile))
                {
                    return 0;
                }
                // A destination ending in a backslash or naming an existing folder gets the source
                // file name appended, so copying C:\a\b.txt to C:\d\ writes C:\d\b.txt.
                if (asDstFile.EndsWith("\\") || Directory.Exists(asDstFile))
                {
                    asDstFile = Path.Combine(asDstFile, Path.GetFileName(asSrcFile));
                }
                // Unlike Gf_CopyDir, abOverWrite false here makes an existing target file throw,
                // which returns -1.
                File.Copy(asSrcFile, asDstFile, abOverWrite);
                return 0;
            }
            catch (Exception e)
            {
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                return -1;
            }
        }

        /*******************************************************************
        // 機能　　　：ファイル名変更（同じフォルダ内）
        // 引　数　　：asFile      変更するファイル
                       asNewName   新しいファイル名
        // 戻り値　　：0 正常終了　-1 異常終了
        *******************************************************************/
        public int Gf_Rename(string asFile, string asNewName)
        {
            try
            {
                // The new name is joined to the source file's own folder, so asNewName is taken as
                // a bare file name; an existing target makes File.Move throw and return -1, which
                // is why InstMsgRename deletes it first.
                File.Move(asFile, Path.Combine(Path.GetDirectoryName(asFile), asNewName));
                return 0;
            }
            catch (Exception e)
            {
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                return -1;
            }
        }
        #endregion

        #region 外部プログラム起動
        /*******************************************************************
        // 機能　　　：プログラムを起動して終了を待つ
        // 引　数　　：asCommand   プログラム名＋引数
                       asStyle     ウインドウスタイル(Gs_wSty_*)
                       aiTimeout   待ち時間(ミリ秒) 0は無制限
                       asWorkDir   作業フォルダ（空は指定なし）
        // 戻り値　　：true                  起動して時間内に終了
                       false                 異常終了
        *******************************************************************/
        public bool Gf_WaitShell(string asCommand, string asStyle, int aiTimeout, string asWorkDir)
        {
            try
            {
                // プログラム名は、先頭から空白までで存在するファイルになる最短の部分（空白を含むパスに対応）
                string sCommand = asCommand.Trim();
                string sProgram = sCommand;
                // Example: for C:\Program Files\Tool\run.exe /q, C:\Program is tried and is not a
                // file, then C:\Program Files\Tool\run.exe exists and becomes the program with /q
                // as arguments. If no prefix is an existing file, the whole command is the program
                // and the arguments are empty.
                int iPos = sCommand.IndexOf(' ');
                while (iPos > 0)
                {
                    if (File.Exists(sCommand.Substring(0, iPos)))
                    {
                        sProgram = sCommand.Substring(0, iPos);
                        break;
                    }
                    iPos = sCommand.IndexOf(' ', iPos + 1);
                }

                ProcessStartInfo pInfo = new ProcessStartInfo(sProgram, sCommand.Substring(sProgram.Length).Trim());
                pInfo.UseShellExecute = false;
                // asStyle must be a ProcessWindowStyle member name such as Hidden or Normal, or
                // its number; any other text makes Enum.Parse throw, which is logged and returns
                // false before anything starts.
                pInfo.WindowStyle = (ProcessWindowStyle)Enum.Parse(typeof(ProcessWindowStyle), asStyle);
                // An empty string leaves the working directory unset.
                if (asWorkDir != "")
                {
                    pInfo.WorkingDirectory = asWorkDir;
                }
                using (Process wPc = Process.Start(pInfo))
                {
                    // A timeout of 0 waits with no limit and reports true once the program exits;
                    // the exit code is not checked on either path.
                    if (aiTimeout == 0)
                    {
                        wPc.WaitForExit();
                        return true;
                    }
                    // On timeout false is returned while the started process keeps running, since
                    // the using block only releases the Process object and does not stop the
                    // program.
                    if (!wPc.WaitForExit(aiTimeout))
                    {
                        Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":" + sProgram + "が時間内に終了しませんでした。");
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception e)
            {
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":で" + e.Message + "が発生しました。");
                return false;
            }
        }
        #endregion
    }
}
