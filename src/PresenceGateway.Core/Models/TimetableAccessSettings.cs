namespace PresenceGateway.Core.Models;

/// <summary>
/// Deployment-level timetable access settings.
/// PresenceGateway v1.3.1.
/// </summary>
public sealed record TimetableAccessSettings(
    TimeSpan ExitGraceTime)
{
    /// <summary>
    /// One shared instance with a fifteen-minute exit grace time.
    /// </summary>
    public static TimetableAccessSettings Default { get; } = new(
        TimeSpan.FromMinutes(15));
}
