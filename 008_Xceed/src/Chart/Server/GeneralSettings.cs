/*
 * Holds the settings for temporary image files (directory, name prefix, auto-delete with an expiry
 * span, file-count and size limits, event log warnings) and saves or loads them as attributes of
 * one XML node. RootDirectory is not serialized. Only ConfigureServerDependendProperties sets it,
 * and that call also replaces an empty TempDirectory with "/XceedTemp". A load that runs after
 * that call can therefore leave the temp directory empty again.
 */
using System;
using System.Web;
using System.Xml;

using System.ComponentModel;
using System.Xml.Serialization;


namespace Xceed.Chart.Server
{
  public partial class GeneralSettings : XmlSupport, ICloneable
  {
    public GeneralSettings()
      : base()
    {
      // Stays empty until ConfigureServerDependendProperties maps the site root.
      m_sRootDirectory = String.Empty;
      RestoreDefaults();
    }

    public bool EnableAutoDelete
    {
      get
      {
        return m_bEnableAutoDelete;
      }

      set
      {
        m_bEnableAutoDelete = value;
      }
    }

    public TimeSpan ExpireSpan
    {
      get
      {
        return m_ExpireSpan;
      }

      set
      {
        m_ExpireSpan = value;
      }
    }

    public string TempDirectory
    {
      get
      {
        return m_sTempDirectory;
      }

      set
      {
        m_sTempDirectory = value;
      }
    }

    public int MaxTempDirectorySize
    {
      get
      {
        return m_nMaxTempDirectorySize;
      }

      set
      {
        m_nMaxTempDirectorySize = value;
      }
    }

    public int MaxTempFilesCount
    {
      get
      {
        return m_nMaxTempFilesCount;
      }

      set
      {
        m_nMaxTempFilesCount = value;
      }
    }

    public bool GenerateEventLogWarnings
    {
      get
      {
        return m_bGenerateEventLogWarnings;
      }

      set
      {
        m_bGenerateEventLogWarnings = value;
      }
    }

    public string FileNamePrefix
    {
      get
      {
        return m_sFileNamePrefix;
      }

      set
      {
        m_sFileNamePrefix = value;
      }
    }

    public string RootDirectory
    {
      get
      {
        return m_sRootDirectory;
      }
    }

    /// <summary>
    /// Shallow copy; every field is a string, bool, int or TimeSpan, so the copy shares no mutable
    /// state with the original.
    /// </summary>
    public object Clone()
    {
      return this.MemberwiseClone();
    }

    public void ResetTempDirectory()
    {
      m_sTempDirectory = "/XceedTemp";
    }

    [EditorBrowsableAttribute( EditorBrowsableState.Never )]
    public void ConfigureServerDependendProperties( HttpServerUtility server )
    {        
      // MapPath("/") returns the physical path of the site root, and that path becomes
      // RootDirectory.
      m_sRootDirectory = server.MapPath( "/" );

      if( m_sTempDirectory.Length == 0 )
      {
        ResetTempDirectory();
      }
    }

    [EditorBrowsableAttribute( EditorBrowsableState.Never )]
    public override void Serialize( XmlDocument document, 
                                    XmlNode section, 
                                    bool bSave )
    {
      XmlAttributeCollection Attributes = section.Attributes;

      // Saving writes all seven settings and returns early, so nothing is read back on that path.
      if( bSave )
      {

        this.SetStringAttribute( "tempDirectory", m_sTempDirectory, Attributes, document );
        this.SetBoolAttribute( "enableAutoDelete", m_bEnableAutoDelete, Attributes, document );
        this.SetTimeSpanAttribute( "expireSpan", m_ExpireSpan, Attributes, document );
        this.SetIntAttribute( "maxTempFilesCount", m_nMaxTempFilesCount, Attributes, document );
        this.SetIntAttribute( "maxTempDirectorySize", m_nMaxTempDirectorySize, Attributes, document );
        this.SetBoolAttribute( "generateEventLogWarnings", m_bGenerateEventLogWarnings, Attributes, document );
        this.SetStringAttribute( "fileNamePrefix", m_sFileNamePrefix, Attributes, document );

        return;
      }

      // Attributes that are missing take these defaults: an empty temp directory, auto-delete off,
      // a one-minute expiry (TimeSpan of 0 days, 0 hours, 1 minute), 100 files, a size limit of
      // 2048, warnings off and the prefix "Xceed_".
      m_sTempDirectory = this.GetStringAttribute( "tempDirectory", String.Empty, Attributes );
      m_bEnableAutoDelete = this.GetBoolAttribute( "enableAutoDelete", false, Attributes );
      m_ExpireSpan = this.GetTimeSpanAttribute( "expireSpan", new TimeSpan( 0, 0, 1, 0, 0 ), Attributes );
      m_nMaxTempFilesCount = this.GetIntAttribute( "maxTempFilesCount", 100, Attributes );
      m_nMaxTempDirectorySize = this.GetIntAttribute( "maxTempDirectorySize", 2048, Attributes );
      m_bGenerateEventLogWarnings = this.GetBoolAttribute( "generateEventLogWarnings", false, Attributes );
      m_sFileNamePrefix = this.GetStringAttribute( "fileNamePrefix", "Xceed_", Attributes );
    }

    protected string m_sTempDirectory;
    protected string m_sRootDirectory;

    protected bool m_bEnableAutoDelete;
    protected TimeSpan m_ExpireSpan;
    protected int m_nMaxTempFilesCount;
    protected int m_nMaxTempDirectorySize;
    protected string m_sFileNamePrefix;

    protected bool m_bGenerateEventLogWarnings;
  }
}
