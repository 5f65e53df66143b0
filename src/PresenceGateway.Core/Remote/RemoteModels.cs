using System;

namespace PresenceGateway.Core.Remote;

/// <summary>
/// Configuration of the remote administration service.
/// </summary>
public sealed record RemoteConfig(
    string ApiVersion,
    string ServerName,
    string SupabaseUrl,
    string AnonKey,
    string WebUrl);

/// <summary>
/// Model, firmware and biometric algorithms reported by a device.
/// </summary>
public sealed record RemoteProfile(
    string Model,
    string Firmware,
    string FingerprintAlgorithm,
    string FaceAlgorithm);

/// <summary>
/// Registered or discovered device, including its cloud synchronization state.
/// </summary>
public sealed record RemoteDevice(
    string Serial,
    string Name,
    string IpAddress,
    int Port,
    bool Approved,
    DateTimeOffset? LastContactUtc,
    RemoteProfile Profile,
    bool HasCloudCatalog,
    bool RetryInterruptedFingerprintCapture,
    Guid? RoomId = null);

/// <summary>
/// User with the devices authorized for it and its biometric template counts.
/// </summary>
public sealed record RemoteUser(
    Guid Id,
    Guid? CloudPersonId,
    string Pin,
    string Name,
    string SourceSerial,
    string[] AuthorizedSerials,
    bool Imported,
    int FingerprintCount,
    int FaceCount);

/// <summary>
/// Gateway status shown in the panel.
/// </summary>
public sealed record RemoteStatus(
    bool GatewayStatusAvailable,
    DateTimeOffset? LastContactUtc,
    int PendingScanFiles,
    bool SynchronizationHasError);
