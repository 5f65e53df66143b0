/*
 * Derives a deterministic event identifier: normalized fields are joined with a pipe, the UTF-8
 * text is hashed with SHA-256, and the hash is returned as 64 lowercase hex characters.
 */
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using PresenceGateway.Core.Enums;

namespace PresenceGateway.Core.Services;

public static class ExternalEventIdGenerator
{
    public static string Create(
        string serialNumber,
        string? deviceUserId,
        DateTimeOffset occurredAt,
        long? deviceSequence,
        VerificationMethod verificationMethod)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(serialNumber);

        const char separator = '|';
        // Upper-casing the serial and method and using UTC ticks mean that casing or offset
        // differences give the same id, and a null user or sequence becomes an empty field.
        var material = string.Join(separator, [
            serialNumber.Trim().ToUpperInvariant(),
            deviceUserId?.Trim() ?? string.Empty,
            occurredAt.UtcTicks.ToString(CultureInfo.InvariantCulture),
            deviceSequence?.ToString(CultureInfo.InvariantCulture) ?? string.Empty,
            verificationMethod.ToString().ToUpperInvariant()
        ]);

        var bytes = SHA256.HashData(Encoding.UTF8.GetBytes(material));
        return Convert.ToHexString(bytes).ToLowerInvariant();
    }
}
