using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The lobby: log in, enter "Main", press the menu buttons, against the server stand-in.</summary>
public class LobbyTests : IDisposable
{
    readonly GameServer.Server server = new GameServer.Server().Start();

    public void Dispose() => server.Dispose();

    /// <summary>Logs the account in from the start and enters the main menu.</summary>
    GameServer.Account EnterMain(Action<AllInfoProto.AllInfo> save = null)
    {
        var account = server.State.AddAccount("lobby01", "password01", tutorial: false);
        account.Save.Name = "Ace";
        save?.Invoke(account.Save);
        Harness.StartLogin(server, ("datacollect", "agreed"), ("AllAccount", "{\"data\":{\"lobby01\":\"password01\"}}"),
            ("LastLogin", "lobby01#password01#" + server.DataServerName));
        Assert.True(Harness.Until(() => Harness.Screen() != null && Harness.Screen().Main != null && Static.Player.Name == "Ace"));
        Harness.Screen().Main.transform.Find("Btn_Enter").GetComponent<Button>().onClick.Invoke();
        Assert.True(Harness.Until(() => UIRoot.Instance));
        return account;
    }

    /// <summary>Presses the menu panel's button for the panel and returns that panel.</summary>
    static PanelBase Press(string panel)
    {
        BoothManager.Instance.panelDict["MainPanel"].transform.Find("Buttons/Btn-" + panel).GetComponent<Button>().onClick.Invoke();
        Engine.Step();
        return BoothManager.Instance.panelDict[panel];
    }

    static Button Button(Component panel, string path) => panel.transform.Find(path).GetComponent<Button>();

    /// <summary>Open the shop, buy from the random stock for coins and a box for ruby (revealed at once, paid once).</summary>
    [Fact]
    public void ShopBuysForCoinsAndRuby()
    {
        var account = EnterMain(save => { save.GoldCoin = 5000; save.Ruby = 100; });
        var shop = (ShopPanel)Press("ShopPanel");
        Assert.Equal(4, shop.transform.Find("ShopGround/ShopitemGround/ShopitemScroll/Viewport/Content").childCount);
        Assert.Equal("5000", shop.transform.Find("CoinShow/Text").GetComponent<Text>().text);
        var item = Static.Shop.Shoplist[0].page[0];

        Button(shop, "ShopBottom/Btn_Buy").onClick.Invoke();
        Assert.Contains(item.Price.ToString(), shop.transform.Find("WarnningGround/WarnningPanel/Content").GetComponent<Text>().text);
        Button(shop, "WarnningGround/WarnningPanel/Btn_Sure").onClick.Invoke();
        Assert.True(Harness.Until(() => item.Num == -1));
        Assert.Equal(5000 - item.Price, Static.Player.GoldCoin);
        Assert.Equal(5000 - item.Price, account.Save.GoldCoin);
        Assert.True(item.Kind == Define.PropKind.TITLE ? Static.Player.Unlocked_Title.Contains(int.Parse(item.ID)) : Static.Player.PropList[int.Parse(item.ID)].Num == item.Num);
        Assert.True(shop.transform.Find("ShopGround/ShopitemGround/ShopitemScroll/Viewport/Content").GetChild(0).Find("SoldOutMark").gameObject.activeSelf);

        Button(shop, "ShopGround/ShopitemGround/ShopTypeButtons/ShopBox").onClick.Invoke();
        Button(shop, "ShopBottom/Btn_Buy").onClick.Invoke();
        Button(shop, "WarnningGround/WarnningPanel/Btn_Sure").onClick.Invoke();
        Assert.True(Harness.Until(() => Static.Player.Ruby != 100 && !shop.transform.Find("Cover").gameObject.activeSelf));
        Assert.Equal(100 - Static.Shop.Shoplist[1].page[0].Price, Static.Player.Ruby);
        Assert.Equal(Static.Player.Ruby, account.Save.Ruby);
        Assert.True(BoxOpenPanel.Instance.gameObject.activeSelf);
        Assert.Empty(Engine.Exceptions);
    }
}
