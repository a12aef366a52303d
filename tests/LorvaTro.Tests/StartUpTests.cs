/*
 * Tests the program's start-up routine by building a fresh layout with a disposable Site, calling
 * its Start with an exe name and arguments, and then checking the static Gc_Variable fields it
 * fills. Each test uses its own Site, and Start's bool result tells whether start-up succeeded.
 */
using System.IO;
using Xunit;

namespace LorvaTro.Tests
{
    /// <summary>Gc_StartUp.Main of every program.</summary>
    public class StartUpTests
    {
        [Fact]
        public void GoodLayoutSetsNamesFromExePathAndIni()
        {
            using (Site s = new Site())
            {
                // The RUN_FILE and RUN_NAME values written here are the ones read back below as
                // Gs_VANPG2FILE and Gs_TITLENAME.
                s.Write("ini/start.ini", "[FILESET]\r\nRUN_FILE=van2.exe\r\nRUN_NAME=店舗端末\r\n");
                Assert.True(s.Start("LorvaTroPortal.exe"));
                Assert.Equal("ポータル", Gc_Variable.Gs_APPNAME);
                Assert.Equal("van2.exe", Gc_Variable.Gs_VANPG2FILE);
                Assert.Equal("店舗端末", Gc_Variable.Gs_TITLENAME);
                // These codes come from Site's defaults, not from start.ini.
                Assert.Equal("0000001", Gc_Variable.Gs_KOUCD);
                Assert.Equal("001", Gc_Variable.Gs_TENCD);
                Assert.True(File.Exists(Gc_Variable.Gs_INIFILE));
                Assert.Equal(Path.GetFullPath(s.P("msg") + "/"), Path.GetFullPath(Gc_Variable.Gs_MSGPATH));
                Assert.Equal(Path.GetFullPath(s.P("tanavan") + "/"), Path.GetFullPath(Gc_Variable.Gs_PGPATH));
                Assert.False(Gc_Variable.Gb_Child);
                Assert.True(File.Exists(s.P("log/LorvaTroPortal.log")));
            }
        }

        [Fact]
        public void EmptyKoucdFails()
        {
            using (Site s = new Site(koucd: ""))
            {
                Assert.False(s.Start());
                // A failed start leaves Gb_DblStart false.
                Assert.False(Gc_Variable.Gb_DblStart);
            }
        }

        [Fact]
        public void RunningVanLockRefusesStart()
        {
            using (Site s = new Site())
            {
                // The mere presence of this lock file, even empty, makes Start return false.
                s.Write("LorvaTroPG.ldb", "");
                Assert.False(s.Start());
            }
        }

        [Fact]
        public void ArgumentsChooseIniAndBackupLog()
        {
            using (Site s = new Site())
            {
                // The OTC argument needs ini/otc.ini, so it is copied from zaiko.ini first.
                File.Copy(s.P("ini/zaiko.ini"), s.P("ini/otc.ini"));
                Assert.True(s.Start("LormeNo.exe", "OTC"));
                Assert.Equal("OTC", Gc_Variable.Gs_NETOPT);
                Assert.EndsWith("otc.ini", Gc_Variable.Gs_INIFILE);
                Assert.Equal("LorvaTroOTCDB.mdb", Gc_Variable.Gs_VANDBFILE);
                Assert.True(File.Exists(s.P("log/LormeNo.log")));

                // Renaming otc.ini means other.ini is only found because the INI: argument names
                // it.
                File.Move(s.P("ini/otc.ini"), s.P("ini/other.ini"));
                // The INI: and SYSDB: arguments set the ini file and the database file name.
                Assert.True(s.Start("control.exe", "INI:other.ini", "SYSDB:X.mdb"));
                Assert.EndsWith("other.ini", Gc_Variable.Gs_INIFILE);
                Assert.Equal("X.mdb", Gc_Variable.Gs_VANDBFILE);
            }
        }
    }
}
