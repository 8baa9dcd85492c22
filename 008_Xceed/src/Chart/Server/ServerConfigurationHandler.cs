/*
 * Lets the .NET configuration system turn the ServerConfiguration section into a
 * ServerConfiguration object by running that object's read path.
 */
using System.Configuration;
using System.ComponentModel;
using System.Xml;

namespace Xceed.Chart.Server
{
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public sealed class ServerConfigurationHandler : IConfigurationSectionHandler
	{
		public ServerConfigurationHandler()
		{
		}

		public object Create(object parent, object  configContext, XmlNode section)
		{
			ServerConfiguration serverConfiguration = new ServerConfiguration();
			// No XmlDocument is passed; only the read path (bSave false) runs, walking the
			// section's child nodes.
			serverConfiguration.Serialize(null, section, false);

			return serverConfiguration;
		}
	}
}
