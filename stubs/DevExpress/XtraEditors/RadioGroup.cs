// Stand-in for DevExpress.XtraEditors.RadioGroup: one RadioButton per Properties.Items entry, side by side; selection is
// by index (item values may all be null).
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class RadioGroup : Control
    {
        int selectedIndex = -1;
        bool syncing;  // set while the group itself checks a button

        public RadioGroup()
        {
            Properties.Items.Changed = Rebuild;
        }

        public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();

        /// <summary>Raised when the index changes, by the user or by code.</summary>
        public event EventHandler SelectedIndexChanged;

        /// <summary>-1 for none; other values outside the items are ignored.</summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= Properties.Items.Count || value == selectedIndex) return;
                selectedIndex = value;
                ShowSelection();
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        void Rebuild()
        {
            Controls.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int index = i;
                RadioButton button = new RadioButton { Text = Properties.Items[i].Description };
                button.CheckedChanged += (s, e) => { if (!syncing && button.Checked) SelectedIndex = index; };
                Controls.Add(button);
            }
            if (selectedIndex >= Properties.Items.Count) selectedIndex = -1;
            ShowSelection();
            PerformLayout();
        }

        void ShowSelection()
        {
            syncing = true;
            try { for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == selectedIndex; }
            finally { syncing = false; }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int count = Controls.Count, width = count == 0 ? 0 : ClientSize.Width / count;
            for (int i = 0; i < count; i++) Controls[i].SetBounds(i * width + 2, 0, width - 2, ClientSize.Height);
        }
    }
}
