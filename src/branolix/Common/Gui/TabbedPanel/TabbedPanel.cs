using System.Windows.Forms;

namespace branolix.Common.Gui.TabbedPanel
{
    /// <summary>
    /// A panel of pages (TabbedPanelTab) of which the program shows one at a time; it has no tab
    /// headers, the page is chosen in code through SelectedTab.
    /// </summary>
    public class TabbedPanel : Panel
    {
        private TabbedPanelTab selectedTab;

        public TabbedPanelTab SelectedTab
        {
            get { return selectedTab; }
            set
            {
                selectedTab = value;
                foreach (Control control in Controls)
                {
                    if (control is TabbedPanelTab)
                        control.Visible = control == value;
                }
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is TabbedPanelTab)
            {
                e.Control.Dock = DockStyle.Fill;
                e.Control.Visible = e.Control == selectedTab;
            }
        }
    }
}
