/*
 * Runs a one-shot backup in a small WinForms window. Main runs the shared startup routine and then
 * shows the form, whose Shown event starts a BackgroundWorker. The worker asks the user to confirm
 * and prepares a work folder. It then runs an external script against the database file, dumps
 * every table whose name starts with TD or TM to a tab-separated Shift_JIS file, packs and sends
 * those files, checks for a program update and removes the work folder. Each stage number the
 * worker reports becomes status-label text on the UI thread, and when the worker ends, by any
 * path, the completed handler ends the process.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using System.Data.OleDb;
using System.Diagnostics;
using System.Reflection;
using LorvaTro;

namespace LormeNo
{
    /// <summary>
    /// Form with no control box, so the user cannot close it while the worker runs; its only
    /// controls are the stage label and a marquee bar.
    /// </summary>
    public class LormeNo : Form
    {
        /// <summary>
        /// デザイナ
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 進捗バー
        /// </summary>
        private System.Windows.Forms.ProgressBar pbProgressBar;
        /// <summary>
        /// 処理状況
        /// </summary>
        private System.Windows.Forms.Label LblStatus;
        /// <summary>
        /// バックグラウンド
        /// </summary>
        private BackgroundWorker bgwLormeNo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LormeNo()
        {
            // Builds the controls and hooks up the worker and Shown events; no work starts until
            // the form is shown.
            InitializeComponent();
        }

        /// <summary>
        /// フォームの表示イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LormeNo_Shown(object sender, EventArgs e)
        {
            // Starting here rather than in the constructor means the window is already visible
            // before the confirmation box and stage texts appear.
            bgwLormeNo.RunWorkerAsync();
        }

        /// <summary>
        /// バックアップを実施
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwLormeNo_DoWork(object sender, DoWorkEventArgs e)
        {
            // Steps run strictly in order: lock check, confirmation, work folder, optimisation,
            // CSV dump, send, update check and cleanup. Each helper shows its own message and
            // returns false on failure, so this method simply returns. Any return, early or not,
            // still raises RunWorkerCompleted, which exits the process.
            try
            {
                xFLE cls_Fle = new xFLE();
                Gc_Method cls_Method = new Gc_Method();
                bool bolIsVerUp = false;  // バージョンアップした場合はtrue
                string msg = "";

                //----------
                //薬VAN起動中のチェック
                //----------
                if (File.Exists(Gc_Variable.Gs_PGPATH + Gc_Constant.Gs_VANLOCK))
                {
                    // Only the presence of the lock file under the program path is tested; its
                    // contents are not read.
                    msg = "薬VANが起動中なので、この機能は使用できません";
                    MessageBox.Show(msg, "薬VAN起動中", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //----------
                //バックアップ実行許可の確認
                //----------
                msg = "データをバックアップしますか？";
                // Any answer other than Yes cancels the run before anything on disk is touched.
                if (MessageBox.Show(msg, "実行確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    msg = "バックアップをキャンセルしました。";
                    MessageBox.Show(msg, "キャンセル", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //----------
                //バックアップ作業場所の検査
                //----------
                bgwLormeNo.ReportProgress(0);

                // MakeBackupCsv and SendBackup reuse this folder, and it is deleted at the end;
                // here it is created if absent and handed to Gf_AllDelFile before any step writes
                // to it.
                string sWrkPath = Gc_Variable.Gs_WRKDIR;

                // 作業場所作成
                if (!Directory.Exists(sWrkPath)) { cls_Fle.Gf_MakeDir(sWrkPath); }
                // 作業場所初期化
                cls_Fle.Gf_AllDelFile(sWrkPath);

                // Progress values are indices into the stage-text array in
                // bgwLormeNo_ProgressChanged, so each must stay between 0 and 5. The value sent
                // names the stage about to start: for example, 1 shows the optimisation text while
                // Optimization runs.
                bgwLormeNo.ReportProgress(1);

                //----------
                //DB最適化
                //----------
                if (Optimization() == false) { return; }
                bgwLormeNo.ReportProgress(2);

                //----------
                //CSV化
                //----------
                if (MakeBackupCsv() == false) { return; }
                bgwLormeNo.ReportProgress(3);

                //----------
                //送信処理
                //----------
                if (SendBackup() == false) { return; }
                bgwLormeNo.ReportProgress(4);

                //----------
                //バージョンチェック
                //----------
                e.Result = 999;
                // msg is passed by reference and may be replaced by the call, and bolIsVerUp is
                // set by it. On a false result a box appears only if msg comes back non-empty;
                // otherwise the run ends without a message.
                if (cls_Method.Gf_RecieveVerUp(ref bolIsVerUp, ref msg) == false)
                {
                    if (msg != "")
                    {
                        MessageBox.Show(msg, "異常終了", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return;
                }

                if (bolIsVerUp == true)
                {
                    msg = "バージョンアップをダウンロードしました。次回起動時に適用されます。";
                    // Gf_Release receives this assembly's path and ForciblyRelease.No; the message
                    // says the update applies on the next start.
                    cls_Method.Gf_Release(Assembly.GetExecutingAssembly().Location, ForciblyRelease.No); // 終了処理
                }
                else
                {
                    msg = "バージョンアップ対象のプログラムはありませんでした。";
                }
                // The update outcome is only logged, not shown, and cleanup continues.
                Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + msg);

                //----------
                // DBフォルダの削除
                //----------
                if (cls_Fle.Gf_DelDir(sWrkPath, 0) == -1)
                {
                    // A failed folder deletion (-1) is reported but does not stop the run; the
                    // success message below still follows.
                    msg = "作業フォルダの削除に失敗しました。";
                    Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":" + msg);
                    MessageBox.Show(msg, "異常中断", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                //----------
                //終了処理
                //----------
                bgwLormeNo.ReportProgress(5);
                msg = "バックアップが正常終了しました。";
                MessageBox.Show(msg, "正常終了", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Exceptions from steps without their own handler, such as work-folder preparation
                // or the update check, arrive here; after the box the method returns, and the
                // completed handler still exits.
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":" + ex.Message);
                MessageBox.Show(ex.Message, "異常中断", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// バックグラウンドの進捗
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwLormeNo_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Rebuilt on every call; each string's position in the array is the stage number
            // passed to ReportProgress.
            String[] astr = new String[6] { "事前準備中です・・・", "DBの最適化中です・・・", "バックアップデータの作成中です・・・", "バックアップデータを送信しています・・・", "バージョンアップの確認中です・・・", "完了" };
            // Runs on the UI thread, so the label can be set directly; a progress value outside 0
            // to 5 would throw IndexOutOfRangeException.
            LblStatus.Text = astr[e.ProgressPercentage];
            Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":" + astr[e.ProgressPercentage]);
        }

        /// <summary>
        /// バックグラウンドの完了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwLormeNo_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Raised once DoWork returns by any path, including after an exception caught there.
            Gc_Method.LogOutput.Info(MethodBase.GetCurrentMethod().Name + ":バックアップが終了しました。");
            // Ends the whole process with exit code 0 in every case, so the exit code does not
            // distinguish success from failure.
            Environment.Exit(0);
        }

        /// <summary>
        /// DBを最適化
        /// </summary>
        private bool Optimization()
        {
            // Checks three prerequisites in order (database file, password constant, script file),
            // then runs the script under cscript and judges the result by its exit code.
            try
            {
                string errmsg = "";

                string sPath = Gc_Variable.Gs_PGPATH + "\\" + Gc_Variable.Gs_VANDBFILE;
                if (File.Exists(sPath) == false)
                {
                    errmsg = sPath + "がありません。";
                    Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":" + errmsg);
                    MessageBox.Show(errmsg, "異常中断", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                string sCommon = "";
                sCommon = Gc_Constant.Gs_LNK_PWD;
                // An empty password constant stops the run before the script is started.
                if (sCommon == "")
                {
                    errmsg = "最適化するファイルのパスワードが定義されていません。";
                    Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":" + errmsg);
                    MessageBox.Show(errmsg, "異常中断", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                //最適化スクリプトの確認
                string vbs_path = Gc_Variable.Gs_MAINPATH + "\\Optimization.vbs";
                if (File.Exists(vbs_path) == false)
                {
                    errmsg = vbs_path + "がありません。";
                    Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":" + errmsg);
                    MessageBox.Show(errmsg, "異常中断", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // SysWOW64 exists on 64-bit Windows and holds the 32-bit script host, so it is
                // tried first; on 32-bit Windows only system32 exists.
                string vbs_exe = @"C:\Windows\SysWOW64\cscript.exe";
                if (File.Exists(vbs_exe) == false)
                {
                    vbs_exe = @"C:\Windows\system32\cscript.exe";
                    if (File.Exists(vbs_exe) == false)
                    {
                        errmsg = "VBScript実行プログラムがありません。";
                        Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":" + errmsg);
                        MessageBox.Show(errmsg, "異常中断", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                // Each of the three arguments (script path, database path, password) is wrapped in
                // double quotes so that values containing spaces stay single arguments.
                string vbs_param = "\"" + vbs_path + "\" \"" + sPath + "\" \"" + sCommon + "\"";
                using (Process cls_Process = new Process())
                {
                    cls_Process.StartInfo.FileName = vbs_exe;
                    // The working directory is cscript's own folder: for
                    // C:\Windows\SysWOW64\cscript.exe, the text up to the last backslash gives
                    // C:\Windows\SysWOW64.
                    cls_Process.StartInfo.WorkingDirectory = vbs_exe.Substring(0, vbs_exe.LastIndexOf("\\"));
                    cls_Process.StartInfo.Arguments = vbs_param;
                    cls_Process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                    cls_Process.StartInfo.CreateNoWindow = true;
                    cls_Process.Start();
                    // Blocks the worker thread until the script ends, with no time limit.
                    cls_Process.WaitForExit();

                    // Any nonzero exit code counts as failure; returning inside the using block
                    // still disposes the process.
                    if (cls_Process.ExitCode != 0)
                    {
                        errmsg = sPath + "の最適化に失敗しました。";
                        Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":" + errmsg);
                        MessageBox.Show(errmsg, "異常中断", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    cls_Process.Close();
                }
            }
            catch (Exception e)
            {
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":" + e.Message);
                MessageBox.Show(e.Message, "異常中断", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// バックアップCSV作成
        /// </summary>
        private bool MakeBackupCsv()
        {
            // Opens the database through Jet OLE DB 4.0 with the shared password and writes one
            // file per matching table into the work folder: a header line first, then one line per
            // row.
            try
            {
                xFLE cls_Fle = new xFLE();
                string msg = "";
                string sWrkPath = Gc_Variable.Gs_WRKDIR;

                // 作業場所作成
                if (!Directory.Exists(sWrkPath)) { cls_Fle.Gf_MakeDir(sWrkPath); }
                // 作業場所初期化
                cls_Fle.Gf_AllDelFile(sWrkPath);

                //DBファイル名
                string sDbPath = Gc_Variable.Gs_PGPATH + "\\" + Gc_Variable.Gs_VANDBFILE;

                //----------
                //DBファイルの存在確認
                //----------
                if (!File.Exists(sDbPath))
                {
                    msg = sDbPath + "がありません。";
                    Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":" + msg);
                    MessageBox.Show(msg, "異常中断", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                //----------
                // DB接続
                //----------
                OleDbConnectionStringBuilder ConnString=new OleDbConnectionStringBuilder();
                // Building the string with the builder keeps values such as the path and password
                // correctly quoted in the connection string.
                ConnString["Provider"]          = "Microsoft.Jet.OLEDB.4.0";
                ConnString["Data Source"]       = sDbPath;
                ConnString["Jet OLEDB:Database Password"] = Gc_Constant.Gs_LNK_PWD;

                using (OleDbConnection cls_Conn = new OleDbConnection(ConnString.ConnectionString))
                {
                    using(OleDbCommand cls_Comm = new OleDbCommand())
                    {
                        cls_Comm.Connection     = cls_Conn;
                        cls_Conn.Open();           // ＤＢオープン

                        // GetSchema("Tables") lists every table the provider reports; the name
                        // filter below picks which ones are dumped.
                        foreach (DataRow row in cls_Conn.GetSchema("Tables").Rows)
                        {
                            // テーブル名を取得
                            string sTblNam      = row["TABLE_NAME"].ToString();

                            // The length check comes first, so Substring(0, 2) cannot throw on a
                            // one-letter name. The comparison ignores case, so "td_x" or "Tm1"
                            // qualify but "TX1" does not.
                            if (sTblNam.Length >= 2
                                && (string.Compare(sTblNam.Substring(0, 2), "TD", true) == 0 || string.Compare(sTblNam.Substring(0, 2), "TM", true) == 0))
                            {
                                //CSVファイルの読込
                                string sCsvPath = sWrkPath + "\\" + sTblNam + ".csv";
                                if (File.Exists(sCsvPath))
                                {
                                    // A -1 from Gf_DelFile counts as failure and aborts the whole
                                    // dump.
                                    if (cls_Fle.Gf_DelFile(sCsvPath) == -1)
                                    {
                                        msg = "バックアップ対象ファイルの事前削除に失敗しました(" + sCsvPath + ")";
                                        Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":" + msg);
                                        MessageBox.Show(msg, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return false;
                                    }
                                }
                                // The file opens in append mode, but any older file was deleted
                                // above, so each table's file starts empty. Despite the .csv
                                // extension, fields are separated by tabs, and the text is encoded
                                // in Shift_JIS.
                                using (StreamWriter sw = new StreamWriter(sCsvPath, true, System.Text.Encoding.GetEncoding("Shift_JIS")))
                                {
                                    // フィールド名の取得
                                    string sFldNam = "";
                                    string fldName = "";

                                    // The third restriction value is the table name, which limits
                                    // the column schema to this table.
                                    DataTable schemaTable = cls_Conn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, sTblNam });

                                    int columnOrdinalForName = schemaTable.Columns["COLUMN_NAME"].Ordinal;
                                    int columnOrdinalForOrdinal = schemaTable.Columns["ORDINAL_POSITION"].Ordinal;

                                    // Columns are ordered by ORDINAL_POSITION and joined with
                                    // tabs: positions 1 ID and 2 NAME give "ID\tNAME". The first
                                    // name gets no leading tab because sFldNam is still empty at
                                    // that point.
                                    foreach (var custom in schemaTable.Rows
                                            .Cast<DataRow>()
                                            .OrderBy(r => r.ItemArray[columnOrdinalForOrdinal])
                                            .Select(r => new { PositionValue = r.ItemArray[columnOrdinalForOrdinal].ToString(), ColumnName = r.ItemArray[columnOrdinalForName].ToString() }))
                                    {
                                        fldName = custom.ColumnName;
                                        if (sFldNam != "")
                                        {
                                            sFldNam += "\t";
                                        }
                                        sFldNam += fldName;
                                    }
                                    sw.WriteLine(sFldNam);

                                    // The table name is bracketed and any ] inside it is doubled,
                                    // so a table named a]b becomes [a]]b].
                                    cls_Comm.CommandText = "SELECT * FROM [" + sTblNam.Replace("]", "]]") + "]";
                                    using (OleDbDataReader cls_Rdr = cls_Comm.ExecuteReader())
                                    {
                                        while (cls_Rdr.Read())
                                        {
                                            string vStr = "";
                                            // Each value goes through ToString, which turns DBNull
                                            // into an empty string, then through CnvMdb2Csv before
                                            // the values are joined with tabs.
                                            for (int iLoop = 0; iLoop < cls_Rdr.FieldCount; iLoop++)
                                            {
                                                if (iLoop != 0)
                                                {
                                                    vStr += "\t";
                                                }
                                                vStr += CnvMdb2Csv(cls_Rdr[iLoop].ToString());
                                            }
                                            sw.WriteLine(vStr);
                                        }
                                    }
                                }
                            }
                        }
                        cls_Conn.Close();
                    }
                }
            }
            catch (Exception e)
            {
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":" + e.Message);
                MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// DB値のCSV化
        /// </summary>
        private string CnvMdb2Csv(string avFrField)
        {
            // Keeps each record on one line and the tab separator unambiguous by replacing line
            // breaks with @@@ and tabs with $$$.
            try
            {
                string sToField = avFrField;

                // \r\n is replaced first so a Windows line break becomes a single @@@: "a\r\nb"
                // gives "a@@@b", whereas replacing \r and \n first would give "a@@@@@@b".
                sToField = sToField.Replace("\r\n", "@@@");
                sToField = sToField.Replace("\r", "@@@");
                sToField = sToField.Replace("\n", "@@@");
                sToField = sToField.Replace("\t", "$$$");
                // Removes a midnight time part, so a date-time value ending in " 0:00:00" keeps
                // only its date; the same text is removed wherever else it appears in a field.
                sToField = sToField.Replace(" 0:00:00", "");
                // Only the exact text 0.0000 becomes 0; values such as "1.0000" or "0.00" stay as
                // they are.
                if (sToField == "0.0000")
                {
                    sToField = "0";
                }
                return sToField;
            }
            catch (Exception e)
            {
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":" + avFrField + "の変換に失敗しました。");
                MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Rethrown after logging and showing a box, so MakeBackupCsv's catch shows a
                // second box and returns false.
                throw e;
            }
        }

        /// <summary>
        /// サーバへ送信
        /// </summary>
        private bool SendBackup()
        {
            // Packs the work folder's files, sends the archive, then records the send time; each
            // failing step shows its own message and returns false.
            try
            {
                xARC cls_Arc = new xARC();
                xBAS cls_Bas = new xBAS();
                string msg = "";
                // The archive name is a bare file name built from two shared values. Gf_CompTar
                // resolves it against the work folder it switches to, so the archive is created in
                // that folder.
                string sCmpFile = Gc_Variable.Gs_KOUCD + Gc_Variable.Gs_TENCD + ".tar";

                // The files are listed before the archive exists, so the archive cannot include
                // itself.
                string[] saTarFiles = Directory.GetFiles(Gc_Variable.Gs_WRKDIR, "*.*");
                // 取得数チェック
                if (saTarFiles.Length == 0)
                {
                    msg = "バックアップデータのファイル名取得に失敗しました。";
                    Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":" + msg);
                    MessageBox.Show(msg, "送信失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // バックアップ対象ファイルの圧縮処理
                if (cls_Arc.Gf_CompTar(sCmpFile, Gc_Variable.Gs_WRKDIR, saTarFiles) == false)
                {
                    msg = "バックアップデータの圧縮に失敗しました。";
                    Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":" + msg);
                    MessageBox.Show(msg, "送信失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // バックアップファイルをサーバへ送信
                if (cls_Bas.Gf_ConnectProc(Gc_Variable.Gs_NETOPT, "バックアップ", Gc_Variable.Gs_WRKDIR, sCmpFile, "", "") == false)
                {
                    msg = "バックアップデータの送信に失敗しました。";
                    Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":" + msg);
                    MessageBox.Show(msg, "送信失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // バックアップした日付書き込み
                if(cls_Bas.Gf_WriteText(Gc_Variable.Gs_MAINPATH + "\\" + Gc_Constant.Gs_LSTTIME, System.DateTime.Now.ToString()) == false)
                {
                    // Reached when writing the send time to Gs_LSTTIME under the main path fails;
                    // that time is DateTime.Now in the current culture's default format.
                    msg = "バックアップ日付情報の生成に失敗しました。";
                    Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":" + msg);
                    MessageBox.Show(msg, "送信失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch (Exception e)
            {
                Gc_Method.LogOutput.Error(MethodBase.GetCurrentMethod().Name + ":" + e.Message);
                MessageBox.Show(e.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it is non-null; base.Dispose runs in either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region デザイナ生成コード

        /// <summary>
        /// WorkerReportsProgress must be true, or ReportProgress in DoWork throws
        /// InvalidOperationException. The bar uses the Marquee style, so it animates continuously
        /// and the progress values only change the label.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbProgressBar = new System.Windows.Forms.ProgressBar();
            this.LblStatus = new System.Windows.Forms.Label();
            this.bgwLormeNo = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // pbProgressBar
            // 
            this.pbProgressBar.Location = new System.Drawing.Point(15, 103);
            this.pbProgressBar.MarqueeAnimationSpeed = 30;
            this.pbProgressBar.Maximum = 10;
            this.pbProgressBar.Name = "pbProgressBar";
            this.pbProgressBar.Size = new System.Drawing.Size(448, 36);
            this.pbProgressBar.Step = 1;
            this.pbProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pbProgressBar.TabIndex = 2;
            // 
            // LblStatus
            // 
            this.LblStatus.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblStatus.Location = new System.Drawing.Point(12, 27);
            this.LblStatus.Name = "LblStatus";
            this.LblStatus.Size = new System.Drawing.Size(452, 23);
            this.LblStatus.TabIndex = 3;
            this.LblStatus.Text = "バックアップ確認";
            this.LblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bgwLormeNo
            // 
            this.bgwLormeNo.WorkerReportsProgress = true;
            this.bgwLormeNo.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLormeNo_DoWork);
            this.bgwLormeNo.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwLormeNo_ProgressChanged);
            this.bgwLormeNo.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLormeNo_RunWorkerCompleted);
            // 
            // LormeNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(476, 239);
            this.ControlBox = false;
            this.Controls.Add(this.LblStatus);
            this.Controls.Add(this.pbProgressBar);
            this.Name = "LormeNo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "バックアップ";
            this.Shown += new System.EventHandler(this.LormeNo_Shown);
            this.ResumeLayout(false);

        }

        #endregion
    }

    /// <summary>
    /// Entry point: the shared startup routine must succeed before any form is created.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Gc_StartUp cls_Start = new Gc_StartUp();

            // A false result ends the process before Application.Run, and Gb_DblStart decides
            // which message explains why.
            if(!cls_Start.Main(Assembly.GetExecutingAssembly().Location, args))
            {
                if (Gc_Variable.Gb_DblStart)
                {
                    MessageBox.Show(Gc_Variable.Gs_APPNAME + "は既に起動されています。", "エラー"
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(Gc_Variable.Gs_APPNAME + "の初期設定に失敗しました。", "エラー"
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                Environment.Exit(0);
            }
            // These calls must come before the first window is created;
            // SetCompatibleTextRenderingDefault throws if a window already exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new LormeNo());
        }
    }
}
