/*
 * Empty base class that event payload types derive from.
 */
namespace Selvovan.Standoff.Core {
  public class BaseEvent { }
}
