/*
 * A grid editor for a Palette's value-to-color entries. UpdateFromObject stores a clone of the
 * given palette and rebuilds a two-column table from it, shown through the DataView in the
 * DataGrid. UpdateObject reads the table's rows back into that palette and returns a clone of it.
 * Null input is ignored by both.
 */
namespace Xceed.Chart.Core
{
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Xceed.Chart.Utilities;
using Xceed.Chart.Standard;

[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
internal class NPaletteUserControl : UserControlBase
{
	public override void UpdateObject(ref object obj)
	{
		if( obj != null )
		{
			UpdatePaletteFromGrid();
			// The palette is first rebuilt from the table, so edits made in the grid are included.
			obj = m_Palette.Clone();
		}
	}

	public override void UpdateFromObject(object obj)
	{
		if( obj != null )
		{
			m_Palette = (Palette)((Palette)obj).Clone();

			UpdatePaletteGrid();
		}
	}

	private System.Data.DataView DataView;
	private System.Windows.Forms.DataGrid DataGrid;
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.Container components = null;

	public NPaletteUserControl()
	{
		// This call is required by the Windows.Forms Designer.
		InitializeComponent();

		// Starts with an empty palette, so m_Palette is set before any palette is loaded.
		m_Palette = new Palette();
    }

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
 			if (components != null)
			{
				components.Dispose();
			}
		}

		base.Dispose( disposing );
	}

	#region Component Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.DataView = new System.Data.DataView();
		this.DataGrid = new System.Windows.Forms.DataGrid();
		((System.ComponentModel.ISupportInitialize)(this.DataView)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.DataGrid)).BeginInit();
		this.SuspendLayout();
		// 
		// DataGrid
		// 
		this.DataGrid.CaptionVisible = false;
		this.DataGrid.DataMember = "";
		this.DataGrid.DataSource = this.DataView;
		this.DataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
		this.DataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
		this.DataGrid.Name = "DataGrid";
		this.DataGrid.Size = new System.Drawing.Size(366, 236);
		this.DataGrid.TabIndex = 0;
		this.Controls.AddRange(new System.Windows.Forms.Control[] {
																	  this.DataGrid});
		// 
		// NPaletteUserControl
		// 
		this.Name = "NPaletteUserControl";
		this.Size = new System.Drawing.Size(366, 236);
		((System.ComponentModel.ISupportInitialize)(this.DataView)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.DataGrid)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion

	private void UpdatePaletteGrid()
	{
		DataTable	table = new DataTable( "Palette" );
		table.Columns.Add( "Value", typeof(double) ).DefaultValue = 0.0f;
		table.Columns.Add( "Color", typeof(Color) ).DefaultValue = Color.Red;

		// Each dictionary entry becomes one row: its key goes into Value and its value into Color.
		IDictionaryEnumerator	en = m_Palette.m_arrEntries.GetEnumerator();
		while( en.MoveNext() )
		{
			object[]	arr = { en.Key, en.Value };
			table.Rows.Add( arr );
		}

		DataView.Table = table;

		// Adjust grid style.
		DataGrid.TableStyles.Clear();
		DataGridTableStyle	ts = new DataGridTableStyle();
		DataGridColumnStyle	cs = null;
		cs = new DataGridTextBoxColumn();
		cs.HeaderText = "Value";
		cs.MappingName = "Value";
		ts.GridColumnStyles.Add( cs );

		cs = new DataGridColorColumnStyle();
		cs.HeaderText = "Color";
		cs.MappingName = "Color";
		ts.GridColumnStyles.Add( cs );

		ts.DataGrid = DataGrid;
		// Matches the table name "Palette" set above, so the grid uses this style.
		ts.MappingName = "Palette";
		DataGrid.TableStyles.Add( ts );
	}

	private void UpdatePaletteFromGrid()
	{
		// Clearing first makes the table the palette's only source, so rows deleted in the grid
		// are dropped.
		m_Palette.Clear();

		for( int nRow = 0; nRow < DataView.Table.Rows.Count; nRow++ )
		{
			m_Palette.Add( (double)DataView.Table.Rows[nRow][0],
							(Color)DataView.Table.Rows[nRow][1] );
		}
	}

	protected	Palette		m_Palette;
}


} // namespace Xceed.Chart.Core
