// Stand-in for DevExpress XtraBars: bars of button and sub-menu items, shown as menu strips inside BarManager.Form.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { Top, Bottom }

    [Flags]
    public enum BarCanDockStyle { Bottom = 2 }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public class BarItem : Component
    {
        public string Caption { get; set; } = "";
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }

        public event ItemClickEventHandler ItemClick;

        internal void PerformClick(BarManager manager)
        {
            ItemClick?.Invoke(manager, new ItemClickEventArgs(this));
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    /// <summary>
    /// BarCheckItem has no Checked state here, and a click toggles nothing, unlike DevExpress.
    /// </summary>
    public class BarCheckItem : BarItem
    {
    }

    public class BarSubItem : BarItem
    {
        public DxCollection<LinkPersistInfo> LinksPersistInfo { get; } = new DxCollection<LinkPersistInfo>();
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public BarCanDockStyle CanDockStyle { get; set; }
        public bool Visible { get; set; } = true;
        public BarOptions OptionsBar { get; } = new BarOptions();
        public DxCollection<LinkPersistInfo> LinksPersistInfo { get; } = new DxCollection<LinkPersistInfo>();
    }

    public class BarDockControl : Panel
    {
    }

    /// <summary>On EndInit each visible bar becomes a menu strip docked at its side of Form.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        bool built;

        public BarManager(IContainer container)
        {
            container?.Add(this);
        }

        /// <summary>
        /// These options are stored and never read here, so the customization menus and bar
        /// dragging that DevExpress offers do not exist.
        /// </summary>
        public bool AllowCustomization { get; set; } = true;
        public bool AllowMoveBarOnToolbar { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public bool CloseButtonAffectAllTabs { get; set; } = true;
        public DxCollection<Bar> Bars { get; } = new DxCollection<Bar>();
        public DxCollection<BarDockControl> DockControls { get; } = new DxCollection<BarDockControl>();
        public DxCollection<BarItem> Items { get; } = new DxCollection<BarItem>();
        public Control Form { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            if (built || Form == null)
            {
                return;
            }
            built = true;
            // The strips dock in Form itself, so the dock controls are not needed. A control added
            // later docks earlier, so the bars are added from the last row to the first.
            foreach (BarDockControl dock in DockControls)
            {
                dock.Visible = false;
            }
            // Of a bar's settings only Visible, DockRow, DockCol, DockStyle, Text and
            // OptionsBar.MultiLine are used, and the bars appear as menu strips, whereas
            // DevExpress draws them as toolbars inside the dock controls.
            foreach (Bar bar in Bars.Where(b => b.Visible).OrderByDescending(b => b.DockRow).ThenByDescending(b => b.DockCol))
            {
                MenuStrip strip = new MenuStrip { Dock = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top, Text = bar.Text };
                if (bar.OptionsBar.MultiLine)
                {
                    strip.LayoutStyle = ToolStripLayoutStyle.Flow;
                }
                AddLinks(strip.Items, bar.LinksPersistInfo);
                Form.Controls.Add(strip);
            }
        }

        void AddLinks(ToolStripItemCollection target, DxCollection<LinkPersistInfo> links)
        {
            foreach (LinkPersistInfo link in links)
            {
                if (link.BeginGroup && target.Count > 0)
                {
                    target.Add(new ToolStripSeparator());
                }
                BarItem item = link.Item;
                ToolStripMenuItem menuItem = new ToolStripMenuItem(item.Caption);
                BarSubItem sub = item as BarSubItem;
                if (sub != null)
                {
                    AddLinks(menuItem.DropDownItems, sub.LinksPersistInfo);
                }
                else
                {
                    menuItem.Click += (s, e) => item.PerformClick(this);
                }
                target.Add(menuItem);
            }
        }
    }
}
