// Stand-in for ComponentOne's C1FlexGrid (C1.Win.C1FlexGrid), which no registry serves: a
// grid that shows a bound DataView under its fixed rows and draws its cells as plain text.
// It is not the maker's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public enum TextAlignEnum { LeftCenter, CenterCenter }

    public class CellStyle
    {
        public TextAlignEnum TextAlign { get; set; }
    }

    public class CellStyleCollection
    {
        public CellStyle Fixed { get; } = new CellStyle();
    }

    public class Row
    {
        internal Dictionary<Column, object> cells = new Dictionary<Column, object>();
        public bool AllowMerging { get; set; }
    }

    public class Column
    {
        internal C1FlexGrid grid;
        public string Name { get; internal set; }
        public bool AllowMerging { get; set; }
        public string Caption { get { return Convert.ToString(grid[0, grid.Cols.IndexOf(this)]); } }

        public void Move(int index) { grid.Cols.Move(grid.Cols.IndexOf(this), index); }
    }

    public class RowColCollection<T> : List<T>
    {
        public int Fixed { get; set; }

        public void Move(int from, int to)
        {
            T item = this[from];
            RemoveAt(from);
            Insert(to, item);
        }
    }

    public class ColumnCollection : RowColCollection<Column>
    {
        public Column this[string name] { get { return Find(c => c.Name == name); } }
    }

    public class C1FlexGrid : ScrollableControl, ISupportInitialize
    {
        const int CellWidth = 110, CellHeight = 20;

        public C1FlexGrid()
        {
            AutoScroll = true;
            DoubleBuffered = true;
            Rows.Fixed = 1;
        }

        public RowColCollection<Row> Rows { get; } = new RowColCollection<Row>();
        public ColumnCollection Cols { get; } = new ColumnCollection();
        public CellStyleCollection Styles { get; } = new CellStyleCollection();

        public object this[int row, int col]
        {
            get { object value; Rows[row].cells.TryGetValue(Cols[col], out value); return value; }
            set { Rows[row].cells[Cols[col]] = value; Invalidate(); }
        }

        // Binds a DataView: Rows.Fixed header rows, the column names in row 0, then its rows.
        public object DataSource
        {
            set
            {
                // Only a DataView is accepted (anything else fails the cast), and the property
                // cannot be read back. The C1FlexGrid DataSource can be read and also binds a
                // DataTable and other list sources.
                DataView view = (DataView)value;
                Rows.Clear();
                Cols.Clear();
                for (int r = 0; r < Rows.Fixed + view.Count; r++) Rows.Add(new Row());
                foreach (DataColumn column in view.Table.Columns)
                {
                    Cols.Add(new Column { grid = this, Name = column.ColumnName });
                    this[0, Cols.Count - 1] = column.ColumnName;
                    for (int r = 0; r < view.Count; r++) this[Rows.Fixed + r, Cols.Count - 1] = view[r][column.ColumnName];
                }
                AutoScrollMinSize = new Size(Cols.Count * CellWidth, Rows.Count * CellHeight);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            for (int r = 0; r < Rows.Count; r++)
                for (int c = 0; c < Cols.Count; c++)
                {
                    Rectangle cell = new Rectangle(c * CellWidth, r * CellHeight, CellWidth, CellHeight);
                    bool head = r < Rows.Fixed;
                    g.FillRectangle(head ? SystemBrushes.Control : SystemBrushes.Window, cell);
                    g.DrawRectangle(Pens.Gray, cell);
                    // A merged header shows its text once, in the first of equal neighbours.
                    bool merged = head && (c > 0 && Rows[r].AllowMerging && Equals(this[r, c], this[r, c - 1])
                                           || r > 0 && Cols[c].AllowMerging && Equals(this[r, c], this[r - 1, c]));
                    if (!merged)
                        g.DrawString(Convert.ToString(this[r, c]), Font, SystemBrushes.ControlText, cell,
                                     head && Styles.Fixed.TextAlign == TextAlignEnum.CenterCenter ? center : StringFormat.GenericDefault);
                }
        }
    }
}
