/*
 * Formats a count of seconds as zero-padded hours:minutes:seconds, e.g. 3725 gives "01:02:05".
 * Negative input gives "00:00:00", and hours are not wrapped, so 360000 gives "100:00:00".
 */
using UnityEngine;

public class CommonTools
{
    /// <summary>
    /// 将时间秒数转换为00：00：00的形式
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static string IntToTime(int time)
    {
        string strTime = string.Empty;
        string hour = string.Empty;
        string minutes = string.Empty;
        string seconds = string.Empty;

        if (time < 0)
            return "00:00:00";

        if (time / 3600 <= 9)
            hour = "0" + (time / 3600).ToString();
        else
            hour = (time / 3600).ToString();

        if ((time % 3600) / 60 <= 9)
            minutes = "0" + ((time % 3600) / 60).ToString();
        else
            minutes = ((time % 3600) / 60).ToString();

        if ((time % 3600) % 60 <= 9)
            seconds = "0" + ((time % 3600) % 60).ToString();
        else
            seconds = ((time % 3600) % 60).ToString();

        strTime = hour + ":" + minutes + ":" + seconds;

        return strTime;
    }

}
