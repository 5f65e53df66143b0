using PresenceGateway.Core.Enums;
using PresenceGateway.Core.ValueObjects;

namespace PresenceGateway.Core.Entities;

/// <summary>
/// Regra de autorização. Pode ser individual ou mandatoriamente vinculada a um profile.
/// Dois efeitos de estilo diferente, com a mesma forma estrutural:
/// - Effect = Allow: "seu horário" positivo. Precisa casar no espaço + dia + hora + validade.
/// - Effect = Deny: restrição que vale mesmo quando há allow amplo.
/// TimeWindow nulo = qualquer horário. Days vazio = nenhum dia permitido.
/// </summary>
public sealed record AccessRule(
    Guid Id,
    Guid AccessProfileId,
    AccessScopeType ScopeType,
    Guid ScopeId,
    AccessEffect Effect,
    IReadOnlySet<DayOfWeek> Days,
    DailyTimeWindow? TimeWindow,
    DateRange Validity);
