using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Xceed.Chart;
using Xceed.Chart.Core;

namespace ChartHost
{
	/// <summary>
	/// The start: does the DrareDor host program's part for the chart controls. With a file, it
	/// creates the control that the file's first line names and calls the methods of the further
	/// lines ("Method|arg|arg"); with none, it shows the chart library's own example.
	/// </summary>
	static class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			Form form;
			try
			{
				form = args.Length > 0 ? HostFromFile(args[0]) : LibraryExample();
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine(ex);
				return 1;
			}
			Application.Run(form);
			return 0;
		}

		#region Host from a file

		/// <summary>
		/// Reads the file, creates its control in a window and calls its methods in order.
		/// </summary>
		internal static Form HostFromFile(string path)
		{
			string[] lines = File.ReadAllLines(path).Where(l => l.Trim().Length > 0).ToArray();
			Control control = CreateControl(lines[0].Trim());
			Form form = new Form();
			form.Text = lines[0].Trim();
			form.ClientSize = new Size(Math.Max(control.Width, 640), Math.Max(control.Height, 480));
			control.Dock = DockStyle.Fill;
			form.Controls.Add(control);
			form.CreateControl();
			foreach (string line in lines.Skip(1))
				Call(control, line);
			return form;
		}

		/// <summary>
		/// Creates the control of the given class; its assembly is named after its namespace.
		/// </summary>
		internal static Control CreateControl(string className)
		{
			Type type = Type.GetType(className);
			for (string name = className; type == null && name.Contains("."); )
			{
				name = name.Substring(0, name.LastIndexOf('.'));
				try
				{
					type = Assembly.Load(name).GetType(className);
				}
				catch (FileNotFoundException)
				{
				}
			}
			if (type == null)
				throw new ArgumentException("No control class " + className);
			return (Control)Activator.CreateInstance(type);
		}

		/// <summary>
		/// Calls "Method|arg|arg" on the control: the public method of that name and argument
		/// count whose parameters the arguments convert to, string parameters tried last.
		/// </summary>
		internal static object Call(object target, string line)
		{
			string[] parts = line.Split('|');
			string[] args = parts.Skip(1).ToArray();
			var candidates = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
				.Where(m => m.Name == parts[0].Trim() && m.GetParameters().Length == args.Length)
				.OrderBy(m => m.GetParameters().Count(p => p.ParameterType == typeof(string)));
			foreach (MethodInfo method in candidates)
			{
				object[] values = Convert(args, method.GetParameters());
				if (values != null)
					return method.Invoke(target, values);
			}
			throw new ArgumentException("No method " + parts[0] + " taking " + args.Length + " arguments like these");
		}

		static object[] Convert(string[] args, ParameterInfo[] parameters)
		{
			object[] values = new object[args.Length];
			for (int i = 0; i < args.Length; i++)
			{
				try
				{
					values[i] = System.Convert.ChangeType(args[i], parameters[i].ParameterType, CultureInfo.InvariantCulture);
				}
				catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
				{
					return null;
				}
			}
			return values;
		}

		#endregion

		#region Library example

		/// <summary>
		/// A ChartControl with a toolbar of every standard button and a bar series of a few values.
		/// </summary>
		internal static Form LibraryExample()
		{
			Form form = new Form();
			form.Text = "Chart";
			form.ClientSize = new Size(800, 600);

			ChartControl chartControl = new ChartControl();
			chartControl.Dock = DockStyle.Fill;
			ChartToolbarControl toolbar = new ChartToolbarControl();
			toolbar.ChartControl = chartControl;
			ChartToolbarButtonsArray buttons = new ChartToolbarButtonsArray(toolbar);
			foreach (ChartToolbarButtons button in Enum.GetValues(typeof(ChartToolbarButtons)))
				buttons.Add(button);
			toolbar.ButtonsConfig = buttons;

			BarSeries bar = (BarSeries)chartControl.Charts[0].Series.Add(SeriesType.Bar);
			bar.Name = "Bar";
			foreach (double value in new double[] { 12, 18, 9, 24, 15 })
				bar.Values.Add(value);

			form.Controls.Add(chartControl);
			form.Controls.Add(toolbar);
			return form;
		}

		#endregion
	}
}
