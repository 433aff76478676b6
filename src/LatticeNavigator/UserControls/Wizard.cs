using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LatticeNavigator.UserControls
{
    /// <summary>
    /// Wizard host: shows one of its <see cref="WizardPage"/> pages at a time above a button bar
    /// with a progress bar and the Back, Next (Finish on the last page) and Cancel buttons.
    /// </summary>
    public partial class Wizard : UserControl
    {
        /// <summary>Handler of the <see cref="BeforeSwitchPages"/> event.</summary>
        public delegate void BeforeSwitchPagesEventHandler(object sender, BeforeSwitchPagesEventArgs e);

        /// <summary>Handler of the <see cref="AfterSwitchPages"/> event.</summary>
        public delegate void AfterSwitchPagesEventHandler(object sender, AfterSwitchPagesEventArgs e);

        /// <summary>
        /// Data of <see cref="BeforeSwitchPages"/>: the handler may cancel the switch or change
        /// the page it goes to.
        /// </summary>
        public class BeforeSwitchPagesEventArgs : CancelEventArgs
        {
            private int m_OldIndex;
            private int m_NewIndex;

            public BeforeSwitchPagesEventArgs(int oldIndex, int newIndex)
            {
                m_OldIndex = oldIndex;
                m_NewIndex = newIndex;
            }

            /// <summary>Index of the page shown now.</summary>
            public int OldIndex
            {
                get { return m_OldIndex; }
            }

            /// <summary>Index of the page to show next; the handler may change it.</summary>
            public int NewIndex
            {
                get { return m_NewIndex; }
                set { m_NewIndex = value; }
            }
        }

        /// <summary>Data of <see cref="AfterSwitchPages"/>.</summary>
        public class AfterSwitchPagesEventArgs : EventArgs
        {
            private int m_OldIndex;
            private int m_NewIndex;

            public AfterSwitchPagesEventArgs(int oldIndex, int newIndex)
            {
                m_OldIndex = oldIndex;
                m_NewIndex = newIndex;
            }

            /// <summary>Index of the page shown before the switch.</summary>
            public int OldIndex
            {
                get { return m_OldIndex; }
            }

            /// <summary>Index of the page shown now.</summary>
            public int NewIndex
            {
                get { return m_NewIndex; }
            }
        }

        /// <summary>
        /// The wizard's pages in their order; a page added here becomes a child control of the
        /// wizard.
        /// </summary>
        public class WizardPageCollection : Collection<WizardPage>
        {
            private readonly Wizard m_Owner;

            internal WizardPageCollection(Wizard owner)
            {
                m_Owner = owner;
            }

            /// <summary>Adds the pages in the given order.</summary>
            public void AddRange(WizardPage[] pages)
            {
                foreach (WizardPage page in pages)
                    Add(page);
            }

            protected override void InsertItem(int index, WizardPage item)
            {
                base.InsertItem(index, item);
                m_Owner.PageAdded(item);
            }
        }

        private const int ProgressMaximum = 100;

        private readonly WizardPageCollection m_Pages;
        private int m_SelectedIndex = -1;
        private Image m_HeaderImage;
        private Image m_WelcomeImage;
        private bool m_NextEnabled = true;
        private bool m_BackEnabled = true;
        private bool m_ProgressVisible = true;

        /// <summary>Raised by Next on the last page.</summary>
        public event EventHandler Finish;

        /// <summary>Raised by the Cancel button.</summary>
        public event CancelEventHandler Cancel;

        /// <summary>Raised by Next and Back before the page changes.</summary>
        public event BeforeSwitchPagesEventHandler BeforeSwitchPages;

        /// <summary>Raised after the page has changed.</summary>
        public event AfterSwitchPagesEventHandler AfterSwitchPages;

        public Wizard()
        {
            m_Pages = new WizardPageCollection(this);
            InitializeComponent();
            prbProgress.Maximum = ProgressMaximum;
        }

        /// <summary>The pages of the wizard.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public WizardPageCollection Pages
        {
            get { return m_Pages; }
        }

        /// <summary>Image at the right of the header of Standard pages.</summary>
        public Image HeaderImage
        {
            get { return m_HeaderImage; }
            set { m_HeaderImage = value; InvalidatePages(); }
        }

        /// <summary>Image at the left of Welcome and Finish pages.</summary>
        public Image WelcomeImage
        {
            get { return m_WelcomeImage; }
            set { m_WelcomeImage = value; InvalidatePages(); }
        }

        /// <summary>Amount added by <see cref="PerformProgressStep"/>; the bar runs from 0 to 100.</summary>
        public int ProgressStep
        {
            get { return prbProgress.Step; }
            set { prbProgress.Step = value; }
        }

        /// <summary>Current value of the progress bar (0 to 100).</summary>
        public int ProgressPosition
        {
            get { return prbProgress.Value; }
            set { prbProgress.Value = Math.Max(prbProgress.Minimum, Math.Min(prbProgress.Maximum, value)); }
        }

        /// <summary>Shows or hides the progress bar.</summary>
        public bool ProgressVisible
        {
            get { return m_ProgressVisible; }
            set { m_ProgressVisible = value; prbProgress.Visible = value; }
        }

        /// <summary>Enables the Next (Finish) button.</summary>
        public bool NextEnabled
        {
            get { return m_NextEnabled; }
            set { m_NextEnabled = value; UpdateButtons(); }
        }

        /// <summary>Enables the Back button (it stays disabled on the first page).</summary>
        public bool BackEnabled
        {
            get { return m_BackEnabled; }
            set { m_BackEnabled = value; UpdateButtons(); }
        }

        /// <summary>Enables the Cancel button.</summary>
        public bool CancelEnabled
        {
            get { return btnCancel.Enabled; }
            set { btnCancel.Enabled = value; }
        }

        /// <summary>Advances the progress bar by <see cref="ProgressStep"/>.</summary>
        public void PerformProgressStep()
        {
            prbProgress.PerformStep();
            prbProgress.Update();
        }

        /// <summary>
        /// A new page becomes a child control, hidden unless it is the first page.
        /// </summary>
        private void PageAdded(WizardPage page)
        {
            if (!Controls.Contains(page))
                Controls.Add(page);
            if (m_SelectedIndex < 0)
                m_SelectedIndex = 0;
            ShowSelectedPage();
        }

        private void ShowSelectedPage()
        {
            for (int i = 0; i < m_Pages.Count; i++)
                m_Pages[i].Visible = (i == m_SelectedIndex);
            PerformLayout();
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            bool last = m_SelectedIndex == m_Pages.Count - 1;
            btnNext.Text = last ? "Finish" : "Next >";
            btnNext.Enabled = m_NextEnabled && m_SelectedIndex >= 0;
            btnBack.Enabled = m_BackEnabled && m_SelectedIndex > 0;
        }

        private void InvalidatePages()
        {
            foreach (WizardPage page in m_Pages)
                page.Invalidate();
        }

        /// <summary>
        /// Asks <see cref="BeforeSwitchPages"/>, then shows the (possibly changed) target page and
        /// raises <see cref="AfterSwitchPages"/>.
        /// </summary>
        private void SwitchPage(int newIndex)
        {
            int oldIndex = m_SelectedIndex;
            BeforeSwitchPagesEventArgs before = new BeforeSwitchPagesEventArgs(oldIndex, newIndex);
            if (BeforeSwitchPages != null)
                BeforeSwitchPages(this, before);
            if (before.Cancel)
                return;

            int index = Math.Max(0, Math.Min(m_Pages.Count - 1, before.NewIndex));
            if (index == oldIndex)
                return;
            m_SelectedIndex = index;
            ShowSelectedPage();
            m_Pages[index].Focus();

            if (AfterSwitchPages != null)
                AfterSwitchPages(this, new AfterSwitchPagesEventArgs(oldIndex, index));
        }

        /// <summary>Pages fill the area above the button bar.</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            Rectangle area = new Rectangle(0, 0, ClientSize.Width, Math.Max(0, ClientSize.Height - pnlButtons.Height));
            foreach (WizardPage page in m_Pages)
                if (page.Bounds != area)
                    page.Bounds = area;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            if (m_SelectedIndex > 0)
                SwitchPage(m_SelectedIndex - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (m_SelectedIndex < 0)
                return;
            if (m_SelectedIndex == m_Pages.Count - 1)
            {
                if (Finish != null)
                    Finish(this, EventArgs.Empty);
            }
            else
                SwitchPage(m_SelectedIndex + 1);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (Cancel != null)
                Cancel(this, new CancelEventArgs());
        }
    }
}
