using PresenceGateway.Core.Enums;

namespace PresenceGateway.Core.Entities;

/// <summary>
/// Exceção pontual — Deny barra acesso cedido por profile/regra ampla; Allow cede acesso de fora
/// da janela normal. Qualquer evento resultante entra como segmento
/// RestrictedExceptionGranted.
/// </summary>
public sealed record AccessException(
    Guid Id,
    Guid PersonId,
    AccessScopeType ScopeType,
    Guid ScopeId,
    AccessEffect Effect,
    DateTimeOffset StartsAt,
    DateTimeOffset EndsAt,
    string? Reason)
{
    /// <summary>
    /// Both bounds are inclusive, so an exception with StartsAt equal to EndsAt is active at
    /// exactly that instant.
    /// </summary>
    public bool IsActiveAt(DateTimeOffset instant) => instant >= StartsAt && instant <= EndsAt;
}
