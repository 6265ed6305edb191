/*
 * Checks that the precompiled protobuf serializer ProtobufSerializerse writes the same bytes as
 * protobuf-net's reflection-based RuntimeTypeModel.Default, and that messages written by one model
 * read back through the other. Write and Read wrap any TypeModel around a MemoryStream, so each
 * test can mix the two models freely.
 */
using System.IO;
using Proto;
using AllInfo = AllInfoProto.AllInfo;
using PlayerOwn = AllInfoProto.PlayerOwn;
using RoleInfo = AllInfoProto.RoleInfo;
using ProtoBuf.Meta;
using Xunit;

public class MessageTests
{
    /// <summary>
    /// Serializes into a fresh stream; ToArray copies the whole buffer whatever the stream's
    /// position.
    /// </summary>
    static byte[] Write(TypeModel model, object o)
    {
        var ms = new MemoryStream();
        model.Serialize(ms, o);
        return ms.ToArray();
    }

    static T Read<T>(TypeModel model, byte[] bytes)
    {
        // Passing null as the existing value makes the model create a new T.
        return (T)model.Deserialize(new MemoryStream(bytes), null, typeof(T));
    }

    [Fact]
    public void PrecompiledSerializerWritesOrderListsAsTheContractsSay()
    {
        var list = new OrderList();
        list.Orders.Add(new Order(new NullInt(7, true), new byte[] { 1, 2 }) { Index = new NullInt(0) });
        list.Orders.Add(new Order(new ACK { Current = 5, Last = -1 }));
        var model = new ProtobufSerializerse();
        byte[] bytes = Write(model, list);
        // Byte-for-byte equality means the precompiled code must match the runtime model's field
        // order and encodings exactly.
        Assert.Equal(Write(RuntimeTypeModel.Default, list), bytes);
        var back = Read<OrderList>(model, bytes);
        Assert.Equal(0, back.Orders[0].Index.Int);
        Assert.True(back.Orders[0].Type.Bool);
        Assert.Equal(new byte[] { 1, 2 }, back.Orders[0].Bytes);
        Assert.True(back.Orders[1].IsACK);
        Assert.Equal(-1, back.Orders[1].Back.Last);
    }

    [Fact]
    public void PrecompiledSerializerRoundTripsThePlayerSave()
    {
        var save = new AllInfo { OnlyCode = "u1", Name = "Ann", GoldCoin = 120, Ruby = 3, Own = new PlayerOwn() };
        var role = new RoleInfo { ID = AllInfoProto.HeroType.Revolver, CurrentSkin = 2 };
        role.SkinInfo.Add(2);
        save.Own.Own.Add(new PlayerOwn.OwnEntry { key = 1, value = role });
        // Written with the precompiled model and read with the runtime one, so a mismatch on
        // either side fails the test.
        var back = Read<AllInfo>(RuntimeTypeModel.Default, Write(new ProtobufSerializerse(), save));
        Assert.Equal("Ann", back.Name);
        Assert.Equal(120, back.GoldCoin);
        Assert.Equal(AllInfoProto.HeroType.Revolver, back.Own.Own[0].value.ID);
        Assert.Equal(new[] { 2 }, back.Own.Own[0].value.SkinInfo);
        // Pve was never set, so it must come back as null rather than as an empty message.
        Assert.Null(back.Pve);
    }
}
