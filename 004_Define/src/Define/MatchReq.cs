/*
 * Plain data holder carrying Onlycode, a DataServer string and a NetState map of int arrays.
 */
using System.Collections.Generic;

namespace Define
{
  public class MatchReq
  {
    public long Onlycode;
    public string DataServer;
    public Dictionary<string, int[]> NetState;
    public MatchReq()
  {
    }
  }
}
