/*
 * Reads tbOverTimeProcessing rows by id, by key columns or by grid filter and paging, and inserts
 * tbOverTimeProcessingAction rows. UpdateOverTimeProcessing is the gate that the
 * OverTimeProcessing update and delete methods call: it checks that exactly one row exists, that
 * the row version matches and, when another user is editing, a chain of permission lookups. Every
 * read goes through Utils.V and DTO.OverTimeProcessing. ActionOverTimeProcessing builds parallel
 * field, value, pair and key strings for Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Writes nothing: it loads the stored row by EntryID, runs the checks and returns that
		/// stored row, which callers use as the current value.
		/// </summary>
		public static async Task<OverTimeProcessing> UpdateOverTimeProcessing(OverTimeProcessing Pdt)
		{
			List<OverTimeProcessing> arr;
			OverTimeProcessing Rec = null;
			arr = await OverTimeProcessing(Pdt.EntryID);
			// Both zero rows and more than one row throw "Record not found".
			if (arr == null || !(arr.Count == 1))
			{
				throw new Exception("Record not found");
			}

			Rec = arr[0];
			// The caller's SysRowVersion must equal the stored one, so an edit based on an older
			// read is rejected.
			if (!(Rec.SysRowVersion == Pdt.SysRowVersion))
			{
				throw new Exception("System Row Version Does Not Match");
			}

			// The permission chain runs only when both UpdatedBy and CreatedBy have values and
			// they differ. A creator editing their own row, or a row with either value missing,
			// goes straight to the return.
			if (Pdt.UpdatedBy.HasValue && Rec.CreatedBy.HasValue && Rec.CreatedBy.Value != Pdt.UpdatedBy.Value)
			{
				// If any Config row has CatCode equal to the updater and CompanyFK=1, no further
				// check runs and the record is returned.
				var Cfg = await DTO.Config("Where CatCode=" + Pdt.UpdatedBy.Value.ToString() + " And CompanyFK=1");
				List<Config> myCfg = Cfg;
				Cfg = null;
				if (myCfg is null || myCfg.Count == 0)
				{
					// Looks for user data tied to the session's user or session id with the given
					// permission condition on the creator. If there is no row, or the first row is
					// inactive or deleted, no exception is raised and the record is returned.
					var udt = await DTO.UserData("Where (CreatedBy=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " Or (EntryID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + ") And Exists (Select 1 From VwDefinedRolePermissionObjectEmp Where EmployeeFK=" + Rec.CreatedBy.Value.ToString() + " And PermissionObjectFK=" + 1.ToString() + " And BasicPermissionFK=" + 1.ToString() + "))");
					List<UserData> myudt = udt;
					udt = null;
					if (myudt != null && myudt.Count > 0 && myudt[0].IsActive && !myudt[0].IsDeleted)
					{
						// Reads Visible for both the updater and the creator, ordered by
						// RptLocAllCatFK, and checks only the first row. For example, with updater
						// 7 and creator 3, a row for 3 comes first when one exists. An empty
						// result or the value "Y" throws.
						DataTable dt = await Utils.GetDTAsync("Select Visible From vwDefinedHmRptLocAllEmp Where RptLocAllCatFK IN (" + Pdt.UpdatedBy.Value.ToString() + "," + Rec.CreatedBy.Value.ToString() + ") Order By RptLocAllCatFK", false, "", "");
						DataTable mydt = dt;
						dt = null;
						if (mydt is null || mydt.Rows.Count == 0 || (mydt.Rows[0][0].ToString() ?? "") == "Y")
						{
							throw new Exception("You DO NOT have permission to update this Over Time Processing");
						}

						mydt = null;
					}

					myudt = null;
				}

				myCfg = null;
			}

			return Rec;
		}

		public static async Task<List<OverTimeProcessing>> OverTimeProcessing()
		{
			// Uses an empty filter with the default page number and page size.
			SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.OverTimeProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.OverTimeProcessing(rdr);
		}

		public static async Task<List<OverTimeProcessing>> OverTimeProcessing(int EntryID)
		{
			SqlDataReader rdr = await Utils.V("SELECT * FROM dbo.tbOverTimeProcessing Where EntryID= " + EntryID.ToString(CultureInfo.InvariantCulture));
			return DTO.OverTimeProcessing(rdr);
		}

		/// <summary>
		/// Each argument is either the word null in any letter case, which becomes IS NULL, or a
		/// value that must parse (int, or DateTime for CreatedOn). Otherwise it throws with that
		/// argument's own message.
		/// </summary>
		public static async Task<List<OverTimeProcessing>> OverTimeProcessing(string EntryID, string TenantFK, string CreatedBy, string CreatedOn)
		{
			int iParse;
			DateTime dParse;
			if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out iParse))
			{
				throw new Exception("Invalid Entry ID");
			}

			if (TenantFK.ToLower() != "null" && !int.TryParse(TenantFK, out iParse))
			{
				throw new Exception("Invalid System Installation ID");
			}

			if (CreatedBy.ToLower() != "null" && !int.TryParse(CreatedBy, out iParse))
			{
				throw new Exception("Invalid Creater ID");
			}

			if (CreatedOn.ToLower() != "null" && !DateTime.TryParse(CreatedOn, out dParse))
			{
				throw new Exception("Invalid Created On");
			}

			// For example, EntryID "NULL", TenantFK "4", CreatedBy "9" and a CreatedOn date
			// produce "Where EntryID IS NULL And TenantFK= 4 And CreatedBy= 9 And CreatedOn= "
			// followed by the date as returned by Utils.SingleQuotesExceptNull.
			SqlDataReader rdr = await Utils.V("SELECT * FROM dbo.tbOverTimeProcessing Where EntryID" + (EntryID.ToLower() == "null" ? " IS NULL" : "= " + EntryID) + " And TenantFK" + (TenantFK.ToLower() == "null" ? " IS NULL" : "= " + TenantFK) + " And CreatedBy" + (CreatedBy.ToLower() == "null" ? " IS NULL" : "= " + CreatedBy) + " And CreatedOn" + (CreatedOn.ToLower() == "null" ? " IS NULL" : "= " + Utils.SingleQuotesExceptNull(CreatedOn)));
			return DTO.OverTimeProcessing(rdr);
		}

		public static async Task<List<OverTimeProcessing>> OverTimeProcessing(string GridWhereClause, int PageNo, int PageSize)
		{
			SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.OverTimeProcessing.ALL(GridWhereClause, PageNo, PageSize));
			return DTO.OverTimeProcessing(rdr);
		}

		public static async Task<List<OverTimeProcessing>> OverTimeProcessing(string GridWhereClause, int PageNo, int PageSize, string DynamicWhereClause)
		{
			// DynamicWhereClause is appended after the base query only once IsFilterCondition
			// accepts it.
			if (!IsFilterCondition(DynamicWhereClause)) throw new Exception("Invalid filter");
			SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.OverTimeProcessing.ALL(GridWhereClause, PageNo, PageSize) + DynamicWhereClause);
			return DTO.OverTimeProcessing(rdr);
		}

		public static async Task<List<OverTimeProcessing>> OverTimeProcessing(string GridWhereClause, string DynamicWhereClause, int CreatedBy, int PageNo, int PageSize)
		{
			// Adds a space, the clause and a creator condition. For example, CreatedBy 12 ends the
			// query with " And CreatedBy=12".
			SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.OverTimeProcessing.ALL(GridWhereClause, PageNo, PageSize) + " " + DynamicWhereClause + " And CreatedBy=" + CreatedBy.ToString(CultureInfo.InvariantCulture));
			return DTO.OverTimeProcessing(rdr);
		}

		/// <summary>
		/// Runs create validation, then builds four strings: sFKs with " AND "-prefixed conditions,
		/// sValues with ","-prefixed values, sFields with ", "-prefixed names, and sToSave with ";
		/// "-prefixed pairs.
		/// </summary>
		public static async Task<List<OverTimeProcessingAction>> ActionOverTimeProcessing(OverTimeProcessingAction dt)
		{
			await BusinessLogic.ValidateBeforePost(dt, Utils.CrudAction.Create);
			string sFKs = "", sFields = "", sValues = "", sToSave = "";
			string sParse = Utils.valNull(dt.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
			sFKs = sFKs + " AND ProcessingActionFK=" + sParse;
			sValues = sValues + "," + sParse;
			sFields = sFields + ", ProcessingActionFK";
			sToSave = sToSave + "; ProcessingActionFK=" + sParse;
			sParse = Utils.valNull(dt.ParentFK.ToString(), true);
			sFKs = sFKs + " AND ParentFK=" + sParse;
			sValues = sValues + "," + sParse;
			sFields = sFields + ", ParentFK";
			sToSave = sToSave + "; ParentFK=" + sParse;
			sParse = Utils.valNull(dt.ActionBy.ToString(CultureInfo.InvariantCulture), true);
			// The condition matches the CreatedBy column against the ActionBy value, while the
			// insert lists put that value under ActionBy.
			sFKs = sFKs + " And CreatedBy= " + sParse;
			sValues = sValues + "," + sParse;
			sFields = sFields + ", ActionBy";
			sToSave = sToSave + "; ActionBy=" + sParse;
			sParse = Utils.valNull(dt.ActionRequired);
			sValues = sValues + "," + sParse;
			sFields = sFields + ", ActionRequired";
			sToSave = sToSave + "; ActionRequired=" + sParse;
			sParse = Utils.valNull(dt.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
			sValues = sValues + "," + sParse;
			sFields = sFields + ", ExpectedDuration";
			sToSave = sToSave + "; ExpectedDuration=" + sParse;
			sParse = Utils.valNull(dt.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
			sValues = sValues + "," + sParse;
			sFields = sFields + ", DurationUnit";
			sToSave = sToSave + "; DurationUnit=" + sParse;
			sParse = Utils.valNull(dt.SortOrder);
			sValues = sValues + "," + sParse;
			sFields = sFields + ", SortOrder";
			sToSave = sToSave + "; SortOrder=" + sParse;
			sParse = Utils.valNull(dt.IsRequired.ToString(CultureInfo.InvariantCulture), true);
			sValues = sValues + "," + sParse;
			sFields = sFields + ", IsRequired";
			sToSave = sToSave + "; IsRequired=" + sParse;
			sParse = Utils.valNull(dt.CreatedBy.ToString(), true);
			sValues = sValues + "," + sParse;
			sFields = sFields + ", CreatedBy";
			sToSave = sToSave + "; CreatedBy=" + sParse;
			sParse = Utils.valNull(Utils.ToDateString(dt.CreatedOn));
			sValues = sValues + "," + sParse;
			sFields = sFields + ", CreatedOn";
			sToSave = sToSave + "; CreatedOn=" + sParse;
			// PC and PCUser are always inserted as SQL null and RecordType as 'Y', whatever the
			// model holds.
			sParse = "null";
			sValues = sValues + "," + sParse;
			sFields = sFields + ", PC";
			sToSave = sToSave + "; PC=" + sParse;
			sParse = "null";
			sValues = sValues + "," + sParse;
			sFields = sFields + ", PCUser";
			sToSave = sToSave + "; PCUser=" + sParse;
			sParse = "'Y'";
			sValues = sValues + "," + sParse;
			sFields = sFields + ", RecordType";
			sToSave = sToSave + "; RecordType=" + sParse;
			// Each Substring length equals its string's separator length: 2 for ", ", 1 for ",", 2
			// for "; " and 5 for " AND ".
			SqlDataReader rdr = await Utils.I("tbOverTimeProcessingAction", sFields.Substring(2), sValues.Substring(1), sToSave.Substring(2), sFKs.Substring(5).Replace(";", ","));
			return DTO.OverTimeProcessingAction(rdr);
		}
	}
}
