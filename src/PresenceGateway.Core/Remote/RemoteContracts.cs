/*
 * Immutable records carrying discovery results, command requests and results, errors and session
 * details; they hold no logic and compare by value.
 */
using System.Text.Json;

namespace PresenceGateway.Core.Remote;

public sealed record RemoteDiscoveredDevice(
    string IpAddress,
    int Port,
    string Serial,
    string Model,
    string Source,
    DateTimeOffset DetectedAtUtc,
    bool Approved);

public sealed record RemoteDiscoveryResult(
    DateTimeOffset ServerTimeUtc,
    string[] Networks,
    RemoteDiscoveredDevice[] Devices,
    string Message);

/// <summary>
/// Args stays a raw JsonElement, so each Kind's arguments remain unparsed here.
/// </summary>
public sealed record RemoteCommandRequest(
    Guid RequestId,
    long ExpectedRevision,
    string Kind,
    JsonElement Args);

/// <summary>
/// ResultId defaults to null, so callers may omit it.
/// </summary>
public sealed record RemoteCommandResult(
    Guid RequestId,
    string State,
    long Revision,
    string Message,
    string? ResultId = null);

public sealed record RemoteError(
    string Code,
    string Message);

public sealed record RemoteSessionInfo(
    Guid UserId,
    string Role,
    bool CanManageAccess);
