// Stand-in for DevExpress XtraTab: a tab control whose pages can be hidden and shown again in their original order.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        // Every page ever added, in order, so a page shown again returns to its place.
        internal readonly List<XtraTabPage> AllPages = new List<XtraTabPage>();

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set
            {
                if (value != null && TabPages.Contains(value))
                {
                    SelectedTab = value;
                }
            }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            XtraTabPage page = e.Control as XtraTabPage;
            if (page != null && !AllPages.Contains(page))
            {
                AllPages.Add(page);
                page.Owner = this;
            }
        }
    }

    public class XtraTabPage : TabPage
    {
        internal XtraTabControl Owner;
        bool pageVisible = true;

        public bool PageVisible
        {
            get { return pageVisible; }
            set
            {
                if (pageVisible == value)
                {
                    return;
                }
                pageVisible = value;
                if (Owner == null)
                {
                    return;
                }
                // In this stub, hiding removes the page from TabPages, and showing puts it back
                // after the visible pages that come before it in AllPages. In DevExpress, a hidden
                // page stays in TabPages and only its header is hidden.
                if (!value)
                {
                    Owner.TabPages.Remove(this);
                    return;
                }
                int index = 0;
                foreach (XtraTabPage page in Owner.AllPages)
                {
                    if (page == this)
                    {
                        break;
                    }
                    if (page.pageVisible)
                    {
                        index++;
                    }
                }
                Owner.TabPages.Insert(index, this);
            }
        }
    }
}
