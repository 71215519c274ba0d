using System.IO;
using System.Windows.Forms;

namespace UIDeskStudio
{
    /// <summary>
    /// The Studio's main window: shows a project folder as a tree, each subfolder a suite and each
    /// file a test.
    /// </summary>
    class MainForm : Form
    {
        internal TreeView treeView = new TreeView();

        public MainForm(string folder)
        {
            DirectoryInfo dir = new DirectoryInfo(folder);
            this.Text = "UIDeskStudio";
            treeView.Dock = DockStyle.Fill;
            this.Controls.Add(treeView);

            TreeNode projectNode = new TreeNode(dir.Name);
            projectNode.Tag = new NodeAttributes(NodeType.Project, dir.FullName, dir.Name);
            AddFolder(projectNode, dir);
            StudioHelper.SortTreeNodes(projectNode);
            treeView.Nodes.Add(projectNode);
            treeView.ExpandAll();
        }

        /// <summary>
        /// Adds a suite node for each subfolder, with its own content below it, and a test node
        /// for each file.
        /// </summary>
        private static void AddFolder(TreeNode node, DirectoryInfo dir)
        {
            foreach (DirectoryInfo subDir in dir.GetDirectories())
            {
                TreeNode suiteNode = node.Nodes.Add(subDir.Name);
                suiteNode.Tag = new NodeAttributes(NodeType.Suite, subDir.FullName, subDir.Name);
                AddFolder(suiteNode, subDir);
            }
            foreach (FileInfo file in dir.GetFiles())
            {
                TreeNode testNode = node.Nodes.Add(file.Name);
                testNode.Tag = new NodeAttributes(NodeType.Test, file.FullName, file.Name);
            }
        }
    }
}
