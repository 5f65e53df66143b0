/*
 * Immutable records that carry one snapshot of remote state, with its revision and server time,
 * plus the job, audit and automatic-enrollment entries it can include.
 */
namespace PresenceGateway.Core.Remote;

public sealed record RemoteSnapshot(
    string State,
    long Revision,
    DateTimeOffset ServerTimeUtc,
    string Message,
    RemoteStatus? Status,
    RemoteDevice[] Devices,
    RemoteUser[] Users,
    int TemplateCount,
    IReadOnlyDictionary<string, int> JobCounts,
    string[] CaptureSources,
    bool AutomaticEnrollmentEnabled)
{
    /// <summary>
    /// These three init-only arrays default to empty, so a snapshot built without setting them
    /// holds empty arrays rather than null.
    /// </summary>
    public RemoteJob[] Jobs { get; init; } = [];

    public RemoteAudit[] Audit { get; init; } = [];

    public RemoteAutomaticEnrollment[] AutomaticEnrollments { get; init; } = [];
}

public sealed record RemoteJob(
    long Id,
    string Serial,
    string UserLabel,
    string Operation,
    string State,
    string StateLabel,
    int Attempts,
    string Message);

public sealed record RemoteAudit(
    DateTimeOffset At,
    string Action,
    string Serial,
    string UserLabel,
    string Detail);

public sealed record RemoteAutomaticEnrollment(
    DateTimeOffset StartedAt,
    string UserLabel,
    string Serial,
    string Stage,
    string Message,
    bool Active);
