// Stand-in for Managed DirectX (Microsoft.DirectX, Microsoft.DirectX.Direct3D), which needs
// Windows' Direct3D. It lists the display modes a plain adapter offers for the current screen:
// a few common sizes that fit the primary screen, each in a 32-bit and a 16-bit format, at two
// refresh rates.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.DirectX
{
    public class DisplayAdapter
    {
        private static readonly Size[] commonSizes =
        {
            new Size(320, 240), new Size(512, 384), new Size(640, 400), new Size(640, 480),
            new Size(800, 600), new Size(1024, 768), new Size(1280, 720), new Size(1280, 1024),
            new Size(1366, 768), new Size(1600, 900), new Size(1920, 1080), new Size(2560, 1440)
        };

        public Direct3D.DisplayModeCollection SupportedDisplayModes
        {
            get
            {
                Rectangle screen = Screen.PrimaryScreen.Bounds;
                List<Direct3D.DisplayMode> modes = new List<Direct3D.DisplayMode>();

                foreach (Size size in commonSizes)
                {
                    if (size.Width > screen.Width || size.Height > screen.Height)
                        continue;

                    // The refresh rate is not exposed; each rate adds the same size again.
                    for (int refreshRate = 0; refreshRate < 2; refreshRate++)
                    {
                        modes.Add(new Direct3D.DisplayMode(size.Width, size.Height, Direct3D.Format.X8R8G8B8));
                        modes.Add(new Direct3D.DisplayMode(size.Width, size.Height, Direct3D.Format.R5G6B5));
                    }
                }

                return new Direct3D.DisplayModeCollection(modes);
            }
        }
    }
}

namespace Microsoft.DirectX.Direct3D
{
    public enum Format
    {
        R5G6B5,
        X8R8G8B8
    }

    public class DisplayMode
    {
        public DisplayMode(int width, int height, Format format)
        {
            Width = width;
            Height = height;
            Format = format;
        }

        public int Width { get; private set; }
        public int Height { get; private set; }
        public Format Format { get; private set; }
    }

    public class DisplayModeCollection : IEnumerable
    {
        private readonly List<DisplayMode> modes;

        public DisplayModeCollection(List<DisplayMode> modes)
        {
            this.modes = modes;
        }

        public IEnumerator GetEnumerator()
        {
            return modes.GetEnumerator();
        }
    }

    public static class Manager
    {
        public static DisplayAdapter[] Adapters
        {
            get { return new[] { new DisplayAdapter() }; }
        }
    }
}
