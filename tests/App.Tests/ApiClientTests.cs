using System;
using System.IO;
using Newtonsoft.Json.Linq;
using Server;
using Xunit;

namespace App.Tests
{
    public class ServerFixture : IDisposable
    {
        private readonly StandInServer server = new StandInServer();

        public ServerFixture()
        {
            server.Start(ApiClient.ServerHost);
        }

        public void Dispose()
        {
            server.Stop();
        }
    }

    public class ApiClientTests : IClassFixture<ServerFixture>
    {
        /// <summary>
        /// Asks for a code for the phone and reads it where the stand-in prints it, as the phone's
        /// owner reads the text message; the request's key comes back through the call.
        /// </summary>
        private static string SendCode(string phone, out string key)
        {
            // Console output is global, so the previous writer is kept and put back in the finally
            // block even when SendAuthCode throws; otherwise later output would keep going into
            // this StringWriter.
            TextWriter console = Console.Out;
            StringWriter printed = new StringWriter();
            Console.SetOut(printed);
            try
            {
                key = ApiClient.SendAuthCode(phone);
            }
            finally
            {
                Console.SetOut(console);
            }
            // The code is the last six characters of the printed line. Trim drops the trailing
            // newline first, so "Authentication code for 01012345678: 042117" gives "042117"; this
            // depends on that line being all that was printed during the call.
            string line = printed.ToString().Trim();
            return line.Substring(line.Length - 6);
        }

        [Fact]
        public void SignedUpAccountLogsInAndAnotherPasswordIsRefused()
        {
            string code = SendCode("01012345678", out string key);
            Assert.True(ApiClient.CheckAuthCode(key, "01012345678", code));
            Assert.True(ApiClient.SignUp("member01", "secret", "secret", "홍길동", "01012345678", "member01@example.com", key));

            Assert.False(ApiClient.Login("member01", "secret").Abort);
            OperationResult refused = ApiClient.Login("member01", "other");
            Assert.True(refused.Abort);
            Assert.NotEmpty(refused.Msg);
        }

        [Fact]
        public void PhoneCodeIsCheckedByTheServerAndSignUpNeedsItConfirmedForThatPhone()
        {
            string code = SendCode("01055556666", out string key);
            // This picks a wrong code that can never match the real one: if the sent code happens
            // to be 123456, 654321 is used instead.
            string mistyped = code == "123456" ? "654321" : "123456";

            // The key returned to the client must not be the code itself.
            Assert.NotEqual(code, key);
            // Signing up with the key before its code is checked fails.
            Assert.False(ApiClient.SignUp("member02", "secret", "secret", "김철수", "01055556666", "member02@example.com", key));
            Assert.False(ApiClient.CheckAuthCode(key, "01055556666", mistyped));
            // The right code checked with another phone number is refused.
            Assert.False(ApiClient.CheckAuthCode(key, "01077778888", code));
            Assert.True(ApiClient.CheckAuthCode(key, "01055556666", code));
            // A key that was confirmed for one phone cannot sign up a different phone.
            Assert.False(ApiClient.SignUp("member02", "secret", "secret", "김철수", "01077778888", "member02@example.com", key));
            Assert.True(ApiClient.SignUp("member02", "secret", "secret", "김철수", "01055556666", "member02@example.com", key));
        }

        [Fact]
        public void FetchJsonReturnsTheAnswersJson()
        {
            // FetchJson with GET should return the parsed reply object, whose data holds a
            // non-empty version string.
            JObject answer = WebScraper.FetchJson(ApiClient.ServerHost + ApiClient.ApiPath + "/version", "GET");

            Assert.True((bool)answer["result"]);
            Assert.False(string.IsNullOrEmpty((string)answer["data"]));
        }
    }
}
