/*
 * Checks QhProtosSerializer against the message types: each type in a namespace ending in .protos
 * must be defined, serializable and readable from an empty stream, unknown fields must survive
 * reading, writing and deep cloning, and an enum must be written as its number.
 */
using System;
using System.IO;
using com.qh.protoSerializerliz;
using ProtoBuf;
using qhGame.mProject.gameServer.protos;
using Xunit;

public class QhProtosSerializerTests
{
    readonly QhProtosSerializer model = new QhProtosSerializer();

    // Field 1 varint 150, field 2 the string "abc": fields that the client's types do not declare.
    static readonly byte[] message = { 0x08, 0x96, 0x01, 0x12, 0x03, 0x61, 0x62, 0x63 };

    [Fact]
    public void EveryRegisteredTypeIsKnownUnderItsOwnIndex()
    {
        // The count pins the registered set; two types differing only in letter case must both be
        // present.
        Type[] types = Array.FindAll(typeof(QhProtosSerializer).Assembly.GetTypes(), t => t.Namespace != null && t.Namespace.EndsWith(".protos"));

        Assert.Equal(388, types.Length);
        Assert.Contains(typeof(Cm_Payment), types);
        Assert.Contains(typeof(Cm_PayMent), types);
        Assert.All(types, t => Assert.True(model.IsDefined(t) && model.CanSerialize(t)));
        Assert.All(types, t => Assert.IsType(t, model.Deserialize(new MemoryStream(), null, t)));
        Assert.False(model.IsDefined(typeof(QhProtosSerializerTests)));
    }

    [Fact]
    public void AMessageKeepsTheFieldsItReceives()
    {
        Cm_Mail chat = (Cm_Mail)model.Deserialize(new MemoryStream(message), null, typeof(Cm_Mail));
        MemoryStream written = new MemoryStream();
        model.Serialize(written, chat);

        // The written bytes must match the input exactly, so the unknown fields are kept.
        Assert.Equal(message, written.ToArray());
        Assert.Equal(150, Extensible.GetValue<int>(chat, 1));
        Assert.Equal("abc", Extensible.GetValue<string>(model.DeepClone(chat) as Cm_Mail, 2));
    }

    [Fact]
    public void AnEnumRoundTripsAsItsNumber()
    {
        MemoryStream written = new MemoryStream();
        model.Serialize(written, (Cm_Mail.Action)7);
        // Rewound so that Deserialize reads what was just written; ToArray ignores Position.
        written.Position = 0;

        Assert.Equal(new byte[] { 0x08, 0x07 }, written.ToArray());
        Assert.Equal((Cm_Mail.Action)7, model.Deserialize(written, null, typeof(Cm_Mail.Action)));
    }
}
