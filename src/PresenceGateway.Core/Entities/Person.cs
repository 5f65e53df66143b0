/*
 * Immutable person record; StudentGroupId and DepartmentId default to null, so callers may leave
 * out either one.
 */
using PresenceGateway.Core.Enums;

namespace PresenceGateway.Core.Entities;

public sealed record Person(
    Guid Id,
    string PersonCode,
    string FirstName,
    string LastName,
    PersonType Type,
    bool Active,
    Guid? StudentGroupId = null,
    Guid? DepartmentId = null);
