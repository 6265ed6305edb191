/*
 * Lays out one SingleDataServer entry per data server in a scrollable grid, and hides itself on
 * back. Init runs once: it measures the content width and the entry height, creates an entry for
 * each item in Static.Server.DataServers.Datas, sizes the content to fit the rows, and turns on
 * vertical scrolling only when the content is at least as tall as the view. GetPos gives each
 * entry its position, and UpdatePos applies the positions again when the text direction changes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
namespace LoginNS
{
    public class DataServersPanel : MonoBehaviour
    {
        [HideInInspector]
        public DataServersManager DataServersManager;
        [HideInInspector]
        private bool Inited = false;
        [HideInInspector]
        public List<SingleDataServer> ServerList;
        [HideInInspector]
        public ScrollRect ListPanel;
        [HideInInspector]
        public RectTransform Content;
        [HideInInspector]
        public int ListWidth;
        [HideInInspector]
        public int ServerHeight;
        [HideInInspector]
        public Button Backbtn;
        public int Column = 3;
        public int LineSpace;
        public void Init()
        {
            if (!Inited)
            {
                Inited = true;
                ListPanel = transform.Find("ListPanel").GetComponent<ScrollRect>();
                Content = ListPanel.content;
                Backbtn = GetComponent<Button>();
                Backbtn.onClick.AddListener(() =>
                {
                    Back();
                });
                ListWidth = (int)Content.rect.width;
                ServerHeight = (int)Prefab.SingleDataServer.GetComponent<RectTransform>().rect.height;
                ServerList = new List<SingleDataServer>();
                foreach (var item in Static.Server.DataServers.Datas)
                {
                    CreateServer(item.value);
                }
                // The row count is Count/Column+1. For example, 6 entries in 3 columns give 6/3+1
                // = 3 rows, and 4 entries give 2 rows.
                Content.sizeDelta = new Vector2(Content.sizeDelta.x, LineSpace + (ServerList.Count / Column + 1) * (LineSpace + ServerHeight));
                ListPanel.vertical = (Content.rect.height >= ListPanel.GetComponent<RectTransform>().rect.height);
            }
        }

        public void CreateServer(DataServerMessage.DataServer Server)
        {
            SingleDataServer single = Instantiate(Prefab.SingleDataServer, Content).GetComponent<SingleDataServer>();
            single.Parent = this;
            // The position comes from the count before Add, so entries fill the grid left to right
            // and row by row in the order they are created.
            single.GetComponent<RectTransform>().anchoredPosition = GetPos(ServerList.Count);
            ServerList.Add(single);
            single.Init(Server);
        }

        public Vector2 GetPos(int index)
        {
            int line = index / Column;
            int x = index % Column;
            // Centres column x; e.g. width 600, 3 columns, x=0: 600/3*(0.5-1.5) = -200. The sign
            // is flipped for right-to-left languages.
            int realX = (Language.LefttoRight ? 1 : -1) * (int)(ListWidth / Column * (x + 0.5f - Column / 2f));
            // Y runs down to the row's centre: one LineSpace above each row, plus half an entry
            // height. It is negated because the content grows downward.
            int realY = LineSpace + line * (ServerHeight + LineSpace) + (int)(0.5f * ServerHeight);
            return new Vector2(realX, -realY);
        }

        public void UpdatePos()
        {
            for (int i = 0; i < ServerList.Count; i++)
            {
                ServerList[i].GetComponent<RectTransform>().anchoredPosition= GetPos(i);
                ServerList[i].UpdatePos();
            }
        }

        public void Back()
        {
            // The panel closes only when LastLoginServer is set, so with no server chosen, a back
            // press keeps the list open.
            if (Static.Server.LastLoginServer != null)
            {
                gameObject.SetActive(false);
            }
        }
    }
}
