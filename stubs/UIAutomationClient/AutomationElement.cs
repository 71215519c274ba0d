// Stand-in for Windows UI Automation (UIAutomationClient), which Mono lacks. It holds only what the
// Spy calls, and its elements are the Windows Forms windows and controls of the running process.
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace System.Windows.Automation
{
    /// <summary>
    /// Which elements a search covers; only the direct children are known here.
    /// </summary>
    public enum TreeScope
    {
        Children
    }

    /// <summary>
    /// A condition that elements must meet to be found; only the one that every element meets.
    /// </summary>
    public class Condition
    {
        public static readonly Condition TrueCondition = new Condition();
    }

    /// <summary>
    /// One UI element: the desktop when it has no control, else a form or a control in it.
    /// </summary>
    public sealed class AutomationElement
    {
        private Control control;

        private AutomationElement(Control control)
        {
            this.control = control;
        }

        /// <summary>
        /// The desktop, whose children are the open forms.
        /// </summary>
        public static AutomationElement RootElement
        {
            get { return new AutomationElement(null); }
        }

        /// <summary>
        /// The element's properties, read now; throws once its control has been disposed.
        /// </summary>
        public AutomationElementInformation Current
        {
            get
            {
                if (control == null)
                {
                    return new AutomationElementInformation("Desktop", "pane");
                }
                if (control.IsDisposed)
                {
                    throw new ObjectDisposedException(control.GetType().Name, "The element is not available any more.");
                }
                return new AutomationElementInformation(control.Text, control is Form ? "window" : control.GetType().Name.ToLowerInvariant());
            }
        }

        /// <summary>
        /// Returns the child elements: the open forms below the desktop, else the child controls.
        /// </summary>
        public AutomationElementCollection FindAll(TreeScope scope, Condition condition)
        {
            List<AutomationElement> ret = new List<AutomationElement>();
            IEnumerable children = control == null ? (IEnumerable)Application.OpenForms : control.Controls;
            foreach (Control child in children)
            {
                ret.Add(new AutomationElement(child));
            }
            return new AutomationElementCollection(ret);
        }
    }

    /// <summary>
    /// The properties of an element.
    /// </summary>
    public struct AutomationElementInformation
    {
        private string name;
        private string localizedControlType;

        internal AutomationElementInformation(string name, string localizedControlType)
        {
            this.name = name;
            this.localizedControlType = localizedControlType;
        }

        public string Name
        {
            get { return name; }
        }

        public string LocalizedControlType
        {
            get { return localizedControlType; }
        }

        public int ProcessId
        {
            get { return Process.GetCurrentProcess().Id; }
        }
    }

    /// <summary>
    /// The elements that a search found.
    /// </summary>
    public class AutomationElementCollection : IEnumerable
    {
        private List<AutomationElement> elements;

        internal AutomationElementCollection(List<AutomationElement> elements)
        {
            this.elements = elements;
        }

        public IEnumerator GetEnumerator()
        {
            return elements.GetEnumerator();
        }
    }
}
