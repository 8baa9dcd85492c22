using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Chart.Standard;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Collection form of the series of a chart. Add asks for the type of the new series.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class NSeriesCollectionForm : CollectionForm
	{
		public NSeriesCollectionForm( bool bTopLevel ) : base( "Series Collection Editor", bTopLevel )
		{
			m_sAddButtonTooltip		= "Add Series";
			m_sDeleteButtonTooltip	= "Delete Series";
		}

		/// <summary>
		/// The working collection makes the series of the chosen type, so that it is set up for
		/// the chart; the base form then adds it back.
		/// </summary>
		protected override object OnAddButtonClicked()
		{
			using( Form form = new Form() )
			{
				ListBox list = new ListBox();
				list.Dock = DockStyle.Fill;
				list.Items.AddRange( Enum.GetNames( typeof( SeriesType ) ) );
				list.SelectedIndex = 0;
				list.DoubleClick += delegate { form.DialogResult = DialogResult.OK; };

				Button okButton = new Button();
				okButton.Text = "OK";
				okButton.Dock = DockStyle.Bottom;
				okButton.DialogResult = DialogResult.OK;

				form.Text = "Add Series";
				form.ClientSize = new Size( 200, 240 );
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.StartPosition = FormStartPosition.CenterParent;
				form.MinimizeBox = form.MaximizeBox = form.ShowInTaskbar = false;
				form.AcceptButton = okButton;
				form.Controls.Add( list );
				form.Controls.Add( okButton );

				if( form.ShowDialog() != DialogResult.OK || list.SelectedIndex < 0 )
					return null;

				SeriesCollection series = ( SeriesCollection )m_Collection;
				SeriesBase newSeries = series.Add( ( SeriesType )Enum.Parse( typeof( SeriesType ), ( string )list.SelectedItem ) );
				series.Remove( newSeries );
				return newSeries;
			}
		}

		protected override object CreateCollection()
		{
			return new SeriesCollection();
		}

		protected override string GetObjectName( object obj, int index )
		{
			return "Series - " + index.ToString();
		}

		protected override int GetImageIndex( object obj, int index )
		{
			return 4;
		}
	}
}
