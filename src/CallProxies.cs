using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using HtmlAgilityPack;
using Newtonsoft.Json.Linq;

namespace App
{
    // One framework call each, for WebScraper, BoardPost and AppSettings.

    internal static class Sentinel049 { public static List<string> Call() => new List<string>(); }
    internal static class Marker046 { public static Encoding Call() => Encoding.Default; }
    internal static class Marker043 { public static Encoding Call() => Encoding.UTF8; }
    internal static class JsonParser { public static JObject Call(string json) => JObject.Parse(json); }
    internal static class Marker004 { public static void Invoke(List<string> list) => list.Clear(); }
    internal static class ListAppender { public static void Invoke(List<string> list, string item) => list.Add(item); }
    internal static class MessageFormatter { public static string Call(string first, string separator, string second) => string.Concat(first, separator, second); }
    internal static class Marker098 { public static WebClient Call() => new WebClient(); }
    internal static class Marker121 { public static void Invoke(WebClient client, Encoding encoding) => client.Encoding = encoding; }

    internal static class ClientDownloader
    {
        public static string Invoke(WebClient client, string url) => client.DownloadString(url);
        public static string Call(WebClient client, string url) => Invoke(client, url);
    }

    internal static class SingletonHolder26 { public static HtmlDocument Call() => new HtmlDocument(); }
    internal static class SingletonHolder1032 { public static void Invoke(HtmlDocument document, string html) => document.LoadHtml(html); }
    internal static class SingletonHolder38 { public static HtmlNode Invoke(HtmlDocument document) => document.DocumentNode; }
    internal static class SingleNodeSelector { public static HtmlNode Invoke(HtmlNode node, string xpath) => node.SelectSingleNode(xpath); }
    internal static class NodeListSelector { public static HtmlNodeCollection Invoke(HtmlNode node, string xpath) => node.SelectNodes(xpath); }
    internal static class NodeHtmlReader { public static string Invoke(HtmlNode node) => node.OuterHtml; }
    internal static class SingletonHolder19 { public static IEnumerator<HtmlNode> Invoke(HtmlNodeCollection nodes) => ((IEnumerable<HtmlNode>)nodes).GetEnumerator(); }
    internal static class SingletonHolder28 { public static bool Invoke(IEnumerator<HtmlNode> rows) => rows.MoveNext(); }
    internal static class SingletonHolder1452 { public static HtmlNode Invoke(IEnumerator<HtmlNode> rows) => rows.Current; }
    internal static class Sentinel111 { public static HtmlNode Invoke(HtmlNodeCollection nodes, int index) => nodes[index]; }
    internal static class SingletonHolder95 { public static string Invoke(HtmlNode node) => node.InnerText; }
    internal static class SingletonHolder0872 { public static string Invoke(string text) => text.Trim(); }
    internal static class SingletonHolder0512 { public static string Invoke(object value) => value.ToString(); }
    internal static class SingletonHolder092 { public static void Invoke(IDisposable disposable) => disposable.Dispose(); }

    internal static class SingletonHolder0482 { public static bool Invoke(string text, string prefix, StringComparison comparison) => text.StartsWith(prefix, comparison); }
    internal static class StaticHolder068 { public static void Call(SecurityProtocolType protocol) => ServicePointManager.SecurityProtocol = protocol; }
    internal static class Marker137 { public static RemoteCertificateValidationCallback Call() => ServicePointManager.ServerCertificateValidationCallback; }
    internal static class SingletonHolder1003 { public static Delegate Call(Delegate first, Delegate second) => Delegate.Combine(first, second); }
    internal static class CertificateCallbackCast { public static RemoteCertificateValidationCallback ToCertificateCallback(Delegate callback) => (RemoteCertificateValidationCallback)callback; }
    internal static class CertificateCallbackSetter { public static void Call(RemoteCertificateValidationCallback callback) => ServicePointManager.ServerCertificateValidationCallback = callback; }
    internal static class Marker138 { public static WebRequest Call(string url) => WebRequest.Create(url); }
    internal static class RequestTryCast { public static HttpWebRequest TryAsHttpRequest(WebRequest request) => request as HttpWebRequest; }
    internal static class HttpRequestCast { public static HttpWebRequest ToHttpRequest(WebRequest request) => (HttpWebRequest)request; }
    internal static class HttpResponseCast { public static HttpWebResponse ToHttpResponse(WebResponse response) => (HttpWebResponse)response; }

    internal static class Sentinel002 { public static byte[] Invoke(Encoding encoding, string text) => encoding.GetBytes(text); }
    internal static class Marker071 { public static string Call(byte[] bytes) => Convert.ToBase64String(bytes); }

