namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Texts of the VesselCrewCertification commands (CRUD.VesselCrew-VesselCrewCertification.cs).
    /// </summary>
    public static class ConstantsErpWeb
    {
        /// <summary>The table the commands act on.</summary>
        public const string cTableVesselCrewCertificationView = "tbVesselCrewCertification";
        /// <summary>IsDeleted of a new row.</summary>
        public const string cInsertIsDeleted = "0";
        /// <summary>A null comparison of the where clause, and its SQL form.</summary>
        public const string cSearchFieldName = "=null";
        public const string cSearchFieldWord = " IS NULL";
    }
}
