/*
 * Holds the hot-spot data for one chart object in an image map: a colour index, a base handler
 * name, an event sink with an ID, and the polygons that cover the object. Most properties (URL,
 * tooltip, cursor settings, custom attributes, server description) are read again from the sink by
 * ID on every access. The three Has flags are computed once by CacheValues and stay false until it
 * runs. IsEmpty and these flags decide whether HTMLImageMap writes area tags for the object and
 * which onclick, onmousemove and title attributes and script functions it generates.
 */
using System;
using Xceed.Chart.Standard;
using System.ComponentModel;
using Xceed.Chart.GLCore;
using System.Text;

namespace Xceed.Chart.Server
{
    [ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
    public class EventInfo
    {
        protected int    m_nColorIndex;
        protected string m_sEventHandler;

        protected IObjectEventSink m_pObjectEventSink;

        /// <summary>
        /// WriteEvent writes one area element per polygon here, and every one of them gets the same
        /// attributes.
        /// </summary>
        internal NPolygonManager m_PolygonManager;

        protected int  m_nID;

        protected bool m_bHasOnMouseClick;
        protected bool m_bHasOnMouseMove;
        protected bool m_bHasTitle;

        public EventInfo( int nColorIndex, string sEventHandler, IObjectEventSink pObjectEventSink, int nID )
        {
            m_nColorIndex = nColorIndex;
            m_sEventHandler = sEventHandler;
            m_pObjectEventSink = pObjectEventSink;

            m_nID = nID;

            m_PolygonManager = new NPolygonManager();
        }
        public int ColorIndex
        {
            get
            {
                return m_nColorIndex;
            }
        }
        internal NPolygonManager PolygonManager
        {
            get
            {
                return m_PolygonManager;
            }
        }
        public int ID
        {
            get
            {
                return m_nID;
            }
        }
        public bool OpenInNewWindow
        {
            get
            {
                return m_pObjectEventSink.GetOpenInNewWindow( m_nID );
            }
        }

        public int CursorType
        {
            get
            {
                return m_pObjectEventSink.GetCursorType( m_nID );
            }
        }

        public string URL
        {
            get
            {
                return m_pObjectEventSink.GetURL( m_nID );
            }
        }

        public string Tooltip
        {
            get
            {
                return m_pObjectEventSink.GetTooltipText( m_nID );
            }
        }

        public bool ChangeCursor
        {
            get
            {
                return m_pObjectEventSink.GetChangeCursor( m_nID );
            }
        }

        public string ServerEventDescription
        {
            get
            {
                return m_pObjectEventSink.GetServerEventDescription( m_nID );
            }
        }

        public string CustomMapAreaAttributes
        {
            get
            {
                return m_pObjectEventSink.GetCustomMapAreaAttributes( m_nID );
            }
        }

        public bool HasOnMouseClick
        {
            get
            {
                return m_bHasOnMouseClick;
            }
        }

        public bool HasOnMouseMove
        {
            get
            {
                return m_bHasOnMouseMove;
            }
        }

        public bool HasTitle
        {
            get
            {
                return m_bHasTitle;
            }
        }


        /// <summary>
        /// An object with custom map area attributes is never empty. Otherwise it is empty only
        /// with no URL, no tooltip, no cursor change and a non-zero colour index; for example, an
        /// empty URL and tooltip with ChangeCursor false and ColorIndex 0 still count as not empty.
        /// </summary>
        public virtual bool IsEmpty()
        {
            if( CustomMapAreaAttributes.Length != 0 )
            {
              return false;
            }

            return URL.Length == 0 && Tooltip.Length == 0 && !ChangeCursor && ColorIndex != 0;
        }

        /// <summary>
        /// Applies the same test as IsEmpty but ignores the URL and the custom attributes, so an
        /// object that has only a URL counts as empty here.
        /// </summary>
        public bool IsEmptyDiscardURL()
        {
            return Tooltip.Length == 0 && !ChangeCursor && ColorIndex != 0;
        }

        /// <summary>
        /// Must run before HasOnMouseClick, HasOnMouseMove or HasTitle is read, because those
        /// getters return only these cached values; each Get method queries the sink again.
        /// </summary>
        public virtual void CacheValues( ChartServerControl chart )
        {
          this.m_bHasOnMouseClick = GetHasOnMouseClickEvent( chart );
          this.m_bHasOnMouseMove  = GetHasOnMouseMoveEvent();
          this.m_bHasTitle        = GetHasTitle();
        }

        /// <summary>
        /// Appends a suffix for each mouse action to the base handler name; for example, "ev" with
        /// LButtonDoubleClick gives "evLBDC". HTMLImageMap uses the same string as the function
        /// name and in the event attribute, so the two always match. An unlisted action yields an
        /// empty string.
        /// </summary>
        internal string GetEventHandlerForMouseEvent( MouseAction mouseAction )
        {
          StringBuilder EventHandler = new StringBuilder();
          
          EventHandler.Append( this.m_sEventHandler );

          switch ( mouseAction )
          {
            case MouseAction.LButtonClick:
              EventHandler.Append( "LB" );
              break;

            case MouseAction.LButtonDoubleClick:
              EventHandler.Append( "LBDC" );
              break;

            case MouseAction.RButtonClick:
              EventHandler.Append( "RB" );
              break;

            case MouseAction.RButtonDoubleClick:
              EventHandler.Append( "RBDC" );
              break;

            case MouseAction.MouseMove:
              EventHandler.Append( "MM" );
              break;

            default: // Should never happen.
              return String.Empty;
          }

          return EventHandler.ToString();
        }

        /// <summary>
        /// The marker text is the same as HTMLImageMap.c_sDefaultMouseClick, which WriteEvent later
        /// replaces with the generated onclick attribute.
        /// </summary>
        protected virtual bool GetHasOnMouseClickEvent( ChartServerControl chart )
        {
          string customMapAreaAttributes = this.CustomMapAreaAttributes;

          if( customMapAreaAttributes.Length == 0 )
          {
            // No custom map area attributes, so generate on click event id an URL exists.
            return this.URL.Length != 0;
          }

          // Generated on click events only if clicked is specified in custom map area attributes AND 
          // the URL exist.
          return ( customMapAreaAttributes.IndexOf( "#default_mouse_click" ) != -1 && this.URL.Length != 0 );
        }

        /// <summary>
        /// With custom attributes, a title is produced only when they contain the "#default_title"
        /// marker and a tooltip exists; without the marker, the tooltip is left out.
        /// </summary>
        protected virtual bool GetHasTitle()
        {
          string customMapAreaAttributes = this.CustomMapAreaAttributes;

          if( customMapAreaAttributes.Length == 0 )
          {
            // No custom map area attributes, so generate title if a tooltip exist.
            return this.Tooltip.Length != 0;
          }

          return ( customMapAreaAttributes.IndexOf( "#default_title" ) != -1 && this.Tooltip.Length != 0 );
        }

        /// <summary>
        /// A ColorIndex of 0 forces a mouse-move handler just as ChangeCursor does. With custom
        /// attributes, the handler exists only when they contain "#default_mouse_move"; without
        /// that marker the result is false even if a cursor change is wanted.
        /// </summary>
        protected virtual bool GetHasOnMouseMoveEvent()
        {
          string customMapAreaAttributes = this.CustomMapAreaAttributes;
          bool   default_cursor          = this.ChangeCursor || this.ColorIndex == 0;

          if( customMapAreaAttributes.Length == 0 )
          {
            // No custom map area attributes, so generate mouse move on click event id a cursor change is needed.
            return default_cursor;
          }

          if( customMapAreaAttributes.IndexOf( "#default_mouse_move" ) != -1 )
          {
            return default_cursor;
          }
          
          return false;
        }
    }
}
