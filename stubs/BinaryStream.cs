// Stand-in for the network library's BinaryStream: a growable byte buffer written and read in order.
namespace Selvovan.NetCode.Serialization.Serializers {
  public class BinaryStream {
    public byte[] Buffer;
    public int Count;
    private int _position;

    public BinaryStream() : this(new byte[0]) { }

    public BinaryStream(byte[] bytes) {
      Buffer = bytes;
      Count = bytes.Length;
    }

    public void WriteByte(byte value) {
      if (Count == Buffer.Length) System.Array.Resize(ref Buffer, Count * 2 + 8);
      Buffer[Count++] = value;
    }

    public byte ReadByte() {
      return Buffer[_position++];
    }
  }
}
