// Stand-in for the game's multiplayer race server. Answers GET /racing/r?l=LEVEL&t=TIER&e=MILE
// (proxy form, as sent through HTTP_PROXY, or path form) with one recorded run of that level and
// mile, picked at random from a records file in the format Vehicle.GenerateLog writes:
// a JSON run, TAB level, TAB time, TAB mile. The tier t does not pick the run.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

public static class RaceServer
{
    public static async Task<int> Main(string[] args)
    {
        int port = 8090;
        string records = Path.Combine(AppContext.BaseDirectory, "records.txt");
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--port" && i + 1 < args.Length && int.TryParse(args[i + 1], out port)) i++;
            else if (args[i] == "--records" && i + 1 < args.Length) records = args[++i];
            else { Console.Error.WriteLine("usage: RaceServer [--port N] [--records FILE]"); return 2; }
        }
        using var cts = new CancellationTokenSource();
        Console.CancelKeyPress += (s, e) => { e.Cancel = true; cts.Cancel(); };
        try { await Run(port, records, cts.Token); }
        catch (Exception e) when (e is IOException || e is SocketException || e is UnauthorizedAccessException)
        { Console.Error.WriteLine("race server: " + e.Message); return 1; }
        return 0;
    }

    /// <summary>Loads the records and starts listening on 127.0.0.1:port before returning; the task
    /// ends when the token is cancelled.</summary>
    public static Task Run(int port, string recordsPath, CancellationToken token) =>
        Run(port, recordsPath, token, out _);

    /// <summary>As above; boundPort is the port taken (useful with port 0).</summary>
    public static Task Run(int port, string recordsPath, CancellationToken token, out int boundPort)
    {
        var records = LoadRecords(recordsPath);
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        boundPort = ((IPEndPoint)listener.LocalEndpoint).Port;
        Console.WriteLine("race server listening on 127.0.0.1:" + boundPort);
        return Serve(listener, records, token);
    }

    static async Task Serve(TcpListener listener, List<(string json, int level, int mile)> records, CancellationToken token)
    {
        try
        {
            while (true)
            {
                var client = await listener.AcceptTcpClientAsync(token);
                _ = Handle(client, records, token);
            }
        }
        catch (OperationCanceledException) { }
        finally { listener.Stop(); }
    }

    static async Task Handle(TcpClient client, List<(string json, int level, int mile)> records, CancellationToken token)
    {
        using var _ = client;
        using var timeout = CancellationTokenSource.CreateLinkedTokenSource(token);
        timeout.CancelAfter(TimeSpan.FromSeconds(10));
        try
        {
            var stream = client.GetStream();
            var reader = new StreamReader(stream, Encoding.ASCII);
            string requestLine = await reader.ReadLineAsync(timeout.Token);
            if (requestLine == null) return;
            while (!string.IsNullOrEmpty(await reader.ReadLineAsync(timeout.Token))) { }
            var (status, body) = Answer(requestLine, records);
            Console.WriteLine(requestLine + " -> " + status);
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            string head = "HTTP/1.1 " + status + "\r\nContent-Type: " + (status.StartsWith("200") ? "application/json" : "text/plain")
                + "; charset=utf-8\r\nContent-Length: " + bytes.Length + "\r\nConnection: close\r\n\r\n";
            await stream.WriteAsync(Encoding.ASCII.GetBytes(head), timeout.Token);
            await stream.WriteAsync(bytes, timeout.Token);
        }
        catch (Exception e) when (e is IOException || e is OperationCanceledException || e is SocketException) { }
    }

    static (string status, string body) Answer(string requestLine, List<(string json, int level, int mile)> records)
    {
        string[] parts = requestLine.Split(' ');
        if (parts.Length != 3 || !parts[2].StartsWith("HTTP/")) return ("400 Bad Request", "bad request\n");
        if (parts[0] != "GET") return ("405 Method Not Allowed", "only GET\n");
        if (!Uri.TryCreate(parts[1].StartsWith("/") ? "http://localhost" + parts[1] : parts[1], UriKind.Absolute, out Uri uri))
            return ("400 Bad Request", "bad request\n");
        if (uri.AbsolutePath != "/racing/r") return ("404 Not Found", "not found\n");
        var query = new Dictionary<string, string>();
        foreach (string pair in uri.Query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            int eq = pair.IndexOf('=');
            if (eq > 0) query[Uri.UnescapeDataString(pair[..eq])] = Uri.UnescapeDataString(pair[(eq + 1)..]);
        }
        if (query.TryGetValue("l", out string l) && int.TryParse(l, NumberStyles.Integer, CultureInfo.InvariantCulture, out int level)
            && query.TryGetValue("e", out string e) && int.TryParse(e, NumberStyles.Integer, CultureInfo.InvariantCulture, out int mile))
        {
            var matches = records.FindAll(r => r.level == level && r.mile == mile);
            if (matches.Count > 0) return ("200 OK", matches[Random.Shared.Next(matches.Count)].json);
        }
        return ("404 Not Found", "no recorded run\n");
    }

    // One run a line: JSON, TAB level, TAB time, TAB mile. Blank, '#' and malformed lines are skipped.
    static List<(string json, int level, int mile)> LoadRecords(string path)
    {
        var records = new List<(string json, int level, int mile)>();
        foreach (string line in File.ReadLines(path))
        {
            string[] f = line.TrimEnd('\r').Split('\t');
            if (f.Length == 4 && f[0].StartsWith("{")
                && int.TryParse(f[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out int level)
                && int.TryParse(f[3], NumberStyles.Integer, CultureInfo.InvariantCulture, out int mile))
                records.Add((f[0], level, mile));
        }
        return records;
    }
}
