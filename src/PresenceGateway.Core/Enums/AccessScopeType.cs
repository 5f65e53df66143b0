/*
 * Scope kinds Site, Location, Zone, Door and Device, numbered zero to four in declaration order.
 */
namespace PresenceGateway.Core.Enums;
public enum AccessScopeType { Site, Location, Zone, Door, Device }
