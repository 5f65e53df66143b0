/*
 * Authorization outcome; NotEvaluated comes first, so a default value means nothing was evaluated.
 */
namespace PresenceGateway.Core.Enums;
public enum AuthorizationResult { NotEvaluated, Allowed, Denied }
