using System;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using Xceed.Chart.Utilities;

namespace Xceed.Chart
{
	/// <summary>
	/// The main chart control.
	/// </summary>
	/// <remarks>
	/// The <b>ChartControl</b> class is the main class you use when creating charts
	/// using the chart control. To learn more about how to create charts, please refer to
	/// <a href="12CFA780-F2E8-412c-8BA3-E564B721A739.htm">Creating Charts</a>.
	/// </remarks>
	[ClassInterfaceAttribute ( ClassInterfaceType.AutoDual ), Designer ( typeof( NChartControlDesigner ) ), ToolboxBitmap ( typeof( ChartControl ) ) ]
	public class ChartControl : UserControl, GLCore.IFormControlCallback
	{
		#region Public Members

		/// <summary>
		/// Creates a new chart control.
		/// </summary>
		public ChartControl()
		{
			InitChart();
		}

		#region Public Properties

		/// <summary>
		/// Background definition.
		/// </summary>
		/// <remarks>
		/// <see cref="Xceed.Chart.Standard.Background"/>
		/// </remarks>
		[Category( "Xceed Chart for .NET" ), Description ( "The Background object applied on the chart's background." ), DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public Xceed.Chart.Standard.Background Background
		{
			get
			{
				return m_BaseControl.Background;
			}

			set
			{
				m_BaseControl.Background = value;
			}
		}
       
		/// <summary>
		/// Chart settings.
		/// </summary>
		/// <remarks>
		/// <see cref="Xceed.Chart.Core.Settings"/>
		/// </remarks>
		[Category( "Xceed Chart for .NET" ), Description ( "The chart settings related to rendering." ), DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public Xceed.Chart.Core.Settings Settings
		{
			get
			{
				return m_BaseControl.Settings;
			}

			set
			{
				m_BaseControl.Settings = value;
			}
		}

		[Category( "Xceed Chart for .NET" ), Description ( "The built-in chart print manager." ), DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public PrintManager PrintManager
		{
			get
			{
				return m_PrintManager;
			}

			set
			{
				m_PrintManager = value;
			}
		}

		/// <summary>
		/// Image export manager.
		/// </summary>
		/// <remarks>
		/// <see cref="Xceed.Chart.Core.ImageExport"/>
		/// </remarks>
		[Category( "Xceed Chart for .NET" ), Description ( "Image export object - allows you to export chart images in various image formats."), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public Xceed.Chart.Core.ImageExport ImageExport
		{
			get
			{
				return m_ImageExport;
			}
		}

		/// <summary>
		/// Collection of Chart objects.
		/// </summary>
		/// <remarks>
		/// <see cref="Xceed.Chart.Core.ChartCollection"/>
		/// </remarks>
		[Category( "Xceed Chart for .NET" ), Description ( "Charts collection - contains the charts displayed in the control canvas."), DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public Xceed.Chart.Core.ChartCollection Charts
		{
			get
			{
				return m_BaseControl.Charts;
			}

			set
			{
				m_BaseControl.Charts = value;
			}
		}

		/// <summary>
		/// Shows the built-in Charts collection editor.
		/// </summary>
		/// <remarks>
		/// This method displays the built-in editor, thus allowing you to modify the Charts
		/// collection.
		/// </remarks>
		/// <returns>
		/// Returns <b>true</b> if the user clicked the OK button and <b>false</b> otherwise.
		/// </returns>
		public bool ShowChartsEditor()
		{
			return m_BaseControl.ShowChartsEditor();
		}

		/// <summary>
		/// Collection of Legend objects.
		/// </summary>
		/// <remarks>
		/// <see cref="Xceed.Chart.Core.LegendCollection"/>
		/// </remarks>
		[Category( "Xceed Chart for .NET" ), Description ( "Legends collection - contains the legends displayed in the control canvas."), DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public Xceed.Chart.Core.LegendCollection Legends
		{
			get
			{
				return m_BaseControl.Legends;
			}

			set
			{
				m_BaseControl.Legends = value;
			}
		}

		/// <summary>
		/// Shows the built-in Legends collection editor.
		/// </summary>
		/// <remarks>
		/// This method displays the built-in editor, thus allowing you to modify the Legends
		/// collection.
		/// </remarks>
		/// <returns>
		/// Returns <b>true</b> if the user clicked the OK button and <b>false</b> otherwise.
		/// </returns>
		public bool ShowLegendsEditor()
		{
			return m_BaseControl.ShowLegendsEditor();
		}

		/// <summary>
		/// Collection of ChartLabel objects.
		/// </summary>
		/// <remarks>
		/// <see cref="Xceed.Chart.Standard.ChartLabelCollection"/>
		/// </remarks>
		[Category( "Xceed Chart for .NET" ), Description ( "Labels collection - contains the labels displayed in the control canvas."), DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public Xceed.Chart.Standard.ChartLabelCollection Labels
		{
			get
			{
				return m_BaseControl.Labels;
			}

			set
			{
				m_BaseControl.Labels = value;
			}
		}

		/// <summary>
		/// Shows the built-in Labels collection editor.
		/// </summary>
		/// <remarks>
		/// This method displays the built-in editor, thus allowing you to modify the Labels
		/// collection.
		/// </remarks>
		/// <returns>
		/// Returns <b>true</b> if the user clicked the OK button and <b>false</b> otherwise.
		/// </returns>
		public bool ShowLabelsEditor()
		{
			return m_BaseControl.ShowLabelsEditor();
		}

		/// <summary>
		/// Watermarks collection.
		/// </summary>
		/// <remarks>
		/// <see cref="Xceed.Chart.Standard.WatermarkCollection"/>
		/// </remarks>
		[Category( "Xceed Chart for .NET" ), Description ( "Watermarks collection - contains the watermarks displayed in the control canvas" ), DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public Xceed.Chart.Standard.WatermarkCollection Watermarks
		{
			get
			{
				return m_BaseControl.Watermarks;
			}

			set
			{
				m_BaseControl.Watermarks = value;
			}
		}

		/// <summary>
		/// Shows the built-in Watermark collection editor.
		/// </summary>
		/// <remarks>
		/// This method displays the built-in editor, thus allowing you to modify the Watermark
		/// collection.
		/// </remarks>
		/// <returns>
		/// Returns <b>true</b> if the user clicked the OK button and <b>false</b> otherwise.
		/// </returns>
		public bool ShowWatermarksEditor()
		{
			return m_BaseControl.ShowWatermarksEditor();
		}

		/// <summary>
		/// Shows the built-in chart settings editor.
		/// </summary>
		/// <remarks>
		/// This method displays the built-in editor, thus allowing you to modify the chart settings.
		/// </remarks>
		/// <returns>
		/// Returns <b>true</b> if the user clicked the OK button and <b>false</b> otherwise.
		/// </returns>
		public bool ShowSettingsEditor()
		{
			return m_BaseControl.ShowSettingsEditor();
		}

		/// <summary>
		/// Chart wizard.
		/// </summary>
		/// <remarks>
		/// <see cref="Xceed.Chart.ChartWizard"/>
		/// </remarks>
		[Category( "Xceed Chart for .NET" ), Description( "Shows the built-in chart wizard, which can help you build a chart based on a chart template." ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), Editor(typeof(NWizardEditor),typeof(UITypeEditor))]
		public ChartWizard Wizard
		{
			get
			{
				return m_Wizard;
			}
		}

		/// <summary>
		/// Interactivity collection.
		/// </summary>
		/// <remarks>
		/// <see cref="Xceed.Chart.Standard.InteractivityOperationsCollection"/>
		/// </remarks>
		[Category( "Xceed Chart for .NET" ), Description ( "Collection of interactivity operations - defines the way in which the control responds to user actions"), DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public Xceed.Chart.Standard.InteractivityOperationsCollection InteractivityOperations
		{
			get
			{
				return m_BaseControl.InteractivityOperations;
			}

			set
			{
				// A null assignment is ignored, so the base control always keeps some operations
				// collection.
				if ( value != null )
					m_BaseControl.InteractivityOperations = value;
			}
		}

		/// <summary>
		/// Shows the built-in interactivity operations editor.
		/// </summary>
		/// <remarks>
		/// This method displays the built-in editor, thus allowing you to modify the
		/// interactivity operations.
		/// </remarks>
		/// <returns>
		/// Returns <b>true</b> if the user clicked the OK button and <b>false</b> otherwise.
		/// </returns>
		public bool ShowInteractivityOperationsEditor()
		{
			// The editor receives the current collection and hands back a separate result
			// collection. The property is reassigned only when the dialog is not cancelled.
			Xceed.Chart.Standard.InteractivityOperationsCollectionForm l_InteractivityOperationsCollectionForm = 
				new Xceed.Chart.Standard.InteractivityOperationsCollectionForm( true ) ;
			l_InteractivityOperationsCollectionForm.m_CollectionIn = InteractivityOperations ;
			if ( l_InteractivityOperationsCollectionForm.ShowDialog() == DialogResult.Cancel )
				return false ;
			// Assigning through the property skips null, so a null result leaves the current
			// operations in place.
			InteractivityOperations = ( Xceed.Chart.Standard.InteractivityOperationsCollection ) l_InteractivityOperationsCollectionForm.m_CollectionOut ;
			return true;
		}

		/// <summary>
		/// Chart control state.
		/// </summary>
		/// <remarks>
		/// <see cref="Xceed.Chart.ChartControlState"/>
		/// </remarks>
		[Category( "Xceed Chart for .NET" ), Description ( "State of the chart control" ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public ChartControlState State
		{
			get
			{
				return m_ControlState;
			}

			set
			{
				// Assigning null is silently ignored and keeps the current state.
				if ( value == null )
					return;

				try
				{
					Xceed.Chart.Core.ChartControlScene l_ChartControlScene = m_BaseControl.ChartControlScene;

					// The scene is captured before the swap so the new base control keeps
					// rendering into the same device. Everything after this line rewires that
					// scene to the incoming state.
					m_ControlState = value;
					m_ControlState.m_Control = this;
					m_BaseControl = m_ControlState.m_BaseControl;
					// The interactivity collection is taken from the state, re-attached to the
					// preserved scene, and hooked back to this control as the callback. Without
					// this, mouse input would still drive the old base control.
					m_BaseControl.InteractivityOperations = m_ControlState.m_InteractivityOperations;
					m_BaseControl.m_ChartControlScene = l_ChartControlScene;
					m_BaseControl.ChartControlScene.FormControlCallback = this;
					m_BaseControl.ChartControlScene.AttachInteractivity( m_BaseControl.InteractivityOperations );

					// Objects that are not serialized with the state are rebuilt here, and back
					// pointers are refreshed. Skipping these calls would leave the restored base
					// control partly uninitialized.
					m_BaseControl.CreateNonSerializedObjects();
					m_BaseControl.UpdateBackpointers( null );
					m_ImageExport = new Xceed.Chart.Core.ImageExport(m_BaseControl);
				}
				catch ( Exception e )
				{
					// Any failure is rethrown as a plain Exception that keeps only the message, so
					// the original type and stack trace are lost. The control may already be
					// partly switched to the new state when this happens.
					throw new Exception( "Failed to set the state. Error was: " + e.Message );
				}
			}
		}

		#endregion Public Properties

		#region Public Methods

		/// <summary>
		/// Shows the built-in chart editor.
		/// </summary>
		/// <remarks>
		/// This method displays the built-in editor, thus allowing you to modify
		/// the chart.
		/// </remarks>
		/// <returns>
		/// Returns <b>true</b> if the user clicked the OK button and <b>false</b> otherwise.
		/// </returns>
		public bool ShowEditor()
		{
			return m_BaseControl.ShowEditor();
		}

		/// <summary>
		/// Invalidates the chart control.
		/// </summary>
		/// <remarks>
		/// This method invalidates the chart, thus forcing a redraw event at the next OnPaint.
		/// </remarks>
		public override void Refresh()
		{
			m_BaseControl.ChartControlScene.Refresh();
		}

		/// <summary>
		/// Clear the chart control.
		/// </summary>
		/// <remarks>
		/// This method removes all chart items (i.e. visuals, legends, labels, watermarks).
		/// </remarks>
		public void Clear()
		{
			m_BaseControl.Clear();
			m_BaseControl.InteractivityOperations.Clear();
		}

		/// <summary>
		/// Not applicable.
		/// </summary>
		/// <remarks>
		/// The chart controls draws its own background.
		/// </remarks>
		[Browsable( false )]
		public override Image BackgroundImage
		{
			get
			{
				return base.BackgroundImage;
			}

			set
			{
				base.BackgroundImage = value;
			}
		}

		/// <summary>
		/// Not applicable.
		/// </summary>
		/// <remarks>
		/// Use the interactivity operations collection.
		/// </remarks>
		[Browsable( false )]
		public override Cursor Cursor
		{
			get
			{
				return base.Cursor;
			}

			set
			{
				base.Cursor = value;
			}
		}

		/// <summary>
		/// See <see cref="AutoScroll"/>.
		/// </summary>
		/// <remarks>
		/// Use the GLInteractivityScroll interactivity operation for this.
		/// </remarks>
		[Browsable(false)]
		public override bool AutoScroll
		{
			get
			{
				return base.AutoScroll;
			}
			set
			{
				base.AutoScroll = value;
			}
		}

		/// <summary>
		/// See <see cref="AutoScrollMargin"/>.
		/// </summary>
		/// <remarks>
		/// Use the GLInteractivityScroll interactivity operation for this.
		/// </remarks>
		[Browsable(false)]
		public new Size AutoScrollMargin
		{
			get
			{
				return base.AutoScrollMargin;
			}
			set
			{
				base.AutoScrollMargin = value;
			}
		}

		/// <summary>
		/// See <see cref="AutoScrollMinSize"/>.
		/// </summary>
		/// <remarks>
		/// Use the GLInteractivityScroll interactivity operation for this.
		/// </remarks>
		[Browsable(false)]
		public new Size AutoScrollMinSize
		{
			get
			{
				return base.AutoScrollMinSize;
			}
			set
			{
				base.AutoScrollMinSize = value;
			}
		}

		/// <summary>
		/// See <see cref="AutoScrollPosition"/>.
		/// </summary>
		/// <remarks>
		/// Use the GLInteractivityScroll interactivity operation for this.
		/// </remarks>
		[Browsable(false)]
		public new Point AutoScrollPosition
		{
			get
			{
				return base.AutoScrollPosition;
			}
			set
			{
				base.AutoScrollPosition = value;
			}
		}

		#endregion Public Methods

		#endregion Public Members

		#region EditorBrowsable Methods

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void OnRenderToBitmapChanged()
		{
			( ( Xceed.Chart.GLCore.GLDevice ) ( m_BaseControl.ChartControlScene ) ).Init( m_BaseControl.Settings.RenderToBitmap, ChartImage, ChartImage.Size, 32 );
			Refresh();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual Xceed.Chart.GLCore.GLCamera GetCamera()
		{
			// The active chart index can fall outside the collection, for example when it is
			// negative or when there are no charts. In that case null is returned instead of
			// throwing.
			int l_iActiveChart = m_BaseControl.Charts.ActiveChart;
			if (l_iActiveChart < 0 || l_iActiveChart >= m_BaseControl.Charts.Count)
				return null;
			return m_BaseControl.Charts[l_iActiveChart].Camera;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void OnViewChange()
		{
			// This is a no-op when there are no subscribers.
			if(m_ViewChange==null)
				return;
			System.EventArgs e = new System.EventArgs();
			m_ViewChange(this, e);
		}

		#endregion EditorBrowsable Methods
  
		#region Protected Methods

		#region "Auto-generated code"

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		public new void Dispose()
		{
			// The hiding Dispose runs the same cleanup path and suppresses finalization.
			Dispose( true );
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        private void InitializeComponent()
        {
            this.ChartImage = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // ChartImage
            // 
            this.ChartImage.BackColor = System.Drawing.SystemColors.Control;
            this.ChartImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChartImage.Name = "ChartImage";
            this.ChartImage.Size = new System.Drawing.Size(280, 219);
            this.ChartImage.TabIndex = 0;
            this.ChartImage.TabStop = false;
            // 
            // ChartControl
            // 
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.ChartImage});
            this.Name = "ChartControl";
            this.Size = new System.Drawing.Size(280, 219);
            this.Resize += new System.EventHandler(this.ChartControl_Resize);
            this.Load += new System.EventHandler(this.ChartControl_Load);
            this.ResumeLayout(false);

        }
        #endregion

		#endregion 

		#region Private Methods

		/// <summary>
		/// Initializes the control chart.
		/// </summary>
        private void InitChart()
        {
            // The order matters here. The picture box must exist before the device is initialized
            // on Load, and the interactivity collection must be set before it is attached to the
            // scene.
            this.InitializeComponent();
            m_BaseControl = new Xceed.Chart.Core.ChartControlBase();
            this.m_BaseControl.InteractivityOperations = new Xceed.Chart.Standard.InteractivityOperationsCollection();
            this.m_PrintManager = new PrintManager(this);
            this.m_Wizard = new ChartWizard(this);
            this.m_ControlState = new ChartControlState(this);
            // The control registers itself as the callback so the scene can query the Requires*
            // methods and raise the *FCC events.
            m_BaseControl.ChartControlScene.FormControlCallback = this;
            m_BaseControl.ChartControlScene.AttachInteractivity( (Xceed.Chart.GLCore.GLInteractivityOperationsCollection) m_BaseControl.InteractivityOperations ) ;

            // The scene starts on a 1 by 1 placeholder surface with no picture box.
            // ChartControl_Load re-initializes it on ChartImage at the real client size.
            Size l_DummySize = new Size(1,1);
            m_BaseControl.ChartControlScene.Init(
   				true,
                null,
                l_DummySize,
                32);

            // This is created last because it needs the fully set-up base control.
            m_ImageExport = new Xceed.Chart.Core.ImageExport(m_BaseControl);
        }

		#endregion Private Methods

		#region Members

		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.PictureBox ChartImage;

		/// <summary>
		/// The built-in chart print manager
		/// </summary>
		private PrintManager m_PrintManager;

		/// <summary>
		/// Chart wizard
		/// </summary>
		private ChartWizard m_Wizard;

		/// <summary>
		/// Image export manager
		/// </summary>
		private Xceed.Chart.Core.ImageExport m_ImageExport;

		/// <summary>
		/// The control's state
		/// </summary>
		private ChartControlState m_ControlState;

		/// <summary>
		/// The underlying chart control implementation
		/// </summary>
		internal Xceed.Chart.Core.ChartControlBase m_BaseControl;

		#endregion Members

		[NonSerialized]
        private EventHandler m_ViewChange;

        [NonSerialized]
        private MouseEventHandler m_MouseMove;

        [NonSerialized]
        private MouseEventHandler m_MouseDown;

        [NonSerialized]
        private MouseEventHandler m_MouseUp;

        [NonSerialized]
        private MouseEventHandler m_MouseWheel;

        [NonSerialized]
        private EventHandler m_MouseHover;

        [NonSerialized]
        private EventHandler m_MouseEnter;

        [NonSerialized]
        private EventHandler m_MouseLeave;
         
		#region Public Events

        /// <summary>
		/// View change event.
		/// </summary>
		public event System.EventHandler ViewChange
		{
			// Synchronized accessors lock on the instance, so concurrent subscribe and unsubscribe
			// calls cannot lose handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ViewChange += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ViewChange -= value;
			}
		}

		#endregion Public Events

		#region Private Methods

		private void ChartControl_Load(object sender, System.EventArgs e)
		{
			Size l_ClientSize = this.ClientSize;            
			( ( Xceed.Chart.GLCore.GLDevice ) ( m_BaseControl.ChartControlScene ) ).Init( m_BaseControl.Settings.RenderToBitmap, ChartImage, l_ClientSize, 32 );
		}

		private void ChartControl_Resize(object sender, System.EventArgs e)
		{
			// The picture box follows the control's full size, not its client size.
			ChartImage.Size = this.Size;
		} 

		#endregion Private Methods

		#region IFormControlCallback Members

		#region Public Events

		/// <summary>
		/// Mouse move event.
		/// </summary>
		public new event System.Windows.Forms.MouseEventHandler MouseMove
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_MouseMove += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_MouseMove -= value;
			}
		}

		/// <summary>
		/// Mouse down event.
		/// </summary>
		public new event System.Windows.Forms.MouseEventHandler MouseDown
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_MouseDown += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_MouseDown -= value;
			}
		}

		/// <summary>
		/// Mouse up event.
		/// </summary>
		public new event System.Windows.Forms.MouseEventHandler MouseUp
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_MouseUp += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_MouseUp -= value;
			}
		}

		/// <summary>
		/// Mouse wheel event.
		/// </summary>
		public new event System.Windows.Forms.MouseEventHandler MouseWheel
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_MouseWheel += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_MouseWheel -= value;
			}
		}

		/// <summary>
		/// Mouse hover event.
		/// </summary>
		public new event System.EventHandler MouseHover
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_MouseHover += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_MouseHover -= value;
			}
		}

		/// <summary>
		/// Mouse enter event.
		/// </summary>
		public new event System.EventHandler MouseEnter
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_MouseEnter += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_MouseEnter -= value;
			}
		}

