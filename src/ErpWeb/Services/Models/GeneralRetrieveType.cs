namespace ErpWeb.Services.Models
{
    /// <summary>The row to retrieve relative to a given one (WeekDayq.cs, WsPmtGateWayApi.cs: @sRelativePosition).</summary>
    public enum GeneralRetrieveType
    {
        First,
        Last,
        Previous,
        Next
    }
}
