// The game's network proto types, in their plainest working form: the .proto schema is not part
// of the project, so each type has its name only. A message derives from Extensible and keeps
// the fields it receives; a nested name is an enum with no members of its own.
using ProtoBuf;

namespace qhGame.mProject.centerServer.protos
{
    [ProtoContract] public partial class AccountInfo : Extensible { }
    [ProtoContract] public partial class Cm_Auth : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_Register : Extensible { public enum Action { } public enum Sex { } }
    public enum PlatformType { }
    [ProtoContract] public partial class ProtoCodes : Extensible { public enum Code { } }
    [ProtoContract] public partial class RealmInfo : Extensible { }
    [ProtoContract] public partial class Sm_Auth : Extensible { public enum Action { } public enum Result { } }
    [ProtoContract] public partial class Sm_Register : Extensible { public enum Action { } public enum Result { } }
}
