using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

using Xceed.Chart.GLCore;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Standard
{
	/// <summary>
	/// The labels shown on the canvas of the control.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	public class ChartLabelCollection : RebindableArrayList
	{
		#region Constructors

		[EditorBrowsable( EditorBrowsableState.Never )]
		public ChartLabelCollection() : base( typeof( ChartLabel ) )
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Adds a label centred at the top of the canvas.
		/// </summary>
		public ChartLabel AddHeader( string sText )
		{
			return AddLabel( sText, 3, VerticalAlign.Top );
		}

		/// <summary>
		/// Adds a label centred at the bottom of the canvas.
		/// </summary>
		public ChartLabel AddFooter( string sText )
		{
			return AddLabel( sText, 97, VerticalAlign.Bottom );
		}

		ChartLabel AddLabel( string sText, float fVerticalMargin, VerticalAlign verticalAlign )
		{
			ChartLabel label = new ChartLabel();
			label.Text = sText;
			label.VerticalMargin = fVerticalMargin;
			label.TextProps.VerticalAlign = verticalAlign;
			label.TextProps.Font = new Font( "Arial", 14, FontStyle.Bold );
			label.TextProps.Backplane.Visible = true;
			Add( label );
			return label;
		}

		#endregion
	}
}
