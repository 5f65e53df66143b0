/*
 * Two immutable records carry gateway device data and badge scan events, with computed properties
 * that turn raw codes and nullable fields into French display text. Scan labels fall back through
 * several fields in turn, so a missing person, room or message still yields readable text.
 */
namespace PresenceGateway.Core.DTOs;

public sealed record GatewayDevice(
    Guid Id,
    string SerialNumber,
    string Name,
    string Model,
    string IpAddress,
    int Port,
    Guid? RoomId,
    string? RoomCode,
    string? RoomName)
{
    /// <summary>
    /// Joins name and serial with an em dash, e.g. "Entrée A — SN42".
    /// </summary>
    public string DisplayName => $"{Name} — {SerialNumber}";
}

public sealed record GatewayScan(
    string Id,
    string EventId,
    DateTimeOffset OccurredAt,
    DateTimeOffset ReceivedAt,
    string SerialNumber,
    string? DeviceName,
    Guid? RoomId,
    string? RoomCode,
    string? RoomName,
    Guid? PersonId,
    string? PersonRole,
    string? PersonName,
    string? DevicePin,
    string? CardUid,
    string Method,
    string Status,
    string? AttendanceStatus,
    string? Message)
{
    /// <summary>
    /// Converts to the machine's local time zone before formatting day-first with a 24-hour clock.
    /// </summary>
    public string LocalTime => OccurredAt.ToLocalTime().ToString("dd/MM/yyyy HH:mm:ss");
    /// <summary>
    /// Name wins; otherwise a non-blank PIN shows as e.g. "PIN 1234"; otherwise the fallback label.
    /// </summary>
    public string PersonDisplay => PersonName ?? (!string.IsNullOrWhiteSpace(DevicePin) ? $"PIN {DevicePin}" : "Non identifié");
    public string RoleDisplay => PersonRole switch
    {
        "student" => "Étudiant",
        "teacher" => "Professeur",
        _ => "Inconnu"
    };
    /// <summary>
    /// Code is preferred over name when both are set.
    /// </summary>
    public string RoomDisplay => RoomCode ?? RoomName ?? "Sans salle";
    /// <summary>
    /// "rfid" and "card" share one label; unknown methods show their raw value.
    /// </summary>
    public string MethodDisplay => Method switch
    {
        "fingerprint" => "Empreinte",
        "face" => "Visage",
        "rfid" or "card" => "Carte RFID",
        _ => Method ?? "—"
    };
    /// <summary>
    /// A non-blank Message overrides the status mapping; a null or unlisted status gets the generic
    /// label.
    /// </summary>
    public string ResultDisplay => !string.IsNullOrWhiteSpace(Message)
        ? Message
        : AttendanceStatus switch
        {
            "present"             => "Présence enregistrée",
            "late"                => "Retard enregistré",
            "already_recorded"    => "Passage enregistré · présence déjà validée",
            "no_session"          => "Passage enregistré · hors séance",
            "unassigned_room"     => "Passage enregistré · salle non connue",
            "unassigned_group"    => "Passage enregistré · groupe non affecté",
            "unknown_person"      => "Utilisateur non identifié",
            "inactive_person"     => "Compte inactif",
            "non_entry_scan"      => "Passage enregistré · sortie / pause",
            _                     => "Passage enregistré"
        };
}
