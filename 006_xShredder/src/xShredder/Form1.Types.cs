/*
 * Adds two delegate types taking one object, and a two-value enum, to Form1.
 */
using System;
using System.Windows.Forms;


namespace xShredder
{
    public partial class Form1 : Form
    {
        private delegate void AddItemLeftCallback(Object o);

        private delegate void AddItemRightCallback(Object o);

        private enum LvSouce { ssLeft, ssRight };

    }
}
