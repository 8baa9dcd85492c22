using System;

namespace ProbDistChartModule
{
	/// <summary>
	/// Where the control's language files are: the host program's working directory. It only keeps
	/// the directory; nothing reads the texts.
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
