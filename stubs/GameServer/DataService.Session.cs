// Stand-in for the data server's session upkeep: reconnection after a dropped link, and the server side of a drop.
using System.Text;
using DataServerMessage;

namespace GameServer
{
    public sealed partial class DataService
    {
        /// <summary>The client's Reconnection: UTF-8 device id after a new connect; the session is its last login's again (no reply).</summary>
        void Reconnect(Session session, Request request)
        {
            session.Account = server.State.ByDevice(Encoding.UTF8.GetString(request.Requestbys ?? new byte[0]));
        }

        /// <summary>Closes every client connection, as a server losing its links does.</summary>
        public void Drop()
        {
            foreach (var s in Sessions) s.Close();
        }
    }
}
