// Stand-in for the Crystal Reports engine, viewer and printer, which no registry serves: a
// report loads its template file (a missing one fails), takes a data table and named
// variables and lays them out as a plain-text page; printing writes that page to standard
// output once a copy, and the viewer shows it. It is not the maker's code.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        DataTable data = new DataTable();
        readonly Dictionary<string, object> variables = new Dictionary<string, object>();

        public void Load(string fileName)
        {
            if (!File.Exists(fileName)) throw new FileNotFoundException("Report template not found: " + fileName, fileName);
        }

        public void SetDataSource(DataTable table) { data = table; }

        public void SetParameterValue(string name, object value) { variables[name] = value; }

        public void PrintToPrinter(int copies, bool collated, int startPage, int endPage)
        {
            for (int i = 0; i < copies; i++) Console.Out.Write(Page());
            Console.Out.Flush();
        }

        internal string Page()
        {
            StringBuilder page = new StringBuilder();
            foreach (KeyValuePair<string, object> variable in variables) page.AppendLine(variable.Key + ": " + variable.Value);
            page.AppendLine(string.Join("\t", data.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
            foreach (DataRow row in data.Rows) page.AppendLine(string.Join("\t", row.ItemArray));
            return page.ToString();
        }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : TextBox
    {
        public CrystalReportViewer()
        {
            Multiline = true;
            ReadOnly = true;
            ScrollBars = ScrollBars.Both;
            WordWrap = false;
        }

        public CrystalDecisions.CrystalReports.Engine.ReportDocument ReportSource
        {
            set { Text = value.Page(); }
        }
    }
}
