/*
 * Holds the server-side chart settings: general settings, a default response and an ordered list
 * of browser/response pairs. It reads and writes them as a ServerConfiguration element inside a
 * .NET configuration file. It also registers ServerConfigurationHandler under configSections so
 * the runtime can build the object from that element. At request time, GetBrowserSensitiveResponse
 * picks the first pair whose browser test matches the request's capabilities, or falls back to the
 * default.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml;
using System.Web;

namespace Xceed.Chart.Server
{
	public class ServerConfiguration : XmlSupport, ICloneable
	{
		protected GeneralSettings m_GeneralSettings;
		protected Response m_DefaultResponse;
		protected ArrayList m_Responses;


		public ServerConfiguration()
		{
			m_GeneralSettings	= new GeneralSettings();
			// A new configuration answers with an image until it is loaded or changed.
			m_DefaultResponse	= new ImageResponse();
			m_Responses			= new ArrayList();
		}

		public GeneralSettings GeneralSettings
		{
			get {return m_GeneralSettings;}
			set {m_GeneralSettings = value;}
		}

		public Response DefaultResponse
		{
			get {return m_DefaultResponse;}
			set {m_DefaultResponse = value;}
		}

		/// <summary>
		/// Returned by reference with no setter, so callers edit the list in place; the list's
		/// order sets match priority.
		/// </summary>
		public ArrayList Responses
		{
			get {return  m_Responses;}
		}

		public void SaveToFile(string sFile)
		{
			XmlDocument document = new XmlDocument();
			// With no resolver set, any external entities or DTDs the file refers to are not
			// fetched.
			document.XmlResolver = null;
			try
			{
				// An existing file is loaded so the rest of its content survives the save; if the
				// file is missing, the code starts from an empty document.
				document.Load(sFile);
			}
			catch(System.IO.FileNotFoundException)
			{
			}

			XmlNode configurationSection = document.SelectSingleNode("configuration");
			if(configurationSection == null)
			{
				configurationSection = document.CreateElement("configuration");
				document.AppendChild(configurationSection);
			}
			
			XmlNode anchorNode = RegisterInConfigSections(document, configurationSection);
			
			XmlNode serverConfigSection = configurationSection.SelectSingleNode("ServerConfiguration");
			if(serverConfigSection == null)
			{
				serverConfigSection = document.CreateElement("ServerConfiguration");
				// The new element goes right after configSections, which RegisterInConfigSections
				// returns as the anchor.
				configurationSection.InsertAfter(serverConfigSection, anchorNode);
			}

			Serialize(document, serverConfigSection, true);

			document.Save(sFile);
		}

		public void LoadFromFile(string sFile)
		{
			XmlDocument document = new XmlDocument();
			document.XmlResolver = null;
			// Unlike SaveToFile, this throws if the file or either section is missing.
			document.Load(sFile);

			XmlNode configurationSection = document.SelectSingleNode("configuration");
			if(configurationSection == null)
				throw new Exception("Missing \"configuration\" section");

			XmlNode serverConfigSection = configurationSection.SelectSingleNode("ServerConfiguration");
			if(serverConfigSection == null)
				throw new Exception("Missing \"ServerConfiguration\" section");

			Serialize(document, serverConfigSection, false);
		}

		public object Clone()
		{
			ServerConfiguration serverConfiguration = new ServerConfiguration();
			
			// GeneralSettings and the default response are cloned, but ArrayList.Clone is shallow,
			// so both copies share the same BrowserResponsePair objects.
			serverConfiguration.m_GeneralSettings	= (GeneralSettings)m_GeneralSettings.Clone();
			serverConfiguration.m_DefaultResponse	= (Response)m_DefaultResponse.Clone();
			serverConfiguration.m_Responses			= (ArrayList)m_Responses.Clone();

			return serverConfiguration;
		}

		private XmlNode RegisterInConfigSections(XmlDocument document, XmlNode configurationSection)
		{
			XmlNode serverConfigSectionName = null;

			XmlNode configSectionsNode = configurationSection.SelectSingleNode("configSections");
			if(configSectionsNode == null)
			{
				configSectionsNode = document.CreateElement("configSections");
				// configSections is inserted as the first child of configuration, where the .NET
				// configuration system expects it.
				configurationSection.InsertBefore(configSectionsNode, configurationSection.FirstChild);
			}
	
			foreach(XmlNode node in configSectionsNode)
			{
				// Reuses an existing section entry named ServerConfiguration if one is found; its
				// name and type attributes are rewritten either way.
				if(node.Attributes != null && node.Attributes.GetNamedItem("name") != null)
					if(node.Attributes["name"].Value.ToString() == "ServerConfiguration")
					{
						serverConfigSectionName = node;
						break;
					}
			}

			if(serverConfigSectionName == null)
			{
				serverConfigSectionName = document.CreateElement("section");
				configSectionsNode.AppendChild(serverConfigSectionName);
			}

			SetStringAttribute("name", "ServerConfiguration", serverConfigSectionName.Attributes, document);
			// The type string names ServerConfigurationHandler in the Xceed.Chart.Server assembly,
			// which the runtime uses to parse the section.
			SetStringAttribute("type", "Xceed.Chart.Server.ServerConfigurationHandler, Xceed.Chart.Server", serverConfigSectionName.Attributes, document);

			return configSectionsNode;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public override void Serialize(XmlDocument document, XmlNode section, bool bSave)
		{
			if(bSave == true)
			{
				XmlNode serializeNode;
				
				// Clears all old child elements and attributes, so saving twice does not duplicate
				// entries.
				section.RemoveAll();
				
				serializeNode = document.CreateNode(XmlNodeType.Element, "GeneralSettings", string.Empty);
				m_GeneralSettings.Serialize(document, serializeNode, bSave);
				section.AppendChild(serializeNode);

				serializeNode = document.CreateNode(XmlNodeType.Element, "DefaultResponse", string.Empty);
				m_DefaultResponse.Serialize(document, serializeNode, bSave);
				section.AppendChild(serializeNode);

				foreach(BrowserResponsePair brp in m_Responses)
				{
					serializeNode = document.CreateNode(XmlNodeType.Element, "BrowserResponse", string.Empty);
					brp.Serialize(document, serializeNode, bSave);
					section.AppendChild(serializeNode);
				}
			}
			else
			{
				XmlAttributeCollection attributes;

				// The response list is rebuilt from the XML; any unrecognized child elements are
				// ignored.
				m_Responses.Clear();
				foreach(XmlNode node in section.ChildNodes)
				{
					if(node.Name == "GeneralSettings")
						m_GeneralSettings.Serialize(document, node, bSave);

					if(node.Name == "DefaultResponse")
					{
						attributes = node.Attributes;
						// The type attribute selects the Response subclass and defaults to "Image"
						// when absent.
						string sResponseType = GetStringAttribute("type", "Image", attributes);

						m_DefaultResponse = Response.CreateFromType(sResponseType);
						m_DefaultResponse.Serialize(document, node, bSave);
					}

					if(node.Name == "BrowserResponse")
					{
						BrowserResponsePair brp = new BrowserResponsePair();
						brp.Serialize(document, node, bSave);
						m_Responses.Add(brp);
					}
				}
			}
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ConfigureServerDependendProperties(HttpServerUtility server)
		{	
			m_GeneralSettings.ConfigureServerDependendProperties(server);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Response GetBrowserSensitiveResponse(HttpBrowserCapabilities BrowserCaps)
		{
			// Pairs are tested in list order, so an earlier match hides any later ones.
			foreach(BrowserResponsePair brp in m_Responses)
				if(brp.Browser.MatchRequiredBrowserCapabilities(BrowserCaps))
					return brp.Response;

			return m_DefaultResponse;
		}
	}
}
