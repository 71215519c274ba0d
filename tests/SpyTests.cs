using System.Linq;
using System.Windows.Forms;
using Spy;
using Xunit;

// Windows Forms under Mono crashes when two tests draw at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The Spy's main window on the Windows Forms windows of this process.
    /// </summary>
    public class SpyTests
    {
        /// <summary>
        /// Expands a node in the Spy and returns its child node with the given text.
        /// </summary>
        private static TreeNode ExpandAndFind(TreeNode node, string text)
        {
            node.Expand();
            return node.Nodes.Cast<TreeNode>().Single(child => child.Text == text);
        }

        [Fact]
        public void SpyShowsTheDesktopWithItsOwnWindowAndRefreshReloadsIt()
        {
            using (MainForm spy = new MainForm())
            {
                spy.Show();
                TreeNode desktopNode = spy.treeView.Nodes[0];
                Assert.Equal("Desktop (pane)", desktopNode.Text);

                TreeNode spyNode = ExpandAndFind(desktopNode, "\"Spy\" (window)");
                ExpandAndFind(spyNode, "\"\" (treeview)");

                spy.Controls.OfType<ToolStrip>().Single().Items[0].PerformClick();
                Assert.False(spy.treeView.Nodes.Cast<TreeNode>().Single().IsExpanded);
            }
        }

        [Fact]
        public void SpyCutsLongNamesAndRemovesAClosedWindow()
        {
            using (MainForm spy = new MainForm())
            {
                Form other = new Form();
                other.Text = "Other";
                other.Controls.Add(new Label { Text = new string('x', 45) });
                other.Show();
                spy.Show();

                TreeNode otherNode = ExpandAndFind(spy.treeView.Nodes[0], "\"Other\" (window)");
                ExpandAndFind(otherNode, "\"" + new string('x', 30) + "...\" (label)");

                other.Close();
                dorriLix.Spy.TreeNode element = (dorriLix.Spy.TreeNode)otherNode.Tag;
                Assert.False(element.IsAlive);
                Assert.Equal(string.Empty, element.ToString());
                otherNode.Collapse();
                otherNode.Expand();
                Assert.Null(otherNode.TreeView);
            }
        }
    }
}
