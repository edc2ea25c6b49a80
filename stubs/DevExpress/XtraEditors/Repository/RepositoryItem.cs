// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItem, RepositoryItemCollection and the editor settings
// RepositoryItemTextEdit, RepositoryItemCheckEdit and RepositoryItemRadioGroup (the Properties of TextEdit, CheckEdit and
// RadioGroup; a RepositoryItemCheckEdit is also a grid column's check-box editor).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        public string Name { get; set; }

        /// <summary>Appearance only, as are AutoHeight, BorderStyle and LookAndFeel.</summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AutoHeight { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>GridControl.RepositoryItems: registration only.</summary>
    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items) Add(item);
        }
    }

    /// <summary>The Properties of a TextEdit.</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
    }

    /// <summary>
    /// Maps a value to a check state (QueryCheckStateByValue first, else ValueChecked/ValueUnchecked, else grayed) and
    /// gives the value a toggle posts.
    /// </summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption;
        internal Action CaptionChanged;  // set by the CheckEdit that owns these Properties

        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;

        /// <summary>A CheckEdit's visible label.</summary>
        public string Caption
        {
            get { return caption; }
            set { caption = value; CaptionChanged?.Invoke(); }
        }

        public event QueryCheckStateByValueEventHandler QueryCheckStateByValue;

        internal CheckState CheckStateOf(object value)
        {
            QueryCheckStateByValueEventArgs e = new QueryCheckStateByValueEventArgs(value);
            QueryCheckStateByValue?.Invoke(this, e);
            if (e.Handled) return e.CheckState;
            return Same(value, ValueChecked) ? CheckState.Checked : Same(value, ValueUnchecked) ? CheckState.Unchecked : CheckState.Indeterminate;
        }

        /// <summary>The value a click on a cell holding value posts: ValueUnchecked when checked, else ValueChecked.</summary>
        internal object Toggled(object value) => CheckStateOf(value) == CheckState.Checked ? ValueUnchecked : ValueChecked;

        /// <summary>Equal, also across types (a column's int 1 is ValueChecked decimal 1).</summary>
        static bool Same(object value, object wanted)
        {
            if (Equals(value, wanted)) return true;
            if (value == null || value is DBNull || wanted == null || !(value is IConvertible)) return false;
            try { return Equals(Convert.ChangeType(value, wanted.GetType(), CultureInfo.InvariantCulture), wanted); }
            catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException) { return false; }
        }
    }

    /// <summary>The Properties of a RadioGroup.</summary>
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
    }
}
