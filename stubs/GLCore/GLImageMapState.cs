// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System.Drawing;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// The image map of a render: an id bitmap whose pixel colour R + G*256 + B*65536 is the index
	/// of the object's entry (0 is the background), and the entries.
	/// </summary>
	public class GLImageMapState
	{
		#region Nested Types

		/// <summary>
		/// The background's sink: no URL, tooltip or cursor.
		/// </summary>
		class BackgroundSink : IObjectEventSink
		{
			public string GetURL(int nID) { return ""; }
			public string GetTooltipText(int nID) { return ""; }
			public int GetCursorType(int nID) { return -1; }
			public bool GetChangeCursor(int nID) { return false; }
			public bool GetOpenInNewWindow(int nID) { return false; }
			public string GetServerEventDescription(int nID) { return "<ChartBackground/>"; }
			public string GetCustomMapAreaAttributes(int nID) { return ""; }
		}

		#endregion

		#region Fields

		static readonly IObjectEventSink s_BackgroundSink = new BackgroundSink();
		Bitmap m_Bitmap;
		IObjectEventSink[] m_arrSinks;
		int[] m_arrIds;

		#endregion

		#region Constructors

		internal GLImageMapState(Bitmap bitmap, IObjectEventSink[] arrSinks, int[] arrIds)
		{
			m_Bitmap = bitmap;
			m_arrSinks = arrSinks;
			m_arrIds = arrIds;
		}

		#endregion

		#region Properties

		public int Count
		{
			get { return m_arrSinks.Length; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Fills the description with entry nIndex; false when there is none.
		/// </summary>
		public bool GetAt(int nIndex, GLEventSinkDescription description)
		{
			if (nIndex < 0 || nIndex >= m_arrSinks.Length)
				return false;
			description.ObjectEventSink = m_arrSinks[nIndex] == null ? s_BackgroundSink : m_arrSinks[nIndex];
			description.ID = m_arrIds[nIndex];
			return true;
		}

		public Bitmap GetBitmap()
		{
			return m_Bitmap;
		}

		/// <summary>
		/// The entry index under a pixel (0 outside the bitmap).
		/// </summary>
		internal int GetIndexAt(Point pt)
		{
			if (m_Bitmap == null || pt.X < 0 || pt.Y < 0 || pt.X >= m_Bitmap.Width || pt.Y >= m_Bitmap.Height)
				return 0;
			Color color = m_Bitmap.GetPixel(pt.X, pt.Y);
			return color.R + color.G * 256 + color.B * 65536;
		}

		#endregion
	}
}
