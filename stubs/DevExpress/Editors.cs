// Stand-in for DevExpress XtraEditors: forms, message box, labels, buttons and value editors, each built on a plain Windows Forms control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { None }

    public enum LineLocation { Center }

    /// <summary>
    /// XtraForm adds nothing to Form here, so no DevExpress skin or look-and-feel is applied.
    /// </summary>
    public class XtraForm : Form
    {
    }

    public class XtraUserControl : UserControl
    {
    }

    /// <summary>
    /// Each overload shows the standard Windows message box rather than the skinned DevExpress
    /// dialog.
    /// </summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }

    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed = () => Appearance.Apply(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LineLocation LineLocation { get; set; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None; }
        }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance.Changed = () => Appearance.Apply(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        /// <summary>
        /// AppearanceCaption is never applied to the caption here, unlike DevExpress, where it
        /// styles the group's header.
        /// </summary>
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>Common base of the editors: hosts one WinForms control and forwards its text, keys, clicks and focus.</summary>
    public class BaseEdit : Control
    {
        internal readonly Control Inner;
        internal readonly RepositoryItem PropertiesCore;

        public BaseEdit()
        {
            Inner = CreateInner();
            Inner.Dock = DockStyle.Fill;
            Controls.Add(Inner);
            Inner.TextChanged += (s, e) => OnInnerTextChanged(e);
            Inner.KeyPress += (s, e) => OnKeyPress(e);
            Inner.Click += (s, e) => OnClick(e);
            PropertiesCore = CreateProperties();
            PropertiesCore.Changed += ApplyProperties;
            ApplyProperties();
        }

        public BarManager MenuManager { get; set; }

        public virtual object EditValue
        {
            get { return Text; }
            set { Text = value == null ? "" : value.ToString(); }
        }

        public override string Text
        {
            get { return Inner == null ? base.Text : Inner.Text; }
            set
            {
                if (Inner == null)
                {
                    base.Text = value;
                }
                else
                {
                    Inner.Text = value;
                }
            }
        }

        public override bool Focused
        {
            get { return Inner != null && Inner.Focused; }
        }

        protected override Size DefaultSize
        {
            get { return new Size(100, 21); }
        }

        internal virtual Control CreateInner()
        {
            return new TextBox();
        }

        internal virtual RepositoryItem CreateProperties()
        {
            return new RepositoryItem();
        }

        /// <summary>Copies the Properties settings to the hosted control.</summary>
        internal virtual void ApplyProperties()
        {
        }

        internal virtual void OnInnerTextChanged(EventArgs e)
        {
            OnTextChanged(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Inner.Focus();
        }
    }

    public class TextEdit : BaseEdit
    {
        public RepositoryItemTextEdit Properties
        {
            get { return (RepositoryItemTextEdit)PropertiesCore; }
        }

        public bool ShowToolTips { get; set; } = true;

        internal override RepositoryItem CreateProperties()
        {
            return new RepositoryItemTextEdit();
        }

        internal override void ApplyProperties()
        {
            TextBox box = Inner as TextBox;
            if (box != null)
            {
                box.PasswordChar = Properties.PasswordChar;
            }
        }
    }

    /// <summary>A text box with a button at the right that raises Properties.ButtonPressed.</summary>
    public class ButtonEdit : TextEdit
    {
        readonly Button button;

        public ButtonEdit()
        {
            if (Inner is TextBox)
            {
                button = new Button { Dock = DockStyle.Right, Width = 22, Text = "...", TabStop = false };
                // One "..." button stands for all of Properties.Buttons and always reports the
                // first of them, whereas DevExpress draws each EditorButton and reports the one
                // that was pressed.
                button.Click += (s, e) => Properties.RaiseButtonPressed(this, Properties.Buttons.FirstOrDefault());
                Controls.Add(button);
                ApplyProperties();
            }
        }

        public new RepositoryItemButtonEdit Properties
        {
            get { return (RepositoryItemButtonEdit)PropertiesCore; }
        }

        internal override RepositoryItem CreateProperties()
        {
            return new RepositoryItemButtonEdit();
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            TextBox box = Inner as TextBox;
            if (box != null)
            {
                box.ReadOnly = Properties.TextEditStyle == TextEditStyles.DisableTextEditor;
            }
            if (button != null)
            {
                button.Visible = Properties.Buttons.Count > 0;
            }
        }
    }

    /// <summary>A combo box whose items are arbitrary objects shown by ToString(); EditValue is the chosen item or the typed text.</summary>
    public class ComboBoxEdit : ButtonEdit
    {
        object value;
        bool syncing;
        bool quiet;

        public ComboBoxEdit()
        {
            Box.SelectedIndexChanged += (s, e) =>
            {
                if (!syncing && Box.SelectedIndex >= 0)
                {
                    SetValue(Box.SelectedItem);
                }
            };
        }

        ComboBox Box
        {
            get { return (ComboBox)Inner; }
        }

        public new RepositoryItemComboBox Properties
        {
            get { return (RepositoryItemComboBox)PropertiesCore; }
        }

        public int SelectedIndex
        {
            get { return Properties.Items.IndexOf(value); }
            set { SetValue(value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null); }
        }

        public object SelectedItem
        {
            get { return SelectedIndex >= 0 ? value : null; }
        }

        public override object EditValue
        {
            get { return value; }
            set { SetValue(value); }
        }

        public event EventHandler SelectedIndexChanged;

        internal override Control CreateInner()
        {
            return new ComboBox();
        }

        internal override RepositoryItem CreateProperties()
        {
            return new RepositoryItemComboBox();
        }

        void SetValue(object newValue)
        {
            int old = SelectedIndex;
            value = newValue;
            ShowValue();
            if (SelectedIndex != old)
            {
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        void ShowValue()
        {
            syncing = true;
            int index = Properties.Items.IndexOf(value);
            Box.SelectedIndex = index;
            if (index < 0 && Box.DropDownStyle == ComboBoxStyle.DropDown)
            {
                Box.Text = value == null ? "" : value.ToString();
            }
            syncing = false;
        }

        internal override void OnInnerTextChanged(EventArgs e)
        {
            if (quiet)
            {
                return;
            }
            if (!syncing && Box.SelectedIndex < 0 && Box.DropDownStyle == ComboBoxStyle.DropDown)
            {
                int old = SelectedIndex;
                value = Box.Text;
                if (SelectedIndex != old)
                {
                    SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                }
            }
            base.OnInnerTextChanged(e);
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            string before = Box.Text;
            quiet = true;
            syncing = true;
            Box.DropDownStyle = Properties.TextEditStyle == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            Box.Items.Clear();
            Box.Items.AddRange(Properties.Items.ToArray());
            ShowValue();
            quiet = false;
            if (Box.Text != before)
            {
                OnTextChanged(EventArgs.Empty);
            }
        }
    }

    public class SpinEdit : ButtonEdit
    {
        const decimal Limit = 999999999m;

        NumericUpDown Spin
        {
            get { return (NumericUpDown)Inner; }
        }

        public new RepositoryItemSpinEdit Properties
        {
            get { return (RepositoryItemSpinEdit)PropertiesCore; }
        }

        public decimal Value
        {
            get { return Spin.Value; }
            set { Spin.Value = Math.Max(Spin.Minimum, Math.Min(Spin.Maximum, value)); }
        }

        public override object EditValue
        {
            get { return Value; }
            set { Value = Convert.ToDecimal(value ?? 0m); }
        }

        internal override Control CreateInner()
        {
            return new NumericUpDown { Minimum = -Limit, Maximum = Limit, DecimalPlaces = 2 };
        }

        internal override RepositoryItem CreateProperties()
        {
            return new RepositoryItemSpinEdit();
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            // The lower bound here is 0 whenever MaxValue is non-zero, and a MaxValue of zero
            // gives a range of plus or minus 999999999, while DevExpress takes the lower bound
            // from MinValue.
            Spin.Minimum = Properties.MaxValue != 0 ? 0 : -Limit;
            Spin.Maximum = Properties.MaxValue != 0 ? Properties.MaxValue : Limit;
            Spin.ReadOnly = Properties.TextEditStyle == TextEditStyles.DisableTextEditor;
            // A mask such as "n0" or "n2" gives the number of decimals.
            string mask = Properties.Mask.EditMask;
            int places;
            if (mask.Length > 1 && int.TryParse(mask.Substring(1), out places))
            {
                Spin.DecimalPlaces = places;
            }
        }
    }

    /// <summary>The part DateEdit and TimeEdit share: the value lives in a DateTimePicker.</summary>
    public abstract class DateTimePickerEdit : ButtonEdit
    {
        internal DateTimePicker Picker
        {
            get { return (DateTimePicker)Inner; }
        }

        public override object EditValue
        {
            get { return Picker.Value; }
            // A value that is not a DateTime, null included, is ignored and the previous date
            // stays, so the getter never returns null; DevExpress DateEdit takes null as an empty
            // editor.
            set
            {
                if (value is DateTime)
                {
                    Picker.Value = (DateTime)value;
                }
            }
        }
    }

    public class DateEdit : DateTimePickerEdit
    {
        public new RepositoryItemDateEdit Properties
        {
            get { return (RepositoryItemDateEdit)PropertiesCore; }
        }

        public DateTime DateTime
        {
            get { return Picker.Value; }
            set { Picker.Value = value; }
        }

        internal override Control CreateInner()
        {
            return new DateTimePicker { Format = DateTimePickerFormat.Short };
        }

        internal override RepositoryItem CreateProperties()
        {
            return new RepositoryItemDateEdit();
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            string format = Properties.DisplayFormat.FormatString;
            if (!string.IsNullOrEmpty(format))
            {
                // A one-letter standard format ("G") is turned into its culture pattern.
                Picker.Format = DateTimePickerFormat.Custom;
                Picker.CustomFormat = format.Length == 1 ? CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns(format[0])[0] : format;
            }
        }
    }

    public class TimeEdit : DateTimePickerEdit
    {
        public new RepositoryItemTimeEdit Properties
        {
            get { return (RepositoryItemTimeEdit)PropertiesCore; }
        }

        public DateTime Time
        {
            get { return Picker.Value; }
            set { Picker.Value = value; }
        }

        internal override Control CreateInner()
        {
            return new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true };
        }

        internal override RepositoryItem CreateProperties()
        {
            return new RepositoryItemTimeEdit();
        }
    }

    public class CheckEdit : BaseEdit
    {
        public CheckEdit()
        {
            Box.CheckedChanged += (s, e) => CheckedChanged?.Invoke(this, e);
        }

        CheckBox Box
        {
            get { return (CheckBox)Inner; }
        }

        public RepositoryItemCheckEdit Properties
        {
            get { return (RepositoryItemCheckEdit)PropertiesCore; }
        }

        public bool Checked
        {
            get { return Box.Checked; }
            set { Box.Checked = value; }
        }

        public CheckState CheckState
        {
            get { return Box.CheckState; }
            set { Box.CheckState = value; }
        }

        public override object EditValue
        {
            get { return Box.Checked; }
            set { Box.Checked = value is bool && (bool)value; }
        }

        public event EventHandler CheckedChanged;

        internal override Control CreateInner()
        {
            return new CheckBox();
        }

        internal override RepositoryItem CreateProperties()
        {
            return new RepositoryItemCheckEdit();
        }

        internal override void ApplyProperties()
        {
            Inner.Text = Properties.Caption;
        }
    }

    public class PictureEdit : BaseEdit
    {
        PictureBox Picture
        {
            get { return (PictureBox)Inner; }
        }

        public RepositoryItemPictureEdit Properties
        {
            get { return (RepositoryItemPictureEdit)PropertiesCore; }
        }

        public Image Image
        {
            get { return Picture.Image; }
            set { Picture.Image = value; }
        }

        /// <summary>
        /// Any value that is not an Image, such as a byte array, clears the picture here, whereas
        /// DevExpress PictureEdit also loads images stored as bytes.
        /// </summary>
        public override object EditValue
        {
            get { return Picture.Image; }
            set { Picture.Image = value as Image; }
        }

        internal override Control CreateInner()
        {
            return new PictureBox { SizeMode = PictureBoxSizeMode.Zoom };
        }

        internal override RepositoryItem CreateProperties()
        {
            return new RepositoryItemPictureEdit();
        }
    }

    /// <summary>
    /// EditValue here reads and writes the bar's Text rather than its position, and no Properties
    /// setting reaches the bar, unlike DevExpress, where EditValue is the position.
    /// </summary>
    public class ProgressBarControl : BaseEdit
    {
        public RepositoryItemProgressBar Properties
        {
            get { return (RepositoryItemProgressBar)PropertiesCore; }
        }

        internal override Control CreateInner()
        {
            return new ProgressBar();
        }

        internal override RepositoryItem CreateProperties()
        {
            return new RepositoryItemProgressBar();
        }
    }

    public class CheckedListBoxItemCollection : DxCollection<CheckedListBoxItem>
    {
        public void Add(object value, string description)
        {
            Add(new CheckedListBoxItem(value, description));
        }
    }

    /// <summary>A checked list of CheckedListBoxItem objects, each shown by its Description.</summary>
    public class CheckedListBoxControl : Control, ISupportInitialize
    {
        internal readonly CheckedListBox List = new CheckBoxList { Dock = DockStyle.Fill, IntegralHeight = false };

        /// <summary>A click on an item's check box ticks it at once and leaves the selection as it is, as in DevExpress.</summary>
        class CheckBoxList : CheckedListBox
        {
            protected override void OnMouseDown(MouseEventArgs e)
            {
                int index = IndexFromPoint(e.Location);
                if (e.Button == MouseButtons.Left && index >= 0 && e.X < GetItemRectangle(index).X + GetItemRectangle(index).Height)
                {
                    SetItemChecked(index, !GetItemChecked(index));
                    return;
                }
                base.OnMouseDown(e);
            }
        }

        public CheckedListBoxControl()
        {
            Controls.Add(List);
            Items.Changed = Rebuild;
            List.ItemCheck += (s, e) => Items[e.Index].State = e.NewValue;
            List.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
        }

        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();

        public List<CheckedListBoxItem> CheckedItems
        {
            get { return Items.Where(i => i.CheckState == CheckState.Checked).ToList(); }
        }

        public object SelectedItem
        {
            get { return List.SelectedItem; }
        }

        public event EventHandler SelectedIndexChanged;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        void Rebuild()
        {
            List.Items.Clear();
            foreach (CheckedListBoxItem item in Items)
            {
                item.Owner = this;
                List.Items.Add(item, item.State);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            List.Focus();
        }
    }

    public class SplitGroupPanel : Panel
    {
        public int MinSize { get; set; }
    }

    /// <summary>Panel1 at the left, a splitter, and Panel2 filling the rest.</summary>
    public class SplitContainerControl : Control, ISupportInitialize
    {
        readonly Splitter splitter = new Splitter { Dock = DockStyle.Left };

        public SplitContainerControl()
        {
            Controls.Add(Panel2);
            Controls.Add(splitter);
            Controls.Add(Panel1);
        }

        public SplitGroupPanel Panel1 { get; } = new SplitGroupPanel { Dock = DockStyle.Left };
        public SplitGroupPanel Panel2 { get; } = new SplitGroupPanel { Dock = DockStyle.Fill };

        public int SplitterPosition
        {
            get { return Panel1.Width; }
            set { Panel1.Width = Math.Max(value, Panel1.MinSize); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            splitter.MinSize = Math.Max(Panel1.MinSize, 1);
            SplitterPosition = Panel1.Width;
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Combo }

    public enum TextEditStyles { Standard, DisableTextEditor }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis)
        {
        }

        /// <summary>
        /// The kind is ignored, so every button looks the same here, while DevExpress uses it to
        /// pick the glyph, such as an ellipsis or a drop-down arrow.
        /// </summary>
        public EditorButton(ButtonPredefines kind)
        {
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        /// <summary>
        /// The pressed button is dropped, so this stub has no e.Button, which DevExpress supplies.
        /// </summary>
        public ButtonPressedEventArgs(EditorButton button)
        {
        }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class CheckedListBoxItem
    {
        internal CheckedListBoxControl Owner;
        internal CheckState State;

        public CheckedListBoxItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; }
        public string Description { get; }

        public CheckState CheckState
        {
            get { return State; }
            set
            {
                State = value;
                int index = Owner == null ? -1 : Owner.List.Items.IndexOf(this);
                if (index >= 0)
                {
                    Owner.List.SetItemCheckState(index, value);
                }
            }
        }

        public override string ToString()
        {
            return Description ?? (Value == null ? "" : Value.ToString());
        }
    }
}
