// Stand-in for ComponentOne's C1Input (C1.Win.C1Input), which no registry serves: a text box,
// a date edit and a label with the members that the project's code uses. It is not the
// maker's code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    public enum PostValidationTypeEnum { ValuesAndIntervals, PostValidatingEvent }
    [Flags] public enum PreValidationInheritFlags { None = 0 }
    public enum PreValidationTypeEnum { EditMask, PreValidatingEvent }
    public enum FormatTypeEnum { DefaultFormat, ShortDate }
    [Flags] public enum DropDownControlButtonFlags { None = 0, DropDown = 1 }

    public class PostValidation
    {
        public PostValidationTypeEnum Validation { get; set; }
    }

    public class PreValidation
    {
        public PreValidationInheritFlags Inherit { get; set; }
        public PreValidationTypeEnum Validation { get; set; }
    }

    public class C1TextBox : TextBox, ISupportInitialize
    {
        public Color BorderColor { get; set; }
        public PostValidation PostValidation { get; } = new PostValidation();
        public PreValidation PreValidation { get; } = new PreValidation();
        public virtual object Value { get { return Text; } set { Text = Convert.ToString(value); } }

        public void BeginInit() { }
        public void EndInit() { }
    }

    // Keeps the DateTime it was given (time included) while its text is unchanged; typed text
    // is read as a date; an empty box is null with EmptyAsNull, else DBNull.
    public class C1DateEdit : C1TextBox
    {
        DateTime? date;

        public bool EmptyAsNull { get; set; }
        public FormatTypeEnum FormatType { get; set; }
        public DropDownControlButtonFlags VisibleButtons { get; set; }

        public override object Value
        {
            get
            {
                DateTime typed;
                if (date.HasValue && Text == date.Value.ToShortDateString()) return date.Value;
                if (DateTime.TryParse(Text, out typed)) return typed;
                return EmptyAsNull ? null : (object)DBNull.Value;
            }
            set
            {
                date = value as DateTime?;
                Text = date.HasValue ? date.Value.ToShortDateString() : "";
            }
        }
    }

    public class C1Label : Label, ISupportInitialize
    {
        public object Value { get { return Text; } set { Text = Convert.ToString(value); } }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
