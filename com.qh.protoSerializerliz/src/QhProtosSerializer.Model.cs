using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
namespace com.qh.protoSerializerliz
{
public sealed partial class QhProtosSerializer : TypeModel
{
    /// <summary>
    /// The index of each of the game's proto types, filled once by the static constructor.
    /// </summary>
    private static readonly Dictionary<Type, int> knownTypes;

    protected override int GetKeyImpl(Type key)
    {
        int index;
        return knownTypes.TryGetValue(key, out index) ? index : -1;
    }

    /// <summary>
    /// A message writes back the fields that it keeps; an enum writes its number as field 1.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoWriter dest)
    {
        IExtensible message = value as IExtensible;
        if (message != null)
        {
            ProtoWriter.AppendExtensionData(message, dest);
            return;
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(Convert.ToInt32(value), dest);
    }

    /// <summary>
    /// A message keeps each field that it reads; an enum reads its number, whose field header
    /// TypeModel has already read.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoReader source)
    {
        Type type = TypeOf(key);
        if (type.IsEnum)
            return Enum.ToObject(type, source.ReadInt32());
        IExtensible message = (IExtensible)(value ?? Activator.CreateInstance(type));
        while (source.ReadFieldHeader() > 0)
            source.AppendExtensionData(message);
        return message;
    }

    private static Type TypeOf(int key)
    {
        foreach (KeyValuePair<Type, int> pair in knownTypes)
        {
            if (pair.Value == key)
                return pair.Key;
        }
        throw new ArgumentOutOfRangeException("key");
    }
}
}
