/*
 * Mono only: Mono paints a ListView between BeginUpdate and EndUpdate (the pane loaders call
 * Application.DoEvents there) with a layout it brings up to date only at EndUpdate, and throws
 * IndexOutOfRangeException once more items were added than were laid out. Windows paints nothing
 * between BeginUpdate and EndUpdate. Mono keeps a held-back paint pending, so this filter lays such a
 * list out before its paint instead, when it holds more items than are laid out.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace xShredder
{
    internal class ListViewPaintFilter : IMessageFilter
    {
        private const int WM_PAINT = 0x000F;
        private static FieldInfo updating;
        private static MethodInfo calculate;
        private static FieldInfo locations;

        internal static void Install()
        {
            if (updating != null || Type.GetType("Mono.Runtime") == null)
            {
                return;
            }
            updating = typeof(ListView).GetField("updating", BindingFlags.NonPublic | BindingFlags.Instance);
            calculate = typeof(ListView).GetMethod("CalculateListView", BindingFlags.NonPublic | BindingFlags.Instance);
            locations = typeof(ListView).GetField("items_location", BindingFlags.NonPublic | BindingFlags.Instance);
            if (updating != null && calculate != null && locations != null)
            {
                Application.AddMessageFilter(new ListViewPaintFilter());
            }
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_PAINT)
            {
                return false;
            }
            Control c = Control.FromHandle(m.HWnd);
            ListView lv = (c == null) ? null : (c as ListView ?? c.Parent as ListView);
            if (lv != null && (bool)updating.GetValue(lv) && ((Array)locations.GetValue(lv)).Length < lv.Items.Count)
            {
                calculate.Invoke(lv, new object[] { lv.Alignment });
            }
            return false;
        }
    }
}
