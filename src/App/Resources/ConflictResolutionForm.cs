/*
 * Shows a modal dialog with one tree row for each conflicting sync entry, and a dropdown in each
 * row to choose ignore, overwrite local or overwrite remote. ShowConflictDialog sets SyncItems
 * before showing the form. The Load handler then calls PopulateNodes, which builds the rows and
 * preselects a default from each entry's Location. When the user confirms with OK, ApplyChoices
 * writes each selected dropdown index back into that entry's Location. The apply-to-all menu items
 * set every row's dropdown to the same index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App.Resources
{
    public partial class ConflictResolutionForm : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Backing list for SyncItems; it must be non-null before the form loads, because
        /// PopulateNodes iterates it.
        /// </summary>
        private List<DetailedResourceEntry> syncItems;

        public ConflictResolutionForm()
        {
            // Must run first, since buttonApplyToAll and advTreeConflicts are created here.
            InitializeComponent();

            //Localisation

            DevComponents.DotNetBar.ButtonItem bi;

            // Menu items are added in the same order as the dropdown items, so each handler sets
            // the matching index: Ignore 0, Overwrite local 1, Overwrite remote 2.
            bi = new DevComponents.DotNetBar.ButtonItem();
            bi.Text = ImageResources.strConflictIgnore;
            bi.Click += new EventHandler(IgnoreAll_Click);
            buttonApplyToAll.SubItems.Add(bi);

            bi = new DevComponents.DotNetBar.ButtonItem();
            bi.Text = ImageResources.strConflictOverwriteLocal;
            bi.Click += new EventHandler(OverwriteLocalAll_Click);
            buttonApplyToAll.SubItems.Add(bi);

            bi = new DevComponents.DotNetBar.ButtonItem();
            bi.Text = ImageResources.strConflictOverwriteRemote;
            bi.Click += new EventHandler(OverwriteRemoteAll_Click);
            buttonApplyToAll.SubItems.Add(bi);
        }

        private void OverwriteRemoteAll_Click(object sender, EventArgs e)
        {
            foreach (DevComponents.AdvTree.Node n in advTreeConflicts.Nodes)
            {
                // Cells[3] is the dropdown cell: the node's own text is cell 0, and PopulateNodes
                // then adds location, conflict and dropdown cells in that order.
                DevComponents.DotNetBar.Controls.ComboBoxEx cbx = (n.Cells[3].HostedControl as DevComponents.DotNetBar.Controls.ComboBoxEx);
                cbx.SelectedIndex = 2;
            }
        }

        private void OverwriteLocalAll_Click(object sender, EventArgs e)
        {
            foreach (DevComponents.AdvTree.Node n in advTreeConflicts.Nodes)
            {
                DevComponents.DotNetBar.Controls.ComboBoxEx cbx = (n.Cells[3].HostedControl as DevComponents.DotNetBar.Controls.ComboBoxEx);
                // Index 1 later becomes Alignment.Two in ApplyChoices.
                cbx.SelectedIndex = 1;
            }
        }

        private void IgnoreAll_Click(object sender, EventArgs e)
        {
            foreach (DevComponents.AdvTree.Node n in advTreeConflicts.Nodes)
            {
                DevComponents.DotNetBar.Controls.ComboBoxEx cbx = (n.Cells[3].HostedControl as DevComponents.DotNetBar.Controls.ComboBoxEx);
                // Index 0 later becomes Alignment.Four in ApplyChoices.
                cbx.SelectedIndex = 0;
            }
        }

        public static DialogResult ShowConflictDialog(List<DetailedResourceEntry> items)
        {
            // The using block disposes the form only after ApplyChoices has read its nodes.
            using (ConflictResolutionForm dlg = new ConflictResolutionForm())
            {
                dlg.SyncItems = items;
                // Choices are applied only on OK; any other result returns Cancel and leaves the
                // entries unchanged.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    //update states

                    dlg.ApplyChoices();

                    return DialogResult.OK;
                }

                return DialogResult.Cancel;
            }
        }

        public List<DetailedResourceEntry> SyncItems
        {
            get { return syncItems; }
            set { syncItems = value; }
        }

        public void PopulateNodes()
        {
            // Clearing first keeps a repeated call from duplicating rows.
            advTreeConflicts.Nodes.Clear();
            foreach (DetailedResourceEntry ve in syncItems)
            {
                DevComponents.AdvTree.Node n = new DevComponents.AdvTree.Node();
                n.Text = ve.Tag;
                // The entry is kept on the node so ApplyChoices can write back to it.
                n.Tag = ve;

                //cell with the location of the change

                DevComponents.AdvTree.Cell cell = new DevComponents.AdvTree.Cell();

                // Kind only picks the location text; for any other value the cell stays empty.
                switch (ve.Kind)
                {
                    case Transition.Zero:
                        cell.Text = ImageResources.strLocationLocal;
                        break;
                    case Transition.One:
                        cell.Text = ImageResources.strLocationFTP;
                        break;
                    case Transition.Two:
                        cell.Text = ImageResources.strLocationBoth;
                        break;
                    default:
                        break;
                }

                n.Cells.Add(cell);

                //cell to describe the conflict

                DevComponents.AdvTree.Cell cell2 = new DevComponents.AdvTree.Cell(ImageResources.strConflict);

                //cell with the comboBox resp. the dropdown

                DevComponents.AdvTree.Cell cell3 = new DevComponents.AdvTree.Cell();
                DevComponents.DotNetBar.Controls.ComboBoxEx cbx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
                cbx.DropDownStyle = ComboBoxStyle.DropDownList;

                // The item order gives indexes 0, 1 and 2, which ApplyChoices and the apply-to-all
                // handlers depend on.
                int cbxN = cbx.Items.Add(ImageResources.strConflictIgnore);
                int cbxO = cbx.Items.Add(ImageResources.strConflictOverwriteLocal);
                int cbxT = cbx.Items.Add(ImageResources.strConflictOverwriteRemote);

                cell3.HostedControl = cbx;

                // For a Location outside these cases, no item is selected and the conflict cell
                // keeps its generic text.
                switch (ve.Location)
                {
                    case Alignment.One://local is newer
                        cell2.Text = ImageResources.strConflictLocalFileIsNewer;
                        cbx.SelectedIndex = 2; //select overwrite selection as default
                        break;
                    case Alignment.Two://ftp is newer
                        cell2.Text = ImageResources.strConflictRemoteFileIsNewer;
                        cbx.SelectedIndex = 1; //select overwrite selection as default
                        break;
                    case Alignment.Three://both are newer
                        cell2.Text = ImageResources.strConflictBothFilesAreNewer;
                        cbx.SelectedIndex = 2; //select overwrite selection as default
                        break;
                    default:
                        break;
                }

                n.Cells.Add(cell2);
                n.Cells.Add(cell3);

                advTreeConflicts.Nodes.Add(n);
            }
        }

        /// <summary>
        /// Maps each row's dropdown back to Location. The defaults round-trip: Location One
        /// preselects index 2, which maps back to One; Two preselects 1, which maps back to Two;
        /// Three preselects 2, which becomes One.
        /// </summary>
        public void ApplyChoices()
        {
            foreach (DevComponents.AdvTree.Node n in advTreeConflicts.Nodes)
            {
                DetailedResourceEntry ve = n.Tag as DetailedResourceEntry;

                DevComponents.DotNetBar.Controls.ComboBoxEx cbx = (n.Cells[3].HostedControl as DevComponents.DotNetBar.Controls.ComboBoxEx);
                switch (cbx.SelectedIndex)
                {
                    case 0:
                        ve.Location = Alignment.Four;
                        break;
                    case 1:
                        ve.Location = Alignment.Two;
                        break;
                    case 2:
                        ve.Location = Alignment.One;
                        break;
                    // With no selection (index -1), the entry's Location is left as it was.
                    default:
                        break;
                }
            }
        }

        private void ConflictResolutionForm_Load(object sender, EventArgs e)
        {
            // Rows are built at load time, so SyncItems must already be assigned.
            PopulateNodes();
        }
    }
}
