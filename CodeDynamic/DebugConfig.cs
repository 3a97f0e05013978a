/// <summary>
/// 调试配置
/// </summary>
public class DebugConfig
{
    /// <summary>
    /// 是否加载动态的代码DLL
    /// </summary>
    public static bool isDynamicDLL = false;
}
