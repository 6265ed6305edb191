/*
 * Handles orders arriving from the match and battle servers and moves the client through the match
 * states. ProcessOrder reads an Order's type and routes its bytes to one handler, and each handler
 * deserializes the payload and writes into the shared Static state. The state guards in the
 * handlers expect this sequence: MatchServer starts matching, OnlineCheck moves Matching to
 * Confirming, BattleServer sets the battle endpoint and room, and GameInfo builds the rounds and
 * switches to Loading. GameStart follows, then repeated SyncInfo updates through UpdatePV, then
 * GameEnd returns to Idle. PingBack feeds TimeSync, which turns a ping round trip into a clock
 * offset for XTime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using Define;
using System.Net;
using DataClient;
using static System.Environment;
using Proto;
using ProtoBuf;
using IPEndPoint = System.Net.IPEndPoint;
using IntegerList = Proto.IntegerList;

public partial class Processer
{
    public static bool Gameend = false;
    /// <summary>
    /// Local time of the most recent TimeSync.
    /// </summary>
    public static DateTime LastTimeSync;
    /// <summary>
    /// Drops back to Idle and flags BacktoMatch, with the same effect as BacktoMatch.
    /// </summary>
    public static void ForceQuit()
    {
        Static.Match.GameState = MatchState.Idle;
        Static.Match.BacktoMatch = true;

    }

    public static void BacktoMatch()
    {
        Static.Match.GameState = MatchState.Idle;
        Static.Match.BacktoMatch = true;
    }
    public static void UpdatePV(byte[] msg, IPEndPoint ip)
    {
        try
        {
            // Match-wide parts are handled first, then one UpdateInfo runs per side entry.
            UpdateInfoList info = ProtobufHelper.Instance.DeSerialize<UpdateInfoList>(msg);

            if (info.RoundResult != null)
            {
                Net_in.RoundEnd(info.RoundResult);
            }
            if (info.BulletInfo != null)
            {
                Net_in.Bullet(info.BulletInfo);
            }
            if (info.BuffBalls != null)
            {
                Net_in.BuffBalls(info.BuffBalls);
            }
            if (info.Effs != null)
            {
                Net_in.Eff(info.Effs);
            }
            for (int i = 0; i < info.List.Count; i++)
            {
                // A 40-byte message passes track as true, while a 120-byte message passes false.
                UpdateInfo(info.List[i], msg.Length < 50);
            }

        }
        catch (Exception)
        {

            // Exceptions from decoding or from the match-wide handlers reach the caller. Those
            // inside UpdateInfo are logged there instead, so one bad entry does not stop the rest.
            throw;
        }


    }

    public static void UpdateInfo(UpdateInfo info, bool track)
    {
        try
        {
            // isleft is true when the entry is about the local player's side, since server side 0
            // is left and is compared with Static.Battle.isLeft. If the local player is index 1
            // (isLeft false) and IsLeft is 1, both sides of the comparison are false and isleft is
            // true.
            bool isleft = ((info.IsLeft == 0 ? true : false) == Static.Battle.isLeft);
            // IsPlayer picks the round side by the server's side, not by whether it is the local
            // player.
            Define.BattleInfo IsPlayer = (info.IsLeft == 0 ? Static.Battle.CurrentRound.Left : Static.Battle.CurrentRound.Right);
            if (info.Tower != null)
            {
                IsPlayer.tower.Absorb(info.Tower);
            }
            if (info.Energy != null)
            {

                IsPlayer.energy.Absorb(info.Energy);

            }
            if (info.HitResult != null)
            {
                Net_in.Hit(isleft, info.HitResult);
            }
            if (info.HpGroup != null)
            {
                IsPlayer.Absorb(info.HpGroup);
            }
            if (info.state != null)
            {
                IsPlayer.state.Absorb(info.state);
            }
            if (info.Wrath != null)
            {
                IsPlayer.wrath.Absorb(info.Wrath);
            }
            if (info.AimState != null)
            {
                Net_in.StartAim(isleft, info.AimState);
            }
            // The aim value is only applied for the opponent and is scaled by 100, so 2500 becomes
            // 25.
            if (info.AimValue != null && isleft == false)
            {
                Net_in.AimValue(isleft, info.AimValue.Int / 100f);
            }
            if (info.ExchangeIndex != null)
            {
                // The side's data is updated before Net_in is told of the exchange.
                IsPlayer.Exchange(info.ExchangeIndex.Int);
                Net_in.Exchange(isleft, info.ExchangeIndex.Int);
            }
            if (info.SkillState != null)
            {
                Net_in.CastSkill(isleft, info.SkillState);

            }
            if (info.BonusList != null)
            {
                for (int i = 0; i < info.BonusList.Count; ++i)
                {
                    Net_in.Bonus(info.BonusList[i], isleft);


                }
            }

            if (info.Emoji != null)
            {
                Debug.Log("emoji");
                Net_in.Emoji(isleft, info.Emoji.Int);
            }
            if (info.Text != null)
            {
                Net_in.Text(isleft, info.Text);
            }

        }
        catch (Exception z)
        {
            Debug.LogError(z);

        }
    }
    public static void BattleServer(byte[] bytes)
    {

        Debug.Log(Static.Match.GameState);
        // Accepted only while confirming, or while matching in single-test mode; at other times
        // the message is ignored.
        if ((Static.Match.GameState == MatchState.Matching && Static.Match.IsSingleTest) || Static.Match.GameState == MatchState.Confirming)
        {
            IntegerList integerList = ProtobufHelper.Instance.DeSerialize<IntegerList>(bytes);
            if (integerList == null || integerList.integers == null)
            {
                return;
            }
            int[] IntArray = integerList.integers.ToArray();
            // Needs the address, port and room ID in that order; a port outside 0 to 65535 drops
            // the message, because the IPEndPoint constructor would throw.
            if (IntArray.Length < 3 || IntArray[1] < IPEndPoint.MinPort || IntArray[1] > IPEndPoint.MaxPort)
            {
                return;
            }
            Static.Server.Battle = new IPEndPoint(Override.ToIPAddress(IntArray[0]), IntArray[1]);
          
            Static.Battle.RoomID = IntArray[2];
            // Pings now go to port 10001 on the battle server's address instead of the main
            // server.
            Client.SubPingServer=new IPEndPoint(Override.ToIPAddress(IntArray[0]),10001);
            Client.PingMain = false;
            Debug.LogError("Battle:" + Static.Server.Battle + " RoomID:" + Static.Battle.RoomID);
            // Starts a fresh XTime.SpanList for the new server.
            ResetPing();
            Client.OM.Reset(Static.Server.Battle);

            // Registers with the battle server by sending the room ID and the player's UID.
            Nums nums = new Nums() { Int = IntArray[2], Lon = Static.Player.UID };
            byte[] zs = ProtobufHelper.Instance.Serialize(nums);
            Client.SendCorder_B(Static.Server.Battle, Corder.BattleServer, zs);
            // Clears end results left from a previous game.
            Static.Battle.TempGGinfo = null;
        }

    }
    public static void ConfirmingState(byte[] msg)
    {
        string s = ProtobufHelper.Instance.DeSerialize<string>(msg);
        Static.Match.Confirmingstate = s;

    }


    /// <summary>
    /// The battle server's GameStartInfo: fills the match state the Loading and Fight scenes read.
    /// templeft is the local player (Playerlist[PlayerIndex]); isLeft says whether that is the
    /// server's left side (index 0). StartTime is DateTime.ToBinary in bytes.
    /// </summary>
    public static void GameInfo(byte[] bytes, IPEndPoint ip)
    {
        // Same state guard as BattleServer.
        if (Static.Match.GameState != MatchState.Confirming && !(Static.Match.GameState == MatchState.Matching && Static.Match.IsSingleTest))
        {
            return;
        }
        GameStartInfo info = ProtobufHelper.Instance.DeSerialize<GameStartInfo>(bytes);
        // The room must match the one BattleServer stored, so GameInfo only takes effect after
        // BattleServer.
        if (info == null || info.RoomID != Static.Battle.RoomID)
        {
            return;
        }
        Static.Battle.isLeft = info.PlayerIndex == 0;
        Static.Battle.templeft = info.Playerlist[info.PlayerIndex];
        // With PlayerIndex 1, templeft is Playerlist[1] and tempright is Playerlist[0].
        Static.Battle.tempright = info.Playerlist[1 - info.PlayerIndex];
        Static.Battle.AIFight = info.AI;
        // Without StartTime, the local XTime.Now is used.
        Static.Battle.GameStart = info.StartTime != null ? DateTime.FromBinary(BitConverter.ToInt64(info.StartTime, 0)) : XTime.Now;
        Static.Game.Start = Static.Battle.GameStart;
        Static.Game.IsEnd = false;
        Loading.GameStart = DateTime.Now;
        Static.Battle.CurrentRoundIndex = 0;
        Static.Battle.Roundlist = new List<Define.Round>();
        for (int i = 0; i < info.roundlist.Count; i++)
        {
            Define.Round round = new Define.Round(info.roundlist[i]);
            // Every round gets the game start time, and each side is linked to its round before
            // init.
            round.StartTime = Static.Battle.GameStart;
            round.Left.Round = round;
            round.Left.init();
            round.Right.Round = round;
            round.Right.init();
            Static.Battle.Roundlist.Add(round);
        }
        Net_in.EndedRound = -1;
        // Switching to Loading also closes the guard above, so a repeated GameInfo is ignored.
        Static.Match.GameState = MatchState.Loading;
    }

    /// <summary>
    /// Answer to Client.TimeSync's ping: the server's send time, DateTime.ToBinary in bytes.
    /// </summary>
    public static void PingBack(byte[] bytes)
    {
        // Fewer than 8 bytes cannot hold the Int64 ToBinary value.
        if (bytes == null || bytes.Length < 8)
        {
            return;
        }
        TimeSync(DateTime.FromBinary(BitConverter.ToInt64(bytes, 0)));
    }

    public static void GameStart()
    {

        Debug.Log("GameStart");
        Loading.LED = true;

    }
    public static void GameEnd(byte[] EndInfo)
    {
        Debug.Log("GameEnd");
        Static.Game.IsEnd = true;
        // End results are kept only for the current room.
        GGInfo GGInfo = ProtobufHelper.Instance.DeSerialize<GGInfo>(EndInfo);
        if (GGInfo.RoomID==Static.Battle.RoomID)
        {
            Static.Battle.TempGGinfo = GGInfo;
            Json.Log(Static.Battle.TempGGinfo);
            FightManager.endInfo = GGInfo;

        }

        // This reset runs even when the room did not match, so any GameEnd returns the client to
        // Idle and sets up the socket again.
        Client.OM.OrderDic.Clear();
        Static.Match.GameState = MatchState.Idle;
        Client.InitSocket();

    }
    public static void OnlineCheck(byte[] msg)
    {
        // Every check refreshes LastCheck; only a check that arrives while Matching starts
        // confirmation, using the hash it carries.
        Static.Match.LastCheck = DateTime.Now;
        if (Static.Match.GameState == MatchState.Matching)
        {
            Static.Match.GameState = MatchState.Confirming;
            Static.Match.ConfirmingHash = ProtobufHelper.Instance.DeSerialize<int>(msg);
            Static.Match.Confirm();

        }

    }
    public static void CheckBack()
    {
        Static.Match.LastCheck = DateTime.Now;
    }
    public static void MatchServer(byte[] bytes)
    {
        // Random.Range with ints excludes the upper bound, so the port is one of 13000 to 13009.
        Static.Server.Match = new IPEndPoint(IPAddress.Parse(Define.DataZip.DeSerialize<string>(bytes)), 13000 + UnityEngine.Random.Range(0, 10));
        Static.Match.StartMatch();
    
    }

    public static void ProcessOrder(IPEndPoint ip, Order order)
    {
        // Orders whose Type is missing or whose Bool is false are ignored; Type.Int selects the
        // Sorder.
        if (order.Type != null && order.Type.Bool == true)
            switch ((Sorder)order.Type.Int)
            {

                case Sorder.Nothing:
                    {

                        break;
                    }
                case Sorder.GameInfo:
                    {
                        Processer.GameInfo(order.Bytes, ip);

                        break;
                    }
                case Sorder.GameStart:
                    {

                        // Client.OM is reset against the match server endpoint before GameStart
                        // signals Loading.
                        Client.OM.Reset(Static.Server.Match);
                        Processer.GameStart();


                        break;
                    }
                case Sorder.PingBack:
                    {
                        Processer.PingBack(order.Bytes);

                        break;
                    }
                case Sorder.GameEnd:
                    {
                        Processer.GameEnd(order.Bytes);
                        break;
                    }
                case Sorder.OnlineCheck:
                    {
                        Processer.OnlineCheck(order.Bytes);
                        break;
                    }

                case Sorder.CheckBack:
                    {
                        Processer.CheckBack();
                        break;
                    }
                case Sorder.SyncInfo:
                    {

                        Processer.UpdatePV(order.Bytes, ip);
                        break;
                    }
                case Sorder.BattleServer:
                    {
                        Processer.BattleServer(order.Bytes);
                        break;
                    }
                case Sorder.ConfirmingState:
                    {

                        Processer.ConfirmingState(order.Bytes);
                        break;
                    }
                case Sorder.MatchServer:
                    {
                        Processer.MatchServer(order.Bytes);
                        break;

                    }
                default:
                    {
                        break;
                    }


            }
    }
    public static void TimeSync(DateTime Time)
    {
        LastTimeSync = DateTime.Now;

        DateTime Recv = DateTime.Now;
        DateTime Send = Time;
        // The round trip is measured from Client.TimeSyncStart to now.
        Static.Time.Ping = Recv - Client.TimeSyncStart;
        // Half the round trip is taken as the one-way delay.
        TimeSpan error = new TimeSpan(Static.Time.Ping.Ticks / 2);



        Send += error;
        if (Client.PingPanel != null)
        {
            Client.PingPanel.Temp = (int)Static.Time.Ping.TotalMilliseconds;
        }

        // The offset is the estimated server time minus the local receive time. With a 100 ms
        // ping, a server time T and a local receive at T+300 ms, Send becomes T+50 ms and
        // XTime.Add gets -250 ms.
        XTime.Add(Send - Recv);
        // Each successful sync sets OnlineCheckDelay to 3.
        Static.Match.OnlineCheckDelay = 3f;
    }
    public static void ResetPing()
    {

        // Called from BattleServer when the battle endpoint changes.
        XTime.SpanList = new List<TimeSpan>();

    }

}
