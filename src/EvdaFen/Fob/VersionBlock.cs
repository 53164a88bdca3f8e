/*
 * Block type 4096: reads a version string and, if the text after its first underscore parses as an
 * int, stores it in m_version.
 */
using UnityEngine;
using System;
using System.IO;

namespace EvdaFen.Fob
{
	public class VersionBlock : BlockResource
	{
		public VersionBlock () : base()
		{
		}

		public override ushort m_blockType {
			get {
				return 4096;
			}
		}

		protected override void DeserializeCore(BinaryReader reader)
		{
			base.DeserializeCore (reader);
			m_resourceName = reader.ReadString ();
			// TryParse will work well for non-valid strings, too
			int temp = 0;
			// With no underscore, IndexOf gives -1, so the whole string is parsed.
			if (int.TryParse (m_resourceName.Substring (m_resourceName.IndexOf ('_') + 1), out temp)) {
				m_version = temp;
			}
			FobLoader.Trace ("Version string={0}, int={1}", m_resourceName, m_version);
		}
	}
}
