/*
 * An image-map event entry for server postbacks: the event name comes from an XML description, and
 * whether the chart subscribes to that event decides whether the area is emitted and whether it
 * gets a click handler.
 */
using System;
using System.ComponentModel;
using Xceed.Chart.GLCore;

namespace Xceed.Chart.Server
{
	//This EventInfo class takes care of Server event subscription
	/// <exclude/>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	internal class NEventInfoPostback : EventInfo
	{
		public NEventInfoPostback(int nColorIndex, string sEventHandler, IObjectEventSink pObjectEventSink, int nID) : 
			base(nColorIndex, sEventHandler, pObjectEventSink, nID)
		{
			System.Xml.XmlDocument document = new System.Xml.XmlDocument();
			document.LoadXml(pObjectEventSink.GetServerEventDescription(nID));

			// The name of the first child node of the parsed description becomes the event name.
			m_sEventName = document.FirstChild.Name;
		}

		public string EventName
		{
			get{return m_sEventName;}
		}

		public override bool IsEmpty()
		{
			if(CustomMapAreaAttributes.Length != 0)
				return false;

			return IsEmptyDiscardURL() && !m_bEventSubscribed;
		}

		public override void CacheValues(ChartServerControl chart)
		{
			// Stored before the base call; IsEmpty and GetHasOnMouseClickEvent read only this
			// cached flag, so CacheValues must run first.
			m_bEventSubscribed = chart.IsEventSubscribed(m_sEventName);
			base.CacheValues(chart);
		}

		protected override bool GetHasOnMouseClickEvent(ChartServerControl chart)
		{
			String custom = CustomMapAreaAttributes;
			// When custom area attributes are set, a click is wired only if they contain the
			// "#default_mouse_click" marker and the event is subscribed.
			if(custom.Length == 0)
				return m_bEventSubscribed;
			else
				return custom.IndexOf("#default_mouse_click") != -1 && m_bEventSubscribed;
		}

		protected bool	m_bEventSubscribed;
		protected string	m_sEventName;
	}
}
