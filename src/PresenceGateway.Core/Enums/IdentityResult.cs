/*
 * Identification outcome Identified, UnknownPerson or Rejected; Identified is the default zero
 * value.
 */
namespace PresenceGateway.Core.Enums;
public enum IdentityResult { Identified, UnknownPerson, Rejected }
