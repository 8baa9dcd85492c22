/*
 * Generates a client-side HTML image map for a rendered chart. It writes a MAP element, area
 * elements carrying onclick, onmousemove and title attributes, and matching script functions in
 * JScript or VBScript. It overrides writer hooks of BaseImageMap, writes to the inherited
 * m_HtmlOutput, and takes the map name and target element id from m_sMapName and m_sImageName.
 * Function names and attribute values both come from EventInfo.GetEventHandlerForMouseEvent, so
 * they always agree. The chosen script language also decides the quoting, the string escaping, and
 * whether attributes end in "()".
 */
using System;
using System.Xml;
using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;
using System.Web.UI;
using System.Web;
using System.Text;

using System.ComponentModel;

namespace Xceed.Chart.Server
{
    public class HTMLImageMap : BaseImageMap
    {
        /// <summary>
        /// Script language for every generated function and attribute: JScript unless changed
        /// through ClientSideScript or loaded by Serialize.
        /// </summary>
        protected ClientSideScript m_nClientSideScript;

        // Constants.
        internal const string c_sDefaultMouseClick = "#default_mouse_click";
        internal const string c_sDefaultMouseMove = "#default_mouse_move";
        internal const string c_sDefaultTitle = "#default_title";

        public HTMLImageMap() : base( ImageType.PNG )
        {
            // by default, we accept the JScript/IE4 or above settings, left to the programmer to change it if desired...
            m_nClientSideScript = ClientSideScript.JScript;
        }

        public ClientSideScript ClientSideScript
        {
            get
            {
                return m_nClientSideScript;
            }
            set
            {
                m_nClientSideScript = value;
            }
        }

        /// <summary>
        /// Shallow copy that gets its own clone of the image description, so changing the copy's
        /// format settings leaves the original unchanged.
        /// </summary>
        public object Clone()
        {
            HTMLImageMap Clone = (HTMLImageMap)this.MemberwiseClone();

            Clone.m_ImageDescription = (ImageDescription)m_ImageDescription.Clone();
            return Clone;
        }

    public override NResponseType GetResponseType()
        {
            return NResponseType.HTMLImageMap;
        }

    [EditorBrowsableAttribute( EditorBrowsableState.Never )]
    public override void Serialize( XmlDocument document, 
                                    XmlNode section, 
                                    bool bSave )
    {
      XmlAttributeCollection Attributes = section.Attributes;

      // Saving writes the response type and the script language; loading reads the language with
      // JScript as the default. Both paths then pass the section to the base.
      if( bSave )
      {
        this.SetStringAttribute( "type", Response.StringFromResponseType( this.GetResponseType() ), Attributes, document );
        this.SetStringAttribute( "clientSideScript", this.StringFromClientSideScript( m_nClientSideScript), Attributes, document );
        
      }
      else
      {
        m_nClientSideScript = this.ClientSideScriptFromString( this.GetStringAttribute( "clientSideScript", this.StringFromClientSideScript( ClientSideScript.JScript ), Attributes ) );
      }

      base.Serialize( document, section, bSave );
    }

        /// <summary>
        /// Turns the enum into its attribute text; any value other than the two listed falls back
        /// to "JScript".
        /// </summary>
        protected string StringFromClientSideScript(ClientSideScript nClientSideScript)
        {
            string sStr = "JScript";

            switch (nClientSideScript)
            {
                case ClientSideScript.VBScript:
                    sStr = "VBScript";
                    break;

                case ClientSideScript.JScript:
                    sStr = "JScript";
                    break;
            }

            return sStr;
        }

        /// <summary>
        /// Reverses StringFromClientSideScript. The match is case-sensitive, so any other text, for
        /// example "vbscript", gives JScript.
        /// </summary>
        protected ClientSideScript ClientSideScriptFromString(string str)
        {
            ClientSideScript nClientSideScript = ClientSideScript.JScript;

            switch (str)
            {
                case "VBScript":
                    nClientSideScript = ClientSideScript.VBScript;
                    break;

                case "JScript":
                    nClientSideScript = ClientSideScript.JScript;
                    break;
            }

            return nClientSideScript;
        }

