/*
 * Daily time window, inclusive at both ends, that may wrap past midnight.
 */
namespace PresenceGateway.Core.ValueObjects;

public readonly record struct DailyTimeWindow(TimeOnly Start, TimeOnly End)
{
    public bool CrossesMidnight => End < Start;

    public bool Contains(TimeOnly time)
    {
        if (!CrossesMidnight)
        {
            return time >= Start && time <= End;
        }

        // For a wrapped window such as 22:00–06:00, 23:00 and 05:00 are inside but 12:00 is not.
        return time >= Start || time <= End;
    }
}
