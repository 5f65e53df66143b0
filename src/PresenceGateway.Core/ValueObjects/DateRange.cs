/*
 * Inclusive date range, where a null End leaves it open-ended.
 */
namespace PresenceGateway.Core.ValueObjects;

public readonly record struct DateRange(DateOnly Start, DateOnly? End)
{
    public bool Contains(DateOnly date) => date >= Start && (!End.HasValue || date <= End.Value);
}
