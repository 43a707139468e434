// Stand-in for DevExpress XtraEditors.Repository: editor settings (Properties) shared by stand-alone editors and grid columns, and the check-box painter.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Only DisplayText exists in this stub, while the DevExpress ExportMode also has Default and
    /// Value.
    /// </summary>
    public enum ExportMode { DisplayText }

    /// <summary>Editor settings. The editor that owns them re-reads them on EndInit and on each change.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        internal event Action Changed;

        public bool AutoHeight { get; set; } = true;
        public string Name { get; set; }
        public object Tag { get; set; }

        public event EventHandler EditValueChanged;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            OnChanged();
        }

        protected void OnChanged()
        {
            Changed?.Invoke();
        }

        internal void RaiseEditValueChanged(object sender)
        {
            EditValueChanged?.Invoke(sender, EventArgs.Empty);
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        char passwordChar;

        public char PasswordChar
        {
            get { return passwordChar; }
            set { passwordChar = value; OnChanged(); }
        }

        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;

        public RepositoryItemButtonEdit()
        {
            Buttons.Changed = OnChanged;
        }

        public DxCollection<EditorButton> Buttons { get; } = new DxCollection<EditorButton>();

        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { textEditStyle = value; OnChanged(); }
        }

        public event ButtonPressedEventHandler ButtonPressed;

        internal void RaiseButtonPressed(object sender, EditorButton button)
        {
            ButtonPressed?.Invoke(sender, new ButtonPressedEventArgs(button));
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox()
        {
            Items.Changed = OnChanged;
        }

        public DxCollection<object> Items { get; } = new DxCollection<object>();

        /// <summary>Raised with the ComboBoxEdit that changed as the sender.</summary>
        public event EventHandler SelectedIndexChanged;

        internal void RaiseSelectedIndexChanged(object sender)
        {
            SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal maxValue;

        /// <summary>0 means no upper limit.</summary>
        public decimal MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; OnChanged(); }
        }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";

        public string Caption
        {
            get { return caption; }
            set { caption = value; OnChanged(); }
        }

        public ExportMode ExportMode { get; set; }

        public BaseEditViewInfo CreateViewInfo()
        {
            return new CheckEditViewInfo();
        }

        public BaseEditPainter CreatePainter()
        {
            return new CheckEditPainter();
        }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseEditViewInfo
    {
        public object EditValue { get; set; }
        public Rectangle Bounds { get; set; }
    }

    public class CheckEditViewInfo : BaseEditViewInfo
    {
        internal const int GlyphSize = 13;

        internal Rectangle GlyphBounds { get; private set; }

        /// <summary>Places the check glyph in the middle of Bounds.</summary>
        public void CalcViewInfo(Graphics g)
        {
            Rectangle r = Bounds;
            GlyphBounds = new Rectangle(r.X + (r.Width - GlyphSize) / 2, r.Y + (r.Height - GlyphSize) / 2, GlyphSize, GlyphSize);
        }
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    public class BaseEditPainter
    {
    }

    public class CheckEditPainter : BaseEditPainter
    {
        public void Draw(ControlGraphicsInfoArgs args)
        {
            CheckEditViewInfo info = args.ViewInfo as CheckEditViewInfo;
            if (info == null)
            {
                return;
            }
            ButtonState state = true.Equals(info.EditValue) ? ButtonState.Checked : ButtonState.Normal;
            ControlPaint.DrawCheckBox(args.Cache.Graphics, info.GlyphBounds, state | ButtonState.Flat);
        }
    }

    public class ControlGraphicsInfoArgs
    {
        public ControlGraphicsInfoArgs(BaseEditViewInfo viewInfo, GraphicsCache cache, Rectangle bounds)
        {
            ViewInfo = viewInfo;
            Cache = cache;
        }

        public BaseEditViewInfo ViewInfo { get; }
        public GraphicsCache Cache { get; }
    }
}
