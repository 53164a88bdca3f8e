/*
 * Defines an exception for XML parse errors that optionally records a line number; its message
 * names the element being parsed, or "the XML definition" when the name is null.
 */
using System;

namespace nano
{
	/// <summary>
	/// Error handling class to distinguish XML parse errors from other
	/// exceptions.
	/// </summary>
	public class XMLParseException : SystemException
	{
		public static readonly int NO_LINE = -1;

		private int lineNr;
	
		public XMLParseException( string name, string message ) : base( "XML Parse Exception during parsing of " + ( name != null ? "a " + name + " element" : "the XML definition" ) + ": " + message )
		{
			// Without a line number, getLineNr returns NO_LINE (-1).
			this.lineNr = XMLParseException.NO_LINE;
		}

		public XMLParseException( string name, int lineNr, string message ) : base( "XML Parse Exception during parsing of " + ( name != null ? "a " + name + " element" : "the XML definition" ) + " at line " + lineNr + ": " + message )
		{
			this.lineNr = lineNr;
		}

		public int getLineNr()
		{
			return this.lineNr;
		}
	}
}
