namespace ErpWeb.Services.Models
{
    /// <summary>Column names of InsuranceRatingItem written by CRUD.InsurancePlanPremium-InsuranceRatingItem.cs: each holds the column it names.</summary>
    public static class Fld
    {
        public const string CreatedBy = "CreatedBy";
        public const string CreatedOn = "CreatedOn";
        public const string EntryID = "EntryID";
        public const string InsuranceRatingItemName = "InsuranceRatingItemName";
        public const string IsDeleted = "IsDeleted";
        public const string UpdatedBy = "UpdatedBy";
        public const string UpdatedOn = "UpdatedOn";
    }
}
