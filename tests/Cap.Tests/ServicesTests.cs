/*
 * Integration tests that start both hosts on a free local port, post TRANSACTION XML to each
 * operation over HTTP, and compare the reply text with the file check's result strings. Each test
 * works in its own temporary directory, which Dispose deletes after closing the hosts.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel.Web;
using System.Text;
using Xunit;

namespace Cap.Tests
{
    public class ServicesTests : IDisposable
    {
        private readonly string baseAddress;
        private readonly WebServiceHost[] hosts;
        /// <summary>
        /// A new GUID-named directory for each instance; xUnit builds a new instance for every
        /// test, so tests never share files or hosts.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public ServicesTests()
        {
            // Binding to port 0 lets the OS pick a free port, and the listener is stopped right
            // away so the web hosts can bind that same port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            baseAddress = "http://localhost:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            hosts = Program.StartHosts(baseAddress);
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            foreach (WebServiceHost host in hosts)
                host.Close();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Each path is split into directory and file name, which the file check joins again, so a
        /// missing path comes back unchanged in the error text.
        /// </summary>
        private static string Message(params string[] paths)
        {
            StringBuilder body = new StringBuilder("<TRANSACTION><MESSAGE_BODY>");
            foreach (string path in paths)
                body.Append("<REQUEST><FILE_PATH>" + Path.GetDirectoryName(path) + "</FILE_PATH><FILE_NAME>" + Path.GetFileName(path)
                    + "</FILE_NAME><BAT_BUSI_DATE>20261213</BAT_BUSI_DATE><BAT_BUSI_SERNO>1</BAT_BUSI_SERNO></REQUEST>");
            return body.Append("</MESSAGE_BODY></TRANSACTION>").ToString();
        }

        private string Post(string operation, string body)
        {
            // UTF-8 is used for both the request and the reply, so non-ASCII file names compare
            // exactly.
            WebClient client = new WebClient { Encoding = Encoding.UTF8 };
            client.Headers[HttpRequestHeader.ContentType] = "text/xml";
            return client.UploadString(baseAddress + operation, body);
        }

        private string NewFile(string name)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, "1");
            return path;
        }

        [Fact]
        public void SendDCFileResponseAnswersSuccessWhenEveryFileIsThere()
        {
            Assert.Equal("Success", Post("DCResponseServices.svc/SendDCFileResponse", Message(NewFile("a.txt"), NewFile("b.txt"))));
        }

        [Fact]
        public void CallResultSyncAnswersSuccessWhenTheFileIsThere()
        {
            Assert.Equal("Success", Post("IntelligentCallService.svc/CallResultSync", Message(NewFile("call.txt"))));
        }

        [Fact]
        public void FailuresAreAnsweredWithTheirReasonOrANullStream()
        {
            string missing = Path.Combine(dir, "外呼结果.txt");
            // The first file exists, so the reply names the second one; the requests are checked
            // in order.
            Assert.Equal("File not found: " + missing,
                Post("IntelligentCallService.svc/CallResultSync", Message(NewFile("a.txt"), missing)));
            Assert.Equal("File not found: " + missing, Post("DCResponseServices.svc/SendDCFileResponse", Message(missing)));
            Assert.Equal("No REQUEST in message", Post("DCResponseServices.svc/SendDCFileResponse", "<TRANSACTION><MESSAGE_BODY/></TRANSACTION>"));
            // Called directly rather than over HTTP: truncated XML is expected to yield a null
            // stream instead of an exception.
            Assert.Null(new Cap.Services.ServicesImpl.DCResponseServices().SendDCFileResponse(new MemoryStream(Encoding.UTF8.GetBytes("<TRANSACTION>"))));
        }
    }
}
