using System.Windows.Forms;
using Microsoft.Xna.Framework.Graphics;

namespace WinFormsGraphicsDevice
{
    /// <summary>
    /// A control that draws itself with an XNA GraphicsDevice made for its own window. It offers
    /// that device to content loaders as the IGraphicsDeviceService in Services.
    /// </summary>
    public abstract class GraphicsDeviceControl : Control, IGraphicsDeviceService
    {
        ServiceContainer services = new ServiceContainer();

        public GraphicsDevice GraphicsDevice { get; private set; }

        public ServiceContainer Services
        {
            get { return services; }
        }

        /// <summary>
        /// Makes the device at the control's size and calls Initialize once.
        /// </summary>
        protected override void OnCreateControl()
        {
            PresentationParameters parameters = new PresentationParameters();
            parameters.BackBufferWidth = ClientSize.Width;
            parameters.BackBufferHeight = ClientSize.Height;
            GraphicsDevice = new GraphicsDevice(GraphicsAdapter.DefaultAdapter, GraphicsProfile.Reach, parameters);
            services.AddService<IGraphicsDeviceService>(this);
            Initialize();
            base.OnCreateControl();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw();
            GraphicsDevice.Present(null, null, Handle);
        }

        /// <summary>
        /// Left empty: Draw covers the whole control, and a background would flicker under it.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        protected abstract void Initialize();

        protected abstract void Draw();
    }
}
