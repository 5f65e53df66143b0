/*
 * Immutable room data with a computed display label.
 */
using System;

namespace PresenceGateway.Core.DTOs;

public sealed record GatewayRoom(Guid? Id, string Code, string Name, string? Building = null)
{
    /// <summary>
    /// A null Id yields fixed placeholder text; otherwise Code "B1" and Name "Lab" give "B1 — Lab".
    /// </summary>
    public string DisplayName => Id.HasValue
        ? string.IsNullOrWhiteSpace(Building) ? $"{Code} — {Name}" : $"{Code} — {Name} ({Building})"
        : "Sans salle";
}
