/*
 * Drives control's start sequence on a prepared site and checks its effects on files and ini keys.
 * Batches run before and after, update files rewrite the ini files, and a first start after
 * install renames bundled notices and fetches versions. Notices are fetched at most once a day,
 * and lock files are cleared.
 */
using System;
using System.IO;
using Xunit;

namespace LorvaTro.Tests
{
    /// <summary>control's start sequence (bgwControl_DoWork) and the rules it rests on.</summary>
    public class ControlTests
    {
        static void SkipNotices(Site s)
        {
            // A DL_DATE of today is what stops a second download in
            // ParentDownloadsNoticesOnceADay. Tests that call this keep the notice step out of the
            // way.
            s.SetIni("LorvaTroPortal.ini", "MSG", "DL_DATE", Site.Today);
        }

        [Fact]
        public void StartAndEndBatchesRunInOrder()
        {
            using (Site s = Site.Started())
            {
                SkipNotices(s);
                s.SetIni("zaiko.ini", "DIRSET", "BAT_DIR", s.P("bat") + "/");
                // CTL_STA uses the #BAT_DIR form, which is resolved through zaiko.ini [DIRSET],
                // while CTL_END gives the folder literally. Both values have the form dir,file.
                s.SetIni("LorvaTroPortal.ini", "BATSET", "CTL_STA", "#BAT_DIR,start.bat");
                s.SetIni("LorvaTroPortal.ini", "BATSET", "CTL_END", s.P("bat") + "/,end.bat");
                s.Write("bat/start.bat", "echo sta >> " + s.P("order.txt"));
                s.Write("bat/end.bat", "echo end >> " + s.P("order.txt"));
                s.RunControl();
                // Each batch appends one line, so this string pins down both that both batches ran
                // and the order they ran in.
                Assert.Equal("sta\nend\n", s.Read("order.txt"));
            }
        }

        [Fact]
        public void RunBatErrorPaths()
        {
            using (Site s = Site.Started())
            {
                Gc_Method m = new Gc_Method();
                Assert.True(m.Gf_RunBat(Gc_Constant.Gs_CTL_STA));                       // not set: nothing to run
                s.SetIni("LorvaTroPortal.ini", "BATSET", "CTL_STA", s.P("bat") + "\\,missing.bat");
                Assert.False(m.Gf_RunBat(Gc_Constant.Gs_CTL_STA));                      // missing batch file
                s.SetIni("LorvaTroPortal.ini", "BATSET", "CTL_STA", s.P("bat") + "\\");
                Assert.False(m.Gf_RunBat(Gc_Constant.Gs_CTL_STA));                      // not "dir,file"
                s.SetIni("LorvaTroPortal.ini", "BATSET", "CTL_STA", s.P("bat") + "/,err.bat");
                s.Write("bat/err.bat", "echo broken >&2");
                Assert.False(m.Gf_RunBat(Gc_Constant.Gs_CTL_STA));                      // error output
                // An empty key fails, unlike an unset one.
                Assert.False(m.Gf_RunBat(""));
            }
        }

        [Fact]
        public void IniUpdateFilesAreAppliedAndMovedToLog()
        {
            using (Site s = Site.Started())
            {
                SkipNotices(s);
                // Lines are tab-separated section, key and value. The asserts below require a
                // two-field line to set the key to empty and a four-field line not to be applied.
                File.WriteAllText(s.P("tanavan/ZaikoIniSetting.txt"), "SDNCD\tKANRINAME\tTEST\r\nCONNECT\tNEWKEY\r\nBAD\r\n\r\nA\tB\tC\tD\r\n");
                File.WriteAllText(s.P("main/PortalIniSetting.txt"), "PGSET\tREMO_PG\tremote.exe\r\n");
                s.RunControl();
                Assert.Equal("TEST", s.Ini("zaiko.ini", "SDNCD", "KANRINAME"));
                Assert.Equal("", s.Ini("zaiko.ini", "CONNECT", "NEWKEY"));
                Assert.Null(s.Ini("zaiko.ini", "A", "B"));
                Assert.Equal("remote.exe", s.Ini("LorvaTroPortal.ini", "PGSET", "REMO_PG"));
                Assert.False(File.Exists(s.P("tanavan/ZaikoIniSetting.txt")));
                // Applied update files leave their folder and are kept under log.
                Assert.True(File.Exists(s.P("log/ZaikoIniSetting.txt")));
                Assert.True(File.Exists(s.P("log/PortalIniSetting.txt")));
            }
        }

