/*
 * Biometric kinds, Fingerprint or Face, with Fingerprint as the default zero value.
 */
namespace PresenceGateway.Core.Enums;
public enum BiometricModality { Fingerprint, Face }
