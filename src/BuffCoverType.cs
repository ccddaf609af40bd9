/// <summary>
/// How a buff meets another of its kind; the merging itself is done by each buff.
/// </summary>
public enum BuffCoverType
{
    StandAlone,
    RefreshTime,
    AddUpTime
}