		/// <summary>
		/// Mouse leave event.
		/// </summary>
		public new event System.EventHandler MouseLeave
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_MouseLeave += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_MouseLeave -= value;
			}
		}

		#endregion Public Events

		#region EditorBrowsable Methods

		/// <summary>
		/// The scene can use these checks to skip forwarding events that have no subscribers.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool RequiresMouseDown()
		{
			return ( m_MouseDown != null );
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool RequiresMouseMove()
		{
			return ( m_MouseMove != null );
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool RequiresMouseUp()
		{
			return ( m_MouseUp != null );
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool RequiresMouseWheel()
		{
			return ( m_MouseWheel != null );
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool RequiresMouseHover()
		{
			return ( m_MouseHover != null );
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool RequiresMouseEnter()
		{
			return ( m_MouseEnter != null );
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool RequiresMouseLeave()
		{
			return ( m_MouseLeave != null );
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnMouseDownFCC( System.Windows.Forms.MouseEventArgs mouseEventArgs )
		{
			// Each forwarder is a no-op when nothing is subscribed, and the sender is this
			// control.
			if(m_MouseDown == null)
				return;
			m_MouseDown(this, mouseEventArgs);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnMouseMoveFCC(System.Windows.Forms.MouseEventArgs mouseEventArgs)
		{
			if(m_MouseMove==null)
				return;
			m_MouseMove(this, mouseEventArgs);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnMouseUpFCC(System.Windows.Forms.MouseEventArgs mouseEventArgs)
		{
			if(m_MouseUp==null)
				return;
			m_MouseUp(this, mouseEventArgs);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnMouseWheelFCC(System.Windows.Forms.MouseEventArgs mouseEventArgs)
		{
			if(m_MouseWheel==null)
				return;
			m_MouseWheel(this, mouseEventArgs);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnMouseEnterFCC(System.EventArgs eventArgs)
		{
			if(m_MouseEnter==null)
				return;
			m_MouseEnter(this, eventArgs);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnMouseHoverFCC(System.EventArgs eventArgs)
		{
			if(m_MouseHover==null)
				return;
			m_MouseHover(this, eventArgs);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnMouseLeaveFCC(System.EventArgs eventArgs)
		{
			if(m_MouseLeave==null)
				return;
			m_MouseLeave(this, eventArgs);
		}

		#endregion EditorBrowsable Methods

		#endregion // IFormControlCallback Members
	}
} // namespace Xceed.Chart
