/*
 * Prints the values it was given: OnStart writes each field and the names of its target and parts,
 * and OnEvent writes a received message with the object's name.
 */
using System;
using UnityEngine;

/// <summary>
/// A game script that CodeDynamicMainCompnent attaches by name and fills from the editor's values.
/// </summary>
public class ExampleScript : MonoBehaviour
{
    public float speed;
    public string title;
    public bool visible;
    public Color tint;
    public Vector3 offset;
    public Transform target;
    public int[] levels;
    public GameObject[] parts;

    public void OnStart()
    {
        Console.WriteLine("OnStart on {0}: speed = {1}, title = {2}, visible = {3}, tint = {4}, offset = {5}", gameObject.name, speed, title, visible, tint, offset);
        // target, levels and parts are dereferenced here, so all three must be set before OnStart;
        // levels {1, 2, 3} prints as [1, 2, 3].
        Console.WriteLine("  target = {0}, levels = [{1}], parts = [{2}]", target.name, string.Join(", ", levels), string.Join(", ", Array.ConvertAll(parts, p => p.name)));
    }

    public void OnEvent(string message)
    {
        Console.WriteLine("OnEvent on {0}: {1}", gameObject.name, message);
    }
}
