/*
 * Plain record of one talent's configuration; its values are kept as strings and parsed by each
 * talent class.
 */
using UnityEngine;

public class Talent
{
    public string ID;
    /// <summary>
    /// 触发概率
    /// </summary>
    public string rate;
    public string param2;
    public string param3;
    public string param4;
    public string param5;
    public string param6;
    public string param7;
    public static int a;
}
