// Writes the .resx files of the forms and controls: blank placeholder images and icons, and the
// objects that a new ChartControl holds, binary-serialized. Rerun it for the app controls when a
// serialized field of the chart classes changes. Build and run (after the solution is built):
//   d=006_XceedChart/bin/Debug/net48; mcs tools/resxgen.cs -out:/tmp/resxgen.exe -r:System.Windows.Forms -r:System.Drawing -r:$d/Xceed.Chart.dll -r:$d/Xceed.Chart.GLCore.dll
//   MONO_PATH=$d xvfb-run -a mono /tmp/resxgen.exe OUT.resx 'Name=il:N[:WxH]' 'Name=icon' 'Name=bmp:WxH' 'Name=str:text' 'chartControl=chart'
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

class ResxGen
{
	static void Main(string[] args)
	{
		using (ResXResourceWriter writer = new ResXResourceWriter(args[0]))
			foreach (string arg in args.Skip(1))
			{
				string name = arg.Substring(0, arg.IndexOf('='));
				string[] p = arg.Substring(name.Length + 1).Split(':');
				if (p[0] == "il")
					writer.AddResource(name, ImageStream(int.Parse(p[1]), p.Length > 2 ? ParseSize(p[2]) : new Size(16, 16)));
				else if (p[0] == "icon")
					writer.AddResource(name, Icon.FromHandle(Blank(new Size(16, 16)).GetHicon()));
				else if (p[0] == "bmp")
					writer.AddResource(name, Blank(ParseSize(p[1])));
				else if (p[0] == "str")
					writer.AddResource(name, string.Join(":", p.Skip(1)));
				else if (p[0] == "chart")
				{
					Xceed.Chart.ChartControl control = new Xceed.Chart.ChartControl();
					foreach (string property in new[] { "Background", "Charts", "InteractivityOperations", "Labels", "Legends", "Settings", "Watermarks" })
						writer.AddResource(name + "." + property, control.GetType().GetProperty(property).GetValue(control, null));
				}
			}
	}

	static Size ParseSize(string s)
	{
		string[] wh = s.Split('x');
		return new Size(int.Parse(wh[0]), int.Parse(wh[1]));
	}

	static Bitmap Blank(Size size)
	{
		Bitmap bmp = new Bitmap(size.Width, size.Height);
		using (Graphics g = Graphics.FromImage(bmp))
			g.Clear(Color.White);
		return bmp;
	}

	// Mono's ImageListStreamer made from a collection leaves its size and images unset, which its serializer reads.
	static ImageListStreamer ImageStream(int count, Size size)
	{
		ImageList list = new ImageList { ImageSize = size, ColorDepth = ColorDepth.Depth24Bit };
		for (int i = 0; i < count; i++)
			list.Images.Add(Blank(size));
		ImageListStreamer stream = list.ImageStream;
		BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
		typeof(ImageListStreamer).GetField("image_size", flags).SetValue(stream, size);
		typeof(ImageListStreamer).GetField("images", flags).SetValue(stream, list.Images.Cast<Image>().ToArray());
		return stream;
	}
}
