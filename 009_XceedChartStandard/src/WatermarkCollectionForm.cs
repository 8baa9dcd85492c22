using System.ComponentModel;

namespace Xceed.Chart.Standard
{
	#region WatermarkCollectionForm

	/// <summary>
	/// Collection form of the control's watermarks: it lists them, edits the selected one in the
	/// property grid and deletes them. The library defines no watermark item of its own, so the
	/// form has no Add button; the watermarks come with the collection it is given.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	public sealed class WatermarkCollectionForm : CollectionForm
	{
		#region Constructors

		public WatermarkCollectionForm( bool bTopLevel )
			: base( "Watermarks Collection Editor", bTopLevel )
		{
			m_bHasAddButton			= false;
			m_sDeleteButtonTooltip	= "Delete Watermark";
		}

		#endregion

		#region Private methods

		protected override object CreateCollection()
		{
			return new WatermarkCollection();
		}

		/// <summary>
		/// Watermarks are listed by their position, from 1.
		/// </summary>
		protected override string GetObjectName( object obj, int index )
		{
			return "Watermark " + ( index + 1 ).ToString();
		}

		#endregion
	}

	#endregion
}
