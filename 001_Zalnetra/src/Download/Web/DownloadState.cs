/*
 * Carries one request's data as async state between HttpDownloader callbacks: the 1024-byte read
 * buffer, the request, the response stream, the progress handler and the byte counts. TotalLength
 * stays -1 until a Content-Length is known.
 */
using System.Collections;
using System.Net;
using System.IO;

using Zalnetra.Download.Web;

namespace Zalnetra.Download.Web
{
	public class DownloadState
	{
		private const int BufferSize = 1024;
		public byte[] ReadBuffer;
		public bool IsActive;
		public byte[] ExtraData;
		public ArrayList PendingChunks;
		public long TotalLength;
		public long BytesReceived;
		public WebRequest Request;
		public Stream ResponseStream;
		public DownloadProgressHandler ProgressHandler;

		public DownloadState()
		{
			ReadBuffer = new byte[BufferSize];
			Request = null;
			TotalLength = -1;
			BytesReceived = 0;
			IsActive = true;
		}
	}
}
