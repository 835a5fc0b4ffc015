// Stand-in for the network library's BinaryStream.
namespace Selvovan.NetCode.Serialization.Serializers {
  public class BinaryStream { }
}
