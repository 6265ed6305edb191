/*
 * Wraps the Unity logging calls: each message still goes to the Unity console, then fans out to up
 * to three optional sinks, which are an in-memory queue for on-screen display, a daily text file,
 * and a UDP datagram to a report server. The switches are static flags that Init loads once from
 * PlayerPrefs, and AddLog checks them on every message, so changing a flag at runtime takes effect
 * on the next message.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;

//日志
public class Log
{
    /// <summary>
    /// Severity as set by the wrappers: 0 for plain logs, 1 for warnings, 2 for errors.
    /// </summary>
    public int Level;
    public string Msg;
}

public static class Debug {
    public static bool LogOn;
    public static bool LogInScreen;
    public static bool LogFadeout;
    public static bool IsLogSave;
    public static bool IsLogReport;
    public static string OnlyCode;
    private static bool Inited = false;
    private static StreamWriter File_;
    /// <summary>
    /// AddLog fills this only when LogInScreen is on, enqueuing under a lock on the queue itself;
    /// nothing in this class dequeues it.
    /// </summary>
    public static Queue<Log> LogQueue = new Queue<Log>();
    /// <summary>
    /// Shape of a reported entry; the one-letter JSON names keep each datagram short.
    /// </summary>
    private class LogInfo
    {
        [JsonProperty("L")]
        public int Level;
        [JsonProperty("T")]
        public long Time;
        [JsonProperty("M")]
        public string Msg;
    }
    private static UdpClient UdpClient_;
    /// <summary>
    /// The address is read from the PlayerPrefs key "Debug.ReportServer" once, when the type is
    /// first initialized, so later changes to that key are not picked up; a stored value that
    /// IPAddress.Parse cannot read makes that initialization throw.
    /// </summary>
    private static IPEndPoint ReportServer = new IPEndPoint(IPAddress.Parse(PlayerPrefs.GetString("Debug.ReportServer", "192.168.1.60")), 9995);
    static Debug()
    {
        Init();
    }
    /// <summary>
    /// Inited lets only the first call read PlayerPrefs; when a key is absent, LogOn defaults to on
    /// and every other switch to off.
    /// </summary>
    public static void Init()
    {
        if (!Inited)
        {
            Inited = true;
            LogOn = (PlayerPrefs.GetInt("LogOn", 1) == 1);
            LogInScreen = (PlayerPrefs.GetInt("LogInScreen", 0) == 1);
            LogFadeout = (PlayerPrefs.GetInt("LogFadeout", 0) == 1);
            IsLogSave = (PlayerPrefs.GetInt("IsLogSave", 0) == 1);
            IsLogReport = (PlayerPrefs.GetInt("IsLogReport", 0) == 1);
        }
    }
    #region Debug.Log的替代
    public static void Log(object message)
    {
        UnityEngine.Debug.Log(message);
        // A null message becomes the text "Null" so the sinks never receive a null string.
        AddLog(0, message == null ? "Null" : message.ToString());
    }
    public static void LogWarning(object message)
    {
        UnityEngine.Debug.LogWarning(message);
        AddLog(1, message == null ? "Null" : message.ToString());
    }
    public static void LogError(object message)
    {
        UnityEngine.Debug.LogError(message);
        AddLog(2, message == null ? "Null" : message.ToString());
    }
    public static void LogFormat(string format, params object[] args)
    {
        UnityEngine.Debug.LogFormat(format, args);
        AddLog(0, string.Format(format, args));
    }
    public static void LogWarningFormat(string format, params object[] args)
    {
        UnityEngine.Debug.LogWarningFormat(format, args);
        AddLog(1, string.Format(format, args));
    }
    public static void LogErrorFormat(string format, params object[] args)
    {
        UnityEngine.Debug.LogErrorFormat(format, args);
        AddLog(2, string.Format(format, args));
    }
    #endregion
    #region Debug 输出管理
    /// <summary>
    /// When LogOn is false, nothing is queued, saved or sent. Each sink has its own guard, so a
    /// failed save does not stop the report.
    /// </summary>
    private static void AddLog(int level, string msg)
    {
        if (LogOn)
        {
            if (LogInScreen)
            {
                lock (LogQueue)
                {
                    LogQueue.Enqueue(new Log() { Level = level, Msg = msg });
                }
            }
            if (IsLogSave)
            {
                try
                {
                    SaveLog(level, msg);
                }
                catch (Exception)
                {
                    // Dropping the broken writer makes the LogFile getter open a fresh one on the
                    // next message.
                    if (File_ != null)
                    {
                        File_.Close();
                        File_.Dispose();
                        File_ = null;
                    }
                }
            }
            if (IsLogReport)
            {
                // Send errors are swallowed so an unreachable server does not reach the caller.
                try
                {
                    Report(level, msg);
                }
                catch (Exception)
                {
                }
            }
        }
    }
    /// <summary>
    /// 保存日志
    /// </summary>
    /// <param name="level"></param>
    /// <param name="msg"></param>
    private static void SaveLog(int level, string msg)
    {
        // The prefix marks severity, with blanks for info, " -" for warnings and "!!" for errors;
        // continuation lines get two spaces, so a warning "a\nb" becomes " -[time]" followed by "
        // a" and "  b".
        string Level = "  ";
        if (level == 1) Level = " -";
        if (level == 2) Level = "!!";
        LogFile.WriteLine(
            string.Format("\n{0}[{1}]\n  {2}",
            Level,
            DateTime.Now.ToString("HH:mm:ss:fffff"),
            msg.Replace("\n", "\n  "))
        );
        LogFile.Flush();
        // Closing after every entry means each message reopens the file in append mode.
        File_.Close();
        File_ = null;
    }
    private static StreamWriter LogFile
    {
        get
        {
            if (File_ == null)
            {
                if (Directory.Exists(Application.persistentDataPath + "/Log") == false)
                {
                    Directory.CreateDirectory(Application.persistentDataPath + "/Log");
                }

                // The path is persistentDataPath/Log/<OnlyCode>/, with "Unnamed" when OnlyCode is
                // null or empty, and one yyyy_MM_dd.txt file per day.
                string Path = Application.persistentDataPath + "/Log/" + (string.IsNullOrEmpty(OnlyCode) ? "Unnamed" : OnlyCode);
                if (Directory.Exists(Path) == false)
                {
                    Directory.CreateDirectory(Path);
                }
                string FilePath = Path + "/" + DateTime.Now.ToString("yyyy_MM_dd") + ".txt";
                if (File.Exists(FilePath) == false)
                {
                    File.CreateText(FilePath).Dispose();
                }
                File_ = new StreamWriter(FilePath, true);
            }
            return File_;
        }
    }
    /// <summary>
    /// 联网调试服务器
    /// </summary>
    /// <param name="level"></param>
    /// <param name="msg"></param>
    private static void Report(int level, string msg)
    {
        // Time is sent as DateTime ticks, which are 100-nanosecond units of local time.
        string str = JsonConvert.SerializeObject(new LogInfo()
        {
            Level = level,
            Msg = msg,
            Time = DateTime.Now.Ticks
        });
        byte[] Data = Encoding.UTF8.GetBytes(str);
        UdpClient.Send(Data, Data.Length, ReportServer);
    }
    private static UdpClient UdpClient
    {
        get
        {
            // The client is created on the first report and then reused.
            if (UdpClient_ == null)
            {
                UdpClient_ = new UdpClient();
            }
            return UdpClient_;
        }
    }
    #endregion
}
