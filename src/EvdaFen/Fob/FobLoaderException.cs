/*
 * Exception types for Fob loading, all deriving from FobLoaderException so one catch covers every
 * loader failure; the subclasses that take arguments format ids or positions into their messages.
 */
using System;

namespace EvdaFen.Fob
{
	public class NotEnoughDataException : FobLoaderException
	{
		public NotEnoughDataException() : base() {}
	}

	public class FobLoaderException : Exception
	{
		public FobLoaderException() : base() {}
		public FobLoaderException(string message) : base(message){}
		public FobLoaderException(string message, Exception innerException) : base(message, innerException){}
	}

	public class DuplicateBlockException : FobLoaderException
	{
		/// <summary>
		/// Message names the repeated block id, as in blockId=7.
		/// </summary>
		public DuplicateBlockException(ushort blockId) : base(string.Format("blockId={0}", blockId)) {
		}
	}

	public class UnknownBlockTypeException : FobLoaderException
	{
		/// <summary>
		/// Message carries the block id together with its unrecognized type code.
		/// </summary>
		public UnknownBlockTypeException(ushort blockId, ushort blockType) : base(string.Format("blockId={0}, blockType={1}", blockId, blockType)) {
		}
	}

	public class JunkAreaException : FobLoaderException
	{
		public JunkAreaException() : base() {}
	}

	public class StreamNotProceedException : FobLoaderException
	{
		/// <summary>
		/// Message pairs the position reached with the block's start position and resource name,
		/// for a block whose reading did not move the stream forward.
		/// </summary>
		public StreamNotProceedException(long currentPosition, long startPosition, string blockResourceName) : base(string.Format("Stream not proceed curPos={0} <= startPos={1}, block resource was {2}", currentPosition, startPosition, blockResourceName))
		{
		}
	}

	public class MissingTopLevelBlockException : FobLoaderException
	{
		public MissingTopLevelBlockException() {}
	}

	public class MissingLinkReferenceException : FobLoaderException
	{
		public MissingLinkReferenceException (string message) : base(message) {}
	}
}
