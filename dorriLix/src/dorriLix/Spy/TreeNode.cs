using System.Collections.Generic;
using System.Windows.Automation;

namespace dorriLix.Spy
{
    /// <summary>
    /// the Tree Node that should be added to the TreeView
    /// </summary>
    class TreeNode
    {
        private AutomationElement internalElement;
        private bool isRootElement;

        /// <summary>
        /// default constructor
        /// </summary>
        /// <param name="el">the AutomationElement</param>
        public TreeNode(AutomationElement el, bool isRoot = false)
        {
            internalElement = el;
            isRootElement = isRoot;
        }

        /// <summary>
        /// test if the element is available, it can occure that the tree is not actualized while
        /// a child process had closed its main window
        /// </summary>
        public bool IsAlive
        {
            get
            {
                bool ret = true;
                try
                {
                    // Reading any live property throws once the element's window or process is
                    // gone, so a failed read marks the node as dead.
                    int id = internalElement.Current.ProcessId;
                }
                catch
                {
                    ret = false;                    
                }
                return ret;
            }
        }

        /// <summary>
        /// return the text with that should be shown to the user
        /// </summary>
        public override string ToString()
        {
            string ret = string.Empty;
            try
            {
                if (isRootElement == true)
                {
                    ret = "Desktop (" + internalElement.Current.LocalizedControlType + ")";
                }
                else
                {
                    string n = internalElement.Current.Name;
                    // Names longer than 30 characters are cut to 30 and get "..." appended, so a
                    // 45-character name shows as 33 characters plus quotes.
                    if (n.Length > 30)
                    {
                        n = n.Substring(0, 30);
                        n = n + "...";
                    }
                    n = "\"" + n + "\"";
                    ret = n + " (" + internalElement.Current.LocalizedControlType + ")";
                }
            }
            catch { }
            return ret;
        }

        /// <summary>
        /// return the referenced element
        /// </summary>
        public AutomationElement Element
        {
            get { return internalElement; }
        }

        /// <summary>
        /// returns all child treenodes of this node
        /// </summary>
        public List<TreeNode> Children
        {
            get
            {
                List<TreeNode> ret = new List<TreeNode>();
                // Children are fetched anew on every access and wrapped in new nodes, so repeated
                // reads cost a UI Automation query each time and never return the same instances.
                AutomationElementCollection childElements = internalElement.FindAll(TreeScope.Children, Condition.TrueCondition);

                foreach (AutomationElement el in childElements)
                {
                    ret.Add(new TreeNode(el));
                }
                return ret;
            }
        }
    }
}
