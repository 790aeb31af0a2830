using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using FA.Form.Control;
using PELDERIX.Business;

namespace FA.Global
{
    public class reportlib : PELDERIX.Global.reportlib
    {
        public static DataTable dtReports;
        static ReportDocument report;
        static System.Windows.Forms.Form owner;

        // Loads the template rptFile into the report engine with the rows of dv.
        public reportlib(System.Windows.Forms.Form owner, string rptFile, DataView dv)
        {
            report = new ReportDocument();
            report.Load(rptFile);
            report.SetDataSource(dv.ToTable());
            reportlib.owner = owner;
        }

        // Lists the report templates of sysID in the combo, in the user's language, and selects the first.
        public static void InitComboReport(FACombo combo, string sysID)
        {
            dtReports = Public.Query("SELECT * FROM reports WHERE sysid = @p0 ORDER BY rep_id", sysID);
            combo.List = dtReports.Rows.Cast<DataRow>().Select(row => new FAList
            {
                Display = Public.Get_String(row[Public.M_LAN == "V" ? "rep_name" : "rep_name2"]),
                Value = Public.Get_String(row["rep_id"])
            }).ToArray();
            combo.SelectedIndex = 0;
        }

        public static void SetReportVar(string name, object value)
        {
            report.SetParameterValue(name, value);
        }

        // The messages of sysID become report variables named by their id.
        public static void SetReportVars(string sysID)
        {
            foreach (var message in Message.Load(sysID))
                SetReportVar(message.Key, message.Value);
        }

        public static void PrintReport(int copies)
        {
            report.PrintToPrinter(copies, false, 0, 0);
        }

        public static void ShowReport()
        {
            using (System.Windows.Forms.Form preview = new System.Windows.Forms.Form { Text = owner.Text, Size = new System.Drawing.Size(800, 600) })
            {
                preview.Controls.Add(new CrystalReportViewer { Dock = DockStyle.Fill, ReportSource = report });
                preview.ShowDialog(owner);
            }
        }
    }

    // Browse window of a report's rows, with a menu whose items hand their index to
    // OnReportProcEventHandler.
    public class ReportBrowse : System.Windows.Forms.Form
    {
        public delegate void ReportProcEventHandler(int nIndex);
        public event ReportProcEventHandler OnReportProcEventHandler;

        public BusinessTier boObject;
        public string SqlDataSouce, SysID, corder, rep_id;
        public BitArray MenuItemsEnable;
        public DataSet ds;
        public DataView dv;
        public FAGrid grdLookUp = new FAGrid { Dock = DockStyle.Fill };
        DataRow template;

        // Reads the data and, unless that failed, shows it over the active window.
        public new void Show()
        {
            ds = boObject.ReadData();
            if (boObject.Exception != null)
            {
                Public.PrintError(boObject.Exception);
                return;
            }
            dv = new DataView(ds.Tables[SqlDataSouce], "", corder, DataViewRowState.CurrentRows);
            template = reportlib.dtReports.Rows.Cast<DataRow>().First(row => Public.Get_String(row["rep_id"]) == rep_id);
            Text = Public.Get_String(template[Public.M_LAN == "V" ? "rep_title" : "rep_title2"]);
            Menu = new MainMenu();
            for (int i = 0; i < MenuItemsEnable.Count; i++)
                Menu.MenuItems.Add(Options.Str("m_menu" + i), (sender, e) => Proc(((MenuItem)sender).Index)).Enabled = MenuItemsEnable[i];
            Controls.Add(grdLookUp);
            Size = new System.Drawing.Size(900, 500);
            Proc(0);
            Show(ActiveForm);
        }

        // Refills the grid from dv, so each menu action starts from the plain header.
        void Proc(int nIndex)
        {
            grdLookUp.Rows.Fixed = Public.Get_Int(template["merge_yn"]) == 1 ? 2 : 1;
            grdLookUp.DataSource = dv;
            OnReportProcEventHandler?.Invoke(nIndex);
        }
    }
}
