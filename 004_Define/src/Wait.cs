/*
 * Offers static On and Off calls whose bodies are empty.
 */
using UnityEngine;

public static class Wait
{
    public static void On() { }
    public static void Off() { }
}
