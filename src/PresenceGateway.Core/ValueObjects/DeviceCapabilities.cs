/*
 * Records a CapabilitySupport value for each of twelve device features, covering attendance
 * reading, realtime event push, user management, fingerprint and face template reads and writes,
 * enrollment triggers, access schedules, remote decisions and door control.
 */
using PresenceGateway.Core.Enums;

namespace PresenceGateway.Core.ValueObjects;

public sealed record DeviceCapabilities(
    CapabilitySupport CanReadAttendance,
    CapabilitySupport CanPushRealtimeEvents,
    CapabilitySupport CanManageUsers,
    CapabilitySupport CanReadFingerprintTemplates,
    CapabilitySupport CanWriteFingerprintTemplates,
    CapabilitySupport CanReadFaceTemplates,
    CapabilitySupport CanWriteFaceTemplates,
    CapabilitySupport CanTriggerFingerprintEnrollment,
    CapabilitySupport CanTriggerFaceEnrollment,
    CapabilitySupport CanManageAccessSchedules,
    CapabilitySupport CanRequestRemoteDecision,
    CapabilitySupport CanControlDoor)
{
    /// <summary>
    /// Shared instance with all twelve features set to Unknown, for use where nothing is known
    /// about a device's support.
    /// </summary>
    public static DeviceCapabilities Unknown { get; } = new(
        CapabilitySupport.Unknown, CapabilitySupport.Unknown, CapabilitySupport.Unknown,
        CapabilitySupport.Unknown, CapabilitySupport.Unknown, CapabilitySupport.Unknown,
        CapabilitySupport.Unknown, CapabilitySupport.Unknown, CapabilitySupport.Unknown,
        CapabilitySupport.Unknown, CapabilitySupport.Unknown, CapabilitySupport.Unknown);
}
