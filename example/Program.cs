using System;
using System.IO;
using com.qh.protoSerializerliz;
using ProtoBuf;
using qhGame.mProject.chatServer.protos;
using UnityEngine;

// The host's part, as Unity plays it: load the code assembly, build a scene object with a
// container that the editor filled, run Awake, OnEnable and Start, then send it an event.
CodeDynamicManager.Instance.LoadGameAssembly();

GameObject root = new GameObject("Root");
GameObject child = new GameObject("Child");
child.transform.parent = root.transform;

CodeDynamicMainCompnent container = root.AddComponent<CodeDynamicMainCompnent>();
container._scriptName = "ExampleScript";
container.objects = new CodeDynamicObject[]
{
    new CodeDynamicObject(CODEDYNAMICOBJECT_TYPE.VALUE, "speed", "2.5", null),
    new CodeDynamicObject(CODEDYNAMICOBJECT_TYPE.VALUE, "title", "hello", null),
    new CodeDynamicObject(CODEDYNAMICOBJECT_TYPE.VALUE, "visible", "true", null),
    new CodeDynamicObject(CODEDYNAMICOBJECT_TYPE.VALUE, "tint", "1,0.5,0,1", null),
    new CodeDynamicObject(CODEDYNAMICOBJECT_TYPE.VALUE, "offset", "0,1,2", null),
    new CodeDynamicObject(CODEDYNAMICOBJECT_TYPE.GAMEOBJECT, "target", null, child),
};
CodeDynamicArray levels = new CodeDynamicArray(CODEDYNAMICOBJECT_TYPE.VALUE, "levels");
levels.values = new string[] { "1", "2", "3" };
CodeDynamicArray parts = new CodeDynamicArray(CODEDYNAMICOBJECT_TYPE.GAMEOBJECT, "parts");
parts.gameObjects = new GameObject[] { root, child };
container.arrays = new CodeDynamicArray[] { levels, parts };

container.Awake();
container.OnEnable();
container.Start();

new EventRecieverData(root, "OnEvent", "ping").Call();

// A chat message from the server, with fields that the client does not declare, read and written back.
byte[] received = { 0x08, 0x01, 0x12, 0x02, 0x68, 0x69 };
QhProtosSerializer model = new QhProtosSerializer();
Cm_Chat chat = (Cm_Chat)model.Deserialize(new MemoryStream(received), null, typeof(Cm_Chat));
MemoryStream sent = new MemoryStream();
model.Serialize(sent, chat);
Console.WriteLine("Cm_Chat received: {0}", BitConverter.ToString(received));
Console.WriteLine("Cm_Chat sent back: {0}", BitConverter.ToString(sent.ToArray()));
Console.WriteLine("  field 2 = {0}", Extensible.GetValue<string>(chat, 2));
