/*
 * Checks the Studio's main window and StudioHelper against real files; xUnit makes a new instance
 * for each test, so each test gets its own fresh temporary folder from the field initializer, and
 * Dispose deletes it with all its contents. MakeFiles lays out files there, Show flattens a tree
 * into one bracketed string so a single assertion checks both order and nesting, and Node builds
 * tagged nodes for sorting without touching disk.
 */
using System;
using System.IO;
using System.Windows.Forms;
using UIDeskStudio;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Studio's start, its tree order and its folder copy.
    /// </summary>
    public class StudioTests : IDisposable
    {
        private string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        public void Dispose()
        {
            // The delete is recursive because tests leave subfolders and files behind.
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Writes empty files at the given paths below the test's folder, creating their folders.
        /// </summary>
        private void MakeFiles(params string[] paths)
        {
            foreach (string path in paths)
            {
                string file = Path.Combine(folder, path);
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                // Each file holds its own relative path, so the copy tests can tell which source a
                // copied file came from.
                File.WriteAllText(file, path);
            }
        }

        /// <summary>
        /// Returns the texts of a node's subtree, each child in brackets after its parent.
        /// </summary>
        private static string Show(TreeNode node)
        {
            string ret = node.Text;
            foreach (TreeNode child in node.Nodes)
            {
                ret += "[" + Show(child) + "]";
            }
            return ret;
        }

        private static TreeNode Node(string text, NodeType type, params TreeNode[] children)
        {
            TreeNode node = new TreeNode(text, children);
            node.Tag = new NodeAttributes(type, text, text);
            return node;
        }

        [Fact]
        public void StartShowsTheProjectWithSuitesFirstThenTestsEachByName()
        {
            MakeFiles("b.test", "a.test", "zeta/c.test", "zeta/alpha/d.test", "beta/e.test");

            using (MainForm form = new MainForm(folder))
            {
                TreeNode projectNode = form.treeView.Nodes[0];
                Assert.Equal(NodeType.Project, ((NodeAttributes)projectNode.Tag).Type);
                // Suites come before tests at each level, and each group is ordered by name: beta
                // and zeta come before a.test and b.test, and inside zeta the suite alpha comes
                // before c.test.
                Assert.Equal(Path.GetFileName(folder) + "[beta[e.test]][zeta[alpha[d.test]][c.test]][a.test][b.test]",
                    Show(projectNode));
                // Nodes[1] is zeta and its Nodes[0] is alpha, which is expanded because the
                // constructor expands the whole tree.
                Assert.True(projectNode.Nodes[1].Nodes[0].IsExpanded);
            }
        }

        [Fact]
        public void SortTreeNodesKeepsSuitesThenTestsAndDropsOtherChildren()
        {
            TreeNode root = Node("root", NodeType.Project,
                Node("t2", NodeType.Test, Node("y", NodeType.Test), Node("x", NodeType.Test)),
                new TreeNode("untagged"),
                Node("s2", NodeType.Suite, Node("t1", NodeType.Test), Node("s9", NodeType.Suite), Node("p", NodeType.Project)),
                Node("none", NodeType.None),
                Node("t1", NodeType.Test),
                Node("s1", NodeType.Suite));

            StudioHelper.SortTreeNodes(root);

            // Untagged, None and Project children are dropped at every level, while the children
            // of test t2 keep their order y, x.
            Assert.Equal("root[s1][s2[s9][t1]][t1][t2[y][x]]", Show(root));
        }

        [Theory]
        [InlineData(true, true)]
        [InlineData(false, false)]
        public void DirectoryCopyCopiesSubfoldersOnlyWhenAsked(bool copySubDirs, bool subfolderCopied)
        {
            MakeFiles("from/a.txt", "from/sub/deeper/b.txt");
            string to = Path.Combine(folder, "to");

            StudioHelper.DirectoryCopy(Path.Combine(folder, "from"), to, copySubDirs);

            Assert.Equal("from/a.txt", File.ReadAllText(Path.Combine(to, "a.txt")));
            // With copySubDirs false only the top-level files are copied; with true, b.txt two
            // levels down arrives too.
            Assert.Equal(subfolderCopied, File.Exists(Path.Combine(to, "sub", "deeper", "b.txt")));
        }

        [Fact]
        public void DirectoryCopyThrowsForAMissingSourceAndAnExistingFile()
        {
            MakeFiles("from/a.txt", "to/a.txt");

            Assert.Throws<DirectoryNotFoundException>(
                () => StudioHelper.DirectoryCopy(Path.Combine(folder, "missing"), Path.Combine(folder, "to"), true));
            // to/a.txt already exists, so copying from/a.txt onto it fails.
            Assert.Throws<IOException>(
                () => StudioHelper.DirectoryCopy(Path.Combine(folder, "from"), Path.Combine(folder, "to"), true));
        }
    }
}
