// Stand-in for the vendor's server that the program logs in and signs up against. It answers the
// program's seven calls on HttpListener, keeps accounts in memory only, and prints each phone's
// authentication code on its console in place of sending a text message. The code stays on the
// server: the program gets a request key, has the typed code checked here, and signs up only with
// a key whose code was confirmed for that phone. The ID and e-mail checks are licence checks, so,
// as a licence server's stand-in, it refuses them always.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace Server
{
    /// <summary>
    /// Start registers the host, with one trailing slash, as the listener prefix and runs Serve on
    /// a background thread, which takes one request at a time until Stop ends the listening. Answer
    /// picks its reply from the URL path alone, whatever the HTTP method, and reads every input
    /// from the query string. Each answer is a JSON object with result, msg and data. A sign-up
    /// succeeds only with an authKey whose PhoneAuth was marked Confirmed by checkAuth for the same
    /// phone.
    /// </summary>
    public class StandInServer
    {
        public const string DefaultHost = "http://localhost:5080";

        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, Member> members = new Dictionary<string, Member>();
        private readonly Dictionary<string, PhoneAuth> phoneAuths = new Dictionary<string, PhoneAuth>();
        private readonly Random random = new Random();

        public static void Main(string[] args)
        {
            StandInServer server = new StandInServer();
            server.Start(args.Length > 0 ? args[0] : DefaultHost);
            Console.WriteLine("Listening on " + (args.Length > 0 ? args[0] : DefaultHost));
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(string host)
        {
            listener.Prefixes.Add(host.TrimEnd('/') + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception) when (!listener.IsListening)
                {
                    return;
                }
                JObject answer = Answer(context.Request.Url.AbsolutePath, context.Request.QueryString);
                byte[] body = Encoding.UTF8.GetBytes(answer.ToString());
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private JObject Answer(string path, NameValueCollection query)
        {
            switch (path)
            {
                case "/api/login":
                    bool known = members.TryGetValue(query["id"] ?? "", out Member member) && member.Password == query["pw"];
                    return known ? Reply(true, "", member.Name) : Reply(false, "Wrong ID or password.", null);
                case "/api/version":
                    return Reply(true, "", "1.0.0");
                case "/api/sendAuth":
                    string code = random.Next(0, 1000000).ToString("D6");
                    string key = Guid.NewGuid().ToString("N");
                    phoneAuths[key] = new PhoneAuth { Phone = query["phone"], Code = code };
                    Console.WriteLine("Authentication code for " + query["phone"] + ": " + code);
                    return Reply(true, "", key);
                case "/api/checkAuth":
                    if (phoneAuths.TryGetValue(query["key"] ?? "", out PhoneAuth sent) && sent.Phone == query["phone"] && sent.Code == query["code"])
                    {
                        sent.Confirmed = true;
                        return Reply(true, "", true);
                    }
                    return Reply(false, "Wrong authentication code.", false);
                case "/api/signUp":
                    string id = query["id"] ?? "";
                    if (members.ContainsKey(id))
                    {
                        return Reply(false, "This ID is taken.", false);
                    }
                    if (query["pw"] != query["pwConfirm"])
                    {
                        return Reply(false, "The passwords differ.", false);
                    }
                    if (!phoneAuths.TryGetValue(query["authKey"] ?? "", out PhoneAuth auth) || !auth.Confirmed || auth.Phone != query["phone"])
                    {
                        return Reply(false, "The phone number is not verified.", false);
                    }
                    members[id] = new Member { Password = query["pw"], Name = query["name"], Phone = query["phone"], Email = query["email"] };
                    return Reply(true, "", true);
                case "/api/checkId":
                case "/api/checkEmail":
                    return Reply(false, "Refused: this is the licence server's stand-in.", false);
                default:
                    return Reply(false, "Unknown path.", null);
            }
        }

        private static JObject Reply(bool result, string msg, JToken data)
        {
            return new JObject { ["result"] = result, ["msg"] = msg, ["data"] = data };
        }

        private class Member
        {
            public string Password;
            public string Name;
            public string Phone;
            public string Email;
        }

        private class PhoneAuth
        {
            public string Phone;
            public string Code;
            public bool Confirmed;
        }
    }
}
