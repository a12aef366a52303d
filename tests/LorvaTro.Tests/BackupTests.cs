using System.IO;
using Xunit;

namespace LorvaTro.Tests
{
    /// <summary>Job 15: LormeNo's backup, past the steps that need the Windows Script Host and Jet;
    /// job 16: library calls no program makes.</summary>
    public class BackupTests
    {
        [Fact]
        public void SendBackupPacksTheWorkAreaSendsItAndRecordsTheTime()
        {
            using (Site s = new Site())
            {
                Assert.True(s.Start("LormeNo.exe"));
                s.Write("main/workarea/TM_ITEM.csv", "ID\tNAME\r\n1\t品目\r\n");
                using (LormeNo.LormeNo f = new LormeNo.LormeNo())
                {
                    Assert.True((bool)Site.Call(f, "SendBackup"));
                }
                Assert.True(File.Exists(s.P("server/backup/0000001001.tar")));
                Assert.True(File.Exists(s.P("main/bupdate.txt")));

                // the archive holds the exported table
                s.Write("check/x", "");
                Assert.True(new xARC().Gf_DecompTar(s.P("server/backup/0000001001.tar"), s.P("check")));
                Assert.Contains("品目", s.Read("check/TM_ITEM.csv"));
            }
        }

        [Fact]
        public void MdbOptimizationWithoutJroKeepsTheDatabase()
        {
            using (Site s = new Site())
            {
                Assert.True(s.Start());
                s.Write("tanavan/LorvaTroDB.mdb", "db");
                Assert.False(new xBAS().Gf_MdbOptimization(s.P("tanavan/LorvaTroDB.mdb"), ""));
                Assert.Equal("db", s.Read("tanavan/LorvaTroDB.mdb"));
                Assert.False(File.Exists(s.P("tanavan/LorvaTroDB.mdb.tmp.mdb")));
            }
        }

        [Fact]
        public void WorkAreaIsMade()
        {
            using (Site s = new Site())
            {
                Assert.True(s.Start());
                Assert.True(new Gc_Method().Gf_WorkAreaMake(s.P("main/control.exe")));
                Assert.True(Directory.Exists(s.P("main/workarea")));
            }
        }
    }
}
