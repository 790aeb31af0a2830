// Stand-in for ComponentOne's C1List (C1.Win.C1List), which no registry serves: a plain
// ComboBox that takes the designer's properties. It is not the maker's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1List
{
    public enum LineStyleEnum { None, Single }

    public class Style { }

    public class Divider
    {
        public Color Color { get; set; }
        public LineStyleEnum Style { get; set; }
    }

    public class C1Combo : ComboBox, ISupportInitialize
    {
        public C1Combo() { DropDownStyle = ComboBoxStyle.DropDownList; }

        /// <summary>
        /// These designer properties and the ones below are only stored and change nothing on
        /// screen, whereas in C1Combo they set captions, heights and styles.
        /// </summary>
        public char AddItemSeparator { get; set; }
        public string Caption { get; set; }
        public int CaptionHeight { get; set; }
        public Style CaptionStyle { get; set; }
        public CharacterCasing CharacterCasing { get; set; }
        public int ColumnCaptionHeight { get; set; }
        public int ColumnFooterHeight { get; set; }
        public int ContentHeight { get; set; }
        public Color DeadAreaBackColor { get; set; }
        public Color EditorBackColor { get; set; }
        public Font EditorFont { get; set; }
        public Color EditorForeColor { get; set; }
        public int EditorHeight { get; set; }
        public Style EvenRowStyle { get; set; }
        public Style FooterStyle { get; set; }
        public Style HeadingStyle { get; set; }
        public Style HighLightRowStyle { get; set; }
        public List<Image> Images { get; } = new List<Image>();
        public long MatchEntryTimeout { get; set; }
        public Cursor MouseCursor { get; set; }
        public Style OddRowStyle { get; set; }
        public string PropBag { get; set; }
        public Divider RowDivider { get; } = new Divider();
        public Color RowSubDividerColor { get; set; }
        public Style SelectedStyle { get; set; }
        public Style Style { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        // Clearing the list leaves no selection: that is not reported as a new value.
        protected override void OnSelectedValueChanged(EventArgs e)
        {
            if (SelectedIndex >= 0) base.OnSelectedValueChanged(e);
        }
    }
}
