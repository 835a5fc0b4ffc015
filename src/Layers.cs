/*
 * Static switches choose which Unity layer names physics and visibility code use, and masks are
 * built from those names with LayerMask.GetMask.
 */
using UnityEngine;

namespace Selvovan.Standoff.Core {
  public class Layers {
    /// <summary>
    /// All three flags start false, giving "Default", "Default" and "VisibilityObstructor"; every
    /// getter rereads the flags on each call.
    /// </summary>
    public static bool UseBulletLayer;
    public static bool UseDynamicOcclusionLayer;
    public static bool UseDynamicOcclusionLayerAsVisibilityObstructorLayer;
    public static int GetBulletOrDefaultLayerMask() { return LayerMask.GetMask(GetBulletOrDefaultLayerName()); }
    public static int GetDynamicOcclusionOrDefaultMask() { return LayerMask.GetMask(GetDynamicOcclusionOrDefaultLayerName()); }
    public static string GetBulletOrDefaultLayerName() { return UseBulletLayer ? "Bullet" : "Default"; }
    public static string GetDynamicOcclusionOrDefaultLayerName() { return UseDynamicOcclusionLayer ? "DynamicOcclusion" : "Default"; }
    public static string GetVisibilityObstructorOrDynamicOcclusionLayerName() {
      return UseDynamicOcclusionLayerAsVisibilityObstructorLayer ? "DynamicOcclusion" : "VisibilityObstructor";
    }

    static Layers() { }
  }
}
