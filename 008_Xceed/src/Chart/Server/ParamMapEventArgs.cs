using System;
using System.Collections;

namespace Xceed.Chart.Server
{
	/// <summary>
	/// Arguments of a chart server event raised on postback: each parameter of the event by name,
	/// for example "chartIndex".
	/// </summary>
	public class ParamMapEventArgs : EventArgs
	{
		#region Constructors

		public ParamMapEventArgs()
		{
			m_Params = new Hashtable();
		}

		#endregion

		#region Properties

		/// <summary>
		/// The event's parameters, keyed by name.
		/// </summary>
		public Hashtable Params
		{
			get { return m_Params; }
		}

		#endregion

		#region Fields

		private Hashtable m_Params;

		#endregion
	}
}
