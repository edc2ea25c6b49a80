// Stand-in for DevExpress.XtraTab.XtraTabControl, XtraTabPage and the TabPages collection, over TabControl/TabPage.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage wantedPage;  // SelectedTabPage may be set before the page is added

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
                wantedPage = value;
                if (value != null && base.TabPages.Contains(value)) SelectedTab = value;
            }
        }

        internal void InsertPage(int index, XtraTabPage page)
        {
            base.TabPages.Insert(index, page);
            if (page == wantedPage) SelectedTab = page;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class XtraTabPage : TabPage
    {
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
            owner.InsertPage(index, item);
        }
    }
}
