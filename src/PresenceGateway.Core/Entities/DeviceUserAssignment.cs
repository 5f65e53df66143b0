/*
 * Links a person to a device's own user id, with separate sync status for user, fingerprint and
 * face data.
 */
using PresenceGateway.Core.Enums;

namespace PresenceGateway.Core.Entities;

public sealed record DeviceUserAssignment(
    Guid Id,
    Guid PersonId,
    Guid DeviceId,
    string DeviceUserId,
    SyncStatus UserSyncStatus,
    SyncStatus FingerprintSyncStatus,
    SyncStatus FaceSyncStatus,
    DateTimeOffset? LastSyncAt,
    string? LastError);
