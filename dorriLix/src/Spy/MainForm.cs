using System.Windows.Automation;
using System.Windows.Forms;
using Spy.Properties;

namespace Spy
{
    /// <summary>
    /// The Spy's main window: shows the UI elements of the desktop as a tree, each node's children
    /// read when it is expanded.
    /// </summary>
    class MainForm : Form
    {
        internal TreeView treeView = new TreeView();

        public MainForm()
        {
            this.Text = "Spy";
            ToolStrip toolStrip = new ToolStrip();
            toolStrip.Items.Add(new ToolStripButton("Refresh", Resources._32x32xrefresh, delegate { LoadTree(); }));
            treeView.Dock = DockStyle.Fill;
            treeView.BeforeExpand += treeView_BeforeExpand;
            this.Controls.Add(treeView);
            this.Controls.Add(toolStrip);
            LoadTree();
        }

        /// <summary>
        /// Shows the tree anew from the desktop.
        /// </summary>
        private void LoadTree()
        {
            treeView.Nodes.Clear();
            treeView.Nodes.Add(CreateNode(new dorriLix.Spy.TreeNode(AutomationElement.RootElement, true)));
        }

        /// <summary>
        /// Returns a tree view node for an element, with an empty child so that it can be expanded.
        /// </summary>
        private static TreeNode CreateNode(dorriLix.Spy.TreeNode spyNode)
        {
            TreeNode node = new TreeNode(spyNode.ToString());
            node.Tag = spyNode;
            node.Nodes.Add(string.Empty);
            return node;
        }

        /// <summary>
        /// Reads the children of the node being expanded, or removes the node if its element is gone.
        /// </summary>
        private void treeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            dorriLix.Spy.TreeNode spyNode = (dorriLix.Spy.TreeNode)e.Node.Tag;
            if (!spyNode.IsAlive)
            {
                e.Cancel = true;
                e.Node.Remove();
                return;
            }
            e.Node.Nodes.Clear();
            foreach (dorriLix.Spy.TreeNode child in spyNode.Children)
            {
                e.Node.Nodes.Add(CreateNode(child));
            }
        }
    }
}
