/*
 * Declares IPC protocol version 1 and a response record with request id, success flag, optional
 * payload and error fields.
 */
using System.Text.Json;

namespace PresenceGateway.Core.DTOs;

public static class IpcContract
{
    public const int CurrentVersion = 1;
}

public sealed record IpcResponse(
    string RequestId,
    int Version,
    bool Success,
    JsonElement? Payload,
    string? ErrorCode,
    string? ErrorMessage);