        /// <summary>A version-up package on the stand-in server for slot DLVER_COMMON1.</summary>
        static void ServerPackage(Site s, string date)
        {
            s.Write("pkg/new.txt", "new");
            // Setting.txt maps new.txt to the folder named by #DEST, which is set below to dest.
            s.Write("pkg/Setting.txt", "new.txt\t#DEST\r\n");
            s.Tar("server/release/DLVER_COMMON1_NewVersion.tar", "pkg");
            s.Write("server/release/DLVER_COMMON1_NewVersion.date", date);
            // The slot is given to portal, which control releases straight after the download.
            s.SetIni("zaiko.ini", "CONNECT", "DLVER_COMMON1", "portal");
            s.SetIni("zaiko.ini", "DIRSET", "DEST", s.P("dest"));
        }

        [Fact]
        public void FirstStartAfterInstallRenamesNoticesAndFetchesVersions()
        {
            using (Site s = Site.Started())
            {
                SkipNotices(s);
                // INSTALL_FLG=1 marks a first start, and the test expects it to be reset to 0
                // afterwards.
                s.SetIni("LorvaTroPortal.ini", "INSTALL", "INSTALL_FLG", "1");
                // An imsg-prefixed notice must end up renamed with the leading i dropped.
                s.Notice("msg/imsg00000000012026010120991231.CSV", "c1", "2026/01/01", "1", "0", "同梱", "2026/01/01 00:00:00");
                ServerPackage(s, "2026/12/01 10:00:00");
                s.RunControl();
                Assert.True(File.Exists(s.P("msg/msg00000000012026010120991231.CSV")));
                Assert.False(File.Exists(s.P("msg/imsg00000000012026010120991231.CSV")));
                Assert.Equal("0", s.Ini("LorvaTroPortal.ini", "INSTALL", "INSTALL_FLG"));
                Assert.Equal("2026/12/01 10:00:00", s.Read("release/DLVER_COMMON1_NewVersion.date"));
                // control releases the downloaded "portal" slot at once
                Assert.Equal("new", s.Read("dest/new.txt"));
                Assert.True(File.Exists(s.P("release/DLVER_COMMON1.date")));
            }
        }

        [Fact]
        public void ParentDownloadsNoticesOnceADay()
        {
            using (Site s = Site.Started())
            {
                s.Notice("kojin/msg00000000012026010120991231.CSV", "i1", "2026/01/01", "1", "0", "個別", "2026/01/01 00:00:00");
                // sftpvannet fetches the individual tar named from [SDNCD] KOUCD followed by TENCD
                // plus .inf.tar. This name therefore has to equal those values for the site.
                s.Tar("server/msg/0000001001.inf.tar", "kojin");
                s.Notice("server/msg/common/msg00000000022026010120991231.CSV", "c2", "2026/01/01", "1", "0", "共通", "2026/01/01 00:00:00");
                s.RunControl();
                Assert.True(File.Exists(s.P("msg/msg00000000012026010120991231.CSV")));
                Assert.True(File.Exists(s.P("msg/msg00000000022026010120991231.CSV")));
                // DL_DATE is written in the current culture's short date form, and only after a
                // successful download.
                Assert.Equal(DateTime.Now.ToShortDateString(), s.Ini("LorvaTroPortal.ini", "MSG", "DL_DATE"));

                s.Notice("server/msg/common/msg00000000032026010120991231.CSV", "c3", "2026/01/01", "1", "0", "翌日", "2026/01/01 00:00:00");
                // On the same day, the new common notice stays on the server.
                s.RunControl();
                Assert.False(File.Exists(s.P("msg/msg00000000032026010120991231.CSV")));

                // a failed download is reported and tried again at the next start
                s.SetIni("LorvaTroPortal.ini", "MSG", "DL_DATE", "2000/01/01");
                // Without the transfer program the download fails.
                File.Delete(s.P("tanavan/sftpvannet.exe"));
                string seen = string.Join("\n", Site.Answering(s.RunControl));
                Assert.Contains("お知らせのダウンロードに失敗しました。", seen);
                Assert.Equal("2000/01/01", s.Ini("LorvaTroPortal.ini", "MSG", "DL_DATE"));
            }
        }

        [Fact]
        public void LockFilesAreRemoved()
        {
            using (Site s = Site.Started())
            {
                SkipNotices(s);
                // Lock files in tanavan and in the work area must both be gone after a start.
                s.Write("tanavan/LorvaTroDB.ldb", "");
                s.Write("main/workarea/x.ldb", "");
                s.RunControl();
                Assert.False(File.Exists(s.P("tanavan/LorvaTroDB.ldb")));
                Assert.False(File.Exists(s.P("main/workarea/x.ldb")));
            }
        }
    }
}
