/*
 * xUnit tests that run the real forms against a PostgreSQL database loaded once from data.sql.
 * Drive starts an entry point on an STA thread and every 100 ms hands the top visible form to the
 * current step. Each step fills fields, picks lookup rows, clicks buttons or menu items, or closes
 * dialogs, always through BeginInvoke. Other tests call PivotTable and the Sobctdhdh business
 * object's ReadData directly, with filters set on a fresh frmFilter. Parallel runs are disabled
 * because the tests share static state: Public.cn, Session, M_LAN, DirMain.fPrint and Console.Out.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using FA.Form.Control;
using FA.Global;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sobctdhdh.Tests
{
    // Each test starts behind the login: the connection, settings and messages as Main loads
    // them, and the shipped user in Session.
    public class JobTests : IDisposable
    {
        /// <summary>
        /// Runs once, before any instance, over its own short-lived connection, so the data is in
        /// place before the constructor opens Public.cn.
        /// </summary>
        static JobTests()
        {
            Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.sql")));
        }

        /// <summary>
        /// xUnit builds one instance per test, so each test opens its own connection and Dispose
        /// closes it. CreatePublic also resets M_LAN from the settings after a test has changed it.
        /// </summary>
        public JobTests()
        {
            Public.CreateConnetion();
            Public.CreatePublic();
            // Set before InitMessage, because messages are loaded by system id.
            Public.SysID = "Sobctdhdh";
            FA.Global.Message.InitMessage(Public.SysID);
            Session.UserName = "admin";
            Session.DfUnit = "CTY";
        }

        public void Dispose()
        {
            Public.CloseConnection();
        }

        [Fact]
        public void Start_RefusesAWrongPasswordThenOpensTheFilterDialog_CancelClosesTheConnection()
        {
            // Main is non-public, so it is reached by reflection. The steps log in with a wrong
            // password, close the message, log in as admin, then cancel the filter dialog, whose
            // caption is message 000.
            Drive(() => typeof(DirMain).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null),
                  f => Login(f, "wrong"),
                  f => f.GetType().Name == "MessageBoxForm" && Close(f),
                  f => Login(f, "admin"),
                  f => f is frmFilter && f.Text == FA.Global.Message.Str("000") && Click(f, "btnCancel"));
            Assert.Equal(ConnectionState.Closed, Public.cn.State);
        }

        [Fact]
        public void FilterDialog_DefaultsToThisMonthTheUsersUnitAndCaptions()
        {
            Drive(DirMain.PrintReport, f =>
            {
                if (!(f is frmFilter)) return false;
                DateTime first = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                Assert.Equal(first, DirMain.fPrint.txtOrig_date1.Value);
                Assert.Equal(first, DirMain.fPrint.txtPlan_date1.Value);
                // Only the date part is compared, since a DateTime given to the date edit keeps
                // its time of day.
                Assert.Equal(DateTime.Today, ((DateTime)DirMain.fPrint.txtOrig_date2.Value).Date);
                Assert.Equal(DateTime.Today, ((DateTime)DirMain.fPrint.txtPlan_date2.Value).Date);
                // "CTY" is the unit that the constructor put in Session.DfUnit.
                Assert.Equal("CTY", DirMain.fPrint.txtMa_dvcs.Value);
                Assert.Equal("admin", f.Controls.OfType<StatusBar>().Single().Panels[0].Text);
                Assert.Equal(FA.Global.Message.Str("008"), DirMain.fPrint.lblMa_kh.Text);
                Assert.Equal(FA.Global.Message.Str("100"), DirMain.fPrint.tabPage1.Text);
                return Click(f, "btnCancel");
            });
        }

        [Fact]
        public void Template_ChoiceSetsTheTitleInTheUsersLanguage()
        {
            Drive(DirMain.PrintReport, f =>
            {
                if (!(f is frmFilter)) return false;
                // Each template choice refills txtTitle. After M_LAN becomes "E" the title comes
                // from rep_title2.
                Assert.Equal(reportlib.dtReports.Rows[0]["rep_title"], DirMain.fPrint.txtTitle.Value);
                DirMain.fPrint.cboMau_Bao_Cao.SelectedIndex = 1;
                Assert.Equal(reportlib.dtReports.Rows[1]["rep_title"], DirMain.fPrint.txtTitle.Value);
                Public.M_LAN = "E";
                DirMain.fPrint.cboMau_Bao_Cao.SelectedIndex = 0;
                Assert.Equal(reportlib.dtReports.Rows[0]["rep_title2"], DirMain.fPrint.txtTitle.Value);
                return Click(f, "btnCancel");
            });
        }

        [Fact]
        public void Lookup_ListsTheMatchingRowsAndPutsThePickedCodeIntoTheField()
        {
            // The TN lookup lists TN1 and TN2, and picking TN2 with OK fills the field. The TKH
            // lookup is left with Cancel, so txtMa_kh stays "". For any form that is not a
            // Selectlib, Pick gets a null button and waits.
            Drive(DirMain.PrintReport,
                  f => f is frmFilter && Click(f, "btnNh_kh1"),
                  f => Pick(f, "TN2", new[] { "TN1", "TN2" }, f as Selectlib == null ? null : f.AcceptButton),
                  f => f is frmFilter && "TN2".Equals(DirMain.fPrint.txtNh_kh1.Value) && Click(f, "btnMa_kh"),
                  f => Pick(f, "TKH1", new[] { "TKH1", "TKH2" }, f as Selectlib == null ? null : f.CancelButton),
                  f => f is frmFilter && "".Equals(DirMain.fPrint.txtMa_kh.Value) && Click(f, "btnCancel"));
        }

        [Fact]
        public void Report_ShowsTheRoundsOfEachLineUnderTheTemplatesHeader()
        {
            Drive(DirMain.PrintReport,
                  f => RunReport(f, 0),
                  f => Browse(f, grid =>
                  {
                      Assert.Equal(FA.Global.Options.Str("m_process"), DirMain.fPrint.pnContent.Text);
                      // Template 0 gets two fixed rows (Proc gives 2 only when merge_yn is 1)
                      // above the four January lines.
                      Assert.Equal(2 + 4, grid.Rows.Count);
                      Assert.Equal("chenh_lech", grid.Cols[grid.Cols.Count - 1].Name);
                      int round2 = grid.Cols.IndexOf(grid.Cols["so_lan___2___so_luong"]), so_po = grid.Cols.IndexOf(grid.Cols["so_po"]);
                      // Row 0 holds the round header, row 1 the value column's name, then one
                      // value per line. DBNull marks a line with no round 2.
                      Assert.Equal(new object[] { "Lần 2", "so_luong", 5m, DBNull.Value, 6m, DBNull.Value }, Enumerable.Range(0, 6).Select(r => grid[r, round2]));
                      Assert.Equal(new object[] { "so_po", "so_po", "TPO1", "TPO1", "TPO2", "TPO4" }, Enumerable.Range(0, 6).Select(r => grid[r, so_po]));
                      Assert.Equal(10, grid[2, grid.Cols.Count - 1]);
                      Assert.Equal("Lần 10", grid[0, grid.Cols.IndexOf(grid.Cols["so_lan___10___status"])]);
                  }, 1),
                  f => Browse(f, grid => Assert.Equal("Lần 2", grid[0, grid.Cols.IndexOf(grid.Cols["so_lan___2___so_luong"])]), -1),
                  f => RunReport(f, 1),
                  f => Browse(f, grid =>
                  {
                      // Template 1 has a single fixed row that holds the column names, so Caption
                      // gives the name back.
                      Assert.Equal(1 + 4, grid.Rows.Count);
                      Assert.Equal("so_lan___2___so_luong", grid.Cols["so_lan___2___so_luong"].Caption);
                  }, -1),
                  f => f is frmFilter && Click(f, "btnCancel"));
        }

        [Fact]
        public void Report_StopsOnAnEmptyDateAndShowsAFailingQuery()
        {
            // Renaming the database function makes the query fail. The finally block restores it
            // even when the test fails, since later tests need it.
            Execute("ALTER FUNCTION sobctdhdh RENAME TO sobctdhdh_off");
            try
            {
                // The first OK stops on the emptied plan date. The second run reaches the failing
                // query: its error is shown, the content panel stays "", and no browse window
                // opens. Each assignment sits inside the step's condition so the step stays a
                // single bool.
                Drive(DirMain.PrintReport,
                      f => f is frmFilter && (DirMain.fPrint.txtPlan_date2.Value = null) == null && Click(f, "btnOk"),
                      f => f.GetType().Name == "MessageBoxForm" && Close(f),
                      f => f is frmFilter && DirMain.fPrint.pnContent.Text == "" && RunReport(f, 0),
                      f => f.GetType().Name == "MessageBoxForm" && Close(f),
                      f => f is frmFilter && !Application.OpenForms.OfType<ReportBrowse>().Any() && Click(f, "btnCancel"));
            }
            finally
            {
                Execute("ALTER FUNCTION sobctdhdh_off RENAME TO sobctdhdh");
            }
        }

        [Fact]
        public void PivotTable_MakesAColumnPerPivotValueAndValueColumn_MaxOrSum()
        {
            string source = "(VALUES ('a', 1, 5), ('a', 1, 2), ('a', 2, 7), ('b', 2, 3)) AS A(k, r, q)";
            // With r pivoted and k grouped, row a gets n = 3, max(5, 2) = 5 for r = 1 and 7 for r
            // = 2. Row b has no r = 1 value, so it gets DBNull, and 3 for r = 2. With sum(), r = 1
            // for a gives 5 + 2 = 7 as a long.
            DataSet ds = PELDERIX.Global.reportlib.PivotTable("P", source, "k", "k", "r", "q", "count(*) n", 1, "H");
            Assert.Equal(new object[] { 1, 2 }, ds.Tables["H"].Rows.Cast<DataRow>().Select(row => row[0]));
            Assert.Equal(new[] { "k", "n", "r___1___q", "r___2___q" }, ds.Tables["P"].Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new object[] { "a", 3L, 5, 7 }, ds.Tables["P"].Rows[0].ItemArray);
            Assert.Equal(new object[] { "b", 1L, DBNull.Value, 3 }, ds.Tables["P"].Rows[1].ItemArray);
            ds = PELDERIX.Global.reportlib.PivotTable("P", source, "k", "k", "r", "q", "count(*) n", 0, "H");
            Assert.Equal(7L, ds.Tables["P"].Rows[0]["r___1___q"]);
        }

        [Fact]
        public void ReadData_EachFilterNarrowsTheLinesAndTheRounds()
        {
            // The fields that Lines changes belong to DirMain.fPrint, which ReadData is expected
            // to read.
            DirMain.fPrint = new frmFilter();
            SetJanuary(DirMain.fPrint);
            Assert.Equal("TPO1/TVT1 TPO1/TVT2 TPO2/TVT1 TPO4/TVT2 | 1 2 3 10", Lines());
            Assert.Equal("TPO2/TVT1 | 1 2", Lines(DirMain.fPrint.txtSo_po, "TPO2"));
            // A quote in the filter value matches nothing rather than breaking the query, so both
            // tables come back empty.
            Assert.Equal(" | ", Lines(DirMain.fPrint.txtSo_po, "TPO2'"));
            Assert.Equal("TPO2/TVT1 TPO4/TVT2 | 1 2 10", Lines(DirMain.fPrint.txtMa_kh, "TKH2"));
            Assert.Equal("TPO1/TVT1 TPO1/TVT2 | 1 2 3", Lines(DirMain.fPrint.txtNh_kh1, "TN1"));
            Assert.Equal("TPO2/TVT1 | 1 2", Lines(DirMain.fPrint.txtMa_dvcs, "TDV"));
            Assert.Equal("TPO2/TVT1 | 1 2", Lines(DirMain.fPrint.txtOrig_date1, new DateTime(2026, 1, 6)));
            Assert.Equal("TPO1/TVT2 TPO2/TVT1 TPO4/TVT2 | 1 2 10", Lines(DirMain.fPrint.txtPlan_date1, new DateTime(2026, 1, 11)));
            Assert.Equal("TPO1/TVT1 TPO1/TVT2 TPO2/TVT1 TPO4/TVT2 TPO3/TVT1 | 1 2 3 10", Lines(DirMain.fPrint.txtPlan_date2, new DateTime(2026, 3, 1)));
        }

        [Fact]
        public void Print_WritesThePageAndPreviewShowsTheSame()
        {
            // The printing stub writes pages to standard output, so that output is captured here
            // and restored in finally.
            TextWriter stdout = Console.Out;
            StringWriter printer = new StringWriter();
            Console.SetOut(printer);
            try
            {
                // Menu items 2 and 3 are queued together. The viewer that opens must show exactly
                // the text printed so far.
                Drive(DirMain.PrintReport,
                      f => f is frmFilter && (DirMain.fPrint.txtSo_po.Value = "TPO2") != null && RunReport(f, 0),
                      f => f is ReportBrowse && Menu(f, 2) && Menu(f, 3),
                      f => f.Controls.OfType<CrystalReportViewer>().Any(v => v.Text == printer.ToString()) && Close(f),
                      f => f is ReportBrowse && Close(f),
                      f => f is frmFilter && Click(f, "btnCancel"));
            }
            finally
            {
                Console.SetOut(stdout);
            }
            Assert.StartsWith("title: " + reportlib.dtReports.Rows[0]["rep_title"] + Environment.NewLine, printer.ToString());
            Assert.Contains("000: " + FA.Global.Message.Str("000"), printer.ToString());
            Assert.Contains("\tso_lan___2___status\tso_lan___2___so_luong" + Environment.NewLine + "TPO2\tTVT1\t", printer.ToString());
            Assert.EndsWith("\tĐủ\t4\tĐủ\t6" + Environment.NewLine, printer.ToString());
        }

        static void Execute(string sql)
        {
            using (NpgsqlConnection cn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["Sobctdhdh"].ConnectionString))
            {
                cn.Open();
                // Uses its own connection, apart from Public.cn, so it works before the
                // constructor runs and while a test has renamed the function.
                new NpgsqlCommand(sql, cn).ExecuteNonQuery();
            }
        }

        static void SetJanuary(frmFilter filter)
        {
            // The chained assignments give both date pairs the same January range. The unit, which
            // the dialog fills from Session.DfUnit, is cleared so it does not narrow the lines.
            filter.txtOrig_date1.Value = filter.txtPlan_date1.Value = new DateTime(2026, 1, 1);
            filter.txtOrig_date2.Value = filter.txtPlan_date2.Value = new DateTime(2026, 1, 31);
            filter.txtMa_dvcs.Value = "";
        }

        // The lines and rounds that ReadData returns with one filter changed.
        static string Lines(C1.Win.C1Input.C1TextBox field = null, object value = null)
        {
            // The old value is put back after the read, so each call differs from the SetJanuary
            // baseline in one filter only.
            object old = field?.Value;
            if (field != null) field.Value = value;
            DataSet ds = new PELDERIX.Business.Sobctdhdh().ReadData();
            if (field != null) field.Value = old;
            return string.Join(" ", ds.Tables["Sobctdhdh"].Rows.Cast<DataRow>().Select(r => r["so_po"] + "/" + r["ma_vt"])) + " | "
                   + string.Join(" ", ds.Tables["so_lan_temp"].Rows.Cast<DataRow>().Select(r => r[0]));
        }

        static bool RunReport(Form f, int template)
        {
            if (!(f is frmFilter)) return false;
            SetJanuary(DirMain.fPrint);
            // Returns false until the filter dialog is on top, then picks the template before
            // clicking OK.
            DirMain.fPrint.cboMau_Bao_Cao.SelectedIndex = template;
            return Click(f, "btnOk");
        }

        // Checks the browse window's grid, then clicks menu item (or closes the window for -1).
        static bool Browse(Form f, Action<FAGrid> check, int menu)
        {
            if (!(f is ReportBrowse)) return false;
            check(((ReportBrowse)f).grdLookUp);
            return menu < 0 ? Close(f) : Menu(f, menu);
        }

        static bool Pick(Form f, string code, string[] codes, IButtonControl button)
        {
            // A null button means this step is not for this form, so it returns false and Drive
            // retries on the next tick.
            if (button == null) return false;
            ListView list = f.Controls.OfType<ListView>().Single();
            Assert.Equal(codes, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            list.Items.Cast<ListViewItem>().Single(i => i.Text == code).Selected = true;
            f.BeginInvoke(new Action(button.PerformClick));
            return true;
        }

        static bool Login(Form f, string password)
        {
            if (f.Name != "frmLogin") return false;
            // The first box is the user and the second the password, in the order they were added
            // to the form.
            TextBox[] boxes = f.Controls.OfType<TextBox>().ToArray();
            boxes[0].Text = "admin";
            boxes[1].Text = password;
            f.BeginInvoke(new Action(f.AcceptButton.PerformClick));
            return true;
        }

        static bool Click(Form f, string button)
        {
            // The click is queued with BeginInvoke because it may open a modal dialog. Called
            // directly, that dialog would block this step from returning, so step would not
            // advance and the same step would run again inside the dialog's loop.
            f.BeginInvoke(new Action(((Button)f.Controls.Find(button, true)[0]).PerformClick));
            return true;
        }

        static bool Menu(Form f, int item)
        {
            f.BeginInvoke(new Action(f.Menu.MenuItems[item].PerformClick));
            return true;
        }

        static bool Close(Form f)
        {
            f.BeginInvoke(new Action(f.Close));
            return true;
        }

        // Runs start on a UI thread; while it runs, each step in turn gets the top visible form
        // until it returns true. An assertion that fails in a step closes the forms and fails the test.
        static void Drive(Action start, params Func<Form, bool>[] steps)
        {
            Exception error = null;
            int step = 0;
            Thread ui = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100, Enabled = true };
                timer.Tick += (sender, e) =>
                {
                    // OpenForms keeps opening order, so the last visible form is the most recent
                    // dialog.
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                    try
                    {
                        // Only a step that returns true moves on. When it returns false, the same
                        // step gets the next tick.
                        if (top != null && step < steps.Length && steps[step](top)) step++;
                    }
                    catch (Exception failed)
                    {
                        error = new Exception("failed at step " + step, failed);
                        // Skips the remaining steps and closes the forms, newest first, so the
                        // modal loops unwind and start returns.
                        step = steps.Length;
                        foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList()) form.BeginInvoke(new Action(form.Close));
                    }
                };
                try
                {
                    start();
                }
                catch (Exception failed)
                {
                    // A failing step's error is kept over any exception that start throws
                    // afterwards.
                    error = error ?? failed;
                }
                timer.Dispose();
            });
            // WinForms needs a single-threaded apartment.
            ui.SetApartmentState(ApartmentState.STA);
            // A hung UI thread does not keep the test process alive.
            ui.IsBackground = true;
            ui.Start();
            Assert.True(ui.Join(60000), "timed out at step " + step);
            if (error != null) throw error;
            // Fails when start returned before every step had run.
            Assert.Equal(steps.Length, step);
        }
    }
}
