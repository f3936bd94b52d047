using System;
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
        [Fact]
        public void SignedUpAccountLogsInAndAnotherPasswordIsRefused()
        {
            Assert.True(ApiClient.SubmitRecord("member01", "secret", "secret", "홍길동", "01012345678", "member01@example.com"));

            Assert.False(ApiClient.Login("member01", "secret").Abort);
            OperationResult refused = ApiClient.Login("member01", "other");
            Assert.True(refused.Abort);
            Assert.NotEmpty(refused.Msg);
        }

        [Fact]
        public void FetchJsonReturnsTheAnswersJson()
        {
            JObject answer = WebScraper.FetchJson(ApiClient.ServerHost + ApiClient.ApiPath + "/version", "GET");

            Assert.True((bool)answer["result"]);
            Assert.False(string.IsNullOrEmpty((string)answer["data"]));
        }
    }
}
