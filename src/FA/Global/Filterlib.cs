using System.Data;
using System.Linq;
using System.Windows.Forms;
using FA.Form.Control;

namespace FA.Global
{
    public class Filterlib
    {
        // The date fields on the tab pages are required: the first empty one is reported,
        // selected and focused, and the result is false.
        public static bool CheckEmptyField(System.Windows.Forms.Form form, FATabControl tab)
        {
            foreach (TabPage page in tab.TabPages)
                foreach (FADateTime field in page.Controls.OfType<FADateTime>())
                    if (Public.Get_String(field.Value) == "")
                    {
                        MessageBox.Show(form, Options.Str("m_empty"), form.Text);
                        tab.SelectedTab = page;
                        field.Focus();
                        return false;
                    }
            return true;
        }
    }

    // Lookup dialog over the rows of "SELECT * FROM <table> WHERE <filter>": the row picked
    // (Enter, double-click or OK) puts its first column into the text box.
    public class Selectlib : System.Windows.Forms.Form
    {
        public Selectlib(FATextBox textBox, string filter, string table)
        {
            ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false };
            DataTable rows = Public.Query("SELECT * FROM " + table + " WHERE " + filter);
            foreach (DataColumn column in rows.Columns) list.Columns.Add(column.ColumnName, 120);
            foreach (DataRow row in rows.Rows) list.Items.Add(new ListViewItem(row.ItemArray.Select(Public.Get_String).ToArray()));
            list.DoubleClick += (sender, e) => AcceptButton.PerformClick();
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            Button ok = new Button { Text = Message.Str("001"), DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = Message.Str("002"), DialogResult = DialogResult.Cancel };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.AddRange(new Control[] { list, buttons });
            Text = table;
            Size = new System.Drawing.Size(480, 320);
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = ok;
            CancelButton = cancel;
            if (ShowDialog(textBox.FindForm()) == DialogResult.OK && list.SelectedItems.Count > 0)
                textBox.Value = list.SelectedItems[0].Text;
            Dispose();
        }
    }
}
