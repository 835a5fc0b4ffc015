/*
 * Copies the first Count bytes of a BinaryStream's buffer into a new, exactly sized byte array.
 */
namespace Selvovan.Standoff.Core {
  public static class BinaryStreamExtensions {
    public static byte[] ToArray(this Selvovan.NetCode.Serialization.Serializers.BinaryStream binaryStream) {
      var bytes = new byte[binaryStream.Count];
      System.Array.Copy(binaryStream.Buffer, bytes, bytes.Length);
      return bytes;
    }
  }
}
