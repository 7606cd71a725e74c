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
            // A small model, built through the API once the control has started its engine.
            form.Shown += (sender, e) =>
            {
                IModel_DG model = control.GetModel();
                IStdShape_DG shapes = model.As<IStdShape_DG>();
                IEntity_DG box = shapes.Box(2, 1, 1);
                box.Name = "Box";
                model.AddEntity(box);
                IEntity_DG sphere = shapes.Sphere(0.5);
                sphere.Name = "Sphere";
                model.AddEntity(sphere);
                IEntity_DG torus = shapes.Torus(1, 0.2);
                torus.Name = "Ring";
                model.AddEntity(torus);
                model.Join(torus, sphere);
                control.UpdateView();
            };
            Application.Run(form);
        }
    }
}
