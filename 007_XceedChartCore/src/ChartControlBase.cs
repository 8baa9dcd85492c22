using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// What a chart control shows and renders, apart from the window that shows it: the
	/// background, the settings, the charts, legends, labels and watermarks, the interactivity
	/// operations and the scene. The WinForms and the server controls both hold one; its state is
	/// saved and loaded by serializing it.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	public class ChartControlBase : IRebindableParent, IDisposable
	{
		#region Constructors

		/// <summary>
		/// A new control holds one chart and one legend.
		/// </summary>
		public ChartControlBase()
		{
			m_Background = new Background();
			m_Settings = new Settings();
			m_Charts = new ChartCollection();
			m_Legends = new LegendCollection();
			m_Labels = new ChartLabelCollection();
			m_Watermarks = new WatermarkCollection();

			m_Charts.Add( new Chart() );
			m_Legends.Add();

			CreateNonSerializedObjects();
			UpdateBackpointers( null );
		}

		#endregion

		#region Properties

		public Background Background
		{
			get { return m_Background; }
			set { m_Background = value; }
		}

		public Settings Settings
		{
			get { return m_Settings; }
			set
			{
				bool bRenderToBitmap = m_Settings.RenderToBitmap;

				m_Settings = value;
				m_Settings.UpdateBackpointers( this );

				if( bRenderToBitmap != m_Settings.RenderToBitmap && m_ChartControlScene != null && m_ChartControlScene.FormControlCallback != null )
					m_ChartControlScene.FormControlCallback.OnRenderToBitmapChanged();
			}
		}

		public ChartCollection Charts
		{
			get { return m_Charts; }
			set
			{
				m_Charts = value;
				m_Charts.CreateNonSerializedObjects();
				m_Charts.UpdateBackpointers( this );
			}
		}

		public LegendCollection Legends
		{
			get { return m_Legends; }
			set
			{
				m_Legends = value;
				m_Legends.UpdateBackpointers( this );
			}
		}

		public ChartLabelCollection Labels
		{
			get { return m_Labels; }
			set
			{
				m_Labels = value;
				m_Labels.UpdateBackpointers( this );
			}
		}

		public WatermarkCollection Watermarks
		{
			get { return m_Watermarks; }
			set { m_Watermarks = value; }
		}

		public InteractivityOperationsCollection InteractivityOperations
		{
			get { return m_InteractivityOperations; }
			set
			{
				m_InteractivityOperations = value;
				if( m_ChartControlScene != null )
					m_ChartControlScene.AttachInteractivity( value );
			}
		}

		public ChartControlScene ChartControlScene
		{
			get { return m_ChartControlScene; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Renders the charts again and shows them.
		/// </summary>
		public void Refresh()
		{
			m_ChartControlScene.Refresh();
		}

		/// <summary>
		/// Brings the control back to one empty chart and one empty legend, with no labels and no
		/// watermarks.
		/// </summary>
		public void Clear()
		{
			m_Charts.Clear();
			m_Charts.ActiveChart = 0;
			m_Charts.Add( new Chart() );
			m_Legends.Clear();
			m_Legends.Add();
			m_Labels.Clear();
			m_Watermarks.Clear();
			UpdateBackpointers( null );
		}

		/// <summary>
		/// Makes the scene of a new or loaded control, and the objects its charts compute with.
		/// </summary>
		public void CreateNonSerializedObjects()
		{
			if( m_ChartControlScene == null )
				m_ChartControlScene = new ChartControlScene( this );

			m_Charts.CreateNonSerializedObjects();
		}

		/// <summary>
		/// Binds the scene and every object of the control to the control. The parent is not used:
		/// the control has no owner.
		/// </summary>
		public void UpdateBackpointers( IRebindableParent parent )
		{
			if( m_ChartControlScene != null )
				m_ChartControlScene.m_ChartControl = this;

			new ReflectorReplicator().UpdateBackpointers( this, this );
		}

		public void Dispose()
		{
			if( m_ChartControlScene != null )
				m_ChartControlScene.Dispose();
		}

		/// <summary>
		/// Shows the chart editor; returns true when the user clicked OK.
		/// </summary>
		public bool ShowEditor()
		{
			NChartControlEditor editor = new NChartControlEditor();
			editor.m_ChartControl = this;
			return editor.ShowDialog() == DialogResult.OK;
		}

		public bool ShowChartsEditor()
		{
			NChartCollectionForm form = new NChartCollectionForm( true );
			form.m_CollectionIn = m_Charts;
			if( form.ShowDialog() == DialogResult.Cancel )
				return false;

			Charts = (ChartCollection)form.m_CollectionOut;
			return true;
		}

		public bool ShowLegendsEditor()
		{
			NLegendCollectionForm form = new NLegendCollectionForm( true );
			form.m_CollectionIn = m_Legends;
			if( form.ShowDialog() == DialogResult.Cancel )
				return false;

			Legends = (LegendCollection)form.m_CollectionOut;
			return true;
		}

		public bool ShowLabelsEditor()
		{
			ChartLabelCollectionForm form = new ChartLabelCollectionForm( true );
			form.m_CollectionIn = m_Labels;
			if( form.ShowDialog() == DialogResult.Cancel )
				return false;

			Labels = (ChartLabelCollection)form.m_CollectionOut;
			return true;
		}

		public bool ShowWatermarksEditor()
		{
			WatermarkCollectionForm form = new WatermarkCollectionForm( true );
			form.m_CollectionIn = m_Watermarks;
			if( form.ShowDialog() == DialogResult.Cancel )
				return false;

			Watermarks = (WatermarkCollection)form.m_CollectionOut;
			return true;
		}

		public bool ShowSettingsEditor()
		{
			ObjectForm form = new ObjectForm( true );
			form.m_ObjectIn = m_Settings;
			if( form.ShowDialog() == DialogResult.Cancel )
				return false;

			Settings = (Settings)form.m_ObjectOut;
			return true;
		}

		/// <summary>
		/// The render passes: the charts are prepared and the automatic legends filled; then the
		/// background and its frame, each chart through its camera in every pass, and the legends and labels on
		/// the canvas.
		/// </summary>
		internal void RenderScene( ChartControlScene scene )
		{
			Size canvas = scene.RenderSurface.SurfaceDimensions;
			RenderMode[] arrPasses = { RenderMode.rmPolygons, RenderMode.rmAlpha, RenderMode.rmLines, RenderMode.rmText };

			m_Legends.ClearItemsFromAutoLegends();
			Legend legend = null;
			foreach( Legend l in m_Legends )
			{
				if( l.Mode == LegendMode.Automatic )
				{
					legend = l;
					break;
				}
			}

			// charts with no automatic legend to fill fill one that is not shown
			if( legend == null )
				legend = new Legend();

			foreach( Chart chart in m_Charts )
			{
				chart.m_Legend = legend;
				chart.PrepareForRender();
			}

			scene.Camera = null;
			m_Background.FillEffect.Activate( scene );
			m_Background.Frame.Render( scene, canvas );

			foreach( Chart chart in m_Charts )
			{
				scene.Camera = chart.Camera;
				foreach( RenderMode rm in arrPasses )
					chart.Render( scene, rm );
			}

			scene.Camera = null;
			foreach( RenderMode rm in arrPasses )
			{
				foreach( Legend l in m_Legends )
					l.Render( scene, rm, canvas, m_Settings.Scale2DObjects );
				foreach( ChartLabel label in m_Labels )
					label.Render( scene, rm, canvas, m_Settings.Scale2DObjects );
			}
		}

		#endregion

		#region IRebindableParent

		public bool CanConvertTo( Type type )
		{
			return type.IsInstanceOfType( this );
		}

		public object ConvertTo( Type type )
		{
			return type.IsInstanceOfType( this ) ? this : null;
		}

		#endregion

		#region Fields

		Background m_Background;
		Settings m_Settings;
		ChartCollection m_Charts;
		LegendCollection m_Legends;
		ChartLabelCollection m_Labels;
		WatermarkCollection m_Watermarks;

		/// <summary>
		/// Saved apart from the control by the control state.
		/// </summary>
		[NonSerialized]
		InteractivityOperationsCollection m_InteractivityOperations;

		/// <summary>
		/// The render device; not saved with the state: a loaded control gets the scene of the
		/// control it replaces, or a new one from CreateNonSerializedObjects.
		/// </summary>
		[NonSerialized]
		public ChartControlScene m_ChartControlScene;

		#endregion
	}
}