        /// <summary>
        /// Writes an MM-suffixed function that sets the image element's cursor from the event's
        /// CursorType. For example, in JScript with handler "ev", image "img" and a hand cursor, it
        /// writes function evMM() { document.getElementById("img").style.cursor = 'hand'; }.
        /// Nothing is written unless CacheValues set HasOnMouseMove.
        /// </summary>
        protected override void WriteOnMouseMoveEvent(EventInfo newEventInfo)
        {
            if (newEventInfo.HasOnMouseMove)
            {
                if (m_nClientSideScript == ClientSideScript.VBScript)
                {
                    m_HtmlOutput.Write("Sub ");
                    m_HtmlOutput.Write(newEventInfo.GetEventHandlerForMouseEvent(MouseAction.MouseMove));
                    m_HtmlOutput.Write("()\r\n");
                }
                else
                {
                    m_HtmlOutput.Write("function ");
                    m_HtmlOutput.Write(newEventInfo.GetEventHandlerForMouseEvent(MouseAction.MouseMove));
                    m_HtmlOutput.Write("()\r\n{\r\n");
                }

                // The VBScript form uses double quotes because a single quote starts a comment in
                // VBScript; the JScript form uses single quotes and a closing semicolon.
                if (m_nClientSideScript == ClientSideScript.VBScript)
                {
                    m_HtmlOutput.Write("\tdocument.getElementById(\"" + m_sImageName + "\")");
                    m_HtmlOutput.Write(".style.cursor = \"");
                    m_HtmlOutput.Write(GetCursorHTMLMouseString((CursorType)newEventInfo.CursorType));
                    m_HtmlOutput.Write("\"\r\n");
                }
                else
                {
                    m_HtmlOutput.Write("\tdocument.getElementById(\"" + m_sImageName + "\")");
                    m_HtmlOutput.Write(".style.cursor = '");
                    m_HtmlOutput.Write(GetCursorHTMLMouseString((CursorType)newEventInfo.CursorType));
                    m_HtmlOutput.Write("';\r\n");
                }

                if (m_nClientSideScript == ClientSideScript.VBScript)
                {
                    m_HtmlOutput.Write("End Sub\r\n");
                }
                else
                {
                    m_HtmlOutput.Write("}\r\n");
                }
            }
        }

        /// <summary>
        /// Writes an LB-suffixed function that opens the event URL in a new window or navigates the
        /// current one, depending on OpenInNewWindow. It is written only when HasOnMouseClick is
        /// set, and that flag needs a non-empty URL.
        /// </summary>
        protected override void WriteOnMouseClickEvent(EventInfo newEventInfo)
        {
            if (newEventInfo.HasOnMouseClick == true)
            {
                if (m_nClientSideScript == ClientSideScript.VBScript)
                {
                    m_HtmlOutput.Write("Sub ");
                    m_HtmlOutput.Write(newEventInfo.GetEventHandlerForMouseEvent(MouseAction.LButtonClick));
                    m_HtmlOutput.Write("()\r\n");
                }
                else
                {
                    m_HtmlOutput.Write("function ");
                    m_HtmlOutput.Write(newEventInfo.GetEventHandlerForMouseEvent(MouseAction.LButtonClick));
                    m_HtmlOutput.Write("()\r\n{\r\n");
                }

                // Before the URL goes inside the double-quoted literal, it is escaped for the
                // target language: EncodeVBScriptString for VBScript, JavaScriptStringEncode for
                // JScript.
                if (newEventInfo.OpenInNewWindow == true)
                {
                    if (m_nClientSideScript == ClientSideScript.VBScript)
                    {
                        m_HtmlOutput.Write("  window.open \"");
                        m_HtmlOutput.Write(EncodeVBScriptString(newEventInfo.URL));
                        m_HtmlOutput.Write(" \"\r\n");
                    }
                    else
                    {
                        m_HtmlOutput.Write("  window.open (\"");
                        m_HtmlOutput.Write(HttpUtility.JavaScriptStringEncode(newEventInfo.URL));
                        m_HtmlOutput.Write(" \");\r\n");
                    }
                }
                else
                {
                    if (m_nClientSideScript == ClientSideScript.VBScript)
                    {
                        m_HtmlOutput.Write("  window.navigate \"");
                        m_HtmlOutput.Write(EncodeVBScriptString(newEventInfo.URL));
                        m_HtmlOutput.Write(" \"\r\n");
                    }
                    else
                    {
                        m_HtmlOutput.Write("  window.navigate (\"");
                        m_HtmlOutput.Write(HttpUtility.JavaScriptStringEncode(newEventInfo.URL));
                        m_HtmlOutput.Write(" \")\r\n");
                    }
                }

                if (m_nClientSideScript == ClientSideScript.VBScript)
                {
                    m_HtmlOutput.Write("End Sub\r\n");
                }
                else
                {
                    m_HtmlOutput.Write("}\r\n");
                }
            }
        }

