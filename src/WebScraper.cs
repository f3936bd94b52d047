/*
 * Fetches web content over HTTP: SendRequest and DownloadString read response bodies as text,
 * FetchJson parses a SendRequest result as a JSON object, and TryDownloadFile streams a response
 * to disk. CollectLinks scrapes rows of an HTML page into the shared static Links list.
 * SendRequest gets its request from ConfigureRequest, which for URLs with a certain prefix also
 * changes process-wide ServicePointManager settings that then apply to every later request.
 * Further helpers report local and external IP addresses and Base64-encode text.
 */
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

		/// <summary>
		/// Shared by every caller and refilled by CollectLinks.
		/// </summary>
		public static List<string> Links = new List<string>();

		public static int DefaultLimit = EmbeddedDataReader.ReadInt32(8712);

		public static Newtonsoft.Json.Linq.JObject FetchJson(string url, string method)
		{
			// No body, cookies or headers are sent, and the response is decoded with
			// Encoding.Default; JObject.Parse throws if the text is not a JSON object.
			string response = SendRequest(method, url, null, null, Encoding.Default, new Dictionary<string, string>());
			return Newtonsoft.Json.Linq.JObject.Parse(response);
		}

		/// <summary>
		/// Sends one request and returns the response text, read in the given encoding.
		/// </summary>
		public static string SendRequest(string method, string url, string body, CookieContainer cookies, Encoding encoding, Dictionary<string, string> headers)
		{
			// Only the request that ConfigureRequest returns is used.
			HttpWebRequest request = ConfigureRequest(null, url);
			request.Method = method;
			request.CookieContainer = cookies;
			foreach (KeyValuePair<string, string> header in headers)
			{
				request.Headers[header.Key] = header.Value;
			}
			// The body is written to the request stream before GetResponse, since the request is
			// sent when the response is requested. The same encoding turns the body into bytes and
			// decodes the reply.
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
			// Clearing first keeps a repeated call from appending to the previous results.
			Links.Clear();
			using System.Net.WebClient client = new System.Net.WebClient();
			client.Encoding = Encoding.UTF8;
			string html = client.DownloadString(StringResources.ReadString(33598));
			HtmlAgilityPack.HtmlDocument document = new HtmlAgilityPack.HtmlDocument();
			document.LoadHtml(html);
			// Each SelectSingleNode result is reloaded as a whole document, so the next query runs
			// only inside the selected node.
			document.LoadHtml(document.DocumentNode.SelectSingleNode(StringResources.ReadString(33655)).OuterHtml);
			document.LoadHtml(document.DocumentNode.SelectSingleNode(StringResources.ReadString(33714)).OuterHtml);
			foreach (HtmlAgilityPack.HtmlNode row in document.DocumentNode.SelectNodes(StringResources.ReadString(33729)))
			{
				HtmlAgilityPack.HtmlDocument rowDocument = new HtmlAgilityPack.HtmlDocument();
				// Reloading the row on its own keeps the cell query from matching cells in other
				// rows.
				rowDocument.LoadHtml(row.OuterHtml);
				HtmlAgilityPack.HtmlNodeCollection cells = rowDocument.DocumentNode.SelectNodes(StringResources.ReadString(33738));
				// Each entry joins the trimmed text of two cells, found by the two read indexes,
				// with a separator string between them.
				Links.Add(string.Concat(cells[EmbeddedDataReader.ReadInt32(7304)].InnerText.Trim(), StringResources.ReadString(26841), cells[EmbeddedDataReader.ReadInt32(7308)].InnerText.Trim()));
			}
		}

		private static bool ValidateServerCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
		{
			// A certificate is accepted only when the platform reported no policy errors.
			return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
		}

		public static HttpWebRequest ConfigureRequest(HttpWebRequest request, string url)
		{
			if (url.StartsWith(StringResources.ReadString(34275), (System.StringComparison)EmbeddedDataReader.ReadInt32(7732)))
			{
				// Both settings are global to ServicePointManager, so they stay in effect for
				// every request made after this call.
				ServicePointManager.SecurityProtocol = (System.Net.SecurityProtocolType)EmbeddedDataReader.ReadInt32(7736);
				ServicePointManager.ServerCertificateValidationCallback += ValidateServerCertificate;
				request = WebRequest.Create(url) as HttpWebRequest;
			}
			else
			{
				request = WebRequest.Create(url) as HttpWebRequest;
			}
			request = WebRequest.Create(url) as HttpWebRequest;
			return request;
		}

		public static string EncodeBase64(string text, System.Text.Encoding encoding = null)
		{
			// With no encoding given, the system default is used; for example "hi" in UTF-8 gives
			// bytes 0x68 0x69 and "aGk=".
			if (encoding == null) encoding = Encoding.Default;

			return Convert.ToBase64String(encoding.GetBytes(text));
		}

		public static string DownloadString(string url, string referer, System.Net.CookieContainer cookies, System.Text.Encoding encoding)
		{
			string result = "";
			try
			{
				System.Net.HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
				request.Accept = StringResources.ReadString(32651);
				request.Referer = referer;
				request.UserAgent = StringResources.ReadString(23596);
				request.CookieContainer = cookies;
				request.ContentType = StringResources.ReadString(34675);
				// The response is closed when the try block ends, also for another status or a failed
				// read; closing it closes its stream.
				using System.Net.HttpWebResponse response = (HttpWebResponse)request.GetResponse();
				// The body is read only for this one status code; any other status leaves result
				// empty.
				if ((int)response.StatusCode == EmbeddedDataReader.ReadInt32(8096))
				{
					System.IO.Stream stream = response.GetResponseStream();
					System.IO.StreamReader reader = new System.IO.StreamReader(stream, encoding);
					result = reader.ReadToEnd();
					response.Close();
					stream.Close();
					reader.Close();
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
			System.Net.IPHostEntry hostEntry = Dns.GetHostEntry(Dns.GetHostName());
			System.Net.IPAddress[] addresses = hostEntry.AddressList;
			int index = EmbeddedDataReader.ReadInt32(8136);
			// The first address whose family equals the read value is returned; if none matches,
			// the result is the empty string.
			while (index < addresses.Length)
			{
				System.Net.IPAddress candidate = addresses[index];
				if ((int)candidate.AddressFamily == EmbeddedDataReader.ReadInt32(8140))
				{
					address = candidate.ToString();
					break;
				}
				index += EmbeddedDataReader.ReadInt32(8144);
			}
			return address;
		}

		public static string GetExternalIpAddress()
		{
			// The downloaded text is trimmed so surrounding whitespace or a newline is dropped.
			return new System.Net.WebClient().DownloadString(StringResources.ReadString(34984)).Trim();
		}

		public static bool TryDownloadFile(string url, string filePath)
		{
			try
			{
				System.Net.HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
				request.Timeout = EmbeddedDataReader.ReadInt32(8548);
				request.ReadWriteTimeout = EmbeddedDataReader.ReadInt32(8552);
				request.Credentials = CredentialCache.DefaultCredentials;
				using System.Net.HttpWebResponse response = (HttpWebResponse)request.GetResponse();
				// The content type is checked by prefix, so a value followed by parameters such as
				// a charset still matches.
				bool contentMatches = response.ContentType.StartsWith(StringResources.ReadString(25352), (System.StringComparison)EmbeddedDataReader.ReadInt32(8556));
				int statusMatches;
				if ((int)response.StatusCode != EmbeddedDataReader.ReadInt32(8560) && (int)response.StatusCode != EmbeddedDataReader.ReadInt32(8564))
				{
					statusMatches = (int)response.StatusCode == EmbeddedDataReader.ReadInt32(8568) ? 1 : 0;
				}
				else
				{
					statusMatches = EmbeddedDataReader.ReadInt32(8572);
				}
				// contentMatches is 0 or 1, so only the low bit of statusMatches decides whether
				// both checks passed.
				if ((byte)(statusMatches & (contentMatches ? 1 : 0)) != 0)
				{
					using (System.IO.Stream input = response.GetResponseStream())
					using (System.IO.Stream output = System.IO.File.Create(filePath))
					{
						byte[] buffer = new byte[EmbeddedDataReader.ReadInt32(8576)];
						int bytesRead;
						// Each pass writes exactly the bytes just read, so a short final read
						// writes no stale buffer data.
						do
						{
							bytesRead = input.Read(buffer, EmbeddedDataReader.ReadInt32(8580), buffer.Length);
							output.Write(buffer, EmbeddedDataReader.ReadInt32(8584), bytesRead);
						}
						while ((uint)bytesRead > (uint)EmbeddedDataReader.ReadInt32(8588));
					}
					return EmbeddedDataReader.ReadInt32(8592) != 0;
				}
				return EmbeddedDataReader.ReadInt32(8596) != 0;
			}
			catch (System.Exception)
			{
				return EmbeddedDataReader.ReadInt32(8600) != 0;
			}
		}
	}
}
