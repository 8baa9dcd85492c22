using System;
using System.ComponentModel;
using Xceed.Chart.Standard;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Collection form of the stripes of an axis. The library defines no stripe item of its own,
	/// so the form has no Add button; the stripes come with the collection it is given.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class NAxisStripeCollectionForm : CollectionForm
	{
		public NAxisStripeCollectionForm( bool bTopLevel ) : base( "Axis Stripe Collection Editor", bTopLevel )
		{
			m_bHasAddButton			= false;
			m_sDeleteButtonTooltip	= "Delete Stripe";
		}

		protected override object CreateCollection()
		{
			return new AxisStripeCollection();
		}

		protected override string GetObjectName( object obj, int index )
		{
			return "Stripe - " + index.ToString();
		}

		protected override int GetImageIndex( object obj, int index )
		{
			return 15;
		}
	}
}
