using System.IO;
using UnityEngine;

namespace EvdaFen.IO
{
	/// <summary>
	/// The downloaded files, kept in Application.persistentDataPath.
	/// </summary>
	public static class FileRequestManager
	{
		public static string FilePath(string fileName)
		{
			return Path.Combine(Application.persistentDataPath, fileName);
		}

		public static bool FileExists(string fileName)
		{
			return File.Exists(FilePath(fileName));
		}
	}
}
