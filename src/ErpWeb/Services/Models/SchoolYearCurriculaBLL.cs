namespace ErpWeb.Services.Models
{
    /// <summary>Names of the SchoolYearCurricula data (CRUD.SchoolYear-SchoolYearCurricula.cs).</summary>
    public static class SchoolYearCurriculaBLL
    {
        /// <summary>The table of SchoolYearCurricula with its schema.</summary>
        public const string fullTableName = "[dbo].[tbSchoolYearCurricula]";
    }
}
