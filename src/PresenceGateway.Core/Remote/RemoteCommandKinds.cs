/*
 * Defines string identifiers for remote commands, each written as a dotted category and action,
 * such as device.approve or user.enroll.
 */
namespace PresenceGateway.Core.Remote;

public static class RemoteCommandKinds
{
    public const string ApproveDevice = "device.approve";
    public const string CaptureSources = "capture.sources";
    public const string AutomaticEnrollment = "capture.automatic";
    public const string UpsertUser = "user.upsert";
    public const string SetProfile = "device.profile";
    public const string DeviceInfo = "device.info";
    public const string Enroll = "user.enroll";
    public const string Import = "user.import";
    public const string Sync = "user.sync";
    public const string Rebuild = "device.rebuild";
    public const string Backup = "storage.backup";
    /// <summary>
    /// Unlike the other identifiers, the action part here is hyphenated.
    /// </summary>
    public const string FingerprintRetry = "device.fingerprint-retry";
}
