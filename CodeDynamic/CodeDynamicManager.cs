/*
 * Loads a code assembly and attaches its MonoBehaviour types to GameObjects by class name through
 * reflection. The lazily created singleton keeps the assembly chosen by LoadGameAssembly. That is
 * either the running program's own assembly or one read from a zipped buffer or file at the
 * persistent data path. LoadGameAssembly has to run first: until then CodeAssembly is null, and
 * AddScript and CallInitMethod only log an error. AddScript adds the component and then copies
 * serialized values into its public fields, single values before arrays. CallInitMethod later
 * finds that component and invokes its public OnStart. EventRecieverData is a separate
 * serializable SendMessage target.
 */
using System;
using System.Reflection;

using UnityEngine;

public class CodeDynamicManager
{
    /// <summary>
    /// Stays null until LoadGameAssembly runs. After that call it is always non-null, because every
    /// failure path falls back to this class's own assembly.
    /// </summary>
    Assembly mCodeAssembly;

    public static CodeDynamicManager _instance = null;
    /// <summary>
    /// Creates the instance on first access; `_instance` is public, so it can also be assigned
    /// directly.
    /// </summary>
    public static CodeDynamicManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new CodeDynamicManager();
            }

            return _instance;
        }
    }

    public Assembly CodeAssembly
    {
        get
        {
            return mCodeAssembly;
        }
    }

    /// <summary>
    /// The path is the plain concatenation of the persistent DLL directory and the DLL file name;
    /// the directory value must supply any separator.
    /// </summary>
    public void LoadGameAssembly()
    {
        mCodeAssembly = LoadAssembly(RuntimeCommon.PersistentDataDllPath + RuntimeCommon.DllFileName);
    }

    Assembly LoadAssembly(string fileName)
    {
        Assembly result = null;
        Debug.Log(string.Format("AssemblyPath = {0}", fileName));

        // Uses the assembly already loaded on iOS, when DebugConfig.isDynamicDLL is off, or when
        // RuntimeCommon.HttpPath is empty.
        if (Application.platform == RuntimePlatform.IPhonePlayer || !DebugConfig.isDynamicDLL || string.IsNullOrEmpty(RuntimeCommon.HttpPath))
        {
            Debug.Log("Assembly Load Local");
            result = this.GetType().Assembly;
        }
        else
        {
            try
            {
                // A null buffer falls back to loading the file directly from the same path.
                byte[] buffer = RuntimeCommon.GetNormalBufferFromZip(fileName);

                if (buffer != null)
                    Debug.Log(string.Format("LoadAssembly  Buffer Length = ({0})", buffer.Length));
                else
                    Debug.Log("LoadAssembly  Buffer is null ");

                if (buffer == null)
                {
                    try
                    {
                        // LoadFrom reads the path as an assembly file; any exception drops back to
                        // this program's own assembly.
                        result = Assembly.LoadFrom(fileName);
                    }
                    catch (Exception ex)
                    {
                        LogError("LoadAssembly  Buffer is error FileName : {0}   {1}", fileName, ex.ToString());
                        result = this.GetType().Assembly;
                    }
                }
                else
                    result = Assembly.Load(buffer);
            }
            catch (Exception e)
            {
                LogError("LoadAssembly is error FileName : {0}   {1}", fileName, e.ToString());
                result = this.GetType().Assembly;
            }
        }

        return result;
    }


    /// <summary>
    /// Log日志 发送
    /// </summary>
    /// <param name="format"></param>
    /// <param name="args"></param>
    public void LogError(object obj, FieldInfo field, string format, params object[] args)
    {
        // With a null target it logs only the formatted message. With a Component target it adds
        // the GameObject name, class name and field; for other objects it adds the class and
        // field. A FieldInfo prints as type plus name, for example "Int32 count", and a null field
        // prints as empty text.
        if (obj == null)
        {
            RuntimeCommon.LogError(string.Format(format, args));

            return;
        }

        if (obj.GetType().IsSubclassOf(typeof(Component)))
        {
            RuntimeCommon.LogError(string.Format("GameObject : {0}  ClassName : {1}  FieldName : {2}  {3}", (obj as Component).gameObject.name, obj.GetType().Name, field, string.Format(format, args)));
        }
        else
        {
            RuntimeCommon.LogError(string.Format("ClassName : {0}  FieldName : {1}  {2}", obj.GetType().Name, field, string.Format(format, args)));
        }
    }

    /// <summary>
    /// 输出Log
    /// </summary>
    /// <param name="format"></param>
    /// <param name="args"></param>
    public void LogError(string format, params object[] args)
    {
        // Chosen by overload resolution whenever the second argument is not a FieldInfo, for
        // example a file name string.
        RuntimeCommon.LogError(string.Format(format, args));
    }

    /// <summary>
    /// 添加脚本  
    /// </summary>
    /// <param name="scriptName"></param>
    public void AddScript(GameObject gameObject, string scriptName, CodeDynamicObject[] objects, CodeDynamicArray[] arrays)
    {
        // Each check logs and returns without adding anything, so a failed lookup leaves the
        // GameObject unchanged.
        if (gameObject == null || CodeAssembly == null)
        {
            RuntimeCommon.LogError("CodeDynamicManager AddScript: gameobject || CodeAssembly is null");
            return;
        }

        if (string.IsNullOrEmpty(scriptName))
        {
            RuntimeCommon.LogError("CodeDynamicManager AddScript: scriptName is null " + gameObject.name);
            return;
        }

        // Assembly.GetType needs the namespace-qualified type name and returns null when no type
        // matches.
        Type t = CodeAssembly.GetType(scriptName);

        if (t == null)
        {
            RuntimeCommon.LogError(string.Format("CodeDynamicManager AddScript: class type is null {0}   gameObject {1}", scriptName, gameObject.ToString()));
            return;
        }

        // IsSubclassOf is false for MonoBehaviour itself, so only derived script types can be
        // added.
        if (t.IsSubclassOf(typeof(MonoBehaviour)) == false)
        {
            RuntimeCommon.LogError(string.Format("CodeDynamicManager AddScript: class type is not subclass of MonoBehaviour  {0}", scriptName));
            return;
        }

        // AddComponent adds a new instance on every call; only the container's isInitialized flag
        // stops duplicates.
        Component component = gameObject.AddComponent(t);
        if (component == null)
        {
            RuntimeCommon.LogError("CodeDynamicManager AddScript: component is null   " + scriptName);
            return;
        }

        // Single fields are assigned before arrays, so an array entry naming the same field
        // overwrites the single value.
        if (objects != null)
            AssignObjects(component, objects);

        if (arrays != null)
            assignWidgets(component, arrays);
    }

    /// <summary>
    /// 执行类的方法
    /// </summary>
    /// <param name="gameObject"></param>
    /// <param name="scriptName"></param>
    public void CallInitMethod(GameObject gameObject, string scriptName)
    {
        if (gameObject == null || CodeAssembly == null)
        {
            RuntimeCommon.LogError("gameobject || CodeAssembly is null");
            return;
        }

        if (string.IsNullOrEmpty(scriptName))
        {
            RuntimeCommon.LogError("scriptName is null " + gameObject.name);
            return;
        }

        // Looks the type up again by name, so scriptName must match the name used in AddScript.
        Type t = CodeAssembly.GetType(scriptName);

        if (t == null)
        {
            RuntimeCommon.LogError("class type is null   " + scriptName);
            return;
        }

        if (t.IsSubclassOf(typeof(MonoBehaviour)) == false)
        {
            RuntimeCommon.LogError(string.Format("class type is not subclass of MonoBehaviour  {0}", scriptName));
            return;
        }

        // GetComponent returns the first component of that type, normally the one AddScript added.
        Component component = gameObject.GetComponent(t);

        if (component == null)
        {
            RuntimeCommon.LogError("component is null   " + scriptName);
            return;
        }

        // Invokes a public instance method named OnStart with no arguments. A type without one is
        // logged by CallMethod, and an OnStart that takes parameters makes Invoke throw.
        CallMethod(component, "OnStart");
    }

    /// <summary>
    /// 填充组件
    /// </summary>
    /// <param name="component"></param>
    public void AssignObjects(object component, CodeDynamicObject[] objects)
    {
        CodeDynamicObject codeobj;
        // Entries with an empty name are skipped silently. Each remaining entry is handled on its
        // own, so one failing entry does not stop the rest.
        for (int i = 0; i < objects.Length; ++i)
        {
            codeobj = objects[i];

            string name = codeobj.name;
            if (!string.IsNullOrEmpty(name))
            {
                // GetField without binding flags finds only public fields.
                FieldInfo field = component.GetType().GetField(name);
                if (field != null)
                {
                    try
                    {
                        // SetFieldValue throws on any unsupported type or parse failure; the catch
                        // logs it and leaves that field unchanged.
                        SetFieldValue(component, field, codeobj);
                    }
                    catch (Exception e)
                    {
                        LogError(component, field, "SetFieldValue Fail  {0}", e.ToString());
                    }
                }
                else
                {
                    LogError(component, field, " FieldInfo is null   {0}", name);
                }
            }
        }
    }

    /// <summary>
    /// 设置值
    /// </summary>
    /// <param name="field"></param>
    public void SetFieldValue(object component, FieldInfo field, CodeDynamicObject codeobj)
    {
        try
        {
            if (component == null ||field == null ||codeobj == null)
                throw new Exception("component == null || field == null || codeobj == null ");

            // A GameObject reference takes priority over the string value: an entry with both set
            // never reads `value`.
            if (codeobj.gameObject != null)
            {
                if (field.FieldType == typeof(GameObject))
                {
                    field.SetValue(component, codeobj.gameObject);
                }
                else if (field.FieldType == typeof(Transform))
                {
                    field.SetValue(component, codeobj.gameObject.transform);
                }
                //如果值是继承于MonoBehaviour
                else if (field.FieldType.IsSubclassOf(typeof(MonoBehaviour)))
                {
                    Component tempComponent = codeobj.gameObject.GetComponent(field.FieldType);
                    if (tempComponent == null)
                        throw new Exception(string.Format("目标类型的组件 不存在  {0}", field.FieldType));

                    field.SetValue(component, codeobj.gameObject.GetComponent(field.FieldType));
                }
                //如果值继承于Component
                else if (field.FieldType.IsSubclassOf(typeof(Component)))
                {
                    Component tempComponent = codeobj.gameObject.GetComponent(field.FieldType);
                    if (tempComponent == null)
                        throw new Exception(string.Format("目标类型的组件 不存在  {0}", field.FieldType));

                    field.SetValue(component, codeobj.gameObject.GetComponent(field.FieldType));
                }
                else
                {
                    throw new Exception(string.Format("无法识别的类型  {0}", field.FieldType));
                }

                return;
            }

            // Text values are parsed according to the field's exact type with the standard Parse
            // methods, which use the current culture and throw on malformed or out-of-range input.
            // For example, "300" into a byte field throws OverflowException.
            if (!string.IsNullOrEmpty(codeobj.value))
            {
                if (field.FieldType == typeof(float))
                {
                    field.SetValue(component, float.Parse(codeobj.value));
                }
                else if(field.FieldType == typeof(double))
                {
                    field.SetValue(component, double.Parse(codeobj.value));
                }
                else if(field.FieldType == typeof(string))
                {
                    field.SetValue(component, codeobj.value);
                }
                else if(field.FieldType == typeof(bool))
                {
                    field.SetValue(component, bool.Parse(codeobj.value));
                }
                else if(field.FieldType == typeof(sbyte))
                {
                    field.SetValue(component, sbyte.Parse(codeobj.value));
                }
                else if(field.FieldType == typeof(byte))
                {
                    field.SetValue(component, byte.Parse(codeobj.value));
                }
                else if(field.FieldType == typeof(short))
                {
                    field.SetValue(component, short.Parse(codeobj.value));
                }
                else if(field.FieldType == typeof(ushort))
                {
                    field.SetValue(component, ushort.Parse(codeobj.value));
                }
                else if(field.FieldType == typeof(int))
                {
                    field.SetValue(component, int.Parse(codeobj.value));
                }
                else if(field.FieldType == typeof(uint))
                {
                    field.SetValue(component, uint.Parse(codeobj.value));
                }
                else if(field.FieldType == typeof(long))
                {
                    field.SetValue(component, long.Parse(codeobj.value));
                }
                else if(field.FieldType == typeof(ulong))
                {
                    field.SetValue(component, ulong.Parse(codeobj.value));
                }
                else if (field.FieldType == typeof(Color))
                {
                    // Color and vector text is converted by RuntimeCommon helpers, passing white
                    // or zero as the default value.
                    field.SetValue(component, RuntimeCommon.GetColor(codeobj.value, Color.white));
                }
                else if (field.FieldType == typeof(Vector2))
                {
                    field.SetValue(component, RuntimeCommon.GetVector2(codeobj.value, Vector2.zero));
                }
                else if (field.FieldType == typeof(Vector3))
                {
                    field.SetValue(component, RuntimeCommon.GetVector3(codeobj.value, Vector3.zero));
                }
                else if (field.FieldType == typeof(Vector4))
                {
                    field.SetValue(component, RuntimeCommon.GetVector4(codeobj.value, Vector4.zero));
                }
                else
                {
                    // Any other field type receives the result of int.Parse, and SetValue must
                    // accept a boxed int for that field.
                    field.SetValue(component, int.Parse(codeobj.value));
                }

                return;
            }

            // Reached only when the entry has neither a GameObject nor a non-empty value.
            throw new Exception("codeobj.objectTarget == null && codeobj.objectValue");
        }
        catch (Exception e)
        {
            // Rethrows to the caller, where AssignObjects logs it with the component and field.
            throw e;
        }
    }

    /// <summary>
    /// 动态数组
    /// </summary>
    /// <param name="obj"></param>
    public void assignWidgets(object obj, CodeDynamicArray[] arrays)
    {
        // Each entry runs inside its own try block, so a bad entry is logged and the loop moves
        // on. Entries with empty names, missing public fields or non-array fields are skipped.
        for (int i = 0; i < arrays.Length; ++i)
        {
            CodeDynamicArray widgetMacheData = arrays[i];
            try
            {
                if (string.IsNullOrEmpty(widgetMacheData.name))
                    continue;

                FieldInfo field = obj.GetType().GetField(widgetMacheData.name);
                if (field == null)
                {
                    LogError(obj, field, "获取的字段为空  {0}", widgetMacheData.name);
                    continue;
                }

                if (!field.FieldType.IsArray)
                {
                    LogError(obj, field, "字段 {0} 不是数组", widgetMacheData.name);
                    continue;
                }

                // The GAMEOBJECT type reads `gameObjects`; every other type reads the `values`
                // strings. An empty source array leaves the field's current value untouched.
                if (widgetMacheData.type == CODEDYNAMICOBJECT_TYPE.GAMEOBJECT)
                {
                    if (widgetMacheData.gameObjects.Length > 0)
                    {
                        if (field.FieldType.GetElementType() == typeof(GameObject))
                        {
                            // Stores the serialized array instance itself, so the field and the
                            // CodeDynamicArray share one array.
                            field.SetValue(obj, widgetMacheData.gameObjects);
                        }
                        else if (field.FieldType.GetElementType() == typeof(Transform))
                        {
                            // Transform and component element types are converted by
                            // RuntimeCommon.getMonoBehaviourByObject, which is given the element
                            // type to look up.
                            field.SetValue(obj, RuntimeCommon.getMonoBehaviourByObject(widgetMacheData.gameObjects, typeof(Transform)));
                        }
                        //如果值是继承于MonoBehaviour
                        else if (field.FieldType.GetElementType().IsSubclassOf(typeof(MonoBehaviour)))
                        {
                            field.SetValue(obj, RuntimeCommon.getMonoBehaviourByObject(widgetMacheData.gameObjects, field.FieldType.GetElementType()));
                        }
                        //如果值继承于Component
                        else if (field.FieldType.GetElementType().IsSubclassOf(typeof(Component)))
                        {
                            field.SetValue(obj, RuntimeCommon.getMonoBehaviourByObject(widgetMacheData.gameObjects, field.FieldType.GetElementType()));
                        }
                        else
                        {
                            // Unsupported element types are logged, and the field is not assigned.
                            LogError(obj, field, "数组不被支持的类型  {0}", field.FieldType);
                        }
                    }
                }
                else
                {
                    if (widgetMacheData.values.Length > 0)
                    {
                        if (field.FieldType == typeof(float[]))
                        {
                            // Array.ConvertAll parses every element before SetValue runs, so one
                            // bad element leaves the whole field unchanged. For example, {"1",
                            // "x"} for an int[] field throws FormatException on "x", and the catch
                            // below logs it.
                            field.SetValue(obj,  Array.ConvertAll(widgetMacheData.values,s => float.Parse(s)));
                        }
                        else if (field.FieldType == typeof(double[]))
                        {
                            field.SetValue(obj, Array.ConvertAll(widgetMacheData.values, s => double.Parse(s)));
                        }
                        else if (field.FieldType == typeof(string[]))
                        {
                            // Assigns the same string[] instance held by the CodeDynamicArray.
                            field.SetValue(obj, widgetMacheData.values);
                        }
                        else if (field.FieldType == typeof(bool[]))
                        {
                            field.SetValue(obj, Array.ConvertAll(widgetMacheData.values, s => bool.Parse(s)));
                        }
                        else if (field.FieldType == typeof(sbyte[]))
                        {
                            field.SetValue(obj, Array.ConvertAll(widgetMacheData.values, s => sbyte.Parse(s)));
                        }
                        else if (field.FieldType == typeof(byte[]))
                        {
                            field.SetValue(obj, Array.ConvertAll(widgetMacheData.values, s => byte.Parse(s)));
                        }
                        else if (field.FieldType == typeof(short[]))
                        {
                            field.SetValue(obj, Array.ConvertAll(widgetMacheData.values, s => short.Parse(s)));
                        }
                        else if (field.FieldType == typeof(ushort[]))
                        {
                            field.SetValue(obj, Array.ConvertAll(widgetMacheData.values, s => ushort.Parse(s)));
                        }
                        else if (field.FieldType == typeof(int[]))
                        {
                            field.SetValue(obj, Array.ConvertAll(widgetMacheData.values, s => int.Parse(s)));
                        }
                        else if (field.FieldType == typeof(uint[]))
                        {
                            field.SetValue(obj, Array.ConvertAll(widgetMacheData.values, s => uint.Parse(s)));
                        }
                        else if (field.FieldType == typeof(long[]))
                        {
                            field.SetValue(obj, Array.ConvertAll(widgetMacheData.values, s => long.Parse(s)));
                        }
                        else if (field.FieldType == typeof(ulong[]))
                        {
                            field.SetValue(obj, Array.ConvertAll(widgetMacheData.values, s => ulong.Parse(s)));
                        }
                        else if (field.FieldType == typeof(Color[]))
                        {
                            field.SetValue(obj, Array.ConvertAll(widgetMacheData.values, s => RuntimeCommon.GetColor(s, Color.white)));
                        }
                        else if (field.FieldType == typeof(Vector2[]))
                        {
                            field.SetValue(obj, Array.ConvertAll(widgetMacheData.values, s => RuntimeCommon.GetVector2(s, Vector2.zero)));
                        }
                        else if (field.FieldType == typeof(Vector3[]))
                        {
                            field.SetValue(obj, Array.ConvertAll(widgetMacheData.values, s => RuntimeCommon.GetVector3(s, Vector3.zero)));
                        }
                        else if (field.FieldType == typeof(Vector4[]))
                        {
                            field.SetValue(obj, Array.ConvertAll(widgetMacheData.values, s => RuntimeCommon.GetVector4(s, Vector4.zero)));
                        }
                        else
                        {
                            // Array fields of any other type receive an int[] parsed from the
                            // values.
                            field.SetValue(obj, Array.ConvertAll(widgetMacheData.values, s => int.Parse(s)));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogError(obj, null, "assignWidgets is error {0}", e.ToString());
            }
        }
    }

    /// <summary>
    /// Returns the invoked method's return value, or null when the target or name is missing or no
    /// public method of that name exists. GetMethod throws AmbiguousMatchException when the name is
    /// overloaded.
    /// </summary>
    public object CallMethod(object obj, string methodName, params object[] args)
    {
        if (obj == null || string.IsNullOrEmpty(methodName))
        {
            return null;
        }

        MethodInfo method = obj.GetType().GetMethod(methodName);
        if (method == null)
        {
            LogError("CallMethod MethodInfo is not find  ClassName : {0}   MethodName : {1}", obj.GetType().Name, methodName);
            return null;
        }

        return method.Invoke(obj, args);
    }

    /// <summary>
    /// 执行类的方法
    /// </summary>
    /// <param name="className"></param>
    /// <param name="methodName"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    public object CallMethodStatic(string className, string methodName, params object[] args)
    {
        // Resolves the class by name in the loaded assembly and invokes the method with a null
        // target, so only static methods can succeed.
        if (CodeAssembly == null)
        {
            LogError("CodeAssembly is null");
            return null;
        }

        Type t = CodeAssembly.GetType(className);

        if (t == null)
        {
            LogError("CallMethodStatic type not find  className : {0}   MethodName : {1}", className, methodName);
            return null;
        }

        MethodInfo method = t.GetMethod(methodName);

        if (method == null)
        {
            LogError("CallMethodStatic MethodInfo not find  className : {0}    MethodName : {1}", className, methodName);
            return null;
        }

        return method.Invoke(null, args);
    }

    /// <summary>
    /// 执行类的方法
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="methodName"></param>
    /// <param name="args"></param>
    public void CallMethodArray(object obj, string methodName, object[] args)
    {
        // Returns nothing and only logs when no public method of that name is found.
        if (obj == null || string.IsNullOrEmpty(methodName))
        {
            return;
        }

        MethodInfo method = obj.GetType().GetMethod(methodName);
        if (method == null)
        {
            LogError("CallMethodArray MethodInfo is not find  ClassName : {0}   MethodName : {1}", obj.GetType().Name, methodName);
            return;
        }

        // Wraps the whole array as a single argument, so the target must take one object[]
        // parameter. For example, args {1, "a"} arrive as one array of length 2.
        method.Invoke(obj, new object[] { args });
    }
}

/// <summary>
/// Holds a GameObject, a method name and an optional argument for a deferred SendMessage call.
/// </summary>
[Serializable]
public class EventRecieverData
{
    public GameObject reciever;

    /// <summary>
    /// 接收函数的名字
    /// </summary>
    public string function = string.Empty;

    /// <summary>
    /// 接收函数的值
    /// </summary>
    public object message;

    /// <summary>
    /// Leaves message null, so Call sends without an argument.
    /// </summary>
    public EventRecieverData(GameObject reciever, string function)
    {
        this.reciever = reciever;
        this.function = function;
    }

    public EventRecieverData(GameObject reciever, string function, object message)
    {
        this.reciever = reciever;
        this.function = function;
        this.message = message;
    }

    /// <summary>
    /// Does nothing when the receiver is null or the function name is empty. A null message selects
    /// the parameterless SendMessage. DontRequireReceiver means a receiver without the method
    /// produces no error.
    /// </summary>
    public void Call()
    {
        if (reciever == null || string.IsNullOrEmpty(function))
            return;

        if (message == null)
            reciever.SendMessage(function, SendMessageOptions.DontRequireReceiver);
        else
            reciever.SendMessage(function, message, SendMessageOptions.DontRequireReceiver);
    }
}
