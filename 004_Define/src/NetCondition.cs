/*
 * Holds two parameterless delegate types, one for network change, one for going offline.
 */
using UnityEngine;



public static class NetCondition
{
    public delegate void OnNetChange();
    
    public delegate void OnOffline();
}
