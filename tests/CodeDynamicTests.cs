/*
 * Exercises the dynamic script loader through the Unity stub. Before each test body runs, the
 * constructor resets the manager's singleton field and redirects standard error into a
 * StringWriter, so the messages that Debug.LogError writes there can be asserted; it then loads
 * the code assembly. Dispose puts the static configuration back to its defaults. Scripts are
 * attached by type name, either through AddScript or through a CodeDynamicMainCompnent container
 * whose Awake, OnEnable and Start the tests call by hand. Other tests cover loading a DLL from
 * disk, plain or zipped, the fallback to the test assembly, and calling methods and messages by
 * name.
 */
using System;
using System.IO;
using System.IO.Compression;
using UnityEngine;
using Xunit;

// CodeDynamicManager, DebugConfig and RuntimeCommon hold static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CodeDynamicTests : IDisposable
{
    /// <summary>
    /// Collects everything written to Console.Error during one test; an empty string at the end
    /// means no error was logged.
    /// </summary>
    readonly StringWriter errors = new StringWriter();
    /// <summary>
    /// Kept so that Dispose can hand Console.Error back to the real stream.
    /// </summary>
    readonly TextWriter consoleError = Console.Error;

    public CodeDynamicTests()
    {
        // Cleared before Instance is read, so a manager configured by an earlier test, for example
        // one holding a loaded DLL, is not reused.
        CodeDynamicManager._instance = null;
        // Redirected before LoadGameAssembly, so any error that this first load logs is captured
        // too.
        Console.SetError(errors);
        // With the dynamic settings at their defaults, this load is expected to give the test
        // assembly, as LoadGameAssemblyIsLocalByDefault asserts.
        CodeDynamicManager.Instance.LoadGameAssembly();
    }

    public void Dispose()
    {
        Console.SetError(consoleError);
        // Restores what SetDynamic changes; these settings are static and would otherwise steer
        // the next test's constructor load.
        DebugConfig.isDynamicDLL = false;
        RuntimeCommon.HttpPath = string.Empty;
        RuntimeCommon.PersistentDataDllPath = string.Empty;
        RuntimeCommon.DllFileName = string.Empty;
    }

    static CodeDynamicObject Value(string name, string value)
    {
        return new CodeDynamicObject(CODEDYNAMICOBJECT_TYPE.VALUE, name, value, null);
    }

    static CodeDynamicArray Values(string name, params string[] values)
    {
        CodeDynamicArray array = new CodeDynamicArray(CODEDYNAMICOBJECT_TYPE.VALUE, name);
        array.values = values;
        return array;
    }

    static CodeDynamicArray Objects(string name, params GameObject[] gameObjects)
    {
        CodeDynamicArray array = new CodeDynamicArray(CODEDYNAMICOBJECT_TYPE.GAMEOBJECT, name);
        array.gameObjects = gameObjects;
        return array;
    }

    /// <summary>
    /// Attaches TestScript by name to a fresh GameObject and returns the added component; objects
    /// or arrays may be null when a test needs only one kind.
    /// </summary>
    static TestScript Script(CodeDynamicObject[] objects, CodeDynamicArray[] arrays)
    {
        GameObject go = new GameObject("Scripted");
        CodeDynamicManager.Instance.AddScript(go, "TestScript", objects, arrays);
        return (TestScript)go.GetComponent(typeof(TestScript));
    }

    /// <summary>
    /// Switches the loader to the dynamic path, reading from the given directory a file named
    /// Code.zip, unless the caller changes DllFileName afterwards.
    /// </summary>
    void SetDynamic(string directory)
    {
        DebugConfig.isDynamicDLL = true;
        RuntimeCommon.HttpPath = "http://localhost/";
        RuntimeCommon.PersistentDataDllPath = directory + "/";
        RuntimeCommon.DllFileName = "Code.zip";
    }

    [Fact]
    public void LoadGameAssemblyIsLocalByDefault()
    {
        Assert.Same(typeof(CodeDynamicManager).Assembly, CodeDynamicManager.Instance.CodeAssembly);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void LoadGameAssemblyLoadsTheDownloadedDll(bool zipped)
    {
        // A new temporary directory for each run keeps the copied or zipped DLL from meeting files
        // left by an earlier run.
        string directory = Directory.CreateTempSubdirectory().FullName;
        string dll = Path.Combine(AppContext.BaseDirectory, "ScriptDll.dll");
        SetDynamic(directory);
        // Both forms are covered: Code.zip holding a ScriptDll.dll entry, or the bare DLL, for
        // which DllFileName is renamed to match the copied file.
        if (zipped)
        {
            using (ZipArchive zip = ZipFile.Open(Path.Combine(directory, "Code.zip"), ZipArchiveMode.Create))
                zip.CreateEntryFromFile(dll, "ScriptDll.dll");
        }
        else
        {
            RuntimeCommon.DllFileName = "ScriptDll.dll";
            File.Copy(dll, Path.Combine(directory, "ScriptDll.dll"));
        }

        // Loaded again because the constructor's load ran before SetDynamic, with the default
        // settings.
        CodeDynamicManager.Instance.LoadGameAssembly();
        GameObject go = new GameObject("Dynamic");
        CodeDynamicManager.Instance.AddScript(go, "DllScript", null, null);

        Assert.NotSame(typeof(CodeDynamicManager).Assembly, CodeDynamicManager.Instance.CodeAssembly);
        // The type is looked up in CodeAssembly, so finding a component of that type shows the
        // script came from the loaded DLL.
        Assert.NotNull(go.GetComponent(CodeDynamicManager.Instance.CodeAssembly.GetType("DllScript")));
    }

    [Fact]
    public void LoadGameAssemblyFallsBackToLocalWithoutTheZip()
    {
        // Nothing is placed in the directory, so the loader has no file to read.
        SetDynamic(Directory.CreateTempSubdirectory().FullName);

        CodeDynamicManager.Instance.LoadGameAssembly();

        Assert.Same(typeof(CodeDynamicManager).Assembly, CodeDynamicManager.Instance.CodeAssembly);
        // The logged wording, double space included, is matched exactly.
        Assert.Contains("LoadAssembly  Buffer is error", errors.ToString());
    }

    [Fact]
    public void AwakeAndOnEnableAddTheScriptOnceAndInitializeChildren()
    {
        GameObject root = new GameObject("Root");
        GameObject child = new GameObject("Child");
        // Parenting adds the child to the root's children list, which GetComponentsInChildren
        // walks.
        child.transform.parent = root.transform;
        CodeDynamicMainCompnent container = root.AddComponent<CodeDynamicMainCompnent>();
        container._scriptName = "TestScript";
        child.AddComponent<CodeDynamicMainCompnent>()._scriptName = "ChildScript";

        // Only the root's container is called, yet the child must also get its ChildScript, and
        // the extra OnEnable after Awake must not add a second TestScript.
        container.Awake();
        container.OnEnable();

        Assert.Single(root.GetComponentsInChildren<TestScript>());
        Assert.Single(child.GetComponentsInChildren<ChildScript>());
        Assert.Equal("", errors.ToString());
    }

    [Theory]
    [InlineData("", "scriptName is null")]
    [InlineData("Missing", "class type is null")]
    [InlineData("NotAScript", "is not subclass of MonoBehaviour")]
    public void AddScriptRefusesWhatIsNotAScript(string scriptName, string error)
    {
        GameObject go = new GameObject("Refused");
        CodeDynamicMainCompnent container = go.AddComponent<CodeDynamicMainCompnent>();
        container._scriptName = scriptName;

        container.Awake();

        Assert.Contains(error, errors.ToString());
        // Exactly one component besides the Transform may remain, the container itself, so a
        // refused name adds nothing.
        Assert.Single(go.GetComponentsInChildren<Component>(), c => !(c is Transform));
    }

    [Fact]
    public void AssignObjectsFillsReferencesAndValues()
    {
        GameObject other = new GameObject("Other");
        Marker marker = other.AddComponent<Marker>();
        Body body = other.AddComponent<Body>();
        // One GameObject feeds four fields of different types, so the field type decides whether
        // the object, its Transform or one of its components is assigned. Each number lies outside
        // the range of the next smaller type, for example 200 exceeds sbyte's 127 and 4000000000
        // exceeds int, so it must be parsed as the field's own type.
        CodeDynamicObject[] objects =
        {
            new CodeDynamicObject(CODEDYNAMICOBJECT_TYPE.GAMEOBJECT, "go", null, other),
            new CodeDynamicObject(CODEDYNAMICOBJECT_TYPE.GAMEOBJECT, "tr", null, other),
            new CodeDynamicObject(CODEDYNAMICOBJECT_TYPE.GAMEOBJECT, "marker", null, other),
            new CodeDynamicObject(CODEDYNAMICOBJECT_TYPE.GAMEOBJECT, "body", null, other),
            Value("f", "1.5"), Value("d", "2.25"), Value("s", "text"), Value("b", "true"),
            Value("sb", "-8"), Value("by", "200"), Value("sh", "-300"), Value("us", "60000"),
            Value("i", "-70000"), Value("ui", "4000000000"), Value("l", "-5000000000"), Value("ul", "18000000000000000000"),
            Value("color", "1,0.5,0,1"), Value("v2", "1,2"), Value("v3", "1,2,3"), Value("v4", "1,2,3,4"),
        };

        TestScript script = Script(objects, null);

        Assert.Same(other, script.go);
        Assert.Same(other.transform, script.tr);
        Assert.Same(marker, script.marker);
        Assert.Same(body, script.body);
        // Boxed values are compared by type as well: a float 1.5f would not equal a double 1.5.
        Assert.Equal(new object[] { 1.5f, 2.25, "text", true, (sbyte)-8, (byte)200, (short)-300, (ushort)60000, -70000, 4000000000u, -5000000000L, 18000000000000000000ul },
            new object[] { script.f, script.d, script.s, script.b, script.sb, script.by, script.sh, script.us, script.i, script.ui, script.l, script.ul });
        Assert.Equal(new Color(1f, 0.5f, 0f, 1f), script.color);
        Assert.Equal(new Vector2(1, 2), script.v2);
        Assert.Equal(new Vector3(1, 2, 3), script.v3);
        Assert.Equal(new Vector4(1, 2, 3, 4), script.v4);
        Assert.Equal("", errors.ToString());
    }

    [Fact]
    public void AssignObjectsLogsMissingFieldsAndComponentsAndFillsTheRest()
    {
        // An unknown field name and a GameObject without a Marker come before a valid entry,
        // showing that errors are logged while later entries are still assigned.
        CodeDynamicObject[] objects =
        {
            Value("nothing", "1"),
            new CodeDynamicObject(CODEDYNAMICOBJECT_TYPE.GAMEOBJECT, "marker", null, new GameObject("Bare")),
            Value("i", "7"),
        };

        TestScript script = Script(objects, null);

        Assert.Contains("FieldInfo is null   nothing", errors.ToString());
        Assert.Contains("SetFieldValue Fail", errors.ToString());
        Assert.Null(script.marker);
        Assert.Equal(7, script.i);
    }

    [Fact]
    public void AColorWithTheWrongCountOfNumbersIsWhite()
    {
        // Two numbers instead of four give Color.white rather than a partial color.
        Assert.Equal(Color.white, Script(new[] { Value("color", "1,0.5") }, null).color);
    }

    [Fact]
    public void AssignWidgetsFillsArrays()
    {
        GameObject first = new GameObject("First");
        GameObject second = new GameObject("Second");
        Marker[] markers = { first.AddComponent<Marker>(), second.AddComponent<Marker>() };
        Body[] bodies = { first.AddComponent<Body>(), second.AddComponent<Body>() };
        // Each GAMEOBJECT entry is converted element by element into the array field's element
        // type, as single fields are.
        CodeDynamicArray[] arrays =
        {
            Objects("gos", first, second), Objects("trs", first, second), Objects("markers", first, second), Objects("bodies", first, second),
            Values("fs", "1.5"), Values("ds", "2.5"), Values("ss", "a", "b"), Values("bs", "true", "false"),
            Values("sbs", "-1"), Values("bys", "255"), Values("shs", "-2"), Values("uss", "65535"),
            Values("iss", "1", "2"), Values("uis", "3"), Values("ls", "-4"), Values("uls", "5"),
            Values("colors", "0,0,1,1"), Values("v2s", "1,2"), Values("v3s", "1,2,3"), Values("v4s", "1,2,3,4"),
        };

        TestScript script = Script(null, arrays);

        Assert.Equal(new[] { first, second }, script.gos);
        Assert.Equal(new[] { first.transform, second.transform }, script.trs);
        Assert.Equal(markers, script.markers);
        Assert.Equal(bodies, script.bodies);
        // iss has two elements, so its second one is checked to show that every value is
        // converted, not only the first.
        Assert.Equal(new object[] { 1.5f, 2.5, "a", true, (sbyte)-1, (byte)255, (short)-2, (ushort)65535, 2, 3u, -4L, 5ul },
            new object[] { script.fs[0], script.ds[0], script.ss[0], script.bs[0], script.sbs[0], script.bys[0], script.shs[0], script.uss[0], script.iss[1], script.uis[0], script.ls[0], script.uls[0] });
        Assert.Equal(new[] { new Color(0, 0, 1, 1) }, script.colors);
        Assert.Equal(new[] { new Vector2(1, 2) }, script.v2s);
        Assert.Equal(new[] { new Vector3(1, 2, 3) }, script.v3s);
        Assert.Equal(new[] { new Vector4(1, 2, 3, 4) }, script.v4s);
        Assert.Equal("", errors.ToString());
    }

    [Fact]
    public void AssignWidgetsLogsAFieldThatIsNotAnArray()
    {
        // An array entry aimed at the int field i is logged and skipped, and the entry after it is
        // still assigned.
        TestScript script = Script(null, new[] { Values("i", "1"), Values("iss", "2") });

        Assert.Contains("不是数组", errors.ToString());
        Assert.Equal(0, script.i);
        Assert.Equal(new[] { 2 }, script.iss);
    }

    [Fact]
    public void StartCallsOnStartOnceAndRemovesTheContainer()
    {
        GameObject go = new GameObject("Started");
        CodeDynamicMainCompnent container = go.AddComponent<CodeDynamicMainCompnent>();
        container._scriptName = "TestScript";
        container.Awake();

        // After Start, OnStart must have run exactly once and the container must be gone from the
        // GameObject.
        container.Start();

        Assert.Equal(1, ((TestScript)go.GetComponent(typeof(TestScript))).started);
        Assert.Null(go.GetComponent(typeof(CodeDynamicMainCompnent)));
    }

    [Fact]
    public void CallMethodsByName()
    {
        TestScript script = Script(null, null);
        CodeDynamicManager manager = CodeDynamicManager.Instance;

        // CallMethod passes the trailing arguments to an instance method and returns its result, 2
        // + 3 = 5; CallMethodStatic finds the method by type name, 2 * 4 = 8.
        Assert.Equal(5, manager.CallMethod(script, "Add", 2, 3));
        Assert.Equal(8, manager.CallMethodStatic("TestScript", "Twice", 4));
        // The array reaches Sum as its single parameter, so args is {1, 2} and received becomes 3.
        manager.CallMethodArray(script, "Sum", new object[] { 1, 2 });
        Assert.Equal(3, script.received);
    }

    [Fact]
    public void EventRecieverDataSendsToTheReciever()
    {
        TestScript script = Script(null, null);

        // Without a value Ping runs; with 42, Take receives it.
        new EventRecieverData(script.gameObject, "Ping").Call();
        Assert.Equal("ping", script.received);
        new EventRecieverData(script.gameObject, "Take", 42).Call();
        Assert.Equal(42, script.received);
        // A name that no script defines must log nothing.
        new EventRecieverData(script.gameObject, "NoSuchMethod").Call();
        Assert.Equal("", errors.ToString());
    }
}
