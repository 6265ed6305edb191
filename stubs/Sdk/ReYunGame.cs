// Stand-in for the ReYun game analytics SDK (ReYunGame): records each call in Events instead of reporting it.
using System.Collections.Generic;

public class ReYunGame
{
    public static ReYunGame Instance { get; } = new ReYunGame();

    public readonly List<SdkEvent> Events = new List<SdkEvent>();

    void Record(string method, params object[] args)
    {
        lock (Events) Events.Add(new SdkEvent(method, args));
    }

    public void Game_Register(string accountId)
    {
        Record(nameof(Game_Register), accountId);
    }

    public void Game_Login(string accountId, string serverId, int level, string roleId)
    {
        Record(nameof(Game_Login), accountId, serverId, level, roleId);
    }

    public void Game_SetEvent(string eventName, string[] keys = null, string[] values = null)
    {
        if (keys == null) Record(nameof(Game_SetEvent), eventName);
        else Record(nameof(Game_SetEvent), eventName, keys, values);
    }

    public void Game_SetEconomy(string itemName, int itemAmount, float itemTotalPrice)
    {
        Record(nameof(Game_SetEconomy), itemName, itemAmount, itemTotalPrice);
    }
}
