using Selvovan.Standoff.Core;
using Xunit;

/// <summary>
/// The three switches are static, so each case sets all of them before reading names.
/// </summary>
public class LayersTests {
  [Theory]
  [InlineData(true, "Bullet", "DynamicOcclusion", "DynamicOcclusion")]
  [InlineData(false, "Default", "Default", "VisibilityObstructor")]
  public void NamesFollowTheFlags(bool set, string bullet, string occlusion, string obstructor) {
    Layers.UseBulletLayer = Layers.UseDynamicOcclusionLayer = Layers.UseDynamicOcclusionLayerAsVisibilityObstructorLayer = set;
    Assert.Equal(bullet, Layers.GetBulletOrDefaultLayerName());
    Assert.Equal(occlusion, Layers.GetDynamicOcclusionOrDefaultLayerName());
    Assert.Equal(obstructor, Layers.GetVisibilityObstructorOrDynamicOcclusionLayerName());
  }

  [Fact]
  public void MasksAreBitsOfTheChosenLayers() {
    Layers.UseBulletLayer = true;
    Layers.UseDynamicOcclusionLayer = false;
    Assert.Equal(1 << 8, Layers.GetBulletOrDefaultLayerMask());
    // With occlusion off, it falls back to Default, layer 0, so the mask is 1.
    Assert.Equal(1, Layers.GetDynamicOcclusionOrDefaultMask());
  }
}
