/*
 * Writes a two-field message to a stream, checks the exact bytes, and reads them into a new
 * message. Reading must take the fields in the same order they were written.
 */
using Selvovan.NetCode.Serialization.Serializers;
using Selvovan.Standoff.Core;
using Xunit;

public class SerializableMessageTests {
  private class JoinMessage : SerializableMessage {
    public Team Team;
    public byte Slot;
    public override void Serialize(BinaryStream writer) { writer.WriteByte((byte)Team); writer.WriteByte(Slot); }
    public override void Deserialize(BinaryStream reader) { Team = (Team)reader.ReadByte(); Slot = reader.ReadByte(); }
  }

  [Fact]
  public void MessageRoundTripsThroughItsBytes() {
    var stream = new BinaryStream();
    new JoinMessage { Team = Team.Ct, Slot = 7 }.Serialize(stream);
    var bytes = stream.ToArray();
    // Team.Ct is byte 2, followed by the slot, 7.
    Assert.Equal(new byte[] { 2, 7 }, bytes);
    var read = new JoinMessage();
    // A new stream over the bytes starts reading at the first byte.
    read.Deserialize(new BinaryStream(bytes));
    Assert.Equal((Team.Ct, 7), (read.Team, read.Slot));
  }
}
