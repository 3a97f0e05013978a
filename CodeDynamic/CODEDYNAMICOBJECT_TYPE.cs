/// <summary>
/// 动态对象的类型: GAMEOBJECT 取 gameObject(s), VALUE 取 value(s)
/// </summary>
public enum CODEDYNAMICOBJECT_TYPE
{
    GAMEOBJECT,
    VALUE,
}
