namespace Proto
{
  /// <summary>
  /// Acknowledgement state of the reliable UDP orders: bit k of Last set means order Current-k
  /// was received. Not a message; Order carries it as BackIndex and Last32.
  /// </summary>
  public class ACK
  {
    public int Current;
    public int Last;

    /// <summary>
    /// Last shifted to a counter that is offset ahead of Current, so bit k then means order
    /// (Current+offset)-k; nothing lines up from 32 on.
    /// </summary>
    public int GetInt(int offset)
    {
      return offset >= 32 ? 0 : Last << offset;
    }
  }
}
