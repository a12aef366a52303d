/*
 * Exercises LormeNo's backup on a site prepared by Site. The form's DoWork handler is called
 * directly and the texts it shows are checked. The packing, MDB optimisation, work-area and DAO
 * interop pieces are each tested on their own.
 */
using System.ComponentModel;
using System.IO;
using Xunit;

namespace LorvaTro.Tests
{
    /// <summary>LormeNo's backup, past the steps that need the Windows Script Host and Jet;
    /// library calls no program makes, and the DAO declarations.</summary>
    public class BackupTests
    {
        static string Backup(Site s)
        {
            // Runs the handler on the test thread, with the form's own BackgroundWorker as sender,
            // no argument and yes: true passed to Site.Answering. What Site.Answering returns is
            // joined into one string for the Contains checks.
            using (LormeNo.LormeNo f = new LormeNo.LormeNo())
            {
                return string.Join("\n", Site.Answering(() => Site.Call(f, "bgwLormeNo_DoWork",
                    Site.Field<BackgroundWorker>(f, "bgwLormeNo"), new DoWorkEventArgs(null)), yes: true));
            }
        }

        [Fact]
        public void BackupAsksThenStopsAtTheScriptHost()
        {
            using (Site s = Site.Started("LormeNo.exe"))
            {
                // With LorvaTroPG.ldb present, the backup must refuse before asking anything.
                s.Write("tanavan/LorvaTroPG.ldb", "");
                string seen = Backup(s);
                Assert.Contains("薬VANが起動中なので、この機能は使用できません", seen);
                Assert.DoesNotContain("データをバックアップしますか", seen);

                // Second pass: with no lock file the question is asked, and the run then stops at
                // the missing script host. By then the work area must already be emptied, while
                // nothing has been sent.
                File.Delete(s.P("tanavan/LorvaTroPG.ldb"));
                s.Write("tanavan/LorvaTroDB.mdb", "");
                s.Write("main/Optimization.vbs", "");
                s.Write("main/workarea/old.csv", "");
                seen = Backup(s);
                Assert.Contains("データをバックアップしますか？", seen);
                Assert.Contains("VBScript実行プログラムがありません。", seen);
                Assert.False(File.Exists(s.P("main/workarea/old.csv")));
                Assert.False(File.Exists(s.P("server/backup/0000001001.tar")));
            }
        }

        [Fact]
        public void SendBackupPacksTheWorkAreaSendsItAndRecordsTheTime()
        {
            using (Site s = Site.Started("LormeNo.exe"))
            {
                s.Write("main/workarea/TM_ITEM.csv", "ID\tNAME\r\n1\t品目\r\n");
                using (LormeNo.LormeNo f = new LormeNo.LormeNo())
                {
                    // SendBackup is invoked by name through Site.Call and must return true.
                    Assert.True((bool)Site.Call(f, "SendBackup"));
                }
                Assert.True(File.Exists(s.P("server/backup/0000001001.tar")));
                Assert.True(File.Exists(s.P("main/bupdate.txt")));

                // the archive holds the exported table
                s.Write("check/x", "");
                // Unpacking into check proves that the archive holds TM_ITEM.csv with its
                // contents.
                Assert.True(new xARC().Gf_DecompTar(s.P("server/backup/0000001001.tar"), s.P("check")));
                Assert.Contains("品目", s.Read("check/TM_ITEM.csv"));

                // packing leaves the current directory at the main folder, not the packed one
                Assert.True(new xARC().Gf_CompTar("again.tar", s.P("check"), new[] { "TM_ITEM.csv" }));
                Assert.Equal(s.P("main"), System.Environment.CurrentDirectory);
            }
        }

        [Fact]
        public void MdbOptimizationWithoutJroKeepsTheDatabase()
        {
            using (Site s = Site.Started())
            {
                s.Write("tanavan/LorvaTroDB.mdb", "db");
                // An empty second argument must make Gf_MdbOptimization fail without touching the
                // database and without leaving a .tmp.mdb copy.
                Assert.False(new xBAS().Gf_MdbOptimization(s.P("tanavan/LorvaTroDB.mdb"), ""));
                Assert.Equal("db", s.Read("tanavan/LorvaTroDB.mdb"));
                Assert.False(File.Exists(s.P("tanavan/LorvaTroDB.mdb.tmp.mdb")));
            }
        }

        [Fact]
        public void WorkAreaIsMade()
        {
            using (Site s = Site.Started())
            {
                Assert.True(new Gc_Method().Gf_WorkAreaMake(s.P("main/control.exe")));
                Assert.True(Directory.Exists(s.P("main/workarea")));
            }
        }

        [Fact]
        public void DaoCoclassesDispatchEveryInterfaceMember()
        {
            foreach (System.Type[] pair in new[] { new[] { typeof(DAO.TableDefClass), typeof(DAO._TableDef) },
                                                   new[] { typeof(DAO.UserClass), typeof(DAO._User) },
                                                   new[] { typeof(DAO.RelationClass), typeof(DAO._Relation) } })
            {
                // GetInterfaceMap pairs each interface method with the class method that
                // implements it. Every such class method must carry exactly one DispId.
                foreach (System.Reflection.MethodInfo m in pair[0].GetInterfaceMap(pair[1]).TargetMethods)
                {
                    Assert.Single(m.GetCustomAttributes(typeof(System.Runtime.InteropServices.DispIdAttribute), false));
                }
            }
        }
    }
}
