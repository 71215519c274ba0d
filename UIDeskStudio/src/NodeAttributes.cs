/*
 * Holds a tree node's type, file or folder path and name as a plain mutable object. The sorting
 * helper reads it from TreeNode.Tag to tell suites from tests.
 */
using System;

namespace UIDeskStudio
{
    class NodeAttributes
    {
        /// <summary>
        /// An instance made without arguments is a Test with an empty path and name.
        /// </summary>
        private NodeType type = NodeType.Test;
        private string fileFolderPath = string.Empty;
        private string name = string.Empty;

        public NodeAttributes(NodeType type, string fileFolderPath, string name)
        {
            this.Type = type;
            this.FileFolderPath = fileFolderPath;
            this.Name = name;
        }

        public NodeAttributes()
        {
        }

        public NodeType Type
        {
            get { return type; }
            set { type = value; }
        }
        public string FileFolderPath
        {
            get { return fileFolderPath; }
            set { fileFolderPath = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    } 
}
