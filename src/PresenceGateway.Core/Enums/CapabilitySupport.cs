/*
 * Three-state support flag; Unknown comes first, so a default value claims neither support nor its
 * absence.
 */
namespace PresenceGateway.Core.Enums;
public enum CapabilitySupport
{
    Unknown,
    Supported,
    NotSupported
}
