// Stand-in for the Umeng analytics SDK wrapper (UmengSdk): records each call in Events instead of reporting it.
using System.Collections.Generic;

public class UmengSdk
{
    static readonly UmengSdk instance = new UmengSdk();

    public static UmengSdk Instance()
    {
        return instance;
    }

    public readonly List<SdkEvent> Events = new List<SdkEvent>();

    void Record(string method, params object[] args)
    {
        lock (Events) Events.Add(new SdkEvent(method, args));
    }

    public void Event(string eventId)
    {
        Record(nameof(Event), eventId);
    }

    public void Buy(string item, int amount, double price)
    {
        Record(nameof(Buy), item, amount, price);
    }

    public void Login(string userId)
    {
        Record(nameof(Login), userId);
    }
}
