/*
 * Device connection states; Online is value zero, so a default DeviceState reads as Online.
 */
namespace PresenceGateway.Core.Enums;
public enum DeviceState { Online, Offline, Connecting, Error, Disabled }
