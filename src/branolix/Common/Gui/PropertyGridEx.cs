using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace branolix.Common.Gui
{
    /// <summary>
    /// A property grid with its own tool bar (view buttons first, the caller's buttons after),
    /// its own description pane, and rows defined at run time (Item, with ShowCustomProperties).
    /// </summary>
    public class PropertyGridEx : UserControl
    {
        private readonly PropertyGrid grid = new PropertyGrid();
        private readonly ToolStrip toolStrip = new ToolStrip();
        private readonly Panel docComment = new Panel();
        private readonly Label docTitle = new Label();
        private readonly Label docDescription = new Label();
        private readonly CustomPropertyCollection items = new CustomPropertyCollection();
        private readonly ToolStripButton categorized;
        private readonly ToolStripButton alphabetical;
        private bool showCustomProperties;

        public PropertyGridEx()
        {
            grid.ToolbarVisible = false;
            grid.HelpVisible = false;
            grid.Dock = DockStyle.Fill;
            grid.SelectedGridItemChanged += delegate { ShowDescription(); };

            // The grid's own items: the two views, a separator, the (hidden) property pages
            // button and a separator; callers add their buttons after them.
            categorized = new ToolStripButton("Categorized", null, delegate { SetSort(PropertySort.CategorizedAlphabetical); });
            alphabetical = new ToolStripButton("Alphabetical", null, delegate { SetSort(PropertySort.Alphabetical); });
            toolStrip.Items.AddRange(new ToolStripItem[] { categorized, alphabetical, new ToolStripSeparator(), new ToolStripButton("Property Pages") { Visible = false }, new ToolStripSeparator() });
            SetSort(grid.PropertySort);

            docTitle.Dock = DockStyle.Top;
            docTitle.Font = new Font(Font, FontStyle.Bold);
            docDescription.Dock = DockStyle.Fill;
            docComment.Dock = DockStyle.Bottom;
            docComment.Height = 60;
            docComment.BackgroundImageLayout = ImageLayout.None;
            docComment.Controls.Add(docDescription);
            docComment.Controls.Add(docTitle);

            Controls.Add(grid);
            Controls.Add(docComment);
            Controls.Add(toolStrip);
        }

        public ToolStrip ToolStrip { get { return toolStrip; } }
        public Label DocCommentTitle { get { return docTitle; } }
        public Label DocCommentDescription { get { return docDescription; } }
        public Image DocCommentImage { get { return docComment.BackgroundImage; } set { docComment.BackgroundImage = value; } }
        public Color HelpBackColor { get { return docComment.BackColor; } set { docComment.BackColor = value; } }

        public bool DrawFlatToolbar
        {
            get { return toolStrip.RenderMode == ToolStripRenderMode.System; }
            set { toolStrip.RenderMode = value ? ToolStripRenderMode.System : ToolStripRenderMode.ManagerRenderMode; }
        }

        /// <summary>The rows shown while ShowCustomProperties is set.</summary>
        public CustomPropertyCollection Item { get { return items; } }

        public bool ShowCustomProperties
        {
            get { return showCustomProperties; }
            set
            {
                showCustomProperties = value;
                if (value)
                    grid.SelectedObject = items;
            }
        }

        public object SelectedObject
        {
            get { return grid.SelectedObject; }
            set { grid.SelectedObject = value; }
        }

        /// <summary>Shows the rows again, after Item has changed.</summary>
        public override void Refresh()
        {
            // Mono's grid ignores the object it already shows, so it is cleared first.
            if (showCustomProperties)
            {
                grid.SelectedObject = null;
                grid.SelectedObject = items;
            }
            base.Refresh();
        }

        public void SetCommentHeight(int height)
        {
            docComment.Height = height;
        }

        /// <summary>Puts the line between the name and value columns at x pixels.</summary>
        public void MoveSplitterTo(int x)
        {
            MoveSplitter(grid, x);
        }

        /// <summary>
        /// The grid's inner view is not public: Microsoft's has MoveSplitterTo, Mono's a
        /// SplitterPercent.
        /// </summary>
        private static void MoveSplitter(Control parent, int x)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (Control view in parent.Controls)
            {
                if (view.GetType().Name != "PropertyGridView")
                {
                    MoveSplitter(view, x);
                    continue;
                }
                MethodInfo move = view.GetType().GetMethod("MoveSplitterTo", flags);
                if (move != null)
                    move.Invoke(view, new object[] { x });
                else if (view.Width > 0)
                    view.GetType().GetProperty("SplitterPercent", flags).SetValue(view, (double)x / view.Width, null);
            }
        }

        private void SetSort(PropertySort sort)
        {
            grid.PropertySort = sort;
            categorized.Checked = sort != PropertySort.Alphabetical;
            alphabetical.Checked = sort == PropertySort.Alphabetical;
        }

        private void ShowDescription()
        {
            GridItem item = grid.SelectedGridItem;
            docTitle.Text = item == null ? string.Empty : item.Label;
            docDescription.Text = item == null || item.PropertyDescriptor == null ? string.Empty : item.PropertyDescriptor.Description;
        }
    }
}
