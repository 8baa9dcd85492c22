/*
 * An image map whose click handlers post back to the server instead of navigating to a URL. It
 * creates an NEventInfoPostback for each hot spot and replaces the click function with a call
 * built by Page.GetPostBackEventReference on m_Chart. The HTML-encoded server event description is
 * passed as the postback argument. Mouse-move handlers, area tags and attributes come unchanged
 * from HTMLImageMap.
 */
using Xceed.Chart.Standard;
using Xceed.Chart.GLCore;
using System.Xml;
using System.Web.UI;
using System.Web;

using System.ComponentModel;

namespace Xceed.Chart.Server
{
  public sealed class HTMLImageMapPostback : HTMLImageMap
  {
    public HTMLImageMapPostback()
      : base()
    {
      // Only sets the starting language; the ClientSideScript property or a later load can still
      // change it.
      m_nClientSideScript = ClientSideScript.JScript;
    }

    public override NResponseType GetResponseType()
    {
      return NResponseType.HTMLImageMapPostback;
    }

    public object Clone()
    {
      HTMLImageMapPostback Clone = (HTMLImageMapPostback)this.MemberwiseClone();

      Clone.m_ImageDescription = (ImageDescription)m_ImageDescription.Clone();
      return Clone;
    }

    [EditorBrowsableAttribute( EditorBrowsableState.Never )]
    public override void Serialize( XmlDocument document, 
                                    XmlNode section, 
                                    bool bSave )
    {
      XmlAttributeCollection Attributes = section.Attributes;

      if( bSave )
      {
        this.SetStringAttribute( "type", Response.StringFromResponseType( this.GetResponseType() ), Attributes, document );
      }

      base.Serialize( document, section, bSave );
    }

    protected override EventInfo CreateEventInfo( int nColorIndex, 
                                                  string sEventHandler,
                                                  IObjectEventSink pObjectEventSink, 
                                                  int nID )
    {
      return new NEventInfoPostback( nColorIndex, sEventHandler, pObjectEventSink, nID );
    }

    /// <summary>
    /// Always writes JScript syntax, whatever m_nClientSideScript holds. It reads
    /// HttpContext.Current, so it needs an active HTTP request.
    /// </summary>
    protected override void WriteOnMouseClickEvent( EventInfo newEventInfo )
    {
      if ( !newEventInfo.HasOnMouseClick )
      {
        return;
      }

      m_HtmlOutput.Write( "function " );

      m_HtmlOutput.Write( newEventInfo.GetEventHandlerForMouseEvent( MouseAction.LButtonClick ) );

      m_HtmlOutput.Write( "()\r\n{\r\n" );

      string sEventInfo =  newEventInfo.ServerEventDescription;
      sEventInfo = HttpContext.Current.Server.HtmlEncode( sEventInfo );
      m_HtmlOutput.Write( m_Chart.Page.GetPostBackEventReference( m_Chart, sEventInfo ) );

      m_HtmlOutput.Write( ";\r\n}\r\n" );
    }
  }
}
