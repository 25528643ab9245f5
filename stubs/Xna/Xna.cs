// A stand-in for the XNA Framework, which is Windows-only and can't be had here. It holds only the
// members that the game calls, in XNA's namespaces and signatures, and draws for real with
// System.Drawing: sprites go onto a back buffer bitmap, and Present copies it onto a window.
using System;
using System.Drawing.Imaging;
using System.IO;
using Drawing = System.Drawing;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// A colour with premultiplied alpha, as in XNA: multiplying by a float scales all four parts,
    /// so White * 0.2f draws at 20% opacity.
    /// </summary>
    public struct Color
    {
        public byte R, G, B, A;

        public Color(int r, int g, int b, int a)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }

        public static Color White { get { return new Color(255, 255, 255, 255); } }
        public static Color DarkGreen { get { return new Color(0, 100, 0, 255); } }

        public static Color operator *(Color value, float scale)
        {
            return new Color((int)(value.R * scale), (int)(value.G * scale), (int)(value.B * scale), (int)(value.A * scale));
        }
    }

    public struct Vector2
    {
        public float X, Y;

        public Vector2(float x, float y)
        {
            X = x;
            Y = y;
        }
    }

    public struct Rectangle
    {
        public int X, Y, Width, Height;

        public Rectangle(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }
    }
}

namespace Microsoft.Xna.Framework.Graphics
{
    public enum GraphicsProfile { Reach, HiDef }

    public class GraphicsAdapter
    {
        public static readonly GraphicsAdapter DefaultAdapter = new GraphicsAdapter();
    }

    public class PresentationParameters
    {
        public int BackBufferWidth { get; set; }
        public int BackBufferHeight { get; set; }
    }

    public interface IGraphicsDeviceService
    {
        GraphicsDevice GraphicsDevice { get; }
    }

    /// <summary>
    /// Owns the back buffer that sprites are drawn onto.
    /// </summary>
    public class GraphicsDevice
    {
        internal readonly Drawing.Bitmap _backBuffer;

        public GraphicsDevice(GraphicsAdapter adapter, GraphicsProfile graphicsProfile, PresentationParameters presentationParameters)
        {
            _backBuffer = new Drawing.Bitmap(presentationParameters.BackBufferWidth,
                presentationParameters.BackBufferHeight, PixelFormat.Format32bppPArgb);
        }

        public void Clear(Color color)
        {
            using (Drawing.Graphics graphics = Drawing.Graphics.FromImage(_backBuffer))
            {
                graphics.Clear(Drawing.Color.FromArgb(color.A, color.R, color.G, color.B));
            }
        }

        /// <summary>
        /// Copies the back buffer, or the source part of it, to the same place on the window.
        /// </summary>
        public void Present(Rectangle? sourceRectangle, Rectangle? destinationRectangle, IntPtr overrideWindowHandle)
        {
            Rectangle source = sourceRectangle ?? new Rectangle(0, 0, _backBuffer.Width, _backBuffer.Height);
            Rectangle destination = destinationRectangle ?? source;
            using (Drawing.Graphics window = Drawing.Graphics.FromHwnd(overrideWindowHandle))
            {
                window.DrawImage(_backBuffer,
                    new Drawing.Rectangle(destination.X, destination.Y, destination.Width, destination.Height),
                    new Drawing.Rectangle(source.X, source.Y, source.Width, source.Height),
                    Drawing.GraphicsUnit.Pixel);
            }
        }
    }

    public class Texture2D
    {
        internal readonly Drawing.Bitmap _bitmap;

        /// <summary>
        /// Keeps a copy of the image in the device's back buffer format.
        /// </summary>
        internal Texture2D(GraphicsDevice graphicsDevice, Drawing.Bitmap image)
        {
            _bitmap = image.Clone(new Drawing.Rectangle(0, 0, image.Width, image.Height), graphicsDevice._backBuffer.PixelFormat);
        }

        public int Width { get { return _bitmap.Width; } }
        public int Height { get { return _bitmap.Height; } }
    }

    /// <summary>
    /// Draws each sprite onto the device's back buffer as it comes, between Begin and End.
    /// </summary>
    public class SpriteBatch
    {
        private readonly GraphicsDevice _graphicsDevice;
        private Drawing.Graphics _graphics;

        public SpriteBatch(GraphicsDevice graphicsDevice)
        {
            _graphicsDevice = graphicsDevice;
        }

        public void Begin()
        {
            _graphics = Drawing.Graphics.FromImage(_graphicsDevice._backBuffer);
        }

        public void Draw(Texture2D texture, Vector2 position, Color color)
        {
            Draw(texture, position, null, color);
        }

        /// <summary>
        /// The colour tints the texture; its alpha sets the opacity.
        /// </summary>
        public void Draw(Texture2D texture, Vector2 position, Rectangle? sourceRectangle, Color color)
        {
            if (color.A == 0)
            {
                return;
            }
            Rectangle source = sourceRectangle ?? new Rectangle(0, 0, texture.Width, texture.Height);
            ColorMatrix matrix = new ColorMatrix();
            matrix.Matrix00 = (float)color.R / color.A;
            matrix.Matrix11 = (float)color.G / color.A;
            matrix.Matrix22 = (float)color.B / color.A;
            matrix.Matrix33 = color.A / 255f;
            using (ImageAttributes attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(matrix);
                _graphics.DrawImage(texture._bitmap,
                    new Drawing.Rectangle((int)position.X, (int)position.Y, source.Width, source.Height),
                    source.X, source.Y, source.Width, source.Height, Drawing.GraphicsUnit.Pixel, attributes);
            }
        }

        public void End()
        {
            _graphics.Dispose();
            _graphics = null;
        }
    }
}

namespace Microsoft.Xna.Framework.Content
{
    using Microsoft.Xna.Framework.Graphics;

    public class ContentManager
    {
        private readonly IServiceProvider _serviceProvider;
        private readonly string _rootDirectory;

        public ContentManager(IServiceProvider serviceProvider, string rootDirectory)
        {
            _serviceProvider = serviceProvider;
            _rootDirectory = rootDirectory;
        }

        /// <summary>
        /// Reads the texture &lt;rootDirectory&gt;/&lt;assetName&gt;.png beside the program, for the
        /// device of the IGraphicsDeviceService in the services.
        /// </summary>
        public T Load<T>(string assetName)
        {
            IGraphicsDeviceService deviceService =
                (IGraphicsDeviceService)_serviceProvider.GetService(typeof(IGraphicsDeviceService));
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _rootDirectory, assetName + ".png");
            using (Drawing.Bitmap image = new Drawing.Bitmap(path))
            {
                return (T)(object)new Texture2D(deviceService.GraphicsDevice, image);
            }
        }
    }
}
