/*
 * Supplies the types the tests attach and fill. TestScript has one field and one array per kind of
 * value the loader assigns; it counts OnStart calls and records what its methods receive. Marker
 * is a script, Body a component that is not a MonoBehaviour, and NotAScript neither.
 */
using UnityEngine;

// Game scripts that the tests' containers attach by name.
public class Marker : MonoBehaviour { }

public class Body : Component { }

public class NotAScript { }

public class ChildScript : MonoBehaviour { }

public class TestScript : MonoBehaviour
{
    public GameObject go;
    public Transform tr;
    public Marker marker;
    public Body body;
    public float f;
    public double d;
    public string s;
    public bool b;
    public sbyte sb;
    public byte by;
    public short sh;
    public ushort us;
    public int i;
    public uint ui;
    public long l;
    public ulong ul;
    public Color color;
    public Vector2 v2;
    public Vector3 v3;
    public Vector4 v4;

    public GameObject[] gos;
    public Transform[] trs;
    public Marker[] markers;
    public Body[] bodies;
    public float[] fs;
    public double[] ds;
    public string[] ss;
    public bool[] bs;
    public sbyte[] sbs;
    public byte[] bys;
    public short[] shs;
    public ushort[] uss;
    public int[] iss;
    public uint[] uis;
    public long[] ls;
    public ulong[] uls;
    public Color[] colors;
    public Vector2[] v2s;
    public Vector3[] v3s;
    public Vector4[] v4s;

    public int started;
    public object received = "nothing";

    public void OnStart() { started++; }

    public int Add(int x, int y) { return x + y; }

    public static int Twice(int x) { return 2 * x; }

    /// <summary>
    /// Receives the whole array that CallMethodArray passes and adds its first two entries, which
    /// must be ints.
    /// </summary>
    public void Sum(object[] args) { received = (int)args[0] + (int)args[1]; }

    public void Ping() { received = "ping"; }

    public void Take(object message) { received = message; }
}
