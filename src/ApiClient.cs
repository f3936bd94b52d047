using System;
using System.Configuration;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace App
{
    /// <summary>
    /// The vendor server's calls. Every answer is JSON with "result", "msg" and "data"; a refused
    /// answer, or none at all, comes back with Abort set and the reason in Msg.
    /// </summary>
    public static class ApiClient
    {
        public static string ServerHost => ConfigurationManager.AppSettings["ServerHost"] ?? "http://localhost:5080";

        public static string ApiPath => "/api";

        public static OperationResult Login(string id, string password) => Call("/login", "id", id, "pw", password);

        /// <summary>
        /// The server's version text, or null when there is no answer.
        /// </summary>
        public static string GetVersion()
        {
            OperationResult result = Call("/version");
            return result.Abort ? null : (string)(JToken)result.resultData;
        }

        public static OperationResult ValidateLicense(string id) => Call("/checkId", "id", id);

        public static OperationResult ActivateKey(string email) => Call("/checkEmail", "email", email);

        /// <summary>
        /// Asks for a code to be sent to the phone; the key of that request (the code itself stays
        /// on the server), or the empty string when refused.
        /// </summary>
        public static string SendAuthCode(string phone)
        {
            OperationResult result = Call("/sendAuth", "phone", phone);
            return result.Abort ? string.Empty : (string)(JToken)result.resultData;
        }

        /// <summary>
        /// Has the server check the typed code against the one it sent to the phone for the key.
        /// </summary>
        public static bool CheckAuthCode(string key, string phone, string code) => !Call("/checkAuth", "key", key, "phone", phone, "code", code).Abort;

        /// <summary>
        /// Signs up with the key of a confirmed code, the server's proof that the phone was verified.
        /// </summary>
        public static bool SignUp(string id, string password, string passwordConfirm, string name, string phone, string email, string authKey)
        {
            return !Call("/signUp", "id", id, "pw", password, "pwConfirm", passwordConfirm, "name", name, "phone", phone, "email", email, "authKey", authKey).Abort;
        }

        private static OperationResult Call(string path, params string[] namesAndValues)
        {
            StringBuilder url = new StringBuilder(ServerHost + ApiPath + path);
            for (int i = 0; i < namesAndValues.Length; i += 2)
            {
                url.Append(i == 0 ? '?' : '&').Append(namesAndValues[i]).Append('=').Append(Uri.EscapeDataString(namesAndValues[i + 1]));
            }
            OperationResult result = new OperationResult();
            try
            {
                JObject answer = WebScraper.FetchJson(url.ToString(), "GET");
                result.Abort = !(bool)answer["result"];
                result.Msg = (string)answer["msg"];
                result.resultData = answer["data"];
            }
            catch (WebException ex)
            {
                result.IsExcept = true;
                result.Abort = true;
                result.Msg = ex.Message;
            }
            return result;
        }
    }
}
