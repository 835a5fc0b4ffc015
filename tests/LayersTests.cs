using Selvovan.Standoff.Core;
using Xunit;

public class LayersTests {
  [Fact]
  public void NamesFollowTheFlags() {
    Layers.UseBulletLayer = Layers.UseDynamicOcclusionLayer = true;
    Layers.UseDynamicOcclusionLayerAsVisibilityObstructorLayer = true;
    Assert.Equal("Bullet", Layers.GetBulletOrDefaultLayerName());
    Assert.Equal("DynamicOcclusion", Layers.GetDynamicOcclusionOrDefaultLayerName());
    Assert.Equal("DynamicOcclusion", Layers.GetVisibilityObstructorOrDynamicOcclusionLayerName());
    Layers.UseBulletLayer = Layers.UseDynamicOcclusionLayer = false;
    Layers.UseDynamicOcclusionLayerAsVisibilityObstructorLayer = false;
    Assert.Equal("Default", Layers.GetBulletOrDefaultLayerName());
    Assert.Equal("Default", Layers.GetDynamicOcclusionOrDefaultLayerName());
    Assert.Equal("VisibilityObstructor", Layers.GetVisibilityObstructorOrDynamicOcclusionLayerName());
  }

  [Fact]
  public void MasksAreBitsOfTheChosenLayers() {
    Layers.UseBulletLayer = true;
    Layers.UseDynamicOcclusionLayer = false;
    Assert.Equal(1 << 8, Layers.GetBulletOrDefaultLayerMask());
    Assert.Equal(1, Layers.GetDynamicOcclusionOrDefaultMask());
  }
}
