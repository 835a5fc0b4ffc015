/*
 * Byte-sized team ids; None is zero, so default values mean no team.
 */
namespace Selvovan.Standoff.Core {
  public enum Team : byte {
    None = 0,
    Tr = 1,
    Ct = 2,
    Spectator = 3
  }
}
