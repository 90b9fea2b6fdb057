namespace ErpWeb.Services.Models
{
	/// <summary>The column names of the CRUD commands (CRUD.PremiumFeatures.cs, CRUD.CourierChargesPremium.cs): each holds the column it names.</summary>
	public static class CRUDColumns
	{
		public const string CreatedBy = "CreatedBy";
		public const string CreatedOn = "CreatedOn";
		public const string EntryID = "EntryID";
		public const string ExcessOver = "ExcessOver";
		public const string PremiumFeatureName = "PremiumFeatureName";
		public const string SysRowVersion = "SysRowVersion";
		public const string UpdatedBy = "UpdatedBy";
		public const string UpdatedOn = "UpdatedOn";
	}
}
