using System.Windows.Forms;

namespace ELBEZO.Tests
{
    /// <summary>
    /// A shown Form hosting a real NorteZo, as a host program joins it: showing the form loads
    /// the control, which creates the engine's adaptor and registers its callbacks.
    /// </summary>
    internal sealed class ControlHost : IDisposable
    {
        public readonly Form Form = new Form { Width = 400, Height = 300, ShowInTaskbar = false };
        public readonly NorteZo Control = new NorteZo { Dock = DockStyle.Fill };

        public ControlHost(Action<NorteZo>? beforeLoad = null)
        {
            beforeLoad?.Invoke(Control);
            Form.Controls.Add(Control);
            Form.Show();
            Application.DoEvents();
        }

        public IModel_DG Model => Control.GetModel();

        /// <summary>
        /// Adds a new entity of the given geometry type and name to the model.
        /// </summary>
        public IEntity_DG AddEntity(string name, string geometryType = "Box")
        {
            IEntity_DG entity = new TELTALIA.ObjGeneratorDg().Create<IEntity_DG>(geometryType);
            entity.Name = name;
            Model.AddEntity(entity);
            return entity;
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
        }
    }
}
