using System;
using System.ComponentModel;
using System.Windows.Forms;

using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Editor panel of a DataSeriesSubset: the subset is edited as text, in the form that
	/// DataSeriesSubset.ToString gives, such as "1-3,5".
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class NDataSeriesSubsetUserControl : UserControlBase
	{
		private System.Windows.Forms.Label SubsetLabel;
		private System.Windows.Forms.TextBox SubsetTextBox;

		public NDataSeriesSubsetUserControl()
		{
			InitializeComponent();
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.SubsetLabel = new System.Windows.Forms.Label();
			this.SubsetTextBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// SubsetLabel
			// 
			this.SubsetLabel.Location = new System.Drawing.Point( 8, 8 );
			this.SubsetLabel.Name = "SubsetLabel";
			this.SubsetLabel.Size = new System.Drawing.Size( 280, 16 );
			this.SubsetLabel.TabIndex = 0;
			this.SubsetLabel.Text = "Indexes and ranges, separated by commas (e.g. 1-3,5):";
			// 
			// SubsetTextBox
			// 
			this.SubsetTextBox.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right ) );
			this.SubsetTextBox.Location = new System.Drawing.Point( 8, 28 );
			this.SubsetTextBox.Name = "SubsetTextBox";
			this.SubsetTextBox.Size = new System.Drawing.Size( 280, 20 );
			this.SubsetTextBox.TabIndex = 1;
			// 
			// NDataSeriesSubsetUserControl
			// 
			this.Controls.Add( this.SubsetTextBox );
			this.Controls.Add( this.SubsetLabel );
			this.Name = "NDataSeriesSubsetUserControl";
			this.Size = new System.Drawing.Size( 296, 64 );
			this.ResumeLayout( false );
		}
		#endregion

		public override void UpdateFromObject( object obj )
		{
			SubsetTextBox.Text = ( obj == null ) ? "" : obj.ToString();
		}

		/// <summary>
		/// Rebuilds the subset from the text. Text that is not a valid list leaves the subset as
		/// it was and is reported.
		/// </summary>
		public override void UpdateObject( ref object obj )
		{
			// Only a DataSeriesSubset is edited; any other object, or null, is left as it is and
			// nothing is reported.
			DataSeriesSubset subset = obj as DataSeriesSubset;
			if( subset == null )
				return;

			// The subset is built apart from the edited one, so a parse error part-way leaves the
			// original untouched.
			DataSeriesSubset newSubset = new DataSeriesSubset();
			try
			{
				foreach( string sPart in SubsetTextBox.Text.Split( ',' ) )
				{
					string sItem = sPart.Trim();
					// Empty parts, as from "1,,3" or a trailing comma, are skipped; empty text
					// gives an empty subset.
					if( sItem.Length == 0 )
						continue;

					// The search starts at 1 so a leading minus belongs to the first number: "-2"
					// is one index, "-2-3" the range from -2 to 3.
					int nDash = sItem.IndexOf( '-', 1 );
					if( nDash == -1 )
						newSubset.AddIndex( int.Parse( sItem ) );
					else
						newSubset.AddRange( int.Parse( sItem.Substring( 0, nDash ) ), int.Parse( sItem.Substring( nDash + 1 ) ) );
				}
			}
			catch( Exception exc )
			{
				MessageBox.Show( exc.Message, "Data Series Subset" );
				return;
			}

			// Reached only when the whole text parsed.
			subset.FromSubset( newSubset );
		}
	}
}
