/*
 * Command request envelope carrying an ID, version and raw JSON payload.
 */
using System.Text.Json;

namespace PresenceGateway.Core.DTOs;

public sealed record IpcRequest(string RequestId, int Version, string Command, JsonElement Payload);
