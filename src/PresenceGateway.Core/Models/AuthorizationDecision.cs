/*
 * Carries an authorization result, its reason and optional matched rule and session ids.
 */
using PresenceGateway.Core.Enums;

namespace PresenceGateway.Core.Models;

public sealed record AuthorizationDecision(
    AuthorizationResult Result,
    AccessDecisionReason Reason,
    Guid? MatchedRuleId = null,
    Guid? MatchedSessionId = null)
{
    /// <summary>
    /// Only the Allowed result counts as allowed.
    /// </summary>
    public bool IsAllowed => Result == AuthorizationResult.Allowed;
}
