// The game's network proto types, in their plainest working form: the .proto schema is not part
// of the project, so each type has its name only. A message derives from Extensible and keeps
// the fields it receives; a nested name is an enum with no members of its own.
using ProtoBuf;

namespace qhGame.mProject.chatServer.protos
{
    [ProtoContract] public partial class Cm_Chat : Extensible { public enum Action { } public enum ChatType { } }
    [ProtoContract] public partial class Cm_Login_ChatServer : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_Logout_ChatServer : Extensible { public enum Action { } }
    [ProtoContract] public partial class ProtoCodes : Extensible { public enum Code { } }
    [ProtoContract] public partial class Sm_Chat : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_Chat_Pojo : Extensible { }
    [ProtoContract] public partial class Sm_Login_ChatServer : Extensible { public enum Action { } public enum Result { } }
}
