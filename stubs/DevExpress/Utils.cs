// Stand-in for DevExpress Utils, Data, Skins and UserSkins: appearance and format settings, shared enums, a graphics cache and the skin calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// Near is missing in this stub. The DevExpress HorzAlignment has Default, Near, Center and
    /// Far.
    /// </summary>
    public enum HorzAlignment { Default, Center, Far }

    public enum VertAlignment { Default, Top, Center, Bottom }

    /// <summary>
    /// Only False exists here. DevExpress also has True and Default.
    /// </summary>
    public enum DefaultBoolean { False }

    /// <summary>
    /// Only DateTime exists here. DevExpress also has None, Numeric and Custom.
    /// </summary>
    public enum FormatType { DateTime }

    /// <summary>A list with AddRange that tells its owner about every change.</summary>
    public class DxCollection<T> : Collection<T>
    {
        internal Action Changed;

        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            Changed?.Invoke();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke();
        }
    }

    public class AppearanceOptions
    {
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        internal Action Changed;
        HorzAlignment hAlignment;
        VertAlignment vAlignment;

        public HorzAlignment HAlignment
        {
            get { return hAlignment; }
            set { hAlignment = value; Changed?.Invoke(); }
        }

        public VertAlignment VAlignment
        {
            get { return vAlignment; }
            set { vAlignment = value; Changed?.Invoke(); }
        }
    }

    /// <summary>Colours, font and text alignment of a control; Apply copies the set ones to a WinForms control.</summary>
    public class AppearanceObject
    {
        internal Action Changed;
        Color backColor;
        Color foreColor;
        Font font;

        public AppearanceObject()
        {
            TextOptions.Changed = () => Changed?.Invoke();
        }

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Changed?.Invoke(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Changed?.Invoke(); }
        }

        public Font Font
        {
            get { return font; }
            set { font = value; Changed?.Invoke(); }
        }

        internal void Apply(Control control)
        {
            if (!backColor.IsEmpty)
            {
                control.BackColor = backColor;
            }
            if (!foreColor.IsEmpty)
            {
                control.ForeColor = foreColor;
            }
            if (font != null)
            {
                control.Font = font;
            }
            if (TextOptions.HAlignment == HorzAlignment.Default)
            {
                return;
            }
            ContentAlignment align = Alignment(TextOptions.HAlignment, TextOptions.VAlignment);
            if (control is Label)
            {
                ((Label)control).TextAlign = align;
            }
            else if (control is ButtonBase)
            {
                ((ButtonBase)control).TextAlign = align;
            }
        }

        internal static ContentAlignment Alignment(HorzAlignment h, VertAlignment v)
        {
            int column = h == HorzAlignment.Far ? 2 : h == HorzAlignment.Center ? 1 : 0;
            int row = v == VertAlignment.Bottom ? 2 : v == VertAlignment.Top ? 0 : 1;
            return (ContentAlignment)(1 << (row * 4 + column));
        }
    }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }

        /// <summary>Formats a value as a grid cell or editor would show it.</summary>
        internal string Format(object value)
        {
            if (value == null)
            {
                return "";
            }
            if (string.IsNullOrEmpty(FormatString) || value is string)
            {
                return value.ToString();
            }
            if (FormatString.Contains("{"))
            {
                return string.Format(FormatString, value);
            }
            IFormattable formattable = value as IFormattable;
            return formattable != null ? formattable.ToString(FormatString, null) : value.ToString();
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; }

        // The Graphics belongs to the caller, so nothing is released here.
        public void Dispose()
        {
        }
    }

    public class ObjectInfoArgs
    {
    }

    public class ObjectPainter
    {
        internal Action<ObjectInfoArgs> Paint;

        public void DrawObject(ObjectInfoArgs info)
        {
            Paint?.Invoke(info);
        }
    }
}

namespace DevExpress.Data
{
    /// <summary>
    /// Only three members exist here. DevExpress also has Integer, DateTime, Boolean and Object.
    /// </summary>
    public enum UnboundColumnType { Bound, Decimal, String }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        // The stand-in draws plain Windows Forms controls, so there are no skins to switch on.
        public static void EnableFormSkins()
        {
        }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        /// <summary>
        /// Registers nothing in this stub, whereas DevExpress adds the bonus skins so they can be
        /// picked by name.
        /// </summary>
        public static void Register()
        {
        }
    }

    public static class OfficeSkins
    {
        public static void Register()
        {
        }
    }
}
