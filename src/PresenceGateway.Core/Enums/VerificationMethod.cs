/*
 * How a person was verified; Unknown is zero, so an unset value reads as Unknown.
 */
namespace PresenceGateway.Core.Enums;
public enum VerificationMethod { Unknown, Fingerprint, Face, Card, Password }
