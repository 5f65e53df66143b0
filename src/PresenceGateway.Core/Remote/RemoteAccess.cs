namespace PresenceGateway.Core.Remote;
/// <summary>
/// Positional record, so two instances with equal field values compare equal; GrantedAt is nullable
/// and may be absent while the other fields are set.
/// </summary>
public sealed record RemoteAccessUser(Guid UserId, string Email, string Name, string Role, string Status, bool HasAccess, bool Inherited, DateTimeOffset? GrantedAt);
public sealed record RemoteAccessChange(bool Enabled);
/// <summary>
/// Callers may omit Port and RoomId, which then default to 4370 and null.
/// </summary>
public sealed record ApproveDeviceArgs(string Serial, string Name, string Model, string IpAddress, int Port = 4370, Guid? RoomId = null);
public sealed record CaptureSourcesArgs(string[] Serials);
public sealed record AutomaticEnrollmentArgs(bool Enabled);
/// <summary>
/// Id is nullable, so these arguments can be sent without an identifier.
/// </summary>
public sealed record UpsertUserArgs(Guid? Id, string Pin, string Name, string SourceSerial, string[] AuthorizedSerials);
public sealed record SetProfileArgs(string Serial, RemoteProfile Profile, string Evidence);
public sealed record DeviceArgs(string Serial);
