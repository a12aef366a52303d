using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

// Gc_Variable is static and the current directory is process-wide: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorvaTro.Tests
{
    /// <summary>
    /// A temporary site laid out as the programs expect it (SITE/main, ini, log, msg, release,
    /// tanavan with the sftpvannet stand-in, server for the stand-in's server folder).
    /// </summary>
    sealed class Site : IDisposable
    {
        public static readonly Encoding Sjis = Encoding.GetEncoding("Shift_JIS");
        public static string Today { get { return DateTime.Now.ToString("yyyy/MM/dd"); } }
        public static string Bin { get { return AppDomain.CurrentDomain.BaseDirectory; } }
        public readonly string Root;

        public Site(string koucd = "0000001")
        {
            Root = Path.Combine(Path.GetTempPath(), "lorvatro-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            foreach (string d in new[] { "main", "ini", "log", "msg", "release", "tanavan", "server" })
            {
                Directory.CreateDirectory(P(d));
            }
            Write("ini/zaiko.ini", "[SDNCD]\r\nKOUCD=" + koucd + "\r\nTENCD=001\r\n[CONNECT]\r\nDLVER=1\r\n[FTP]\r\nSERVER_DIR=..\\server\\\r\n");
            Write("ini/LorvaTroPortal.ini", "");
            File.Copy(Path.Combine(Bin, "sftpvannet.exe"), P("tanavan/sftpvannet.exe"));
            Environment.CurrentDirectory = P("main");
        }

        /// <summary>A new site, started as the named program.</summary>
        public static Site Started(string exe = "control.exe")
        {
            Site s = new Site();
            Assert.True(s.Start(exe));
            return s;
        }

        /// <summary>Runs Gc_StartUp.Main as the named program in SITE/main would.</summary>
        public bool Start(string exe = "control.exe", params string[] args)
        {
            Gc_Variable.Gb_Child = Gc_Variable.Gb_Honbu = Gc_Variable.Gb_DblStart = false;
            Gc_Variable.Gs_NETOPT = null;
            return new Gc_StartUp().Main(P("main/" + exe), args);
        }

        public string P(string rel) { return Path.Combine(Root, rel); }

        public void Write(string rel, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(P(rel)));
            File.WriteAllText(P(rel), text, Sjis);
        }

        public string Read(string rel) { return File.ReadAllText(P(rel), Sjis); }

        public string Ini(string ini, string section, string key)
        {
            return new xFLE().Gf_ReadIniStr(P("ini/" + ini), section, key, null);
        }

        public void SetIni(string ini, string section, string key, string value)
        {
            new xFLE().Gf_WriteIni(P("ini/" + ini), section, key, value);
        }

        /// <summary>A notice file: one tab-separated Shift_JIS record.</summary>
        public void Notice(string rel, string kanriNo, string relDate, string kbn, string status, string title,
                           string update, string imp = "1", string major = "", string minor = "")
        {
            Write(rel, string.Join("\t", kanriNo, relDate, kbn, imp, status, title, major, minor, update, title + "の本文"));
        }

        /// <summary>A shell script that the programs can start (cmd.exe stand-in, [MDB] EXEPATH, buttons).</summary>
        public void Script(string rel, string body)
        {
            Write(rel, "#!/bin/sh\n" + body + "\n");
            Process.Start("chmod", "+x " + P(rel)).WaitForExit();
        }

        /// <summary>A gzip tar of the files of a folder, as the server side sends it.</summary>
        public void Tar(string tar, string dir)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(P(tar)));
            Process.Start("tar", "-czf " + P(tar) + " -C " + P(dir) + " .").WaitForExit();
        }

        public static object Call(object target, string method, params object[] args)
        {
            Type t = target as Type ?? target.GetType();
            try
            {
                return t.GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                        .Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>control's start sequence, as its BackgroundWorker runs it.</summary>
        public void RunControl()
        {
            using (control.FrmControl f = new control.FrmControl())
            {
                Call(f, "bgwControl_DoWork", new BackgroundWorker { WorkerReportsProgress = true }, new DoWorkEventArgs(null));
            }
        }

        /// <summary>Runs act while a timer answers every dialog that it opens (message boxes, notice
        /// detail; Yes where yes is set, else the dialog is closed) and records their texts.</summary>
        public static List<string> Answering(Action act, bool yes = false)
        {
            List<string> seen = new List<string>();
            using (Timer t = new Timer { Interval = 200 })
            {
                t.Tick += delegate
                {
                    foreach (Form d in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (d.Owner == null && !d.Modal || d is LorvaTroPortal.frmProgressForm) continue;
                        string text = d.Text;
                        foreach (Control c in d.Controls) text += "|" + c.Text;
                        FieldInfo box = d.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (box != null) text += "|" + box.GetValue(d);
                        seen.Add(text);
                        Button ok = d.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Yes");
                        if (yes && ok != null) ok.PerformClick(); else d.Close();
                    }
                };
                t.Start();
                act();
            }
            return seen;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = Path.GetTempPath();
            if (Environment.GetEnvironmentVariable("KEEP_SITE") == null) { try { Directory.Delete(Root, true); } catch (IOException) { } }
        }
    }
}
