using System;

namespace ProbDistChartModule
{
	/// <summary>
	/// The language texts of the control, kept in the host program's working directory.
	/// </summary>
	internal class XmlReader
	{
		#region Constructor

		/// <summary>
		/// Keeps the working directory that holds the language files.
		/// </summary>
		public XmlReader( string sWorkingDir )
		{
			m_sWorkingDir = sWorkingDir;
		}

		#endregion

		#region Fields

		string m_sWorkingDir;

		#endregion
	}
}
