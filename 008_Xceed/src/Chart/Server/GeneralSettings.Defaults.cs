using System;

namespace Xceed.Chart.Server
{
	public partial class GeneralSettings
	{
		#region Methods

		/// <summary>
		/// Sets the defaults that loading uses for missing attributes: temp directory "/XceedTemp",
		/// no auto delete, expire span 1 minute, 100 files, size 2048, no event log warnings and
		/// prefix "Xceed_". The root directory is left as it is.
		/// </summary>
		public void RestoreDefaults()
		{
			ResetTempDirectory();
			m_bEnableAutoDelete = false;
			m_ExpireSpan = new TimeSpan( 0, 0, 1, 0, 0 );
			m_nMaxTempFilesCount = 100;
			m_nMaxTempDirectorySize = 2048;
			m_bGenerateEventLogWarnings = false;
			m_sFileNamePrefix = "Xceed_";
		}

		#endregion
	}
}
