using System;
using System.Windows.Forms;

using Microsoft.WindowsAPICodePack.Shell;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;

using xShredder.UserControls;


namespace xShredder
{
    public partial class Form1 : Form
    {
        private delegate void AddItemLeftCallback(Object o);

        private delegate void AddItemRightCallback(Object o);

        private enum LvSouce { ssLeft, ssRight };

    }
}
