using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.WebControls;
using Xceed.Chart.Core;
using Xceed.Chart.Server;
using Xceed.Chart.Standard;

namespace Charts.Tests
{
	/// <summary>
	/// A page request for the server control, behind its licence check: the web application's root is
	/// a new temp folder, whose "XceedTemp" is the control's temp directory. Disposing ends the request
	/// and deletes the folder.
	/// </summary>
	sealed class ServerTestHost : IDisposable
	{
		/// <summary>Keeps what the response sends to the browser.</summary>
		sealed class WorkerRequest : SimpleWorkerRequest
		{
			public readonly MemoryStream Sent = new MemoryStream();

			public WorkerRequest() : base("default.aspx", "", TextWriter.Null)
			{
			}

			public override void SendResponseFromMemory(byte[] data, int length)
			{
				Sent.Write(data, 0, length);
			}
		}

		public readonly string Root;
		public readonly ChartServerControl Control;
		readonly WorkerRequest m_Request;

		public ServerTestHost()
		{
			Root = Path.Combine(Path.GetTempPath(), "charts-server-" + Guid.NewGuid().ToString("N"));
			// Under Mono a request maps virtual paths through the application that these name.
			AppDomain.CurrentDomain.SetData(".appVPath", "/");
			AppDomain.CurrentDomain.SetData(".appPath", Root);
			m_Request = new WorkerRequest();
			HttpContext.Current = new HttpContext(m_Request);
			Control = NewControl();
			Directory.CreateDirectory(Path.Combine(Root, "XceedTemp"));
		}

		/// <summary>
		/// A control made without its constructor, so without the licence check, given what the
		/// constructor sets up after the check; only the ASP.NET image control under it is constructed.
		/// </summary>
		public static ChartServerControl NewControl()
		{
			ChartServerControl control = (ChartServerControl)FormatterServices.GetUninitializedObject(typeof(ChartServerControl));
			typeof(System.Web.UI.WebControls.Image).GetConstructor(Type.EmptyTypes).Invoke(control, null);

			control.m_Chart = new ChartControlBase();
			control.m_Chart.Background.Frame.FrameType = BackgroundFrameType.Internal;
			control.m_Chart.Background.Frame.BackgroundColor = Color.White;
			control.m_Chart.Background.Frame.SetPredefinedFrameStyle(PredefinedFrameStyle.None);
			control.m_Chart.ChartControlScene.Init(true, null, new Size(1, 1), 32);
			control.Width = new Unit(300, UnitType.Pixel);
			control.Height = new Unit(200, UnitType.Pixel);
			SetField(control, "m_ControlState", new ChartServerControlState(control));
			SetField(control, "m_ImageExport", new ImageExport(control.m_Chart));
			control.LoadXMLConfiguration(false);
			return control;
		}

		static void SetField(object owner, string name, object value)
		{
			owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(owner, value);
		}

		/// <summary>Renders the control into the page, as the page does; returns the HTML.</summary>
		public string Render()
		{
			StringWriter html = new StringWriter();
			Control.RenderControl(new HtmlTextWriter(html));
			return html.ToString();
		}

		/// <summary>What the response has sent to the browser so far.</summary>
		public byte[] Sent()
		{
			HttpContext.Current.Response.Flush();
			return m_Request.Sent.ToArray();
		}

		/// <summary>The file that a URL of the site names.</summary>
		public string FileOf(string url)
		{
			return Path.Combine(Root, url.TrimStart('/'));
		}

		public void Dispose()
		{
			Control.Dispose();
			HttpContext.Current = null;
			AppDomain.CurrentDomain.SetData(".appVPath", null);
			AppDomain.CurrentDomain.SetData(".appPath", null);
			Directory.Delete(Root, true);
		}
	}
}
