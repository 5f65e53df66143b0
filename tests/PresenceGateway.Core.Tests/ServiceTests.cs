/*
 * Checks the external event id generator, the HMAC request signer and the IPC JSON serializer.
 * Each test rebuilds the expected output itself from the raw inputs instead of trusting the
 * service.
 */
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using PresenceGateway.Core.DTOs;
using PresenceGateway.Core.Enums;
using PresenceGateway.Core.Services;

namespace PresenceGateway.Core.Tests;

public sealed class ServiceTests
{
    private static readonly DateTimeOffset At = new(2026, 3, 2, 8, 0, 0, TimeSpan.Zero);

    [Fact]
    public void ExternalEventIdIsStableAndNormalizesTheSerial()
    {
        // The id is 64 lowercase hex characters and repeats for equal inputs. The serial is
        // trimmed and compared without case, and changing the numeric argument changes the id. A
        // blank serial throws.
        var id = ExternalEventIdGenerator.Create("ABC123", "42", At, 7, VerificationMethod.Fingerprint);

        Assert.Matches("^[0-9a-f]{64}$", id);
        Assert.Equal(id, ExternalEventIdGenerator.Create(" abc123 ", "42", At, 7, VerificationMethod.Fingerprint));
        Assert.NotEqual(id, ExternalEventIdGenerator.Create("ABC123", "42", At, 8, VerificationMethod.Fingerprint));
        Assert.Throws<ArgumentException>(() => ExternalEventIdGenerator.Create(" ", "42", At, 7, VerificationMethod.Fingerprint));
    }

    [Fact]
    public async Task SignedRequestCarriesTheHmacOfItsCanonicalText()
    {
        // The query string is part of the signed path, so a different page number gives a
        // different signature.
        var request = new HttpRequestMessage(HttpMethod.Post, "http://localhost/api/scans?page=2")
        {
            Content = new StringContent("{\"a\":1}")
        };

        await GatewayRequestSigner.SignAsync(request, "secret");

        // The canonical text is timestamp, nonce, method, path with query, and the SHA-256 hex of
        // the UTF-8 body, joined by newlines. It is signed with HMAC-SHA256 keyed by the UTF-8
        // secret and written as lowercase hex.
        var timestamp = request.Headers.GetValues("X-Gateway-Timestamp").Single();
        var nonce = request.Headers.GetValues("X-Gateway-Nonce").Single();
        var bodyHash = Convert.ToHexStringLower(SHA256.HashData(Encoding.UTF8.GetBytes("{\"a\":1}")));
        var canonical = $"{timestamp}\n{nonce}\nPOST\n/api/scans?page=2\n{bodyHash}";
        var expected = Convert.ToHexStringLower(
            HMACSHA256.HashData(Encoding.UTF8.GetBytes("secret"), Encoding.UTF8.GetBytes(canonical)));
        Assert.Equal(expected, request.Headers.GetValues("X-Gateway-Signature").Single());
    }

    [Fact]
    public async Task SigningRefusesABlankSecretAndARequestWithNoAddress()
    {
        // A whitespace secret fails with ArgumentException, while a request without a URI fails
        // with InvalidOperationException.
        await Assert.ThrowsAsync<ArgumentException>(
            () => GatewayRequestSigner.SignAsync(new HttpRequestMessage(HttpMethod.Get, "http://localhost/"), " "));
        await Assert.ThrowsAsync<InvalidOperationException>(
            () => GatewayRequestSigner.SignAsync(new HttpRequestMessage(), "secret"));
    }

    [Fact]
    public void IpcRequestIsReadAndResponseWrittenInCamelCase()
    {
        // Property names are read in camelCase, and the payload stays a JSON element readable by
        // property.
        var request = IpcMessageSerializer.DeserializeRequest(
            """{"requestId":"r1","version":1,"command":"device.info","payload":{"serial":"ABC"}}""");

        Assert.Equal(("r1", 1, "device.info"), (request.RequestId, request.Version, request.Command));
        Assert.Equal("ABC", request.Payload.GetProperty("serial").GetString());

        // A null payload is written as an explicit null rather than left out.
        var json = IpcMessageSerializer.SerializeResponse(new IpcResponse("r1", 1, false, null, "E1", "failed"));
        Assert.Equal(
            """{"requestId":"r1","version":1,"success":false,"payload":null,"errorCode":"E1","errorMessage":"failed"}""",
            json);
    }

    /// <summary>
    /// The cases are a version other than 1, a missing requestId, a missing command, and a JSON
    /// null document.
    /// </summary>
    [Theory]
    [InlineData("""{"requestId":"r1","version":2,"command":"c"}""")]
    [InlineData("""{"version":1,"command":"c"}""")]
    [InlineData("""{"requestId":"r1","version":1}""")]
    [InlineData("null")]
    public void InvalidIpcRequestsAreRefused(string json)
    {
        Assert.Throws<InvalidDataException>(() => IpcMessageSerializer.DeserializeRequest(json));
    }

    [Fact]
    public void BlankIpcTextIsRefused()
    {
        // Blank text fails with ArgumentException, not the InvalidDataException used for malformed
        // JSON.
        Assert.Throws<ArgumentException>(() => IpcMessageSerializer.DeserializeRequest("  "));
    }
}
