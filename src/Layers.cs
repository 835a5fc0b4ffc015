using UnityEngine;

namespace Selvovan.Standoff.Core {
  public class Layers {
    /// <summary>
    /// Read by the lookups below to choose a dedicated layer or the default one.
    /// </summary>
    public static bool UseBulletLayer;
    public static bool UseDynamicOcclusionLayer;
    public static bool UseDynamicOcclusionLayerAsVisibilityObstructorLayer;
    /// <summary>
    /// Returns an int mask for physics queries, not a layer index.
    /// </summary>
    public static int GetBulletOrDefaultLayerMask() { return 0; }
    public static int GetDynamicOcclusionOrDefaultMask() { return 0; }
    public static string GetBulletOrDefaultLayerName() { return null; }
    public static string GetDynamicOcclusionOrDefaultLayerName() { return null; }
    public static string GetVisibilityObstructorOrDynamicOcclusionLayerName() { return null; }

    static Layers() { }
  }
}
