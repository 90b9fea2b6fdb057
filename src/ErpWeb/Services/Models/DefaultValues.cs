namespace ErpWeb.Services.Models
{
    /// <summary>Defaults of session values read into the search procedures' parameters (OnlineJob_Search.Criteria.cs, PatientCare_Search.cs).</summary>
    public static class DefaultValues
    {
        public const string Zero = "0";
        public const string Int = "0";
    }
}
