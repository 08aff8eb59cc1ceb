// Stand-in for the circle-mesh component from the asset store: holds its arc angle and draws nothing.
using UnityEngine;

public class BuildCircleMesh : MonoBehaviour
{
    /// <summary>
    /// Where the arc ends, in degrees.
    /// </summary>
    public float endAngle { get; set; } = 360f;
}
