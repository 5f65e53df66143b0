/*
 * Builds one student, one reader placed in a zone and a room, a weekday zone rule and an evening
 * class in that room. It then asks the engine for a decision at two instants and prints each
 * result with its reason. Last, it prints an external event id for the first scan.
 */
using PresenceGateway.Core.Entities;
using PresenceGateway.Core.Enums;
using PresenceGateway.Core.Models;
using PresenceGateway.Core.Services;
using PresenceGateway.Core.ValueObjects;

var roomId = Guid.NewGuid();
var zoneId = Guid.NewGuid();
var person = new Person(Guid.NewGuid(), "E-1024", "Ana", "Dias", PersonType.Student, true, Guid.NewGuid());
var device = new Device(Guid.NewGuid(), Guid.NewGuid(), "Entrée bloc A", "CKJ2221", "SpeedFace",
    new DeviceEndpoint("127.0.0.1", 4370), DeviceOperatingMode.AccessControl, DeviceState.Online, true,
    null, null, zoneId, null, roomId, DeviceCapabilities.Unknown);
var rule = new AccessRule(Guid.NewGuid(), Guid.NewGuid(), AccessScopeType.Zone, zoneId, AccessEffect.Allow,
    new HashSet<DayOfWeek> { DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday },
    new DailyTimeWindow(new TimeOnly(7, 30), new TimeOnly(19, 0)), new DateRange(new DateOnly(2026, 1, 1), null));
var eveningClass = new DateTimeOffset(2026, 3, 2, 20, 0, 0, TimeSpan.Zero);
// Using the person's own group id makes the session include the student, and the session's room is
// the reader's room.
var session = new AcademicSession(Guid.NewGuid(), roomId, Guid.NewGuid(), person.StudentGroupId!.Value,
    eveningClass, eveningClass.AddHours(2), SessionStatus.Planned);

var engine = new AuthorizationEngine();
// The rule window ends at 19:00, so neither instant is covered by the rule. At five minutes into
// the class, the session allows entry. Three hours after the start is an hour past the session
// end. That instant passes only if ExitGraceTime is at least an hour. Otherwise it is denied as
// OutsideAllowedTime, because the room still has a session for this student.
foreach (var occurredAt in new[] { eveningClass.AddMinutes(5), eveningClass.AddHours(3) })
{
    // No exceptions are passed. The site zone is UTC, so the local times equal the instants given.
    var decision = engine.Evaluate(new AccessRequest(person, device, occurredAt), [session], [], [rule],
        TimetableAccessSettings.Default, TimeZoneInfo.Utc);
    Console.WriteLine($"{occurredAt:yyyy-MM-dd HH:mm} UTC: {decision.Result} ({decision.Reason})");
}

Console.WriteLine($"Event id: {ExternalEventIdGenerator.Create(device.SerialNumber, person.PersonCode, eveningClass.AddMinutes(5), 1, VerificationMethod.Face)}");
