/*
 * Holds the data that starts a game as a protobuf-net contract: a room id, a StartTime byte array,
 * two seeds, lists of players and rounds, a player index and an AI flag. An instance is built by
 * deserialization through the parameterless constructor, by the copy constructor, which rebuilds
 * both lists element by element, or by the room-id constructor, which draws the two seeds at
 * random.
 */
namespace Proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameStartInfo")]
    public partial class GameStartInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Declared explicitly because declaring the other constructors removes C#'s implicit
        /// parameterless one. It leaves every field at its initializer.
        /// </summary>
        public GameStartInfo() {}

        private int _RoomID = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"RoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }

        /// <summary>
        /// Treated as opaque bytes at tag 2. A null array is not written and reads back as null.
        /// </summary>
        private byte[] _StartTime = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"StartTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public byte[] StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }

        private int _XSeed = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"XSeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int XSeed
        {
            get { return _XSeed; }
            set { _XSeed = value; }
        }

        private int _MSeed = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"MSeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int MSeed
        {
            get { return _MSeed; }
            set { _MSeed = value; }
        }

        private readonly global::System.Collections.Generic.List<ServerMatchInfo> _Playerlist = new global::System.Collections.Generic.List<ServerMatchInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"Playerlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ServerMatchInfo> Playerlist
        {
            get { return _Playerlist; }
        }

        private readonly global::System.Collections.Generic.List<Round> _roundlist = new global::System.Collections.Generic.List<Round>();
        [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"roundlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Round> roundlist
        {
            get { return _roundlist; }
        }

        private int _PlayerIndex = 0;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"PlayerIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int PlayerIndex
        {
            get { return _PlayerIndex; }
            set { _PlayerIndex = value; }
        }

        private bool _AI = false;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"AI", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool AI
        {
            get { return _AI; }
            set { _AI = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public GameStartInfo(GameStartInfo gsi)
        {
            // A null source produces an object with every field at its initializer: RoomID 0,
            // StartTime null, empty lists, PlayerIndex 0 and AI false.
            if (gsi != null)
            {
                RoomID = gsi.RoomID;
                // Assigns the array reference, so the copy and the source share one StartTime
                // array, and a change to its bytes shows in both.
                StartTime = gsi.StartTime;
                XSeed = gsi.XSeed;
                MSeed = gsi.MSeed;
                if (gsi.Playerlist != null)
                {
                    for (int i = 0; i < gsi.Playerlist.Count; i++)
                    {
                        // The new object's list starts empty, so appending a ServerMatchInfo built
                        // from each source element gives the same count and order. A source with
                        // three players yields entries 0 to 2 built from gsi.Playerlist[0] to [2].
                        Playerlist.Add(new ServerMatchInfo(gsi.Playerlist[i]));
                    }
                }
                if (gsi.roundlist != null)
                {
                    for (int i = 0; i < gsi.roundlist.Count; i++)
                    {
                        roundlist.Add(new Round(gsi.roundlist[i]));
                    }
                }
                PlayerIndex = gsi.PlayerIndex;
                AI = gsi.AI;
            }
        }

        //XSeed & MSeed
        public GameStartInfo(int RID)
        {
            // A new Random is created on each call. Next treats its upper bound as exclusive, so
            // XSeed falls in 0 to 99998 and MSeed in 0 to 99997. StartTime, the lists, PlayerIndex
            // and AI stay at their initializers.
            global::System.Random r = new global::System.Random();
            RoomID = RID;
            XSeed = r.Next(0, 99999);
            MSeed = r.Next(0, 99998);
        }
    }
}
