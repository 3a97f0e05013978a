/*
 * Holds static settings for the code DLL archive and the update server, plus helpers that turn
 * editor text into runtime values. GetNormalBufferFromZip returns the bytes of a zip's first
 * entry, or null when there is no file, no valid zip or no entry. GetColor and the GetVector
 * methods all go through GetFloats, and return the caller's default when it gives null for bad
 * text.
 */
using System;
using System.IO;
using System.IO.Compression;

using UnityEngine;

/// <summary>
/// 运行时的公用设置和方法
/// </summary>
public static class RuntimeCommon
{
    /// <summary>
    /// 代码DLL压缩包所在的目录
    /// </summary>
    public static string PersistentDataDllPath = string.Empty;

    /// <summary>
    /// 代码DLL压缩包的文件名
    /// </summary>
    public static string DllFileName = string.Empty;

    /// <summary>
    /// 更新服务器的地址, 为空时加载本地代码
    /// </summary>
    public static string HttpPath = string.Empty;

    /// <summary>
    /// 读取压缩包里的文件, 没有或不是压缩包时返回null
    /// </summary>
    /// <param name="fileName"></param>
    public static byte[] GetNormalBufferFromZip(string fileName)
    {
        if (!File.Exists(fileName))
            return null;

        ZipArchive archive;
        try
        {
            archive = ZipFile.OpenRead(fileName);
        }
        catch (InvalidDataException)
        {
            return null;
        }

        using (archive)
        {
            // Only the first entry is read; any later entries are ignored.
            if (archive.Entries.Count == 0)
                return null;

            using (Stream stream = archive.Entries[0].Open())
            using (MemoryStream buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                return buffer.ToArray();
            }
        }
    }

    public static void LogError(string message)
    {
        Debug.LogError(message);
    }

    public static Color GetColor(string text, Color defaultValue)
    {
        float[] v = GetFloats(text, 4);
        return v == null ? defaultValue : new Color(v[0], v[1], v[2], v[3]);
    }

    public static Vector2 GetVector2(string text, Vector2 defaultValue)
    {
        float[] v = GetFloats(text, 2);
        return v == null ? defaultValue : new Vector2(v[0], v[1]);
    }

    public static Vector3 GetVector3(string text, Vector3 defaultValue)
    {
        float[] v = GetFloats(text, 3);
        return v == null ? defaultValue : new Vector3(v[0], v[1], v[2]);
    }

    public static Vector4 GetVector4(string text, Vector4 defaultValue)
    {
        float[] v = GetFloats(text, 4);
        return v == null ? defaultValue : new Vector4(v[0], v[1], v[2], v[3]);
    }

    /// <summary>
    /// 逗号分隔的数字, 个数不对时返回null
    /// </summary>
    static float[] GetFloats(string text, int count)
    {
        if (string.IsNullOrEmpty(text))
            return null;

        string[] parts = text.Split(',');
        // For count 3, "0,1,2" splits into three parts and passes, while "0,1" gives null, so the
        // caller returns its default.
        if (parts.Length != count)
            return null;

        // A part that is not a number makes float.Parse throw instead of returning null.
        return Array.ConvertAll(parts, s => float.Parse(s));
    }

    /// <summary>
    /// 取每个GameObject上指定类型的组件, 数组的元素类型就是type
    /// </summary>
    public static Array getMonoBehaviourByObject(GameObject[] objects, Type type)
    {
        // The array's element type is type itself, so the result can be stored in a field of that
        // array type. An object without the component leaves whatever GetComponent returns in its
        // slot.
        Array result = Array.CreateInstance(type, objects.Length);
        for (int i = 0; i < objects.Length; i++)
            result.SetValue(objects[i].GetComponent(type), i);
        return result;
    }
}
