/*
 * Tests the error reporting path: LoggerHelper.WriteError posts a signed form to the configured
 * interface URL, HttpUtils.httpPost throws when it cannot connect, and XmlUtil round-trips the
 * behavior log file. The first test runs a local HttpListener that receives the report and answers
 * every request it reads. The log test deletes the log file first so GetLogFilePath has to create
 * a fresh seeded one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using EvriVio.FontInstaller.Service;
using EvriVio.FontInstaller.Utils;
using Xunit;

public class ReportTests
{
    /// <summary>
    /// Lowercase hex MD5 of the UTF-8 text, the form the posted secret is compared in.
    /// </summary>
    static string Md5(string text)
    {
        using (var md5 = MD5.Create())
            return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLower();
    }

    [Fact]
    public void WrittenErrorArrivesSignedWithTheStoredToken()
    {
        // tests/EvriVio.settings.json points the interface URL here.
        var listener = new HttpListener();
        // Must match the URL in the test settings file, or the report goes elsewhere and the wait
        // fails with no report arrived.
        listener.Prefixes.Add("http://127.0.0.1:18931/");
        listener.Start();
        try
        {
            string tag = "test-" + Guid.NewGuid();
            LoggerHelper.WriteError("boom", tag, "test module");
            var deadline = DateTime.Now.AddSeconds(60);
            // Other reports may reach the same port, so requests are read until the one carrying
            // this test's unique tag appears, all within one 60-second deadline.
            while (true)
            {
                var pending = listener.GetContextAsync();
                Assert.True(pending.Wait(deadline - DateTime.Now), "no report arrived");
                var context = pending.Result;
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                // Each request is answered before its body is checked, so even skipped reports get
                // a complete JSON reply.
                var reply = Encoding.UTF8.GetBytes("{\"errcode\":0,\"tag\":\"120\",\"message\":\"ok\",\"founder_data\":null}");
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
                var form = HttpUtility.ParseQueryString(body, Encoding.UTF8);
                if (form["errorTag"] != tag)
                    continue;

                Assert.Equal("/clientError", context.Request.Url.AbsolutePath);
                // The guid is sent both in the query string and in the form body, and the two must
                // match.
                Assert.Equal(form["guid"], context.Request.QueryString["guid"]);
                Assert.Equal("boom", form["exceptionMessage"]);
                Assert.Equal("test module", form["module"]);
                Assert.Equal("test-user-token", form["token"]);
                Assert.Equal("100", form["alias_version"]);
                // Keys differ only by case (SystemVersion, systemVersion), so the pairs are read as posted.
                var posted = body.Split('&').Select(p => p.Split(new[] { '=' }, 2)).Where(p => p[0] != "secret");
                // Rebuilds the signed text: every posted pair but secret, sorted by key with
                // ordinal comparison, values URL-decoded, joined as key=value with &; for example
                // b=2&a=1 becomes a=1&b=2. The expected secret is the MD5 of that text's MD5 with
                // the signing secret appended.
                string pairs = string.Join("&", posted.OrderBy(p => p[0], StringComparer.Ordinal).Select(p => p[0] + "=" + HttpUtility.UrlDecode(p[1], Encoding.UTF8)));
                Assert.Equal(Md5(Md5(pairs) + "<SIGNING_SECRET>"), form["secret"]);
                return;
            }
        }
        finally
        {
            listener.Stop();
        }
    }

    [Fact]
    public void FailedPostThrowsWebException()
    {
        // Port 0 lets the system pick a free port; stopping the listener at once leaves a port
        // that refuses connections.
        var closed = new TcpListener(IPAddress.Loopback, 0);
        closed.Start();
        int port = ((IPEndPoint)closed.LocalEndpoint).Port;
        closed.Stop();
        var url = new HttpURL { Url = "http://127.0.0.1:" + port + "/clientError", Parameters = "a=1&tag=120&" };
        // A refused connection must surface as a WebException rather than as a returned status.
        Assert.Throws<WebException>(() => HttpUtils.httpPost(url, 2));
    }

    [Fact]
    public void LogEntryRoundTripsThroughASeededLogFile()
    {
        // Deleting the file and asking for the path again makes GetLogFilePath create a new file,
        // which must hold an empty log list.
        string path = LogFile.GetLogFilePath(LogType.Behavior);
        File.Delete(path);
        path = LogFile.GetLogFilePath(LogType.Behavior);
        var seeded = (LogRoot)XmlUtil.Deserialize(typeof(LogRoot), File.ReadAllText(path));
        Assert.Empty(seeded.Logs);

        var log = new Log { Message = "opened", Parameter1 = "p1", Behavior = InfoBehavior.OpenClient };
        var root = new LogRoot { Logs = new List<Log> { log } };
        File.WriteAllText(path, XmlUtil.Serializer(typeof(LogRoot), root));
        var read = (LogRoot)XmlUtil.Deserialize(typeof(LogRoot), File.ReadAllText(path));
        Assert.Equal("opened", read.Logs.Single().Message);
        Assert.Equal("p1", read.Logs.Single().Parameter1);
        Assert.Equal(InfoBehavior.OpenClient, read.Logs.Single().Behavior);
        // Time, which is not set here, must come back unchanged after the XML round trip.
        Assert.Equal(log.Time, read.Logs.Single().Time);
    }
}
