// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
// The device records what the scene hands over (projected polygons, lines, points, texts and
// images), sorts it back to front and paints it with GDI+ into a bitmap surface, together with
// an id bitmap for the image map. No lighting, textures, shadows or antialiasing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// The render device: a GDI+ bitmap surface, optionally shown in a PictureBox.
	/// </summary>
	public class GLDevice : IDisposable
	{
		#region Nested Types

		/// <summary>
		/// One recorded drawing: 0 polygon, 1 open polyline, 2 closed polyline, 3 points,
		/// 4 text, 5 image, 6 background fill.
		/// </summary>
		class Item
		{
			public int Kind, Group, Layer, Order, Sink;
			public float Depth, Width, Size, Angle;
			public PointF[] Points;
			public Color Color;
			public float[] Dash;
			public string Text;
			public Font Font;
			public HorizontalAlign HAlign;
			public VerticalAlign VAlign;
			public Image Image;
			public RectangleF Rect;
			public GLGradientDescription Gradient;
		}

		#endregion

		#region Fields

		[ThreadStatic]
		static GLDevice s_Current;

		GLRenderSurface m_RenderSurface = new GLRenderSurface();
		GLTextureCollection m_TextureCollection = new GLTextureCollection();
		GLTexture m_CurrentTexture;
		Bitmap m_Surface;
		Bitmap m_IdSurface;
		PictureBox m_PictureBox;
		bool m_bRenderToBitmap = true;
		IFormControlCallback m_FormControlCallback;
		GLInteractivityOperationsCollection m_InteractivityOperations;
		ToolTip m_ToolTip;

		// frame state
		List<Item> m_arrItems = new List<Item>();
		List<IObjectEventSink> m_arrSinks = new List<IObjectEventSink>();
		List<int> m_arrSinkIds = new List<int>();
		Dictionary<KeyValuePair<IObjectEventSink, int>, int> m_mapSinks = new Dictionary<KeyValuePair<IObjectEventSink, int>, int>();
		GLImageMapState m_ImageMapState;
		int m_nSink;
		int m_nGroup;
		GLCamera m_Camera;
		Color m_Color = Color.Black;
		float m_fLineWidth = 1;
		float[] m_arrDash;
		float[] m_Matrix = new float[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0 };
		Stack<float[]> m_MatrixStack = new Stack<float[]>();

		// immediate mode: 0 none, 1 fan, 2 triangles, 3 lines, 4 points
		int m_nImmediateMode;
		float m_fPointSize = 1;
		List<GLVector> m_arrImmediate = new List<GLVector>();
		List<Color> m_arrImmediateColors = new List<Color>();

		#endregion

		#region Constructors

		public GLDevice()
		{
			m_ImageMapState = new GLImageMapState(null, m_arrSinks.ToArray(), m_arrSinkIds.ToArray());
		}

		#endregion

		#region Properties

		public GLRenderSurface RenderSurface
		{
			get { return m_RenderSurface; }
		}

		public GLTextureCollection TextureCollection
		{
			get { return m_TextureCollection; }
		}

		/// <summary>
		/// The texture that fills use; the stand-in fills in flat colour and only keeps it.
		/// </summary>
		public GLTexture CurrentTexture
		{
			get { return m_CurrentTexture; }
			set { m_CurrentTexture = value; }
		}

		public IFormControlCallback FormControlCallback
		{
			get { return m_FormControlCallback; }
			set { m_FormControlCallback = value; }
		}

		/// <summary>
		/// The view that maps model coordinates to the surface. Null draws in surface pixels
		/// (x right, y down). Assign it after its fields are set: assigning prepares the view,
		/// and a new camera starts a new depth-sorted group drawn over the earlier ones.
		/// </summary>
		public GLCamera Camera
		{
			get { return m_Camera; }
			set
			{
				if (value != m_Camera || value == null)
					m_nGroup++;
				m_Camera = value;
				if (value != null)
					value.Prepare(m_RenderSurface.SurfaceDimensions);
			}
		}

		internal PictureBox PictureBox
		{
			get { return m_PictureBox; }
		}

		internal static GLDevice Current
		{
			get { return s_Current; }
		}

		#endregion

		#region Surface

		/// <summary>
		/// Binds the render surface to the PictureBox (which it follows when resized), or keeps an
		/// offscreen bitmap of the given size when the PictureBox is null.
		/// </summary>
		public void Init(bool bRenderToBitmap, PictureBox pictureBox, Size size, int nBitsPerPixel)
		{
			BindPictureBox(pictureBox);
			m_bRenderToBitmap = bRenderToBitmap;
			SetSurfaceSize(size);
		}

		/// <summary>
		/// Runs the scene's render passes into the surface and shows it in the PictureBox.
		/// </summary>
		public virtual void Refresh()
		{
			if (m_Surface == null)
				SetSurfaceSize(m_PictureBox != null ? m_PictureBox.ClientSize : new Size(1, 1));
			RenderFrame(m_Surface);
			if (m_PictureBox != null)
			{
				m_PictureBox.Image = m_Surface;
				m_PictureBox.Invalidate();
			}
		}

		public void RenderToBitmap(Bitmap bitmap)
		{
			RenderInto(bitmap, false);
		}

		public void RenderToGrayBitmap(Bitmap bitmap)
		{
			RenderInto(bitmap, true);
		}

		/// <summary>
		/// Renders into the bitmap; an offscreen surface (no PictureBox) takes the bitmap's size.
		/// </summary>
		public void RenderToBitmapAndLeaveSurface(Bitmap bitmap)
		{
			if (m_PictureBox == null)
				SetSurfaceSize(bitmap.Size);
			RenderInto(bitmap, false);
		}

		/// <summary>
		/// The image map of the last render: the id bitmap and the object under each id colour.
		/// </summary>
		public GLImageMapState GetImageMapState()
		{
			return m_ImageMapState;
		}

		/// <summary>
		/// Frees the textures and bitmaps; the next render makes them again.
		/// </summary>
		public void ClearGLResources()
		{
			m_TextureCollection.Clear();
			m_CurrentTexture = null;
			if (m_PictureBox != null && m_PictureBox.Image == m_Surface)
				m_PictureBox.Image = null;
			DisposeBitmap(ref m_Surface);
		}

		public void Dispose()
		{
			BindPictureBox(null);
			ClearGLResources();
			if (m_ToolTip != null)
				m_ToolTip.Dispose();
			m_ToolTip = null;
		}

		void SetSurfaceSize(Size size)
		{
			size = new Size(Math.Max(size.Width, 1), Math.Max(size.Height, 1));
			m_RenderSurface.SurfaceDimensions = size;
			if (m_Surface != null && m_Surface.Size == size)
				return;
			Bitmap old = m_Surface;
			m_Surface = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb);
			if (m_PictureBox != null && m_PictureBox.Image == old)
				m_PictureBox.Image = m_Surface;
			if (old != null)
				old.Dispose();
		}

		void BindPictureBox(PictureBox pictureBox)
		{
			if (m_PictureBox == pictureBox)
				return;
			if (m_PictureBox != null)
			{
				m_PictureBox.Resize -= new EventHandler(PictureBox_Resize);
				m_PictureBox.Paint -= new PaintEventHandler(PictureBox_Paint);
				m_PictureBox.MouseDown -= new MouseEventHandler(PictureBox_MouseDown);
				m_PictureBox.MouseMove -= new MouseEventHandler(PictureBox_MouseMove);
				m_PictureBox.MouseUp -= new MouseEventHandler(PictureBox_MouseUp);
				m_PictureBox.MouseWheel -= new MouseEventHandler(PictureBox_MouseWheel);
				m_PictureBox.MouseEnter -= new EventHandler(PictureBox_MouseEnter);
				m_PictureBox.MouseHover -= new EventHandler(PictureBox_MouseHover);
				m_PictureBox.MouseLeave -= new EventHandler(PictureBox_MouseLeave);
				if (m_PictureBox.Image == m_Surface)
					m_PictureBox.Image = null;
			}
			m_PictureBox = pictureBox;
			if (m_PictureBox != null)
			{
				m_PictureBox.Resize += new EventHandler(PictureBox_Resize);
				m_PictureBox.Paint += new PaintEventHandler(PictureBox_Paint);
				m_PictureBox.MouseDown += new MouseEventHandler(PictureBox_MouseDown);
				m_PictureBox.MouseMove += new MouseEventHandler(PictureBox_MouseMove);
				m_PictureBox.MouseUp += new MouseEventHandler(PictureBox_MouseUp);
				m_PictureBox.MouseWheel += new MouseEventHandler(PictureBox_MouseWheel);
				m_PictureBox.MouseEnter += new EventHandler(PictureBox_MouseEnter);
				m_PictureBox.MouseHover += new EventHandler(PictureBox_MouseHover);
				m_PictureBox.MouseLeave += new EventHandler(PictureBox_MouseLeave);
			}
		}

		void RenderInto(Bitmap bitmap, bool bGray)
		{
			Size old = m_RenderSurface.SurfaceDimensions;
			using (Bitmap work = new Bitmap(bitmap.Width, bitmap.Height, PixelFormat.Format32bppArgb))
			{
				m_RenderSurface.SurfaceDimensions = bitmap.Size;
				try
				{
					RenderFrame(work);
				}
				finally
				{
					m_RenderSurface.SurfaceDimensions = old;
				}
				CopyBitmap(work, bitmap, bGray);
			}
		}

		static void CopyBitmap(Bitmap source, Bitmap target, bool bGray)
		{
			if ((target.PixelFormat & PixelFormat.Indexed) != 0)
			{
				// indexed bitmaps take no Graphics or SetPixel: each pixel gets its nearest palette entry
				Color[] palette = target.Palette.Entries;
				int bits = Image.GetPixelFormatSize(target.PixelFormat);
				Dictionary<int, int> nearest = new Dictionary<int, int>();
				BitmapData data = target.LockBits(new Rectangle(0, 0, target.Width, target.Height), ImageLockMode.WriteOnly, target.PixelFormat);
				try
				{
					byte[] row = new byte[data.Stride];
					for (int y = 0; y < target.Height; y++)
					{
						Array.Clear(row, 0, row.Length);
						for (int x = 0; x < target.Width; x++)
						{
							Color color = source.GetPixel(x, y);
							if (bGray)
							{
								int g = (int)(0.299f * color.R + 0.587f * color.G + 0.114f * color.B);
								color = Color.FromArgb(g, g, g);
							}
							int index;
							if (!nearest.TryGetValue(color.ToArgb(), out index))
							{
								int best = int.MaxValue;
								for (int i = 0; i < palette.Length; i++)
								{
									int dr = palette[i].R - color.R, dg = palette[i].G - color.G, db = palette[i].B - color.B;
									int distance = dr * dr + dg * dg + db * db;
									if (distance < best)
									{
										best = distance;
										index = i;
									}
								}
								nearest[color.ToArgb()] = index;
							}
							int bit = x * bits;
							row[bit >> 3] |= (byte)(index << (8 - bits - (bit & 7)));
						}
						System.Runtime.InteropServices.Marshal.Copy(row, 0, new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), row.Length);
					}
				}
				finally
				{
					target.UnlockBits(data);
				}
				return;
			}
			using (Graphics graphics = Graphics.FromImage(target))
			using (ImageAttributes attributes = new ImageAttributes())
			{
				if (bGray)
				{
					float[] g = { 0.299f, 0.587f, 0.114f };
					attributes.SetColorMatrix(new ColorMatrix(new float[][]
					{
						new float[] { g[0], g[0], g[0], 0, 0 },
						new float[] { g[1], g[1], g[1], 0, 0 },
						new float[] { g[2], g[2], g[2], 0, 0 },
						new float[] { 0, 0, 0, 1, 0 },
						new float[] { 0, 0, 0, 0, 1 }
					}));
				}
				graphics.CompositingMode = CompositingMode.SourceCopy;
				graphics.DrawImage(source, new Rectangle(0, 0, target.Width, target.Height), 0, 0, source.Width, source.Height, GraphicsUnit.Pixel, attributes);
			}
		}

		static void DisposeBitmap(ref Bitmap bitmap)
		{
			if (bitmap != null)
				bitmap.Dispose();
			bitmap = null;
		}

		#endregion

		#region Frame

		/// <summary>
		/// Hands the scene over to the device; the chart scene overrides it to run its render passes.
		/// </summary>
		protected virtual void RenderScene()
		{
		}

		void RenderFrame(Bitmap target)
		{
			m_arrItems.Clear();
			m_arrSinks.Clear();
			m_arrSinkIds.Clear();
			m_mapSinks.Clear();
			m_arrSinks.Add(null);
			m_arrSinkIds.Add(0);
			m_nSink = 0;
			m_nGroup = 0;
			m_Camera = null;
			m_Color = Color.Black;
			m_fLineWidth = 1;
			m_arrDash = null;
			m_MatrixStack.Clear();
			m_Matrix = new float[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0 };
			m_nImmediateMode = 0;
			GLDevice previous = s_Current;
			s_Current = this;
			try
			{
				RenderScene();
			}
			finally
			{
				s_Current = previous;
			}
			// stable back to front order: group, layer, far to near, submission
			m_arrItems.Sort(delegate(Item a, Item b)
			{
				if (a.Group != b.Group) return a.Group.CompareTo(b.Group);
				if (a.Layer != b.Layer) return a.Layer.CompareTo(b.Layer);
				if (a.Depth != b.Depth) return b.Depth.CompareTo(a.Depth);
				return a.Order.CompareTo(b.Order);
			});
			Paint(target, false);
			Bitmap idSurface = new Bitmap(target.Width, target.Height, PixelFormat.Format32bppArgb);
			Paint(idSurface, true);
			DisposeBitmap(ref m_IdSurface);
			m_IdSurface = idSurface;
			m_ImageMapState = new GLImageMapState(m_IdSurface, m_arrSinks.ToArray(), m_arrSinkIds.ToArray());
			m_arrItems.Clear();
		}

		void Paint(Bitmap target, bool bIds)
		{
			using (Graphics g = Graphics.FromImage(target))
			{
				g.SmoothingMode = SmoothingMode.None;
				g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
				g.Clear(bIds ? Color.Black : Color.White);
				foreach (Item item in m_arrItems)
				{
					Color color = bIds ? Color.FromArgb(255, item.Sink & 255, (item.Sink >> 8) & 255, (item.Sink >> 16) & 255) : item.Color;
					switch (item.Kind)
					{
						case 0:
							if (item.Points.Length < 3 || color.A == 0) break;
							using (SolidBrush brush = new SolidBrush(color))
								g.FillPolygon(brush, item.Points);
							break;
						case 1:
						case 2:
							if (item.Points.Length < 2 || color.A == 0) break;
							using (Pen pen = new Pen(color, item.Width))
							{
								if (item.Dash != null && !bIds)
									pen.DashPattern = item.Dash;
								if (item.Kind == 2)
									g.DrawPolygon(pen, item.Points);
								else
									g.DrawLines(pen, item.Points);
							}
							break;
						case 3:
							using (SolidBrush brush = new SolidBrush(color))
								foreach (PointF pt in item.Points)
									g.FillRectangle(brush, pt.X - item.Size / 2, pt.Y - item.Size / 2, item.Size, item.Size);
							break;
						case 4:
							if (bIds) break;
							PaintText(g, item);
							break;
						case 5:
							if (bIds)
								using (SolidBrush brush = new SolidBrush(color))
									g.FillRectangle(brush, item.Rect);
							else
							{
								// a stretched image keeps its pixels instead of fading into the outside
								g.InterpolationMode = InterpolationMode.NearestNeighbor;
								g.PixelOffsetMode = PixelOffsetMode.Half;
								g.DrawImage(item.Image, item.Rect);
								g.InterpolationMode = InterpolationMode.Default;
								g.PixelOffsetMode = PixelOffsetMode.Default;
							}
							break;
						case 6:
							RectangleF rc = new RectangleF(0, 0, target.Width, target.Height);
							if (item.Gradient != null && !bIds)
								item.Gradient.Fill(g, rc);
							else
								using (SolidBrush brush = new SolidBrush(color))
									g.FillRectangle(brush, rc);
							break;
					}
				}
			}
		}

		static void PaintText(Graphics g, Item item)
		{
			using (StringFormat format = new StringFormat())
			using (SolidBrush brush = new SolidBrush(item.Color))
			{
				format.Alignment = item.HAlign == HorizontalAlign.Left ? StringAlignment.Near : item.HAlign == HorizontalAlign.Right ? StringAlignment.Far : StringAlignment.Center;
				format.LineAlignment = item.VAlign == VerticalAlign.Top ? StringAlignment.Near : item.VAlign == VerticalAlign.Bottom ? StringAlignment.Far : StringAlignment.Center;
				GraphicsState state = g.Save();
				g.TranslateTransform(item.Points[0].X, item.Points[0].Y);
				if (item.Angle != 0)
					g.RotateTransform(-item.Angle);
				g.DrawString(item.Text, item.Font, brush, 0, 0, format);
				g.Restore(state);
			}
		}

		#endregion

		#region State

		/// <summary>
		/// Items are recorded as they come, so there is nothing to flush.
		/// </summary>
		public void FlushArrays()
		{
			FlushImmediate();
		}

		/// <summary>
		/// Depth offsets only matter to a depth buffer; the stand-in sorts instead.
		/// </summary>
		public void PolygonOffset(float fFactor, float fUnits)
		{
		}

		/// <summary>
		/// Sets the current colour, used by the fills and lines that follow.
		/// </summary>
		public void SetColorNF(ref Color color)
		{
			m_Color = color;
		}

		/// <summary>
		/// Sets the width (pixels) and the 16 bit stipple pattern, repeated nFactor times per bit.
		/// </summary>
		public void SetLinePropertiesNF(float fWidth, short nPattern, short nFactor)
		{
			m_fLineWidth = Math.Max(fWidth, 1);
			m_arrDash = GetDashPattern(nPattern & 0xFFFF, Math.Max((int)nFactor, 1), m_fLineWidth);
		}

		/// <summary>
		/// Sets the object that the following drawings belong to in the image map (null for none).
		/// </summary>
		public void SetEventSink(IObjectEventSink sink, int nId)
		{
			if (sink == null)
			{
				m_nSink = 0;
				return;
			}
			KeyValuePair<IObjectEventSink, int> key = new KeyValuePair<IObjectEventSink, int>(sink, nId);
			if (!m_mapSinks.TryGetValue(key, out m_nSink))
			{
				m_nSink = m_arrSinks.Count;
				m_arrSinks.Add(sink);
				m_arrSinkIds.Add(nId);
				m_mapSinks.Add(key, m_nSink);
			}
		}

		public void BeginTransform()
		{
			m_MatrixStack.Push((float[])m_Matrix.Clone());
		}

		public void EndTransform()
		{
			if (m_MatrixStack.Count > 0)
				m_Matrix = m_MatrixStack.Pop();
		}

		/// <summary>
		/// Moves the origin to the middle of v1 and v2 and turns the y axis along v2 - v1, so that a
		/// primitive centred at the origin with its height along y spans the two points.
		/// </summary>
		public void TwoPointTransform(ref GLVector v1, ref GLVector v2)
		{
			GLVector y = new GLVector();
			y.Subtract(ref v2, ref v1);
			float fLength = y.GetLength();
			if (fLength == 0)
				y.SetXYZ(0, 1, 0);
			else
				y.SetXYZ(y.x / fLength, y.y / fLength, y.z / fLength);
			GLVector a = Math.Abs(y.z) < 0.9f ? new GLVector(0, 0, 1) : new GLVector(1, 0, 0);
			GLVector x = new GLVector(y.y * a.z - y.z * a.y, y.z * a.x - y.x * a.z, y.x * a.y - y.y * a.x);
			float fX = x.GetLength();
			x.SetXYZ(x.x / fX, x.y / fX, x.z / fX);
			GLVector z = new GLVector(x.y * y.z - x.z * y.y, x.z * y.x - x.x * y.z, x.x * y.y - x.y * y.x);
			float[] local = { x.x, y.x, z.x, (v1.x + v2.x) / 2, x.y, y.y, z.y, (v1.y + v2.y) / 2, x.z, y.z, z.z, (v1.z + v2.z) / 2 };
			float[] m = m_Matrix, r = new float[12];
			for (int row = 0; row < 3; row++)
			{
				for (int col = 0; col < 4; col++)
				{
					float f = m[row * 4] * local[col] + m[row * 4 + 1] * local[4 + col] + m[row * 4 + 2] * local[8 + col];
					r[row * 4 + col] = col == 3 ? f + m[row * 4 + 3] : f;
				}
			}
			m_Matrix = r;
		}

		static float[] GetDashPattern(int nPattern, int nFactor, float fWidth)
		{
			if (nPattern == 0xFFFF || nPattern == 0)
				return null;
			int nStart = 0;
			while (!(((nPattern >> nStart) & 1) == 1 && ((nPattern >> ((nStart + 15) % 16)) & 1) == 0))
				nStart++;
			List<float> arrRuns = new List<float>();
			int nPrev = 1, nRun = 0;
			for (int i = 0; i < 16; i++)
			{
				int nBit = (nPattern >> ((i + nStart) % 16)) & 1;
				if (nBit != nPrev)
				{
					arrRuns.Add(nRun * nFactor / fWidth);
					nRun = 0;
					nPrev = nBit;
				}
				nRun++;
			}
			arrRuns.Add(nRun * nFactor / fWidth);
			return arrRuns.ToArray();
		}

		#endregion

		#region Drawing

		/// <summary>
		/// Maps a model point (under the current transform and camera) to surface pixels.
		/// </summary>
		public PointF Project(ref GLVector v)
		{
			float fDepth;
			return Project(ref v, out fDepth);
		}

		PointF Project(ref GLVector v, out float fDepth)
		{
			float[] m = m_Matrix;
			float x = m[0] * v.x + m[1] * v.y + m[2] * v.z + m[3];
			float y = m[4] * v.x + m[5] * v.y + m[6] * v.z + m[7];
			float z = m[8] * v.x + m[9] * v.y + m[10] * v.z + m[11];
			if (m_Camera == null)
			{
				fDepth = 0;
				return new PointF(x, y);
			}
			return m_Camera.Project(x, y, z, out fDepth);
		}

		public SizeF MeasureText(string sText, Font font)
		{
			using (Bitmap bitmap = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bitmap))
				return g.MeasureString(sText, font);
		}

		/// <summary>
		/// Draws a text at a model point (pixels when there is no camera), aligned to it and turned
		/// counterclockwise by fAngle degrees. Texts of a camera group are drawn over its shapes.
		/// </summary>
		public void RenderText(ref GLVector pos, string sText, Font font, Color color, HorizontalAlign horizontalAlign, VerticalAlign verticalAlign, float fAngle)
		{
			if (sText == null || sText.Length == 0 || font == null)
				return;
			Item item = Add(4, new GLVector[] { pos }, 1);
			item.Layer = m_Camera == null ? 0 : 1;
			item.Color = color;
			item.Text = sText;
			item.Font = font;
			item.HAlign = horizontalAlign;
			item.VAlign = verticalAlign;
			item.Angle = fAngle;
		}

		/// <summary>
		/// Draws an image into a rectangle of surface pixels.
		/// </summary>
		public void RenderImage(Image image, RectangleF rc)
		{
			if (image == null)
				return;
			Item item = Add(5, new GLVector[0], 0);
			item.Image = image;
			item.Rect = rc;
		}

		internal void AddBackground(Color color, GLGradientDescription gradient)
		{
			Item item = Add(6, new GLVector[0], 0);
			item.Color = color;
			item.Gradient = gradient;
		}

		internal void AddPolygon(GLVector[] arrVertices, int nCount)
		{
			Add(0, arrVertices, nCount);
		}

		internal void AddPolyline(GLVector[] arrVertices, int nCount, bool bClosed)
		{
			Item item = Add(bClosed ? 2 : 1, arrVertices, nCount);
			item.Width = m_fLineWidth;
			item.Dash = m_arrDash;
			// lines lying on a face are drawn over it
			item.Depth -= 0.005f;
		}

		internal void AddPoints(GLVector[] arrVertices, int nCount, float fSize)
		{
			Item item = Add(3, arrVertices, nCount);
			item.Size = Math.Max(fSize, 1);
			item.Depth -= 0.005f;
		}

		Item Add(int nKind, GLVector[] arrVertices, int nCount)
		{
			Item item = new Item();
			item.Kind = nKind;
			item.Group = m_nGroup;
			item.Order = m_arrItems.Count;
			item.Sink = m_nSink;
			item.Color = m_Color;
			item.Points = new PointF[nCount];
			float fMax = float.MinValue, fSum = 0, fDepth;
			bool bDefined = true;
			for (int i = 0; i < nCount; i++)
			{
				item.Points[i] = Project(ref arrVertices[i], out fDepth);
				fMax = Math.Max(fMax, fDepth);
				fSum += fDepth;
				bDefined &= !float.IsNaN(item.Points[i].X + item.Points[i].Y) && !float.IsInfinity(item.Points[i].X + item.Points[i].Y);
			}
			// farthest point first, then the mean, so that walls go behind what stands on them
			item.Depth = nCount == 0 ? 0 : fMax + fSum / nCount * 0.001f;
			// as with OpenGL, a primitive with an undefined (NaN) vertex shows nothing
			if (bDefined)
				m_arrItems.Add(item);
			return item;
		}

		#endregion

		#region Immediate Mode

		internal void BeginImmediate(int nMode)
		{
			FlushImmediate();
			m_nImmediateMode = nMode;
		}

		internal void BeginImmediatePoints(float fSize)
		{
			BeginImmediate(4);
			m_fPointSize = fSize;
		}

		internal void SetImmediateColor(Color color)
		{
			m_Color = color;
		}

		internal static void AddImmediateVertex(GLVector v)
		{
			GLDevice device = s_Current;
			if (device == null || device.m_nImmediateMode == 0)
				return;
			device.m_arrImmediate.Add(v);
			device.m_arrImmediateColors.Add(device.m_Color);
		}

		/// <summary>
		/// Ends the primitive begun in immediate mode and records it; a polygon takes the mean of its
		/// vertex colours.
		/// </summary>
		internal void FlushImmediate()
		{
			int nCount = m_arrImmediate.Count, nMode = m_nImmediateMode;
			GLVector[] arrVertices = m_arrImmediate.ToArray();
			Color[] arrColors = m_arrImmediateColors.ToArray();
			m_arrImmediate.Clear();
			m_arrImmediateColors.Clear();
			m_nImmediateMode = 0;
			Color current = m_Color;
			int nStep = nMode == 1 ? nCount : nMode == 2 ? 3 : nMode == 3 ? 2 : 1;
			for (int i = 0; nStep > 0 && i + nStep <= nCount; i += nStep)
			{
				GLVector[] part = new GLVector[nStep];
				Array.Copy(arrVertices, i, part, 0, nStep);
				int a = 0, r = 0, g = 0, b = 0;
				for (int j = i; j < i + nStep; j++)
				{
					a += arrColors[j].A; r += arrColors[j].R; g += arrColors[j].G; b += arrColors[j].B;
				}
				m_Color = Color.FromArgb(a / nStep, r / nStep, g / nStep, b / nStep);
				if (nMode == 4)
					AddPoints(part, 1, m_fPointSize);
				else if (nMode == 3)
					AddPolyline(part, 2, false);
				else
					AddPolygon(part, nStep);
			}
			m_Color = current;
		}

		#endregion

		#region Interactivity

		/// <summary>
		/// Sets the interactivity operations that act on the mouse events of the PictureBox.
		/// </summary>
		public void AttachInteractivity(GLInteractivityOperationsCollection operations)
		{
			m_InteractivityOperations = operations;
		}

		/// <summary>
		/// The object under a surface point in the last render (false for the background).
		/// </summary>
		internal bool HitTest(Point pt, out IObjectEventSink sink, out int nId)
		{
			sink = null;
			nId = 0;
			GLEventSinkDescription description = new GLEventSinkDescription();
			int nIndex = m_ImageMapState.GetIndexAt(pt);
			if (nIndex <= 0 || !m_ImageMapState.GetAt(nIndex, description))
				return false;
			sink = description.ObjectEventSink;
			nId = description.ID;
			return true;
		}

		internal void ShowToolTip(string sText)
		{
			if (m_PictureBox == null)
				return;
			if (m_ToolTip == null)
				m_ToolTip = new ToolTip();
			if (m_ToolTip.GetToolTip(m_PictureBox) != (sText == null ? "" : sText))
				m_ToolTip.SetToolTip(m_PictureBox, sText);
		}

		/// <summary>
		/// Refreshes after a change of view and tells the control.
		/// </summary>
		internal void OnViewChanged()
		{
			Refresh();
			if (m_FormControlCallback != null)
				m_FormControlCallback.OnViewChange();
		}

		void Dispatch(int nEvent, MouseEventArgs e)
		{
			if (m_InteractivityOperations == null)
				return;
			foreach (object operation in m_InteractivityOperations.ToArray())
			{
				IGLInteractivityOperation glOperation = operation as IGLInteractivityOperation;
				if (glOperation != null)
					glOperation.OnMouseEvent(this, nEvent, e);
			}
		}

		void PictureBox_Resize(object sender, EventArgs e)
		{
			SetSurfaceSize(m_PictureBox.ClientSize);
			Refresh();
		}

		void PictureBox_Paint(object sender, PaintEventArgs e)
		{
			// the first paint of a bound PictureBox shows the chart
			if (m_PictureBox.Image != m_Surface)
				Refresh();
		}

		void PictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			Dispatch(0, e);
			if (m_FormControlCallback != null && m_FormControlCallback.RequiresMouseDown())
				m_FormControlCallback.OnMouseDownFCC(e);
		}

		void PictureBox_MouseMove(object sender, MouseEventArgs e)
		{
			Dispatch(1, e);
			if (m_FormControlCallback != null && m_FormControlCallback.RequiresMouseMove())
				m_FormControlCallback.OnMouseMoveFCC(e);
		}

		void PictureBox_MouseUp(object sender, MouseEventArgs e)
		{
			Dispatch(2, e);
			if (m_FormControlCallback != null && m_FormControlCallback.RequiresMouseUp())
				m_FormControlCallback.OnMouseUpFCC(e);
		}

		void PictureBox_MouseWheel(object sender, MouseEventArgs e)
		{
			Dispatch(3, e);
			if (m_FormControlCallback != null && m_FormControlCallback.RequiresMouseWheel())
				m_FormControlCallback.OnMouseWheelFCC(e);
		}

		void PictureBox_MouseEnter(object sender, EventArgs e)
		{
			if (m_FormControlCallback != null && m_FormControlCallback.RequiresMouseEnter())
				m_FormControlCallback.OnMouseEnterFCC(e);
		}

		void PictureBox_MouseHover(object sender, EventArgs e)
		{
			if (m_FormControlCallback != null && m_FormControlCallback.RequiresMouseHover())
				m_FormControlCallback.OnMouseHoverFCC(e);
		}

		void PictureBox_MouseLeave(object sender, EventArgs e)
		{
			Dispatch(4, null);
			if (m_FormControlCallback != null && m_FormControlCallback.RequiresMouseLeave())
				m_FormControlCallback.OnMouseLeaveFCC(e);
		}

		#endregion
	}
}
