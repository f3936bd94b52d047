namespace App
{
	using System;
	using System.Collections.Generic;
	using System.Net;
	using System.Text;
	using System.Windows;

	public partial class WebScraper
	{
		public WebScraper()
		{
		}

		public static List<string> Links = Sentinel049.Call();

		public static int DefaultLimit = EmbeddedDataReader.ReadInt32(8712);

		public static Newtonsoft.Json.Linq.JObject FetchJson(string url, string method)
		{
			string response = SendRequest(method, url, null, null, Marker046.Call(), StringMapHolder.Tags);
			return JsonParser.Call(response);
		}

		/// <summary>
		/// Sends one request and returns the response text, read in the given encoding.
		/// </summary>
		public static string SendRequest(string method, string url, string body, CookieContainer cookies, Encoding encoding, Dictionary<string, string> headers)
		{
			HttpWebRequest request = ConfigureRequest(null, url);
			request.Method = method;
			request.CookieContainer = cookies;
			foreach (KeyValuePair<string, string> header in headers)
			{
				request.Headers[header.Key] = header.Value;
			}
			if (body != null)
			{
				byte[] bytes = encoding.GetBytes(body);
				using (System.IO.Stream stream = request.GetRequestStream())
				{
					stream.Write(bytes, 0, bytes.Length);
				}
			}
			using (WebResponse response = request.GetResponse())
			using (System.IO.StreamReader reader = new System.IO.StreamReader(response.GetResponseStream(), encoding))
			{
				return reader.ReadToEnd();
			}
		}

		public static void CollectLinks()
		{
			Marker004.Invoke(Links);
			using System.Net.WebClient client = Marker098.Call();
			Marker121.Invoke(client, Marker043.Call());
			string html = ClientDownloader.Invoke(client, StringResources.ReadString(33598));
			HtmlAgilityPack.HtmlDocument document = SingletonHolder26.Call();
			// Each load replaces the document with the HTML of one selected node, narrowing it in
			// two steps before rows are selected.
			SingletonHolder1032.Invoke(document, html);
			SingletonHolder1032.Invoke(document, NodeHtmlReader.Invoke(SingleNodeSelector.Invoke(SingletonHolder38.Invoke(document), StringResources.ReadString(33655))));
			SingletonHolder1032.Invoke(document, NodeHtmlReader.Invoke(SingleNodeSelector.Invoke(SingletonHolder38.Invoke(document), StringResources.ReadString(33714))));
			System.Collections.Generic.IEnumerator<HtmlAgilityPack.HtmlNode> rows = SingletonHolder19.Invoke(NodeListSelector.Invoke(SingletonHolder38.Invoke(document), StringResources.ReadString(33729)));
			try
			{
				while (SingletonHolder28.Invoke(rows))
				{
					HtmlAgilityPack.HtmlNode row = SingletonHolder1452.Invoke(rows);
					HtmlAgilityPack.HtmlDocument rowDocument = SingletonHolder26.Call();
					SingletonHolder1032.Invoke(rowDocument, NodeHtmlReader.Invoke(row));
					// Each row adds one formatted entry to Links, built from two items of the same
					// node list read at two different positions.
					ListAppender.Invoke(Links, MessageFormatter.Call(SingletonHolder0872.Invoke(SingletonHolder95.Invoke(Sentinel111.Invoke(NodeListSelector.Invoke(SingletonHolder38.Invoke(rowDocument), StringResources.ReadString(33738)), EmbeddedDataReader.ReadInt32(7304)))), StringResources.ReadString(26841), SingletonHolder0872.Invoke(SingletonHolder95.Invoke(Sentinel111.Invoke(NodeListSelector.Invoke(SingletonHolder38.Invoke(rowDocument), StringResources.ReadString(33738)), EmbeddedDataReader.ReadInt32(7308))))));
				}
			}
			finally
			{
				// The row enumerator is disposed even when reading a row throws.
				if (rows != null) SingletonHolder092.Invoke(rows);
			}
		}

		private static bool ValidateServerCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
		{
			// The certificate is accepted only when the TLS check reports no policy errors, so any
			// name mismatch or untrusted chain rejects the connection.
			return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
		}

		public static HttpWebRequest ConfigureRequest(HttpWebRequest request, string url)
		{
			if (SingletonHolder0482.Invoke(url, StringResources.ReadString(34275), (System.StringComparison)EmbeddedDataReader.ReadInt32(7732)))
			{
				StaticHolder068.Call((System.Net.SecurityProtocolType)EmbeddedDataReader.ReadInt32(7736));
				// The protocol and validation callback are set before any request is created, so
				// they are in place for the request built below.
				CertificateCallbackSetter.Call(CertificateCallbackCast.ToCertificateCallback(SingletonHolder1003.Call(Marker137.Call(), new System.Net.Security.RemoteCertificateValidationCallback(ValidateServerCertificate))));
				request = RequestTryCast.TryAsHttpRequest(Marker138.Call(url));
			}
			else
			{
				request = RequestTryCast.TryAsHttpRequest(Marker138.Call(url));
			}
			// Both branches are followed by this line, so the request returned is always the one
			// created here.
			request = RequestTryCast.TryAsHttpRequest(Marker138.Call(url));
			return request;
		}

		public static string EncodeBase64(string text, System.Text.Encoding encoding = null)
		{
			// Without a caller-supplied encoding, this uses the same encoding FetchJson passes to
			// SendRequest.
			if (encoding == TextEncodingHolder.Encoding) encoding = Marker046.Call();

			System.Byte[] bytes = Sentinel002.Invoke(encoding, text);
			return Marker071.Call(bytes);
		}

		public static string DownloadString(string url, string headerValue, System.Net.CookieContainer cookies, System.Text.Encoding encoding)
		{
			// The empty string is returned for URI, unsupported-scheme and web errors, and for any
			// status other than the expected one; other exceptions propagate.
			string result = "";
			try
			{
				System.Net.HttpWebRequest request = HttpRequestCast.ToHttpRequest(Marker138.Call(url));
				SingletonHolder0542.Invoke(request, StringResources.ReadString(32651));
				RequestValueSetter.Invoke(request, headerValue);
				RequestOptionSetter.Invoke(request, StringResources.ReadString(23596));
				SingletonHolder80.Invoke(request, cookies);
				SingletonHolder83.Invoke(request, StringResources.ReadString(34675));
				// The response is closed when the try block ends, also for another status or a failed
				// read; closing it closes its stream.
				using System.Net.HttpWebResponse response = HttpResponseCast.ToHttpResponse(StaticHolder009.Invoke(request));
				if ((int)StatusCodeReader.Invoke(response) == EmbeddedDataReader.ReadInt32(8096))
				{
					System.IO.Stream stream = Marker037.Invoke(response);
					System.IO.StreamReader reader = StreamReaderFactory.Call(stream, encoding);
					result = ProcessOutputTrimmer.Invoke(reader);
					ResponseCloser.Invoke(response);
					SingletonHolder1152.Invoke(stream);
					ReaderCloser.Invoke(reader);
				}
			}
			catch (System.UriFormatException)
			{
				return result;
			}
			catch (System.NotSupportedException)
			{
				return result;
			}
			catch (System.Net.WebException)
			{
				return result;
			}
			return result;
		}

		public static string GetLocalIpAddress()
		{
			string address = string.Empty;
			System.Net.IPHostEntry hostEntry = SingletonHolder0382.Call(SingletonHolder020.Call());
			System.Net.IPAddress[] addresses = StaticHolder069.Invoke(hostEntry);
			int index = EmbeddedDataReader.ReadInt32(8136);
			// The first address whose family matches is returned; when none matches, the result is
			// the empty string.
			while (index < (int)IpAddressCounter.CountIpAddresses(addresses))
			{
				System.Net.IPAddress candidate = addresses[index];
				if ((int)AddressFamilyReader.Invoke(candidate) == EmbeddedDataReader.ReadInt32(8140))
				{
					address = SingletonHolder0512.Invoke(candidate);
					break;
				}
				index += EmbeddedDataReader.ReadInt32(8144);
			}
			return address;
		}

		public static string GetExternalIpAddress()
		{
			return SingletonHolder0872.Invoke(SingletonHolder0512.Invoke(ClientDownloader.Call(Marker098.Call(), StringResources.ReadString(34984))));
		}

		public static bool TryDownloadFile(string url, string filePath)
		{
			try
			{
				System.Net.HttpWebRequest request = HttpRequestCast.ToHttpRequest(Marker138.Call(url));
				StaticHolder080.Invoke(request, EmbeddedDataReader.ReadInt32(8548));
				SingletonHolder0642.Invoke(request, EmbeddedDataReader.ReadInt32(8552));
				Marker008.Invoke(request, SingletonHolder044.Call());
				using System.Net.HttpWebResponse response = HttpResponseCast.ToHttpResponse(StaticHolder009.Invoke(request));
				// The file is written only when the content type check passes and the status is
				// one of three accepted codes.
				bool contentMatches = SingletonHolder0482.Invoke(ContentTypeReader.Invoke(response), StringResources.ReadString(25352), (System.StringComparison)EmbeddedDataReader.ReadInt32(8556));
				int statusMatches;
				if ((int)StatusCodeReader.Invoke(response) != EmbeddedDataReader.ReadInt32(8560) && (int)StatusCodeReader.Invoke(response) != EmbeddedDataReader.ReadInt32(8564))
				{
					statusMatches = (int)StatusCodeReader.Invoke(response) == EmbeddedDataReader.ReadInt32(8568) ? 1 : 0;
				}
				else
				{
					statusMatches = EmbeddedDataReader.ReadInt32(8572);
				}
				// This combines the two checks with a bitwise AND, so both must hold before
				// anything is written.
				if ((byte)(statusMatches & (contentMatches ? 1 : 0)) != 0)
				{
					System.IO.Stream input = Marker037.Invoke(response);
					try
					{
						System.IO.Stream output = SingletonHolder85.Call(filePath);
						try
						{
							System.Byte[] buffer = ByteBufferFactory.NewArray(EmbeddedDataReader.ReadInt32(8576));
							int bytesRead;
							do
							{
								// A read returning zero marks the end of the stream; that
								// zero-length write is harmless and ends the loop.
								bytesRead = SingletonHolder23.Invoke(input, buffer, EmbeddedDataReader.ReadInt32(8580), (int)ByteArrayCounter.CountBytes(buffer));
								StaticHolder098.Invoke(output, buffer, EmbeddedDataReader.ReadInt32(8584), bytesRead);
							}
							while ((uint)bytesRead > (uint)EmbeddedDataReader.ReadInt32(8588));
						}
						finally
						{
							// The output file is closed before the input stream, and both close
							// even if copying fails.
							if (output != null) SingletonHolder092.Invoke(output);
						}
					}
					finally
					{
						if (input != null) SingletonHolder092.Invoke(input);
					}
					return EmbeddedDataReader.ReadInt32(8592) != 0;
				}
				return EmbeddedDataReader.ReadInt32(8596) != 0;
			}
			catch (System.Exception)
			{
				// Any failure, including a bad URL or a file error, returns a fixed result instead
				// of throwing.
				return EmbeddedDataReader.ReadInt32(8600) != 0;
			}
		}
	}
}
