using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sits on the player. Keeps its last recordTime seconds of positions and rotations, one point a
/// physics step, and walks back along them while Rewind_Btn holds isRewinding.
/// </summary>
public class TimeBody : MonoBehaviour
{
    public static bool isRewinding;
    public static TimeBody instance;
    public float recordTime = 5;

    private readonly List<(Vector3 position, Quaternion rotation)> points = new List<(Vector3, Quaternion)>();

    void Awake()
    {
        instance = this;
    }

    void FixedUpdate()
    {
        if (isRewinding)
        {
            Rewind();
        }
        else
        {
            CheckPlayerPosition();
        }
    }

    /// <summary>
    /// Moves the player back to the newest kept point and drops it. With none left it stays put.
    /// </summary>
    void Rewind()
    {
        if (points.Count == 0)
        {
            return;
        }
        var point = points[points.Count - 1];
        transform.position = point.position;
        transform.rotation = point.rotation;
        points.RemoveAt(points.Count - 1);
    }

    /// <summary>
    /// Keeps the current position and rotation as the newest point, dropping the oldest past
    /// recordTime seconds.
    /// </summary>
    public void CheckPlayerPosition()
    {
        points.Add((transform.position, transform.rotation));
        if (points.Count > System.Math.Round(recordTime / Time.fixedDeltaTime))
        {
            points.RemoveAt(0);
        }
    }

    /// <summary>
    /// Lets the player go on from where the rewind left it, at normal speed.
    /// </summary>
    public void jumpBack()
    {
        Time.timeScale = 1;
    }
}
