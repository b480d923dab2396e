// Stand-in for the network time service that NetWorkTime reads: a small HTTP server on 127.0.0.1
// that answers any GET with two characters and then the milliseconds since 1970-01-01 UTC.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public static class TimeService
{
    static string url;

    /// <summary>Starts the server once and returns its address.</summary>
    public static string Start()
    {
        if (url != null) return url;
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        Task.Run(async () =>
        {
            while (true)
            {
                HttpListenerContext context = await listener.GetContextAsync();
                long ms = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                byte[] body = Encoding.ASCII.GetBytes("0=" + ms);
                context.Response.ContentLength64 = body.Length;
                await context.Response.OutputStream.WriteAsync(body, 0, body.Length);
                context.Response.Close();
            }
        });
        url = $"http://127.0.0.1:{port}/";
        return url;
    }
}
