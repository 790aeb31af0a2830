/*
 * Runs a report program: after login it shows a filter dialog listing report templates, and the
 * browse window built by ShowReport shows the data and sends menu actions to ReportProc. The
 * static fields fPrint and oReportBrowse are shared by every method, so ShowReport must run before
 * Print, ReportProc or Merge, which read the selected template row, the browse data and its grid.
 * Print loads the template's .rpt file and prints or shows it, and Merge regroups the grid headers
 * by round.
 */
using System;
using System.Data;
using PELDERIX.Business;
using FA.Global;

namespace Sobctdhdh
{
    public class DirMain
    {
        static string strOrder;

        public static string rep_id;
        public static frmFilter fPrint;

        static PELDERIX.Business.Sobctdhdh boSobctdhdh;
        static FA.Global.ReportBrowse oReportBrowse;

        [STAThread]
        static void Main()
        {
            Public.CreateConnetion();
            Public.CreatePublic();

            System.Windows.Forms.Application.CurrentCulture = Public.ci;
            try
            {
                if (Security.isLogin())
                {
                    Public.SysID = "Sobctdhdh";

                    FA.Global.Message.InitMessage(Public.SysID);
                    PrintReport();
                }
            }
            catch (Exception eError)
            {
                Public.PrintError(eError);
                // The connection is closed here because the close at the end of PrintReport is
                // skipped when an exception escapes.
                Public.CloseConnection();
            }
        }

        public static void PrintReport()
        {
            fPrint = new frmFilter();
            fPrint.Text = FA.Global.Message.Str("000");

            reportlib.InitComboReport(fPrint.cboMau_Bao_Cao, Public.SysID);
            // The connection is closed only once this modal dialog returns.
            fPrint.ShowDialog();
            fPrint.Dispose();
            Public.CloseConnection();
        }

        public static void ShowReport()
        {
            boSobctdhdh = new PELDERIX.Business.Sobctdhdh();
            rep_id = fPrint.cboMau_Bao_Cao.select.Value;
            // The sort order passed to the browse is always empty.
            strOrder = "";           
            oReportBrowse = new FA.Global.ReportBrowse();
            oReportBrowse.boObject = boSobctdhdh;
            oReportBrowse.SqlDataSouce = "Sobctdhdh";
            oReportBrowse.SysID = Public.SysID;
            oReportBrowse.corder = strOrder;
            oReportBrowse.rep_id = fPrint.cboMau_Bao_Cao.select.Value;
            // Ten menu flags, with only the first item disabled.
            oReportBrowse.MenuItemsEnable = new System.Collections.BitArray(new bool[]{false, true, true, true, true, true, true, true, true, true});
            oReportBrowse.OnReportProcEventHandler += new FA.Global.ReportBrowse.ReportProcEventHandler(ReportProc);
            oReportBrowse.Show();           
        }

        public static void Print(int nType)
        {
            // The template row is looked up by the combo's selected index, so the rows of
            // reportlib.dtReports must stay in combo order.
            string rpt = Public.Get_String(reportlib.dtReports.Rows[fPrint.cboMau_Bao_Cao.SelectedIndex]["rep_file"]);
            rpt = Public.Rpts_Path + rpt + ".rpt";
            new reportlib(fPrint, rpt, oReportBrowse.dv);
            reportlib.SetReportVar("title", fPrint.txtTitle.Value);
            reportlib.SetReportVars(Public.SysID);
            // nType 0 prints directly, and any other value calls ShowReport instead.
            if (nType == 0)
            {
                reportlib.PrintReport(1);
            }
            else
            {
                reportlib.ShowReport();
            }
        }

        static void ReportProc(int nIndex)
        {
            // Merge and the column move run on every menu event, index 0 included, and chenh_lech
            // is moved to be the last column; indexes other than 2 and 3 do nothing more.
            Merge(oReportBrowse.grdLookUp);
            oReportBrowse.grdLookUp.Cols["chenh_lech"].Move(oReportBrowse.grdLookUp.Cols.Count-1);         
            switch (nIndex)
            {
                case 0: return;
                case 2: 
                    Print(0);
                    break;
                case 3: 
                    Print(1); 
                    break;
            }
        }

        static void Merge(FA.Form.Control.FAGrid grid)
        {            
            // Header regrouping happens only when the selected template's merge_yn is 1.
            int merge_yn=Public.Get_Int(reportlib.dtReports.Rows[fPrint.cboMau_Bao_Cao.SelectedIndex]["merge_yn"]);
            if (merge_yn == 1)
            {  
                grid.Rows[1].AllowMerging = true;
                grid.Styles.Fixed.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                foreach (DataRow roundRow in oReportBrowse.ds.Tables["so_lan_temp"].Rows)
                {
                    for (int i = 0; i < grid.Cols.Count; i++)
                    {
                        string round = Public.Get_String(roundRow["so_lan"]);
                        // The round is matched with the "___" around it, so round "1" does not match
                        // the captions of round "10" or "11".
                        if (grid.Cols[i].Caption.Contains("___" + round + "___"))
                        {
                            // For example, a column captioned "___2___Qty" gets "Lần 2" in row 1
                            // and "Qty" in row 0.
                            grid[1,i] = "Lần " + round;
                            string caption = grid[0, i].ToString();
                            caption = caption.Substring(caption.LastIndexOf("___")+3);
                            grid[0, i] = caption;
                        }
                        // A column that matches no round gets the same text in both header rows
                        // and is marked for merging.
                        if (string.IsNullOrEmpty(Public.Get_String( grid[1, i])))
                        {
                            grid.Cols[i].AllowMerging = true;
                            grid[1, i] = grid[0, i];
                        }
                    }
                }
                // Swapping the two header rows puts the round labels above the column captions.
                grid.Rows.Move(0, 1);
            }
        }
    }
}
