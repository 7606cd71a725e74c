using System.Windows.Forms;
using ELBEZO;

namespace ExampleHost
{
    /// <summary>
    /// A short host program: one window with the NorteZo control filling it. Right-click the
    /// control for its menu; 'q' opens the Model Explorer.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form form = new Form { Text = "NorteZo example", Width = 800, Height = 600 };
            NorteZo control = new NorteZo { Dock = DockStyle.Fill, ShowGlobalAxes = true };
            form.Controls.Add(control);
            Application.Run(form);
        }
    }
}
