// The one short example of BranoriaUiComponents: each of its public controls used once, as a caller would.
using System;
using System.Windows.Forms;

namespace Branoria.UiComponents.Example
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new ExampleForm());
        }
    }
}
