/*
 * A base form that, while the program is running, gives its controls their texts in the user's
 * language when it loads, together with thin subclasses of the form controls. The captions come
 * from Global.Message, so messages must already be loaded when such a form opens. FACombo holds
 * FAList items, showing Display and matching on Value; the other controls add a few plain
 * properties.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1List;

namespace FA.Form
{
    public class FAForm : System.Windows.Forms.Form
    {
        // A control tagged "#L=nnn#" takes message nnn, in the user's language, as its text.
        protected override void OnLoad(EventArgs e)
        {
            // The captions are set before base.OnLoad, so Load handlers already see the translated
            // texts.
            if (Global.Public.isRun) SetCaptions(this);
            base.OnLoad(e);
        }

        static void SetCaptions(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control control in parent.Controls)
            {
                // A null Tag gives "" and fails the pattern. The whole tag must be the marker:
                // "#L=100#" gives id "100", while "x#L=100#" does not match.
                Match tag = Regex.Match(Convert.ToString(control.Tag), "^#L=(\\w+)#$");
                if (tag.Success) control.Text = Global.Message.Str(tag.Groups[1].Value);
                // Recurses into every child, so controls inside tab pages and panels get their
                // texts too.
                SetCaptions(control);
            }
        }
    }
}

namespace FA.Form.Control
{
    public class FAButton : System.Windows.Forms.Button { }

    public class FATabControl : System.Windows.Forms.TabControl { }

    public class FATabPage : System.Windows.Forms.TabPage { }

    public class FALabel : C1Label { }

    public class FATextBox : C1TextBox
    {
        public bool AttachInGrid { get; set; }
        public object Items { get; set; }
        public object OldValue { get; set; }
    }

    public class FADateTime : C1DateEdit
    {
        public bool AttachInGrid { get; set; }
        public object OldValue { get; set; }
    }

    public class FAList
    {
        public string Display { get; set; }
        public string Value { get; set; }

        public override string ToString()
        {
            return Display;
        }
    }

    public class FACombo : C1Combo
    {
        public string ItemsString { get; set; }
        public object OldValue { get; set; }

        public FAList[] List
        {
            // Builds a new array on each read, so select's setter searches a snapshot of the
            // current items.
            get { return Items.Cast<FAList>().ToArray(); }
            set { Items.Clear(); Items.AddRange(value); }
        }

        // The selected item; setting it selects the item with the same Value.
        public FAList select
        {
            get { return SelectedItem as FAList; }
            // Compares the Value strings, and the first equal item wins. When no item matches,
            // FindIndex gives -1, which leaves nothing selected.
            set { SelectedIndex = Array.FindIndex(List, item => item.Value == value.Value); }
        }
    }

    public class FAGrid : C1FlexGrid { }
}
