// Stand-in for DevExpress.XtraEditors.Controls.BorderStyles, RadioGroupItem, RadioGroupItemCollection and
// QueryCheckStateByValueEventArgs/Handler.
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Appearance only; not applied.</summary>
    public enum BorderStyles { Default, NoBorder }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }
        public string Description { get; set; }
    }

    /// <summary>A RadioGroup's Properties.Items; the group rebuilds its buttons when the items change.</summary>
    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        internal Action Changed;

        public void AddRange(RadioGroupItem[] items)
        {
            foreach (RadioGroupItem item in items) Items.Add(item);
            Changed?.Invoke();
        }

        protected override void InsertItem(int index, RadioGroupItem item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void SetItem(int index, RadioGroupItem item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public delegate void QueryCheckStateByValueEventHandler(object sender, QueryCheckStateByValueEventArgs e);

    /// <summary>Asks for the check state of a value; the handler sets CheckState and Handled.</summary>
    public class QueryCheckStateByValueEventArgs : EventArgs
    {
        public QueryCheckStateByValueEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; }
        public CheckState CheckState { get; set; }
        public bool Handled { get; set; }
    }
}
