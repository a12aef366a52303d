// Stand-in for sftpvannet.exe, the VAN transfer program, and for its server: the server is the
// local folder named by [FTP] SERVER_DIR (relative to this program's folder when not absolute).
// Reads ..\ini\zaiko.ini (otc.ini with the argument OTC) as xBAS.Gf_ConnectProc leaves it, does
// the transfer named by [FTP] PROC_ID, and writes CONNECT.TXT beside itself: OK, or NG,reason.
using System;
using System.IO;
using System.Linq;
using System.Text;

static class Program
{
    static readonly Encoding Sjis = Encoding.GetEncoding("Shift_JIS");

    static string ReadIni(string file, string section, string key)
    {
        bool inSection = false;
        foreach (string line in File.ReadAllLines(file, Sjis))
        {
            string t = line.Trim();
            if (t.StartsWith("["))
                inSection = t == "[" + section + "]";
            else if (inSection && t.Contains("=") && string.Compare(t.Substring(0, t.IndexOf('=')).Trim(), key, true) == 0)
                return t.Substring(t.IndexOf('=') + 1).Trim();
        }
        return "";
    }

    static DateTime? ReadDate(string file)
    {
        DateTime d;
        return File.Exists(file) && DateTime.TryParse(File.ReadAllLines(file, Sjis).FirstOrDefault(), out d) ? d : (DateTime?)null;
    }

    static string Transfer(string home, string[] args)
    {
        string ini = Path.Combine(home, "..", "ini", args.Any(a => a.Trim().ToUpper() == "OTC") ? "otc.ini" : "zaiko.ini");
        if (!File.Exists(ini))
            return "NG," + ini + " not found";
        string server = Path.Combine(home, ReadIni(ini, "FTP", "SERVER_DIR"));
        string target = ReadIni(ini, "FTP", "TARGET_DIR");
        string proc = ReadIni(ini, "FTP", "PROC_ID");
        switch (proc)
        {
            case "バックアップ":
                string file = Path.Combine(target, ReadIni(ini, "FTP", "TARGET_FILE"));
                if (!File.Exists(file))
                    return "NG," + file + " not found";
                Directory.CreateDirectory(Path.Combine(server, "backup"));
                File.Copy(file, Path.Combine(server, "backup", Path.GetFileName(file)), true);
                return "OK";
            case "個別メッセージ受信":
                string tar = Path.Combine(server, "msg", ReadIni(ini, "SDNCD", "KOUCD") + ReadIni(ini, "SDNCD", "TENCD") + ".inf.tar");
                if (File.Exists(tar))
                    File.Copy(tar, Path.Combine(target, Path.GetFileName(tar)), true);
                return "OK";
            case "共通メッセージ受信":
                string common = Path.Combine(server, "msg", "common");
                foreach (string f in Directory.Exists(common) ? Directory.GetFiles(common) : new string[0])
                    File.Copy(f, Path.Combine(target, Path.GetFileName(f)), true);
                return "OK";
            case "バージョンアップ２":
                string release = Path.Combine(server, "release");
                string dateDir = ReadIni(ini, "DIRSET", "RCV_DATE_DIR");
                foreach (string date in Directory.Exists(release) ? Directory.GetFiles(release, "*_NewVersion.date") : new string[0])
                {
                    string local = Path.Combine(dateDir, Path.GetFileName(date));
                    if (ReadDate(local) != null && !(ReadDate(date) > ReadDate(local)))
                        continue;
                    string pkg = date.Substring(0, date.Length - ".date".Length) + ".tar";
                    if (File.Exists(pkg))
                        File.Copy(pkg, Path.Combine(target, Path.GetFileName(pkg)), true);
                    File.Copy(date, local, true);
                }
                return "OK";
            default:
                return "NG,unknown PROC_ID " + proc;
        }
    }

    static int Main(string[] args)
    {
        string home = Path.GetDirectoryName(typeof(Program).Assembly.Location);
        string result;
        try
        {
            result = Transfer(home, args);
        }
        catch (Exception e)
        {
            result = "NG," + e.Message;
        }
        File.WriteAllText(Path.Combine(home, "CONNECT.TXT"), result + "\r\n", Sjis);
        return result == "OK" ? 0 : 1;
    }
}
