namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The separators the entities' ToStringUrlParameters write (DepartmentKpi.cs, DepartmentMapping.cs).
    /// </summary>
    public static class ToStringUrlParams
    {
        /// <summary>Closes one name=value parameter: the url parameter separator.</summary>
        public const string c = "&";

        /// <summary>Closes a parent's nested parameters, before the next parameter (DepartmentMapping.Mapped.cs writes "&amp;" there).</summary>
        public const string iend = "&";
    }
}
