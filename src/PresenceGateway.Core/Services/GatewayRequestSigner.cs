/*
 * Signs an outgoing HTTP request with HMAC-SHA256, keyed with the secret, over a timestamp, a
 * fresh nonce, the method, the path and a SHA-256 hash of the body, then stores the timestamp,
 * nonce and signature in custom headers. Call it only once the URI and content are final, because
 * both feed the signature.
 */
using System.Globalization;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;

namespace PresenceGateway.Core.Services;

public static class GatewayRequestSigner
{
    public static async Task SignAsync(
        HttpRequestMessage request,
        string secret,
        CancellationToken cancellationToken = default)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(secret);
        if (request.RequestUri is null)
        {
            throw new InvalidOperationException("La requête à signer ne contient aucune adresse.");
        }

        // A request without content is hashed as an empty body.
        var body = request.Content is null
            ? []
            : await request.Content.ReadAsByteArrayAsync(cancellationToken);
        var bodyHash = Convert.ToHexStringLower(SHA256.HashData(body));
        var timestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString(CultureInfo.InvariantCulture);
        var nonce = Guid.NewGuid().ToString("D");
        // For absolute URIs the host is left out, so only the path and query are signed.
        var path = request.RequestUri.IsAbsoluteUri
            ? request.RequestUri.PathAndQuery
            : request.RequestUri.OriginalString;
        if (!path.StartsWith('/'))
        {
            path = "/" + path;
        }

        var canonical = $"{timestamp}\n{nonce}\n{request.Method.Method.ToUpperInvariant()}\n{path}\n{bodyHash}";
        var signature = Convert.ToHexStringLower(
            HMACSHA256.HashData(Encoding.UTF8.GetBytes(secret), Encoding.UTF8.GetBytes(canonical)));
        // Removing the headers first lets a request be signed again without duplicate headers.
        request.Headers.Remove("X-Gateway-Timestamp");
        request.Headers.Remove("X-Gateway-Nonce");
        request.Headers.Remove("X-Gateway-Signature");
        request.Headers.TryAddWithoutValidation("X-Gateway-Timestamp", timestamp);
        request.Headers.TryAddWithoutValidation("X-Gateway-Nonce", nonce);
        request.Headers.TryAddWithoutValidation("X-Gateway-Signature", signature);
        request.Headers.CacheControl = new CacheControlHeaderValue { NoStore = true };
    }
}