        protected override void WriteEvent(EventInfo eventInfo)
        {
            // An event that IsEmpty reports as empty produces no area elements at all.
            if (eventInfo.IsEmpty() == false)
            {
                string strEventAttributes;

                // Custom attributes are copied as written, with each marker swapped for its
                // generated attribute. A marker whose flag is off becomes an empty string and
                // simply disappears. Without custom attributes, the three generated attributes are
                // joined, each starting with a space.
                if (eventInfo.CustomMapAreaAttributes.Length > 0)
                {
                    strEventAttributes = eventInfo.CustomMapAreaAttributes;

                    strEventAttributes = strEventAttributes.Replace(c_sDefaultMouseClick, GetOnMouseClickAttribute(eventInfo));
                    strEventAttributes = strEventAttributes.Replace(c_sDefaultMouseMove, GetOnMouseMoveAttribute(eventInfo));
                    strEventAttributes = strEventAttributes.Replace(c_sDefaultTitle, GetTitleAttribute(eventInfo));
                }
                else
                {
                    strEventAttributes = GetOnMouseClickAttribute(eventInfo) + GetOnMouseMoveAttribute(eventInfo) + GetTitleAttribute(eventInfo);
                }

                // The same attribute text follows every polygon's HTML description, and then the
                // closing ">" is written, so each description has to leave its tag open.
                int nNPolyCount = eventInfo.PolygonManager.Count;

                for (int i = 0; i < nNPolyCount; ++i)
                {
                    m_HtmlOutput.Write(((NPolygon)(eventInfo.PolygonManager[i])).GetHTMLDescription());
                    m_HtmlOutput.Write(strEventAttributes);
                    m_HtmlOutput.Write(">\r\n");
                }
            }
        }

        protected override void WriteMapBegin()
        {
            m_HtmlOutput.Write("<MAP NAME=\"");
            m_HtmlOutput.Write(m_sMapName);
            m_HtmlOutput.Write("\">\r\n");
        }

        protected override void WriteMapEnd()
        {
            m_HtmlOutput.Write("</MAP>\r\n");
        }

        /// <summary>
        /// The LANGUAGE attribute follows m_nClientSideScript, so it matches the syntax of the
        /// functions that the event writers emit.
        /// </summary>
        protected override void WriteScriptBegin()
        {
            if (m_nClientSideScript == ClientSideScript.VBScript)
            {
                m_HtmlOutput.Write("<script LANGUAGE = \"VBScript\">\r\n");
            }
            else
            {
                m_HtmlOutput.Write("<script LANGUAGE = \"JScript\">\r\n");
            }
        }

        protected override void WriteScriptEnd()
        {
            m_HtmlOutput.Write("</script>\r\n");
        }

        protected override void AppendImageMapTag()
        {
            m_HtmlOutput.Write("</script>\r\n");
        }

        protected override void WriteHeader()
        {
        }

        protected override void WriteFooter()
        {
        }

