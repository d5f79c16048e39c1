using UnityEngine;

/// <summary>
/// The ball; Pass_Script sets passButtonEnded while a pass is asked for.
/// </summary>
public class Sphere : MonoBehaviour
{
    public bool passButtonEnded;
}
