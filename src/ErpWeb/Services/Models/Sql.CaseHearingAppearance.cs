namespace ErpWeb.Services.Models
{
	public static partial class Sql
	{
		/// <summary>The table and the one-row select of CaseHearingAppearance, for its CRUD (CRUD.CaseHearing-CaseHearingAppearance.cs).</summary>
		public static class CaseHearingAppearance
		{
			/// <summary>The table the save helpers write (Utils.I, Utils.K, Utils.M).</summary>
			public const string CreateSQ = "tbCaseHearingAppearance";
			public const string UpdateSQ = "tbCaseHearingAppearance";
			public const string DeleteSQ = "tbCaseHearingAppearance";

			/// <summary>The select of the entity, to which the caller adds the EntryID.</summary>
			public static string Item
			{
				get { return new global::ErpWeb.Services.Models.CaseHearingAppearance()._SelectSQL + " WHERE [EntryID] = "; }
			}
		}
	}
}
