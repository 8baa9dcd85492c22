/*
 * Saves and restores control state with BinaryFormatter through file, stream and XML entry points.
 * Each entry point creates a formatter and hands it to OnSaveToStream or OnLoadFromStream. Those
 * hooks are empty here, so this class writes and reads nothing itself. The XML form wraps the
 * binary bytes as BinHex text inside one State element, and LoadStateFromXml decodes that back
 * into a memory stream for LoadFromStream.
 */
using System.IO;
using System.Xml;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.ComponentModel;


namespace Xceed.Chart.Core
{
	public class ChartControlStateBase
	{
		public ChartControlStateBase()
		{
			// we have no data to store
		}

		/// <summary>
		/// FileMode.Create overwrites any existing file at the path.
		/// </summary>
		public void SaveToFile( string filePath )
		{
			IFormatter	formatter 	= new BinaryFormatter();
			Stream		stream 		= new FileStream( filePath, FileMode.Create, FileAccess.Write, FileShare.None );

			OnSaveToStream( formatter, stream );

			stream.Close();
		}

		public void LoadFromFile( string filePath )
		{
			IFormatter	formatter 	= new BinaryFormatter();
			Stream		stream 		= new FileStream( filePath, FileMode.Open, FileAccess.Read, FileShare.Read );

			OnLoadFromStream( formatter, stream );

			stream.Close();
		}

		public void SaveToStream( Stream stream )
		{
			IFormatter	formatter 	= new BinaryFormatter();
			OnSaveToStream( formatter, stream );
		}

		public virtual void LoadFromStream( Stream stream )
		{
			IFormatter	formatter 	= new BinaryFormatter();
			OnLoadFromStream( formatter, stream );
		}

		public virtual string SaveStateToXml( )
		{
			string	sResult;
			Stream	stream = new MemoryStream();

			SaveToStream( stream );
			// SaveToStream leaves the position at the end, so the stream must be rewound or Read
			// would return no bytes.
			stream.Seek( 0, SeekOrigin.Begin );
			byte[] pData = new byte[stream.Length];
			stream.Read( pData, 0, (int)stream.Length );

			StringWriter	writer		= new StringWriter( );
			XmlTextWriter	xmlWriter	= new XmlTextWriter( writer );

			xmlWriter.WriteStartElement("State");
			xmlWriter.WriteBinHex( pData, 0, (int)(stream.Length));
			xmlWriter.WriteEndElement();

			sResult = writer.GetStringBuilder().ToString( );
			return sResult;
		}

		public virtual void LoadStateFromXml( string sXmlState )
		{
			int nReadBytes;
			const int iBufferSize = 1024;
			byte[] pByteBuffer = new byte[iBufferSize];

			StringReader	reader		= new StringReader( sXmlState );
			XmlTextReader	xmlReader	= new XmlTextReader( reader );
			// Setting the resolver to null stops the reader from resolving external resources.
			xmlReader.XmlResolver = null;
			// This step moves onto the State element so that ReadBinHex decodes its content.
			xmlReader.Read( );

			Stream stream = new MemoryStream();

			// The loop decodes 1024 bytes at a time until ReadBinHex returns 0.
			do
			{
				nReadBytes = xmlReader.ReadBinHex( pByteBuffer, 0, iBufferSize );
				stream.Write( pByteBuffer, 0, nReadBytes );
			}
			while( nReadBytes != 0 );

			// The stream is rewound so deserialization starts at the first decoded byte.
			stream.Seek( 0, SeekOrigin.Begin );

			LoadFromStream( stream );
			stream.Close();
		}

		#region Virtual Hooks
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void	OnLoadFromStream( IFormatter formatter, Stream stream )	{ }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void	OnSaveToStream( IFormatter formatter, Stream stream ) { }
		#endregion
	}
}
