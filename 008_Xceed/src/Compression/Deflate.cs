using System.IO;
using System.IO.Compression;

namespace Xceed.Chart.Server.Compression
{
	/// <summary>
	/// Compresses and decompresses streams in the deflate format.
	/// </summary>
	internal sealed class Deflate
	{
		#region Methods

		/// <summary>
		/// Deflates the source, from its current position to its end, into the destination. Both
		/// streams stay open.
		/// </summary>
		public static void Compress( Stream source, Stream destination )
		{
			using( DeflateStream deflateStream = new DeflateStream( destination, CompressionMode.Compress, true ) )
			{
				source.CopyTo( deflateStream );
			}
		}

		/// <summary>
		/// Inflates the deflated source, from its current position, into the destination. Both
		/// streams stay open.
		/// </summary>
		public static void Decompress( Stream source, Stream destination )
		{
			using( DeflateStream deflateStream = new DeflateStream( source, CompressionMode.Decompress, true ) )
			{
				deflateStream.CopyTo( destination );
			}
		}

		#endregion
	}
}
