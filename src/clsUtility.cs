using System.Collections.Generic;
using System.Windows.Forms;

class clsUtility
{
    /// <summary>
    /// Every control below the parent, at any depth, without recursion.
    /// </summary>
    public static List<Control> GetAllControlsIterative(Control parent)
    {
        List<Control> result = new List<Control>();
        Stack<Control> stack = new Stack<Control>();
        stack.Push(parent);
        while (stack.Count > 0)
        {
            foreach (Control child in stack.Pop().Controls)
            {
                result.Add(child);
                stack.Push(child);
            }
        }
        return result;
    }
}
