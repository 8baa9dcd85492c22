/*
 * Enumerations whose names and values match the zlib library's constants for compression levels,
 * strategies, data types, flush modes and return codes.
 */
using Xceed.Chart.Server.Compression;

namespace Xceed.Compression.CompressionEngine.Managed
{
	/// <summary>
	/// The modes that a CompressionStream can be opened.
	/// </summary>
	internal enum CompressionLevel
	{
		Z_NO_COMPRESSION =          0,
		Z_BEST_SPEED            =	1,
		/// <summary>
		/// Levels run from 0 for no compression and 1 for fastest up to 9 for smallest output; -1
		/// lets the engine choose.
		/// </summary>
		Z_BEST_COMPRESSION      = 	9,
		Z_DEFAULT_COMPRESSION   =	-1,
	}
	internal enum CompressionStrategy
	{
		Z_FILTERED = 1,
		Z_HUFFMAN_ONLY = 2,
		Z_DEFAULT_STRATEGY = 0,
	}
	internal enum DataTypeValue
	{
		Z_BINARY=0,
		Z_ASCII=1,
		Z_UNKNOWN=2
	}
	internal enum FlushValue
	{
		Z_NO_FLUSH=0,
		Z_PARTIAL_FLUSH=1,
		Z_SYNC_FLUSH=2,
		Z_FULL_FLUSH=3,
		Z_FINISH=4
	}
	/// <summary>
	/// Error Return Code
	/// </summary>
	internal enum ReturnCode
	{
		/// <summary>
		/// Negative codes are errors; 1 marks the end of the stream and 2 means a preset dictionary
		/// is needed.
		/// </summary>
		Z_OK            = 0,
		Z_STREAM_END    = 1,
		Z_NEED_DICT     = 2,
		Z_ERRNO         = (-1),
		Z_STREAM_ERROR  = (-2),
		Z_DATA_ERROR        = (-3),
		Z_MEM_ERROR         = (-4),
		Z_BUF_ERROR         = (-5),
		Z_VERSION_ERROR     = (-6),
		Z_INTERNAL_ERROR    = (-7)
	}
}
