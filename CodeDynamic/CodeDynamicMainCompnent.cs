/*
 * Attaches a script type, chosen by name from the loaded code assembly, to this GameObject at
 * runtime and fills its public fields from the serialized `objects` and `arrays` descriptions.
 * Awake and OnEnable both call Initialize, which attaches the script here and then in every
 * descendant container. In Start, the container has CodeDynamicManager invoke the attached
 * script's OnStart once and then destroys itself, leaving only the attached script.
 * `CodeDynamicManager.Instance` must already hold an assembly, or the manager logs an error and
 * nothing is added.
 */
using UnityEngine;
using System;

/// <summary>
/// 运行时的动态代码的容器
/// </summary>
[AddComponentMenu("AlleFen/AddCodeDynamic")]
public class CodeDynamicMainCompnent : MonoBehaviour
{
    /// <summary>
    /// Set by the first AddScript call, so Awake, OnEnable and parent Initialize calls together add
    /// the script component only once per container.
    /// </summary>
    public bool isInitialized;
    /// <summary>
    /// Guards Start, so the script's OnStart is requested at most once.
    /// </summary>
    protected bool isCalled;
    public string _scriptName = string.Empty;
    /// <summary>
    /// Single-value field assignments forwarded to CodeDynamicManager.AddScript, which applies them
    /// by field name.
    /// </summary>
    public CodeDynamicObject[] objects = new CodeDynamicObject[0];
    /// <summary>
    /// Array field assignments, applied after `objects` by the manager.
    /// </summary>
    public CodeDynamicArray[] arrays = new CodeDynamicArray[0];
    
    /// <summary>
    /// GameObject附加动态的脚本
    /// </summary>
    public void AddScript()
    {
        if (isInitialized)
            return;
        isInitialized = true;
        CodeDynamicManager.Instance.AddScript(gameObject, _scriptName, objects, arrays);
    }

    public void OnEnable()
    {
        Initialize();
    }

    public void Awake()
    {
        Initialize();
    }

    public void Initialize()
    {
        AddScript();
        // GetComponentsInChildren also returns this object's own component, and by default skips
        // inactive children.
        CodeDynamicMainCompnent[] children = GetComponentsInChildren<CodeDynamicMainCompnent>();
        for (int i = 0; i < children.Length; i++)
        {
            // Skips this object's own component; AddScript already ran for it above.
            if (children[i].gameObject == gameObject)
                continue;
            // A child can be reached again through an intermediate container, but its
            // isInitialized flag turns that into a no-op.
            children[i].Initialize();
        }
    }

    /// <summary>
    /// GameObject调用指定的动态脚本方法
    /// </summary>
    public void Start()
    {
        if (!isCalled)
        {
            CodeDynamicManager.Instance.CallInitMethod(gameObject, _scriptName);
            isCalled = true;
        }
        // Removing the container after the call leaves only the attached script on the GameObject.
        DestroyImmediate(this);
    }
}

/// <summary>
/// 组件代码
/// </summary>
[Serializable]
public class CodeDynamicObject
{
    /// <summary>
    /// 对象类型
    /// </summary>
    public CODEDYNAMICOBJECT_TYPE type;
    /// <summary>
    /// 字段名称
    /// </summary>
    public string name;

    /// <summary>
    /// 类型的值
    /// </summary>
    public string value;

    public string describe = string.Empty;

    /// <summary>
    /// 是否写入注释
    /// </summary>
    public bool writeDescribe = false;

    /// <summary>
    /// 对象内容
    /// </summary>
    public GameObject gameObject;

    public CodeDynamicObject(CODEDYNAMICOBJECT_TYPE type, string name, string value, GameObject gameObject)
    {
        this.type = type;
        this.name = name;
        this.value = value;
        this.gameObject = gameObject;
    }
}

/// <summary>
/// 数组类型
/// </summary>
[Serializable]
public class CodeDynamicArray
{
    /// <summary>
    /// 类型
    /// </summary>
    public CODEDYNAMICOBJECT_TYPE type;

    /// <summary>
    /// 数组字段名称
    /// </summary>
    public string name;

    /// <summary>
    /// 值
    /// </summary>
    public string[] values;

    public string describe = string.Empty;

    /// <summary>
    /// 是否写注释
    /// </summary>
    public bool writeDescribe = false;

    /// <summary>
    /// 对象内容
    /// </summary>
    public GameObject[] gameObjects;

    public CodeDynamicArray(CODEDYNAMICOBJECT_TYPE type, string name)
    {
        this.type = type;
        this.name = name;
        values = new string[0];
        gameObjects = new GameObject[0];
    }
}
