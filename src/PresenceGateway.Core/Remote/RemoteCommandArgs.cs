/*
 * Argument records for remote commands, one record per argument shape; BackupArgs carries no
 * fields.
 */
namespace PresenceGateway.Core.Remote;

public sealed record UserArgs(Guid UserId);

public sealed record EnrollmentArgs(Guid UserId, string Modality, int Slot);

public sealed record FingerprintRetryArgs(
    string Serial,
    bool Enabled);

public sealed record BackupArgs;
