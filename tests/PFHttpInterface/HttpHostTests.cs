using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using PFHttpInterface.Modules;
using PFHttpInterface.Test;
using Xunit;

namespace Tests.PFHttpInterface
{
    // Real HTTP calls to the host that TestHelper wires; the routes are in tests/App.config.
    [Collection("SolteBex")]
    public class HttpHostTests
    {
        private const string Host = "http://127.0.0.1:18686";
        /// <summary>
        /// Single quotes keep the JSON readable here; Call and Received turn them into double
        /// quotes before sending or matching.
        /// </summary>
        private const string Job = "{'JobGUID':'job-1','StatusHook':'http://127.0.0.1:18686/fenrora/jobstatus','StartPosition':{'X':0,'Y':0},'Width':10,'Height':20,"
            + "'Resolution':{'X':720,'Y':600},'Channels':['C','M'],'ColorDeep':2,'BytesPerLine':64,'BiDirectional':true,'Passes':4}";
        private static readonly HttpClient Client = new HttpClient();
        /// <summary>
        /// Collects every line the host logs. It is never cleared, so each test uses its own job
        /// GUID to avoid matching another test's lines.
        /// </summary>
        private static readonly ConcurrentQueue<string> Logged = new ConcurrentQueue<string>();

        static HttpHostTests()
        {
            // Hooked before StartHost so lines logged during start-up are captured too.
            TestHelper.LogDelegate = Logged.Enqueue;
            TestHelper.StartHost();
            // Any response, even a 404, means the host is listening. GetAsync throws until then.
            Until(() => { try { return Client.GetAsync(Host + "/").Result != null; } catch (Exception) { return false; } });
        }

        private static bool Until(Func<bool> done)
        {
            // Polls up to 100 times, 100 ms apart, so about 10 s. The final check lets the caller
            // see whether it gave up.
            for (int i = 0; i < 100 && !done(); i++)
            {
                Thread.Sleep(100);
            }
            return done();
        }

        private static string Call(HttpStatusCode expected, HttpMethod method, string path, string json = null)
        {
            var request = new HttpRequestMessage(method, Host + path);
            if (json != null)
            {
                request.Content = new StringContent(json.Replace('\'', '"'), Encoding.UTF8, "application/json");
            }
            // The status is asserted before the body is read, so a wrong status fails on the
            // status.
            var response = Client.SendAsync(request).Result;
            Assert.Equal(expected, response.StatusCode);
            return response.Content.ReadAsStringAsync().Result;
        }

        private static void Received(string data) => Assert.Contains(Logged, line => line.Contains(data.Replace('\'', '"')));

        [Fact]
        public void JobDeliveryStartsAValidJobAndAnswersAMissingFieldWith400()
        {
            Assert.Contains("start job", Call(HttpStatusCode.OK, HttpMethod.Post, "/api/job", Job));
            Received("'JobGUID':'job-1'");
            var body = Call(HttpStatusCode.BadRequest, HttpMethod.Post, "/api/job", Job.Replace("'StatusHook'", "'Other'"));
            Assert.Equal("{\"message\":\"'Status Hook' must not be empty. \",\"errorCode\":null,\"localized\":null}", body);
        }

        [Fact]
        public void AbortPauseAndResumeReachTheirHandlersWithTheJob()
        {
            Assert.Contains("abort job", Call(HttpStatusCode.OK, HttpMethod.Delete, "/api/job", "{'JobGUID':'job-2'}"));
            Received("{'JobGUID':'job-2'}");
            Assert.Contains("pause job", Call(HttpStatusCode.OK, HttpMethod.Get, "/api/job/pause?JobGUID=job-3"));
            Received("{'JobGUID':'job-3'}");
            Assert.Contains("resume job", Call(HttpStatusCode.OK, HttpMethod.Get, "/api/job/resume?JobGUID=job-4"));
            Received("{'JobGUID':'job-4'}");
        }

        [Fact]
        public void HeadRoutesPassTheirBodiesAndAnswer()
        {
            Assert.Contains("Set DisabledNozzles success", Call(HttpStatusCode.OK, HttpMethod.Post, "/api/head/disablednozzles", "[{'Color':'K','Head':1,'Array':0,'Row':2,'Column':3}]"));
            Received("[{'Color':'K','Head':1,'Array':0,'Row':2,'Column':3}]");
            Assert.Contains("Relative Move Head success", Call(HttpStatusCode.OK, HttpMethod.Post, "/api/head/move", "{'X':1.5,'Y':-2}"));
            // The log shows the body re-serialized, so -2 arrives as -2.0.
            Received("{'X':1.5,'Y':-2.0}");
            Assert.Contains("move to home success", Call(HttpStatusCode.OK, HttpMethod.Post, "/api/head/home", "{'Direction':'Left'}"));
            Received("{'Direction':'Left'}");
            // Responses use camelCase names, while requests use PascalCase.
            Assert.Contains("{'color':'Y','head':6,'array':8,'row':7,'column':5}".Replace('\'', '"'), Call(HttpStatusCode.OK, HttpMethod.Get, "/api/head/disablednozzles"));
            Assert.Contains("clean head success", Call(HttpStatusCode.OK, HttpMethod.Get, "/api/head/clean"));
            Assert.Contains("nozzle check success", Call(HttpStatusCode.OK, HttpMethod.Get, "/api/head/nozzlecheck"));
            Assert.Contains("Set SetOrigin success", Call(HttpStatusCode.OK, HttpMethod.Get, "/api/head/origin"));
        }

        [Fact]
        public void ControlRoutesServeThePanelAndCheckTheInfo()
        {
            Assert.Equal("html", Call(HttpStatusCode.OK, HttpMethod.Get, "/api/control/panel"));
            Assert.Contains("set info success", Call(HttpStatusCode.OK, HttpMethod.Post, "/api/control/info", "{'LanguageCode':'en'}"));
            Assert.Contains("'Language Code' must not be empty.", Call(HttpStatusCode.BadRequest, HttpMethod.Post, "/api/control/info", "{}"));
        }

        [Fact]
        public void UnknownPathIs404AndAThrowingHandlerIs500WithItsMessage()
        {
            Assert.Equal("api not found", Call(HttpStatusCode.NotFound, HttpMethod.Get, "/api/nothing"));
            // SetOrigin is a static delegate. It is restored in finally so later tests reach the
            // real handler.
            var setOrigin = HeadModule.SetOrigin;
            HeadModule.SetOrigin = () => { throw new InvalidOperationException("head is busy"); };
            try
            {
                Assert.Contains("\"message\":\"head is busy\"", Call(HttpStatusCode.InternalServerError, HttpMethod.Get, "/api/head/origin"));
            }
            finally
            {
                HeadModule.SetOrigin = setOrigin;
            }
        }

        [Fact]
        public void ReportJobStatusChangeArrivesAtTheReportRoute()
        {
            TestHelper.ReportJobStatusChange();
            // The report reaches the host asynchronously, so this polls and asserts that Until did
            // not give up.
            Assert.True(Until(() => Array.Exists(Logged.ToArray(), l => l.Contains("0x9999"))));
            Received("call ReportModule.jobstatus");
        }
    }
}
