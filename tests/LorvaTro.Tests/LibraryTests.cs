/*
 * Tests the shared library rules that the programs rest on, each against a site laid out by Site.
 * They cover which release slots a program applies and when, and how #KEY folder names are looked
 * up. They also cover how a child terminal copies packages from its parent, how notice downloads
 * merge updates and deletions, and how Gf_ConnectProc reads the transfer result. The helpers
 * release into an empty destination, so the returned file names show exactly which slots were
 * applied.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace LorvaTro.Tests
{
    /// <summary>The rules the programs rest on: release, child terminal, notices, transfers.</summary>
    public class LibraryTests
    {
        /// <summary>A downloaded package in release\slot that copies file to #DEST.</summary>
        static void Package(Site s, string slot, string file)
        {
            // The file's content is the slot name, so a released file shows which slot it came
            // from.
            s.Write("release/" + slot + "/" + file, slot);
            s.Write("release/" + slot + "/Setting.txt", file + "\t#DEST\r\n");
        }

        static string[] Released(Site s, string program, ForciblyRelease fr = ForciblyRelease.No)
        {
            // Clearing every .date file and the dest folder first makes each call start as if
            // nothing had been released. Otherwise earlier calls in the same test could hide
            // slots.
            foreach (string f in Directory.GetFiles(s.P("release"), "*.date")) File.Delete(f);
            if (Directory.Exists(s.P("dest"))) Directory.Delete(s.P("dest"), true);
            Assert.True(new Gc_Method().Gf_Release(s.P("main/" + program), fr));
            // No dest folder means nothing was released, which is reported as an empty array.
            return Directory.Exists(s.P("dest")) ? Array.ConvertAll(Directory.GetFiles(s.P("dest")), Path.GetFileName) : new string[0];
        }

        [Fact]
        public void ReleaseChoosesSlotsPerProgram()
        {
            using (Site s = Site.Started())
            {
                s.SetIni("zaiko.ini", "DIRSET", "DEST", s.P("dest"));
                s.SetIni("zaiko.ini", "CONNECT", "DLVER_COMMON1", "portal");
                s.SetIni("zaiko.ini", "CONNECT", "DLVER_COMMON2", "control,STOP");
                s.SetIni("zaiko.ini", "CONNECT", "DLVER_COMMON3", "other,RUN");
                s.SetIni("zaiko.ini", "CONNECT", "DLVER_TENPO1", "tenpo");
                Package(s, "DLVER_COMMON1", "p.txt");
                Package(s, "DLVER_COMMON2", "c.txt");
                Package(s, "DLVER_COMMON3", "o.txt");
                Package(s, "DLVER_TENPO1", "t.txt");

                // Worked through: control.exe takes the portal and tenpo slots, and
                // LorvaTroPortal.exe takes only the control,STOP slot. LormeNo.exe takes that slot
                // plus tenpo. ForciblyRelease.Yes takes all four, including other,RUN.
                Assert.Equal(new[] { "p.txt", "t.txt" }, Sorted(Released(s, "control.exe")));
                Assert.Equal(new[] { "c.txt" }, Released(s, "LorvaTroPortal.exe"));
                Assert.Equal(new[] { "c.txt", "t.txt" }, Sorted(Released(s, "LormeNo.exe")));
                Assert.Equal(new[] { "c.txt", "o.txt", "p.txt", "t.txt" }, Sorted(Released(s, "LorvaTroPortal.exe", ForciblyRelease.Yes)));
                // A released slot gets its own release date file.
                Assert.True(File.Exists(s.P("release/DLVER_COMMON1.date")));
            }
        }

        /// <summary>
        /// Directory.GetFiles promises no order, so lists of more than one name are sorted
        /// ordinally before comparing.
        /// </summary>
        static string[] Sorted(string[] a) { Array.Sort(a, StringComparer.Ordinal); return a; }

        [Fact]
        public void ReleaseDateRuleAndMissingFolders()
        {
            using (Site s = Site.Started())
            {
                Gc_Method m = new Gc_Method();
                s.SetIni("zaiko.ini", "DIRSET", "DEST", s.P("dest"));
                s.SetIni("zaiko.ini", "CONNECT", "DLVER_COMMON1", "portal");
                s.SetIni("zaiko.ini", "CONNECT", "DLVER_COMMON2", "portal");
                Package(s, "DLVER_COMMON1", "p.txt");
                s.Write("release/DLVER_COMMON1_NewVersion.date", "2026/12/01 10:00:00");
                // Only the download file's last-write time changes between the first two calls,
                // set an hour before and then an hour after the release date written below. That
                // time alone decides whether the slot is released again.
                File.SetLastWriteTime(s.P("release/DLVER_COMMON1_NewVersion.date"), DateTime.Now.AddHours(-1));
                s.Write("release/DLVER_COMMON1.date", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));

                // released today after the newest download: not released again
                Assert.True(m.Gf_Release(s.P("main/control.exe")));
                Assert.False(File.Exists(s.P("dest/p.txt")));

                // a download after the release: released, and the release date rewritten
                File.SetLastWriteTime(s.P("release/DLVER_COMMON1_NewVersion.date"), DateTime.Now.AddHours(1));
                Assert.True(m.Gf_Release(s.P("main/control.exe")));
                Assert.True(File.Exists(s.P("dest/p.txt")));

                // DLVER_COMMON2 has no release folder: Gf_Release goes on, Gf_FileReplace says 1
                Assert.Equal(1, m.Gf_FileReplace(s.P("release/DLVER_COMMON2/")));
                // No release date is written for the missing slot.
                Assert.False(File.Exists(s.P("release/DLVER_COMMON2.date")));

                // a Setting.txt line without a destination fails the slot
                s.Write("release/DLVER_COMMON1/Setting.txt", "p.txt\r\n");
                // A line with a file but no tab-separated destination makes Gf_FileReplace return
                // -1.
                Assert.Equal(-1, m.Gf_FileReplace(s.P("release/DLVER_COMMON1/")));
            }
        }

        [Fact]
        public void SetDirLooksUpZaikoThenPortalIni()
        {
            using (Site s = Site.Started())
            {
                Gc_Method m = new Gc_Method();
                s.SetIni("zaiko.ini", "DIRSET", "BOTH", "zaiko");
                s.SetIni("LorvaTroPortal.ini", "REL_DIR", "BOTH", "portal");
                s.SetIni("LorvaTroPortal.ini", "REL_DIR", "PORTAL", "portal");
                // A #KEY found in both files takes the zaiko.ini [DIRSET] value over the
                // LorvaTroPortal.ini [REL_DIR] value.
                Assert.Equal("zaiko", m.Gf_GetSetDir("#BOTH"));
                Assert.Equal("portal", m.Gf_GetSetDir("#PORTAL"));
                // An unknown key gives an empty string, a name without # is returned as given, and
                // a blank name gives an empty string.
                Assert.Equal("", m.Gf_GetSetDir("#NONE"));
                Assert.Equal("plain", m.Gf_GetSetDir("plain"));
                Assert.Equal("", m.Gf_GetSetDir(" "));
            }
        }

        [Fact]
        public void ChildTerminalCopiesOnlyNewerParentPackages()
        {
            // The process id makes the parent host folder name unique per run, and the finally
            // block removes it.
            string host = "LTPARENT" + Process.GetCurrentProcess().Id;
            // The test expects the share \\host\SDN named in start.ini to be read from /host/SDN/,
            // so the parent's files are built there.
            string parent = "/" + host + "/SDN/";
            try
            {
                // The site is built with new Site() and started later, so that start.ini can be
                // written first. With RCV_DIR pointing at the parent share, Start must set
                // Gb_Child.
                using (Site s = new Site())
                {
                    s.Write("ini/start.ini", "[DIRSET]\r\nRCV_DIR=\\\\" + host + "\\SDN\\recv\r\n");
                    s.SetIni("LorvaTroPortal.ini", "MSG", "DL_DATE", Site.Today);
                    s.SetIni("zaiko.ini", "CONNECT", "DLVER_COMMON1", "portal");
                    Assert.True(s.Start());
                    Assert.True(Gc_Variable.Gb_Child);
                    Directory.CreateDirectory(parent + "INI");
                    // Slots are matched by program name, not by number. The parent's portal slot
                    // is DLVER_COMMON3, the child's is DLVER_COMMON1, and the parent's
                    // DLVER_COMMON1 belongs to another program.
                    File.WriteAllText(parent + "INI/zaiko.ini", "[CONNECT]\r\nDLVER_COMMON1=other\r\nDLVER_COMMON3=portal\r\n");
                    Directory.CreateDirectory(parent + "release/DLVER_COMMON3");
                    File.WriteAllText(parent + "release/DLVER_COMMON3/pkg.txt", "v1");
                    File.WriteAllText(parent + "release/DLVER_COMMON3_NewVersion.date", "2026/12/01 10:00:00");

                    // the parent's slot 3 holds what the child knows as slot 1
                    s.RunControl();
                    Assert.Equal("v1", s.Read("release/DLVER_COMMON1/pkg.txt"));
                    Assert.Equal("2026/12/01 10:00:00", s.Read("release/DLVER_COMMON1_NewVersion.date"));

                    // same date again: already copied
                    File.WriteAllText(parent + "release/DLVER_COMMON3/pkg.txt", "v2");
                    // The date file is unchanged, so the changed package is not copied.
                    s.RunControl();
                    Assert.Equal("v1", s.Read("release/DLVER_COMMON1/pkg.txt"));

                    // a later parent date whose copy fails (a file stands where the folder goes): the
                    // date is not taken, so the next start copies it
                    File.WriteAllText(parent + "release/DLVER_COMMON3_NewVersion.date", "2026/12/02 10:00:00");
                    Directory.Delete(s.P("release/DLVER_COMMON1"), true);
                    s.Write("release/DLVER_COMMON1", "");
                    s.RunControl();
                    Assert.Equal("2026/12/01 10:00:00", s.Read("release/DLVER_COMMON1_NewVersion.date"));
                    File.Delete(s.P("release/DLVER_COMMON1"));
                    // With the blocking file removed, the later date is taken and v2 arrives.
                    s.RunControl();
                    Assert.Equal("v2", s.Read("release/DLVER_COMMON1/pkg.txt"));
                }
            }
            finally
            {
                // Removes the whole parent tree whether or not the test passed.
                Directory.Delete("/" + host, true);
            }
        }

        [Fact]
        public void NoticeDownloadPurgesExpiredAndAppliesUpdatesAndDeletions()
        {
            using (Site s = Site.Started())
            {
                // Each outcome is set up once: a local notice the test labels expired, an update
                // that replaces, and a delete. There is also a new notice, an update older than
                // the local copy, and an expired update.
                s.Notice("msg/msg00000000012020010120200102.CSV", "c1", "2020/01/01", "1", "0", "期限切れ", "2020/01/01 00:00:00");
                s.Notice("msg/msg00000000022026010120991231.CSV", "c2", "2026/01/01", "1", "1", "旧", "2026/01/01 00:00:00");
                s.Notice("msg/msg00000000032026010120991231.CSV", "c3", "2026/01/01", "1", "0", "削除", "2026/01/01 00:00:00");
                s.Notice("msg/msg00000000052026010120991231.CSV", "c5", "2026/01/01", "1", "0", "新しい方", "2026/06/01 00:00:00");
                s.Notice("server/msg/common/umsg00000000022026010120991231.CSV", "c2", "2026/01/01", "1", "0", "新", "2026/06/01 00:00:00");
                s.Notice("server/msg/common/dmsg00000000032026010120991231.CSV", "c3", "2026/01/01", "1", "0", "削除", "2026/01/01 00:00:00");
                s.Notice("server/msg/common/umsg00000000042026010120991231.CSV", "c4", "2026/01/01", "1", "0", "初回", "2026/01/01 00:00:00");
                s.Notice("server/msg/common/umsg00000000052026010120991231.CSV", "c5", "2026/01/01", "1", "0", "古い方", "2026/01/01 00:00:00");
                s.Notice("server/msg/common/umsg00000000062020010120200102.CSV", "c6", "2020/01/01", "1", "0", "期限切れ", "2020/01/01 00:00:00");

                Assert.True(new Gc_Method().Gf_MsgDownload());
                Assert.False(File.Exists(s.P("msg/msg00000000012020010120200102.CSV")));
                Assert.False(File.Exists(s.P("msg/umsg00000000062020010120200102.CSV")));
                // c2's update is newer by its last field, so it replaces the local msg file, and
                // the old text is kept in the b-prefixed copy.
                Assert.Contains("\t新\t", s.Read("msg/msg00000000022026010120991231.CSV"));
                Assert.Contains("\t旧\t", s.Read("msg/bmsg00000000022026010120991231.CSV"));
                Assert.False(File.Exists(s.P("msg/umsg00000000022026010120991231.CSV")));
                Assert.False(File.Exists(s.P("msg/msg00000000032026010120991231.CSV")));
                Assert.Contains("\t初回\t", s.Read("msg/msg00000000042026010120991231.CSV"));
                // c5's update is older by that field, so the local text stays, and the u-prefixed
                // file is not kept either.
                Assert.Contains("\t新しい方\t", s.Read("msg/msg00000000052026010120991231.CSV"));
                Assert.False(File.Exists(s.P("msg/umsg00000000052026010120991231.CSV")));
                // The download leaves no work area behind.
                Assert.False(Directory.Exists(s.P("main/workarea")));
            }
        }

        [Fact]
        public void ConnectProcReadsConnectTxt()
        {
            using (Site s = Site.Started())
            {
                xBAS b = new xBAS();
                s.Write("main/workarea/0000001001.tar", "data");
                // sftpvannet reads the ini as Gf_ConnectProc leaves it, copies the tar to
                // server/backup and writes CONNECT.TXT beside itself in tanavan.
                Assert.True(b.Gf_ConnectProc("", "バックアップ", s.P("main/workarea/"), "0000001001.tar"));
                Assert.True(File.Exists(s.P("server/backup/0000001001.tar")));
                Assert.Equal("OK", s.Read("tanavan/CONNECT.TXT").Trim());
                // Gf_ConnectProc sets RCV_DATE_DIR in zaiko.ini to the main path.
                Assert.Equal(Gc_Variable.Gs_MAINPATH, s.Ini("zaiko.ini", "DIRSET", "RCV_DATE_DIR"));

                // NG from the transfer program
                Assert.False(b.Gf_ConnectProc("", "バックアップ", s.P("main/workarea/"), "missing.tar"));
                Assert.StartsWith("NG,", s.Read("tanavan/CONNECT.TXT"));

                // no transfer program
                File.Delete(s.P("tanavan/sftpvannet.exe"));
                Assert.False(b.Gf_ConnectProc("", "共通メッセージ受信", s.P("main/workarea/")));

                // a child terminal never transfers
                Gc_Variable.Gb_Child = true;
                Assert.False(b.Gf_ConnectProc("", "共通メッセージ受信", s.P("main/workarea/")));
            }
        }
    }
}
