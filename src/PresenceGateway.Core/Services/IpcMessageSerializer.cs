/*
 * Converts IPC messages to and from JSON using web defaults (camel-case names, case-insensitive
 * reading), with nesting capped at 32 levels. An incoming request is rejected with
 * InvalidDataException when it is empty, has another contract version, or lacks a request id or
 * command, while responses are serialized without checks.
 */
using System.Text.Json;
using PresenceGateway.Core.DTOs;

namespace PresenceGateway.Core.Services;

public static class IpcMessageSerializer
{
    /// <summary>
    /// One shared instance keeps the naming rules the same in both directions.
    /// </summary>
    private static readonly JsonSerializerOptions Options = new(JsonSerializerDefaults.Web)
    {
        MaxDepth = 32
    };

    public static IpcRequest DeserializeRequest(string json)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(json);
        var request = JsonSerializer.Deserialize<IpcRequest>(json, Options)
                      ?? throw new InvalidDataException("The IPC request is empty.");
        if (request.Version != IpcContract.CurrentVersion)
        {
            throw new InvalidDataException($"Unsupported IPC contract version {request.Version}.");
        }

        if (string.IsNullOrWhiteSpace(request.RequestId) || string.IsNullOrWhiteSpace(request.Command))
        {
            throw new InvalidDataException("IPC requestId and command are required.");
        }

        return request;
    }

    public static string SerializeResponse(IpcResponse response) => JsonSerializer.Serialize(response, Options);
}
