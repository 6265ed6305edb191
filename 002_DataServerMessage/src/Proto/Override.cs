using System;

namespace Proto
{
  /// <summary>
  /// Byte form of the DateTime fields of BuffBallMove and EffShow (DateTime.ToBinary, machine byte order).
  /// </summary>
  internal static class Override
  {
    public static byte[] GetBytes(DateTime time)
    {
      return BitConverter.GetBytes(time.ToBinary());
    }
  }
}
