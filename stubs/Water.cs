// Stand-in for the water renderer (PlanarReflection and WaterBase): each counts the water tiles it
// was told about. No reflection is drawn.
using UnityEngine;

public abstract class WaterTileListener : MonoBehaviour
{
    public int tiles;

    public void WaterTileBeingRendered(Transform tr, Camera currentCam) { tiles++; }
}

public class PlanarReflection : WaterTileListener { }

public class WaterBase : WaterTileListener { }
