/*
 * Two-valued outcome, Allow or Deny, with Allow as the default value zero.
 */
namespace PresenceGateway.Core.Enums;
public enum AccessEffect { Allow, Deny }
