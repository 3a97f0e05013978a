/*
 * An empty script that the loading tests find in ScriptDll.dll.
 */
using UnityEngine;

public class DllScript : MonoBehaviour
{
}