    internal static class SingletonHolder0542 { public static void Invoke(HttpWebRequest request, string accept) => request.Accept = accept; }
    internal static class RequestValueSetter { public static void Invoke(HttpWebRequest request, string referer) => request.Referer = referer; }
    internal static class RequestOptionSetter { public static void Invoke(HttpWebRequest request, string userAgent) => request.UserAgent = userAgent; }
    internal static class SingletonHolder80 { public static void Invoke(HttpWebRequest request, CookieContainer cookies) => request.CookieContainer = cookies; }
    internal static class SingletonHolder83 { public static void Invoke(HttpWebRequest request, string contentType) => request.ContentType = contentType; }
    internal static class StaticHolder080 { public static void Invoke(HttpWebRequest request, int timeout) => request.Timeout = timeout; }
    internal static class SingletonHolder0642 { public static void Invoke(HttpWebRequest request, int timeout) => request.ReadWriteTimeout = timeout; }
    internal static class SingletonHolder044 { public static ICredentials Call() => CredentialCache.DefaultCredentials; }
    internal static class Marker008 { public static void Invoke(HttpWebRequest request, ICredentials credentials) => request.Credentials = credentials; }
    internal static class StaticHolder009 { public static WebResponse Invoke(HttpWebRequest request) => request.GetResponse(); }
    internal static class StatusCodeReader { public static HttpStatusCode Invoke(HttpWebResponse response) => response.StatusCode; }
    internal static class ContentTypeReader { public static string Invoke(HttpWebResponse response) => response.ContentType; }
    internal static class Marker037 { public static Stream Invoke(HttpWebResponse response) => response.GetResponseStream(); }
    internal static class StreamReaderFactory { public static StreamReader Call(Stream stream, Encoding encoding) => new StreamReader(stream, encoding); }
    internal static class ProcessOutputTrimmer { public static string Invoke(StreamReader reader) => reader.ReadToEnd(); }
    internal static class ResponseCloser { public static void Invoke(HttpWebResponse response) => response.Close(); }
    internal static class SingletonHolder1152 { public static void Invoke(Stream stream) => stream.Close(); }
    internal static class ReaderCloser { public static void Invoke(StreamReader reader) => reader.Close(); }

    internal static class SingletonHolder020 { public static string Call() => Dns.GetHostName(); }
    internal static class SingletonHolder0382 { public static IPHostEntry Call(string hostName) => Dns.GetHostEntry(hostName); }
    internal static class StaticHolder069 { public static IPAddress[] Invoke(IPHostEntry entry) => entry.AddressList; }
    internal static class IpAddressCounter { public static int CountIpAddresses(IPAddress[] addresses) => addresses.Length; }
    internal static class AddressFamilyReader { public static AddressFamily Invoke(IPAddress address) => address.AddressFamily; }

    internal static class SingletonHolder85 { public static Stream Call(string path) => File.Create(path); }
    internal static class ByteBufferFactory { public static byte[] NewArray(int length) => new byte[length]; }
    internal static class ByteArrayCounter { public static int CountBytes(byte[] bytes) => bytes.Length; }
    internal static class SingletonHolder23 { public static int Invoke(Stream stream, byte[] buffer, int offset, int count) => stream.Read(buffer, offset, count); }
    internal static class StaticHolder098 { public static void Invoke(Stream stream, byte[] buffer, int offset, int count) => stream.Write(buffer, offset, count); }

    internal static class Sentinel053 { public static bool Call(string first, string second) => string.Equals(first, second); }
    internal static class PostNameSetter { public static void Invoke(BoardPost post, string name) => post.DisPlayName = name; }
    internal static class StringArrayFactory { public static string[] CreateStringArray(int length) => new string[length]; }
    internal static class PostValueReaderA { public static string Invoke(BoardPost post) => post.BCODE; }
    internal static class SingletonHolder0822 { public static string Invoke(BoardPost post) => post.b_idx; }
    internal static class PostValueReaderB { public static string Invoke(BoardPost post) => post.pagelink; }
    internal static class StaticHolder048 { public static string Invoke(string[] parts) => string.Concat(parts); }
    internal static class Sentinel027 { public static void Invoke(BoardPost post, string url) => post.Link = url; }
    internal static class SingletonHolder1432 { public static Process Invoke(string url) => Process.Start(url); }

    internal static class StaticHolder122 { public static string Wrap(AppSettings settings) => settings.Guid; }
    internal static class Sentinel032 { public static bool Wrap(AppSettings settings) => settings.LoginIDSaveFlag; }
    internal static class SingletonHolder1002 { public static bool Wrap(AppSettings settings) => settings.AutoStart; }
    internal static class StaticHolder116 { public static bool Wrap(AppSettings settings) => settings.Auto3DayAlarm; }
    internal static class StaticHolder015 { public static bool Wrap(AppSettings settings) => settings.AutoOrgnExpandAll; }
    internal static class SingletonHolder0172 { public static bool Wrap(AppSettings settings) => settings.AutoLogin; }
    internal static class Sentinel062 { public static string Wrap(AppSettings settings) => settings.ReadAlarmDate; }
    internal static class StaticHolder012 { public static string Wrap(AppSettings settings) => settings.LoginID; }
    internal static class Sentinel006 { public static string Wrap(AppSettings settings) => settings.LoginPassword; }
}
