/*
 * Calls the sobctdhdh table function with filter values from the print form, pivots its rows
 * through reportlib, then adds so_lan_temp to the same DataSet. Errors are recorded, not thrown,
 * so callers must check Exception.
 */
using System;
using System.Data;
using PELDERIX.Global;
using DirMain = global::Sobctdhdh.DirMain;
namespace PELDERIX.Business
{
    public class Sobctdhdh : BusinessTier
    {
        public Sobctdhdh()
        {
        }

        public override DataSet ReadData()
        {
            DataSet myData = new DataSet("Sobctdhdh");
            try
            {
                // Cleared first so an error from an earlier call is not read as this call's.
                Exception = null;

                // Every value sits inside a quoted SQL literal, so text filters have single quotes
                // doubled; ab'c becomes ab''c.
                string sql = String.Format(@"SELECT * FROM sobctdhdh('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}')",
                                           new object[]
                                                   {
                                                       Public.Convert_to_en_US(DirMain.fPrint.txtOrig_date1.Value),
                                                       Public.Convert_to_en_US(DirMain.fPrint.txtOrig_date2.Value),
                                                       Public.Convert_to_en_US(DirMain.fPrint.txtPlan_date1.Value),
                                                       Public.Convert_to_en_US(DirMain.fPrint.txtPlan_date2.Value),
                                                       Public.Get_String(DirMain.fPrint.txtSo_po.Value).Replace("'", "''"),
                                                       Public.Get_String(DirMain.fPrint.txtMa_kh.Value).Replace("'", "''"),
                                                       Public.Get_String(DirMain.fPrint.txtNh_kh1.Value).Replace("'", "''"),
                                                       Public.Get_String(DirMain.fPrint.txtMa_dvcs.Value).Replace("'", "''")
                                                   });

                // The function call becomes derived table A, grouped by so_po, ma_vt, orig_date
                // and plan_date, with the other columns reduced by max().
                myData = reportlib.PivotTable("Sobctdhdh", "(" + sql + ")" + " A", "so_po, ma_vt, orig_date, plan_date", "plan_date", "so_lan", "status, so_luong", "max(ma_kh) ma_kh, max(ten_kh) ten_kh, max(rcv) rcv, max(ten_vt) ten_vt, max(rcvd_date) rcvd_date, max(dvt) dvt, max(chenh_lech) chenh_lech", 1, "SobctdhdhH");

                Sql.SQLRetrieve(Public.cn, "SELECT * FROM so_lan_temp", "so_lan_temp", ref  myData);

                return myData;

            }
            catch (Exception ex)
            {
                // The returned DataSet is empty if the failure came before the pivot assignment.
                Exception = ex;
                AffectedRecords = 0;
                return myData;
            }

        }
    }
}
