// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItem and RepositoryItemTextEdit: editor settings holders.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>The Properties of a TextEdit.</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
    }
}
