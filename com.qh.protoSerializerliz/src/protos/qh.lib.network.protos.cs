// The game's network proto types, in their plainest working form: the .proto schema is not part
// of the project, so each type has its name only. A message derives from Extensible and keeps
// the fields it receives; a nested name is an enum with no members of its own.
using ProtoBuf;

namespace qh.lib.network.protos
{
    [ProtoContract] public partial class CM_HeartBeat : Extensible { }
    [ProtoContract] public partial class Cm_Reconnect : Extensible { public enum Action { } }
    [ProtoContract] public partial class ComplexMessage : Extensible { }
    [ProtoContract] public partial class Header : Extensible { }
    [ProtoContract] public partial class HelloWorldMessage : Extensible { }
    [ProtoContract] public partial class SimpleMessage : Extensible { }
    [ProtoContract] public partial class Sm_Reconnect : Extensible { public enum Action { } public enum Result { } }
    public enum Type { }
}
