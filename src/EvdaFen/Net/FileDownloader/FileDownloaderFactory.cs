/*
 * Creates configured file downloaders and declares an exception type for the HTTP request
 * downloader. The generic overloads build any FileDownloader subtype through its parameterless
 * constructor, then set its URL and either an output file path or an output stream. The
 * non-generic overload picks the concrete downloader type from a flag and delegates to the
 * path-based generic overload.
 */
using System.IO;

namespace EvdaFen.Net.FileDownloader
{
	public class HTTPRequestFileDownloaderException : System.Exception
	{
		public HTTPRequestFileDownloaderException()
		{
		}
		
		public HTTPRequestFileDownloaderException(string Message) : base(Message)
		{
		}
		
		public HTTPRequestFileDownloaderException(string Message, System.Exception InnerException) : base(Message, InnerException)
		{
		}
	}
	
	public static class FileDownloaderFactory
	{
		public static TFileDownloader Create<TFileDownloader>(string Url, string OutputPath) where TFileDownloader : FileDownloader, new()
		{
			TFileDownloader FileDownloader = new TFileDownloader();
			
			FileDownloader.Url = Url;
			FileDownloader.OutputPath = OutputPath;
			
			return FileDownloader;
		}
		
		public static TFileDownloader Create<TFileDownloader>(string Url, Stream OutputStream) where TFileDownloader : FileDownloader, new()
		{
			TFileDownloader FileDownloader = new TFileDownloader();
			
			FileDownloader.Url = Url;
			FileDownloader.OutputStream = OutputStream;
			
			return FileDownloader;
		}
		
		public static FileDownloader Create(string Url, string OutputPath, bool AllowWWW = false)
		{
			FileDownloader FileDownloader;
			// By default (false) this yields an HTTPRequestFileDownloader; passing true selects
			// WWWFileDownloader instead.
			if(AllowWWW)
				FileDownloader = Create<WWWFileDownloader>(Url, OutputPath);
			else
				FileDownloader = Create<HTTPRequestFileDownloader>(Url, OutputPath);
			return FileDownloader;
		}

	}
}
