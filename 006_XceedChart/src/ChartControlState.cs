/*
 * Persists a chart control's state through a caller-supplied formatter. Saving writes the base
 * control and then its interactivity operations, so loading must read the same two objects in that
 * order. Loading builds a fresh state object bound to the same control, fills it from the stream
 * and installs it through the control's State property, rather than changing this instance.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.IO;

using Xceed.Chart.Core;
using Xceed.Chart.Standard;

namespace Xceed.Chart
{
	[ClassInterface( ClassInterfaceType.AutoDual )]
	public sealed class ChartControlState : ChartControlStateBase
	{
		
		internal ChartControl				m_Control;
		internal ChartControlBase			m_BaseControl;
		internal InteractivityOperationsCollection	m_InteractivityOperations;

		/// <summary>
		/// Caches the control's base control and interactivity operations so that saving needs only
		/// this object.
		/// </summary>
		internal ChartControlState( ChartControl control )
		{
			m_Control = control;
			m_BaseControl = control.m_BaseControl;
			m_InteractivityOperations = control.InteractivityOperations;
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void OnLoadFromStream( IFormatter formatter, Stream stream )
		{
			ChartControlState newSt = new ChartControlState( m_Control );
			
			newSt.m_BaseControl = ( ChartControlBase ) formatter.Deserialize( stream );
			newSt.m_InteractivityOperations = ( InteractivityOperationsCollection ) formatter.Deserialize( stream );
			
			// The control's state is swapped for the new object, and this instance is left as it
			// was.
			m_Control.State = newSt;
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void OnSaveToStream( IFormatter formatter, Stream stream )
		{
			formatter.Serialize( stream, m_BaseControl );
			formatter.Serialize( stream, m_BaseControl.InteractivityOperations );
		}
	}
	

}
