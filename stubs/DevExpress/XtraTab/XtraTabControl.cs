// Stand-in for DevExpress.XtraTab.XtraTabControl, XtraTabPage, the TabPages collection and TabPageChangedEventArgs/Handler,
// over TabControl/TabPage. TabPages keeps every page; the inner TabControl shows the PageVisible ones, in TabPages order.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage wantedPage;  // SelectedTabPage may be set before the page is added or shown
        XtraTabPage reportedPage;  // the page SelectedPageChanged last reported

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
        }

        public new XtraTabPageCollection TabPages { get; }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set
            {
                wantedPage = value != null && base.TabPages.Contains(value) ? null : value;
                if (wantedPage == null && value != null) SelectedTab = value;
            }
        }

        /// <summary>Raised when another page is selected, by the user or by code.</summary>
        public event TabPageChangedEventHandler SelectedPageChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            XtraTabPage page = SelectedTabPage, previous = reportedPage;
            if (page == previous) return;
            reportedPage = page;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(previous, page));
        }

        /// <summary>Makes the shown tabs the PageVisible pages of TabPages, in that order.</summary>
        internal void ShowPages()
        {
            int shown = 0;
            foreach (XtraTabPage page in TabPages)
            {
                bool isShown = base.TabPages.Contains(page);
                if (!page.PageVisible)
                {
                    if (isShown) base.TabPages.Remove(page);
                    continue;
                }
                if (!isShown) base.TabPages.Insert(shown, page);
                shown++;
                if (page != wantedPage) continue;
                wantedPage = null;
                SelectedTab = page;
            }
            reportedPage = SelectedTabPage;  // a first tab gets selected without SelectedIndexChanged
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class XtraTabPage : TabPage
    {
        bool pageVisible = true;
        internal XtraTabControl Owner;

        /// <summary>False hides the page's tab; the page stays in TabPages and shows again at its place.</summary>
        public bool PageVisible
        {
            get { return pageVisible; }
            set
            {
                if (pageVisible == value) return;
                pageVisible = value;
                Owner?.ShowPages();
            }
        }
    }

    public class XtraTabPageCollection : Collection<XtraTabPage>
    {
        readonly XtraTabControl owner;

        internal XtraTabPageCollection(XtraTabControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(XtraTabPage[] pages)
        {
            foreach (XtraTabPage page in pages) Add(page);
        }

        protected override void InsertItem(int index, XtraTabPage item)
        {
            base.InsertItem(index, item);
            item.Owner = owner;
            owner.ShowPages();
        }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
}
