/*
 * Downloads one URL to a file in the item's destination folder using asynchronous response and
 * read callbacks. Meanwhile StartDownload blocks its caller on CompletionSignal until a callback
 * sets it. OnResponse opens the file and issues the first read. Each OnRead writes a chunk,
 * reports progress and issues the next read, until the stream ends, the item is cancelled or an
 * error occurs. The failed flag, file stream and writer are shared between the callbacks and the
 * waiting thread, which closes the file afterwards and deletes it on failure.
 */
using System;
using System.Threading;
using System.Net;
using System.IO;

using Zalnetra.Download.Web;

namespace Zalnetra.Download.Web
{
	public class HttpDownloader
	{
		private const int BufferSize = 1024;
		private Zalnetra.Download.DownloadItem item;
		private string fileName;
		private DateTime startTime;
		private int lastTick;
		private bool failed;
		private FileStream fileStream;
		private BinaryWriter writer;
		public ManualResetEvent CompletionSignal = new ManualResetEvent(false);

		public HttpDownloader(Zalnetra.Download.DownloadItem downloadItem)
		{
			item = downloadItem;
			fileName = downloadItem.GetFileName();
		}

		public void StartDownload(string url, DownloadProgressHandler progressHandler)
		{
			CompletionSignal.Reset();
			Uri requestUri;
			// An address that is not absolute or not HTTP(S) fails at once, without waiting on the
			// signal or creating a file.
			if (!Uri.TryCreate(url, UriKind.Absolute, out requestUri) || (requestUri.Scheme != Uri.UriSchemeHttp && requestUri.Scheme != Uri.UriSchemeHttps))
			{
				item.SetStatus("Unknown Download Error");
				failed = true;
				return;
			}
			WebRequest webRequest = WebRequest.Create(requestUri);
			DownloadState state = new DownloadState();
			state.Request = webRequest;
			state.ProgressHandler += progressHandler;
			webRequest.BeginGetResponse(OnResponse, state);
			CompletionSignal.WaitOne();
			if (writer != null && fileStream != null)
			{
				writer.Close();
				fileStream.Close();
			}
			// The file is deleted only if this download created it. In the File Already Exists
			// case the exception comes before the FileStream is made, so the existing file is left
			// in place.
			if (failed && fileStream != null)
			{
				try
				{
					File.Delete(Path.Combine(item.GetDestinationFolder(), fileName));
				}
				catch (Exception)
				{
				}
			}
		}

		private void OnResponse(IAsyncResult result)
		{
			WebResponse webResponse = null;
			try
			{
				DownloadState state = (DownloadState)result.AsyncState;
				WebRequest request = state.Request;
				webResponse = request.EndGetResponse(result);
				startTime = DateTime.Now;
				lastTick = Environment.TickCount;
				if (File.Exists(Path.Combine(item.GetDestinationFolder(), fileName)))
				{
					throw new Exception("File Already Exists");
				}
				fileStream = new FileStream(Path.Combine(item.GetDestinationFolder(), fileName), FileMode.Create);
				writer = new BinaryWriter(fileStream);
				string contentLength = webResponse.Headers["Content-Length"];
				if (contentLength != null)
				{
					// A trailing semicolon is trimmed before parsing. A value that still fails to
					// parse ends in the general catch as Unknown Download Error.
					if (contentLength.EndsWith(";"))
					{
						contentLength = contentLength.TrimEnd(new char[]
						{
							';'
						});
					}
					state.TotalLength = Convert.ToInt64(contentLength);
				}
				Stream responseStream = webResponse.GetResponseStream();
				state.ResponseStream = responseStream;
				responseStream.BeginRead(state.ReadBuffer, 0, BufferSize, OnRead, state);
			}
			catch (WebException ex)
			{
				item.SetStatus("Unknown Web Download Error");
				if (ex.Status == WebExceptionStatus.ProtocolError)
				{
					HttpStatusCode statusCode = ((HttpWebResponse)ex.Response).StatusCode;
					item.SetStatus("Error: " + ((HttpWebResponse)ex.Response).StatusDescription);
					// A 404 replaces the server's status description with a fixed message.
					if (statusCode == HttpStatusCode.NotFound)
					{
						item.SetStatus("File Not Found (404)");
					}
				}
				failed = true;
				CompletionSignal.Set();
			}
			catch (Exception error)
			{
				item.SetStatus("Unknown Download Error");
				if (error.Message == "File Already Exists")
				{
					item.SetStatus("File Already Exists");
				}
				if (webResponse != null)
				{
					webResponse.Close();
				}
				failed = true;
				CompletionSignal.Set();
			}
		}

		private void OnRead(IAsyncResult result)
		{
			DownloadState state = (DownloadState)result.AsyncState;
			Stream responseStream = state.ResponseStream;
			try
			{
				int bytesRead = responseStream.EndRead(result);
				if (bytesRead > 0)
				{
					writer.Write(state.ReadBuffer, 0, bytesRead);
					state.BytesReceived += bytesRead;
					TimeSpan timeSpan = DateTime.Now.Subtract(startTime);
					// Speed is the average since the response arrived, not the rate of the latest
					// chunk.
					double speed = state.BytesReceived / timeSpan.TotalSeconds;
					bool notify = false;
					// Adding 1000 to lastTick rather than resetting it keeps notifications on a
					// one-second grid. After a 3.5 s stall, each following read notifies until
					// lastTick has caught up.
					if (Environment.TickCount - lastTick > 1000)
					{
						notify = true;
						lastTick += 1000;
					}
					// Cancellation is checked after each chunk is written. Marking the download
					// failed makes StartDownload delete the partial file.
					if (item.GetStatus() == "Cancelled")
					{
						failed = true;
						responseStream.Close();
						CompletionSignal.Set();
					}
					else
					{
						if (state.ProgressHandler != null)
						{
							state.ProgressHandler(state.BytesReceived, state.TotalLength, item, speed, notify);
						}
						responseStream.BeginRead(state.ReadBuffer, 0, BufferSize, OnRead, state);
					}
				}
				else
				{
					responseStream.Close();
					// A connection that closed early ends the body short of its length
					if (state.TotalLength != -1 && state.BytesReceived < state.TotalLength)
					{
						item.SetStatus("Unknown Download Error");
						failed = true;
					}
					CompletionSignal.Set();
				}
			}
			catch (Exception)
			{
				item.SetStatus("Unknown Download Error");
				responseStream.Close();
				failed = true;
				CompletionSignal.Set();
			}
		}

		public bool HasFailed()
		{
			return failed;
		}
	}
}