        /// <summary>
        /// Maps the chart's cursor types to CSS cursor names, for example IBeam to "text" and
        /// UpArrow to "n-resize"; any type not listed gives "default".
        /// </summary>
        protected string GetCursorHTMLMouseString(CursorType cursorType)
        {
            string  str;

            switch (cursorType)
            {
                case CursorType.Crosshair: str = "crosshair"; break;
                case CursorType.Hand: str = "hand"; break;
                case CursorType.Help: str = "help"; break;
                case CursorType.IBeam: str = "text"; break;

                case CursorType.Move: str = "move"; break;
                case CursorType.SizeNESW: str = "nesw-resize"; break;
                case CursorType.SizeNS: str = "ns-resize"; break;
                case CursorType.SizeNWSE: str = "nwse-resize"; break;

                case CursorType.SizeWE: str = "we-resize"; break;
                case CursorType.UpArrow: str = "n-resize"; break;
                case CursorType.Wait: str = "wait"; break;

                default: str = "default";  break;
            }

            return str;
        }

        /// <summary>
        /// Returns " onmousemove=" plus the handler name, with "()" appended only for JScript. For
        /// example, it gives " onmousemove=evMM()" in JScript and " onmousemove=evMM" in VBScript,
        /// and the value is unquoted. When HasOnMouseMove is false the result is an empty string.
        /// </summary>
        internal string GetOnMouseMoveAttribute(EventInfo eventInfo)
        {
          if( !eventInfo.HasOnMouseMove )
          {
            return String.Empty;
          }

          StringBuilder OnMouseMove = new StringBuilder();

          OnMouseMove.Append( " onmousemove=" );
          OnMouseMove.Append( eventInfo.GetEventHandlerForMouseEvent( MouseAction.MouseMove ) );

          if( this.m_nClientSideScript == ClientSideScript.JScript )
          {
            OnMouseMove.Append( "()" );
          }

          return OnMouseMove.ToString();
        }

        /// <summary>
        /// Builds the click attribute the same way with the LB suffix, for example "
        /// onclick=evLB()" in JScript; the result is empty when HasOnMouseClick is false.
        /// </summary>
        internal string GetOnMouseClickAttribute( EventInfo eventInfo )
        {
          if( ! eventInfo.HasOnMouseClick )
          {
            return String.Empty;
          }

          StringBuilder OnMouseClick = new StringBuilder();

          OnMouseClick.Append( " onclick=" );
          OnMouseClick.Append( eventInfo.GetEventHandlerForMouseEvent( MouseAction.LButtonClick ) );

          if( this.m_nClientSideScript == ClientSideScript.JScript )
          {
            OnMouseClick.Append( "()" );
          }

          return OnMouseClick.ToString();
        }

        /// <summary>
        /// HTML-attribute-encodes the tooltip inside quotes, so a tooltip of a"b gives
        /// title="a&amp;quot;b"; the result is empty when HasTitle is false.
        /// </summary>
        internal string GetTitleAttribute( EventInfo eventInfo )
        {
          if( ! eventInfo.HasTitle )
          {
            return String.Empty;
          }

          StringBuilder Title = new StringBuilder();

          Title.Append( " title=\"" );
          Title.Append( HttpUtility.HtmlAttributeEncode( eventInfo.Tooltip ) );
          Title.Append( "\"" );

          return Title.ToString();
        }

        /// <summary>
        /// Escapes text for use inside a double-quoted VBScript literal. Quotes are doubled, and
        /// &lt;, &gt;, CR and LF are spliced in with Chr, so a"b&lt;c becomes a""b" &amp; Chr(60)
        /// &amp; "c. Null gives an empty string.
        /// </summary>
        private static string EncodeVBScriptString( string value )
        {
          if( value == null )
          {
            return String.Empty;
          }

          StringBuilder Encoded = new StringBuilder( value.Length );

          foreach( char c in value )
          {
            if( c == '"' )
            {
              Encoded.Append( "\"\"" );
            }
            else if( c == '<' || c == '>' || c == '\r' || c == '\n' )
            {
              Encoded.Append( "\" & Chr(" + ( (int)c ).ToString() + ") & \"" );
            }
            else
            {
              Encoded.Append( c );
            }
          }

          return Encoded.ToString();
        }
    }
}
