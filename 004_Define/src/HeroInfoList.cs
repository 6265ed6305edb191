/*
 * Holds a list of Define.HeroInfo that the constructor creates empty.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HeroInfoList
{
    public HeroInfoList()
    {
        heroInfoList = new List<Define.HeroInfo>();
    }

    public List<Define.HeroInfo> heroInfoList;
}
