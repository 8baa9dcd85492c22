/*
 * Converts a stream to and from a list of short XML strings. Index 0 holds a StringHolderCount
 * header, and each later StringHolder holds a State element with one BinHex-encoded chunk of up to
 * 128 bytes. The chunks must stay in order, because SaveToStream joins them before running
 * Deflate.
 */
using System.Collections;
using System.IO;
using System.Xml;
using System.ComponentModel;
using Xceed.Chart.Server.Compression;

namespace Xceed.Chart.Server
{
	/// <exclude/>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public sealed class StringHolderCollection : ArrayList
	{
		public StringHolderCollection()
		{
		}

		public void LoadFromStream(Stream stream)
		{
			byte[]			buffer = new byte[m_nStringHolderSize];
			MemoryStream	tempStream = new MemoryStream();
			long			lStreamLenth;
			int				nBytesReaded;
		
			Clear();

			// The input passes through Deflate.Compress into memory before it is chunked;
			// SaveToStream reverses this with Decompress.
			Deflate.Compress(stream, tempStream);

			tempStream.Seek(0, SeekOrigin.Begin);

			lStreamLenth = tempStream.Length;

			nBytesReaded = tempStream.Read(buffer, 0, m_nStringHolderSize);
			while(nBytesReaded != 0)
			{
				StringWriter	stringWriter = new StringWriter();
				XmlTextWriter	xmlTextWriter = new XmlTextWriter(stringWriter);
				
				xmlTextWriter.WriteStartElement("State");
				xmlTextWriter.WriteBinHex(buffer, 0, nBytesReaded);
				xmlTextWriter.WriteEndElement();

				Add(new StringHolder(stringWriter.GetStringBuilder().ToString()));

				nBytesReaded = tempStream.Read(buffer, 0, m_nStringHolderSize);
			}
			tempStream.Close();

			// The header value counts itself: 300 compressed bytes give chunks of 128, 128 and 44,
			// which makes three holders and a header value of 4.
			Insert(0, new StringHolderCount(Count+1));
		}

		public void SaveToStream(Stream stream)
		{
			byte[]			buffer = new byte[m_nStringHolderSize];
			MemoryStream	tempStream = new MemoryStream();
			int				nBytesRead;
		
			// Starts at index 1 because index 0 is the header.
			for(int nIndex = 1; nIndex < Count; ++nIndex)
			{
				StringHolder	stringHolder = (StringHolder)this[nIndex];

				StringReader	stringReader = new StringReader(stringHolder.Data);
				XmlTextReader	xmlTextReader = new XmlTextReader(stringReader);

				// Moves the reader onto the State element so that ReadBinHex decodes its content.
				xmlTextReader.Read();

				do
				{
					nBytesRead = xmlTextReader.ReadBinHex(buffer, 0, m_nStringHolderSize);
					
					tempStream.Write(buffer, 0, nBytesRead);

				}while(nBytesRead != 0);

			}
			tempStream.Seek(0, SeekOrigin.Begin);

			Deflate.Decompress(tempStream, stream);
		}

		private const int m_nStringHolderSize = 128;
	}
}
