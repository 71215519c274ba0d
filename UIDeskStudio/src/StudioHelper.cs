/*
 * Provides two static recursive helpers. SortTreeNodes rebuilds each level of a node's children so
 * suites precede tests, with each group ordered by compare, and then descends into every suite.
 * DirectoryCopy copies a folder's files to a destination and, if asked, does the same for each
 * subfolder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace UIDeskStudio
{
    class StudioHelper
    {
        public static int compare(TreeNode n1, TreeNode n2)
        {
            // Both strings come from TreeNode.ToString, which adds the same prefix to every node,
            // so the order follows the node text under culture-sensitive rules.
            return string.Compare(n1.ToString(), n2.ToString());
        }

        public static void SortTreeNodes(TreeNode treeNode)
        {
            List<TreeNode> suiteList = new List<TreeNode>();
            List<TreeNode> testList = new List<TreeNode>();

            foreach (TreeNode childNode in treeNode.Nodes)
            {
                NodeAttributes childNodeAttributes = childNode.Tag as NodeAttributes;

                // Children with no NodeAttributes tag, or typed Project or None, go into neither
                // list, so the Clear below removes them from the tree.
                if (childNodeAttributes != null)
                {
                    if (childNodeAttributes.Type == NodeType.Suite)
                    {
                        suiteList.Add(childNode);
                    }
                    else if (childNodeAttributes.Type == NodeType.Test)
                    {
                        testList.Add(childNode);
                    }
                }
            }

            // clear the existing nodes.
            treeNode.Nodes.Clear();

            // sort the suite and test nodes
            suiteList.Sort(compare);
            testList.Sort(compare);

            // first add suite and later test nodes on the tree.
            treeNode.Nodes.AddRange(suiteList.ToArray());
            treeNode.Nodes.AddRange(testList.ToArray());

            if (suiteList.Count > 0)
            {
                // Only suites are re-sorted, so the children of test nodes keep their order.
                foreach (TreeNode suiteNode in suiteList)
                {
                    SortTreeNodes(suiteNode);
                }
            }
        }


        public static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);

            // The check runs before the destination is touched, so a missing source leaves nothing
            // created.
            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);
            }

            // Subfolders are listed before the destination is created, so a destination nested
            // inside the source is not copied into itself.
            DirectoryInfo[] dirs = dir.GetDirectories();
            // If the destination directory doesn't exist, create it.
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                string temppath = Path.Combine(destDirName, file.Name);
                // With overwrite off, an existing file of the same name makes CopyTo throw, which
                // stops the copy after the earlier files are already written.
                file.CopyTo(temppath, false);
            }

            // If copying subdirectories, copy them and their contents to new location.
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    // Passing copySubDirs along keeps the recursion going, so the whole subtree is
                    // copied.
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                }
            }
        }

    }
}
