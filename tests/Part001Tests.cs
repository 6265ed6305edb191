/*
 * Tests the static Debug logger's three outputs (the screen queue, a daily file and a UDP report),
 * Sec's timed spans, and Json's table readers. Debug's switches are static flags shared by every
 * test, so each test turns one on, logs, then turns it off again. Drain empties the shared
 * LogQueue, which lets each test see only its own entries.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

public class Part001Tests
{
    static Log[] Drain()
    {
        // The lock keeps ToArray and Clear together, so an entry logged between them is not lost.
        lock (Debug.LogQueue)
        {
            var all = Debug.LogQueue.ToArray();
            Debug.LogQueue.Clear();
            return all;
        }
    }

    [Fact]
    public void LogGoesToScreenQueueWithItsLevel()
    {
        Debug.LogInScreen = true;
        // Clears any entries that earlier tests left in the queue.
        Drain();
        Debug.Log("a");
        Debug.LogWarningFormat("b{0}", 1);
        Debug.LogError("c");
        Debug.LogInScreen = false;
        // Logged after the switch is off, so it must be missing from the drained queue.
        Debug.Log("not queued");
        var logs = Drain();
        Assert.Equal(new[] { "a", "b1", "c" }, logs.Select(l => l.Msg));
        // Levels 0, 1 and 2 match Log, Warning and Error, in that order.
        Assert.Equal(new[] { 0, 1, 2 }, logs.Select(l => l.Level));
    }

    [Fact]
    public void LogSaveAppendsToTheDailyFileOfOnlyCode()
    {
        Debug.IsLogSave = true;
        Debug.Log("first");
        Debug.LogError("second");
        Debug.IsLogSave = false;
        // The file is expected under "Log/Unnamed" in the persistent data path, named by today's
        // date as yyyy_MM_dd.
        string file = Path.Combine(UnityEngine.Application.persistentDataPath, "Log", "Unnamed", DateTime.Now.ToString("yyyy_MM_dd") + ".txt");
        string text = File.ReadAllText(file);
        Assert.Contains("  first", text);
        // Info lines are expected to carry two leading spaces and error lines a "!![" marker.
        Assert.Contains("!![", text);
        Assert.True(text.IndexOf("first") < text.IndexOf("second"));
    }

    [Fact]
    public void LogReportSendsJsonToTheReportServer()
    {
        // Binding loopback port 9995 means the report must be sent there; with the 5 s timeout,
        // Receive throws instead of hanging if nothing arrives.
        using (var server = new UdpClient(new IPEndPoint(IPAddress.Loopback, 9995)))
        {
            server.Client.ReceiveTimeout = 5000;
            Debug.IsLogReport = true;
            Debug.LogWarning("over the wire");
            Debug.IsLogReport = false;
            var from = new IPEndPoint(IPAddress.Any, 0);
            var json = JObject.Parse(Encoding.UTF8.GetString(server.Receive(ref from)));
            // In the report, "L" holds the level (1 for a warning) and "M" holds the message.
            Assert.Equal(1, (int)json["L"]);
            Assert.Equal("over the wire", (string)json["M"]);
        }
    }

    [Fact]
    public void LoggingNullLogsNullAtEachLevel()
    {
        Debug.LogInScreen = true;
        Drain();
        Debug.Log(null);
        Debug.LogWarning(null);
        Debug.LogError(null);
        Debug.LogInScreen = false;
        // A null message is written out as the text "Null" at every level.
        Assert.Equal(new[] { "Null", "Null", "Null" }, Drain().Select(l => l.Msg));
    }

    [Fact]
    public void SecLogsEachSpanOfALineUntilItEnds()
    {
        Debug.LogInScreen = true;
        Drain();
        // Start opens span "load" on line "L1" and logs nothing. Log("parse") logs load to parse.
        // Distinct("parse") repeats the current name and logs nothing. Distinct("draw") logs parse
        // to draw. End("done") logs draw to done and closes the line, so End("again") logs
        // nothing: three entries in all.
        Sec.Start("load", "L1");
        Sec.Log("parse", "L1");
        Sec.Distinct("parse", "L1");
        Sec.Distinct("draw", "L1");
        Sec.End("done", "L1");
        Sec.End("again", "L1");
        Debug.LogInScreen = false;
        var logs = Drain().Select(l => l.Msg).ToArray();
        Assert.Equal(3, logs.Length);
        Assert.StartsWith("[L1]:[load]>>>[parse]used:[", logs[0]);
        Assert.StartsWith("[L1]:[parse]>>>[draw]used:[", logs[1]);
        Assert.StartsWith("[L1]:[draw]>>>[done]used:[", logs[2]);
    }

    [Fact]
    public void JsonReadsTheWeaponExpCostAndRandomNameTables()
    {
        // Levels 2 to 13 give 11 values, so one end of the range is excluded.
        int[] cost = Json.GetRValues("WeaponExpCost", "&Main", "Level", 2, 13, "ExpCost");
        Assert.Equal(11, cost.Length);
        // Pairs each cost with the next one: the costs must strictly rise.
        Assert.True(cost.Zip(cost.Skip(1), (a, b) => a < b).All(x => x));
        var prefixes = Json.GetstringList("RandomName", "@Main", "Prefix");
        Assert.NotEmpty(prefixes);
    }

    [Fact]
    public void JsonPicksRowsByKeyAndReadsIntLists()
    {
        string assets = UnityEngine.Application.dataPath;
        // dataPath is static, so it is pointed at the test output's Data folder only for the
        // Sample table and restored in finally.
        UnityEngine.Application.dataPath = Path.Combine(AppContext.BaseDirectory, "Data");
        try
        {
            // Rows come back in the order the keys are asked for (3, then 1), not in table order.
            Assert.Equal(new object[] { "three", "one" }, Json.GetRValues("Sample", "@Main", "ID", new[] { 3, 1 }, "Name").Select(t => (object)t.ToString()));
            Assert.Equal(new[] { 3, 1, 2 }, Json.GetintList("Sample", "@Main", "Ids"));
            // A key with no row must throw rather than return an empty result.
            Assert.ThrowsAny<Exception>(() => Json.GetRValues("Sample", "@Main", "ID", new[] { 9 }, "Name"));
        }
        finally
        {
            UnityEngine.Application.dataPath = assets;
        }
    }
}
