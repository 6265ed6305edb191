/*
 * Custom exception with the four standard constructors. The protected one rebuilds it from
 * SerializationInfo, to go with the Serializable attribute.
 */
using System;
using System.Runtime.Serialization;

[Serializable]
public class LogPosException : Exception
{
  public LogPosException()
  {
  }

  public LogPosException(string message)
    : base(message)
  {
  }

  public LogPosException(string message, Exception inner)
    : base(message, inner)
  {
  }

  protected LogPosException(SerializationInfo info, StreamingContext context)
    : base(info, context)
  {
  }
}
