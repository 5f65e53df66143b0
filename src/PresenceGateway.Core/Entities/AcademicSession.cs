/*
 * Describes a scheduled class session and decides which people belong to it.
 */
using PresenceGateway.Core.Enums;

namespace PresenceGateway.Core.Entities;

public sealed record AcademicSession(Guid Id, Guid RoomId, Guid TeacherId, Guid StudentGroupId, DateTimeOffset StartsAt, DateTimeOffset EndsAt, SessionStatus Status, int AttendanceWindowMinutes = 15)
{
    /// <summary>
    /// Employees match only as the session's teacher and students only by group; any other person
    /// type never matches.
    /// </summary>
    public bool Includes(Person person) => person.Type == PersonType.Employee ? TeacherId == person.Id : person.Type == PersonType.Student && StudentGroupId == person.StudentGroupId;
}
