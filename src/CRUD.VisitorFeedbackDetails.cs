/*
 * Reads, updates and deletes feedback detail rows by building SQL text for the Utils helpers and
 * mapping each reader through DTO.VisitorFeedbackDetails. The read overloads differ in what they
 * add to the ALL text: nothing, a reference-id condition, a validated filter, or a CreatedOn date
 * range. Update and delete first await BusinessLogic.ValidateBeforePost and load the stored row by
 * EntryID. The update then sends only the columns whose formatted value changed.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region "VisitorFeedback"

		/// <summary>
		/// Uses the default page number and page size from Utils.
		/// </summary>
		public static async Task<List<VisitorFeedbackDetails>> VisitorFeedbackDetails()
		{

			SqlDataReader DR;
			DR = await Utils.V(
			ErpWeb.Services.Models.VisitorFeedbackDetails.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault) );
			return DTO.VisitorFeedbackDetails(DR);

		}

		public static async Task<List<VisitorFeedbackDetails>> VisitorFeedbackDetails(int RowId)
		{

			SqlDataReader DR;
			// The id is formatted with the invariant culture. The table is aliased Entry, the same
			// alias the update and delete conditions name.
			DR = await Utils.V("SELECT * FROM dbo.VisitorFeedbackDetails Entry where Entry.EntryID=" + RowId.ToString(CultureInfo.InvariantCulture));
			return DTO.VisitorFeedbackDetails(DR);

		}

		public static async Task<List<VisitorFeedbackDetails>> VisitorFeedbackDetails(string TabName, int ItemPerPage, int PageNo)
		{

			SqlDataReader DR;
			// The parameters arrive as size then page, but ALL takes the page before the size, as
			// the default call above shows. The swap here is therefore required.
			DR = await Utils.V(ErpWeb.Services.Models.VisitorFeedbackDetails.ALL(TabName, PageNo, ItemPerPage));
			return DTO.VisitorFeedbackDetails(DR);

		}

		public static async Task<List<VisitorFeedbackDetails>> VisitorFeedbackDetails(string TabName, string RefTabName, int RefId, int ItemPerPage, int PageNo)
		{
			// An empty or null RefTabName skips the check; otherwise only letters, digits and
			// underscores pass. Example: "Visitor" with 8 appends " and VisitorRefID=8", and an
			// empty name gives " and RefID=8".
			if (!string.IsNullOrEmpty(RefTabName) && !Regex.IsMatch(RefTabName, "^[A-Za-z0-9_]+$"))
			{
				throw new System.Exception("Invalid table name");
			}

			SqlDataReader DR;
			DR = await Utils.V(ErpWeb.Services.Models.VisitorFeedbackDetails.ALL(TabName, PageNo, ItemPerPage) + " and " + RefTabName + "RefID=" + RefId.ToString(CultureInfo.InvariantCulture));
			return DTO.VisitorFeedbackDetails(DR);

		}

		public static async Task<List<VisitorFeedbackDetails>> VisitorFeedbackDetails(string TabName, int ItemPerPage, int PageNo, string Filter)
		{

			if (!IsFilterCondition(Filter)) throw new System.Exception("Invalid filter");
			SqlDataReader DR;
			// Filter is appended with no separator, and only after IsFilterCondition accepts it.
			DR = await Utils.V(ErpWeb.Services.Models.VisitorFeedbackDetails.ALL(TabName, PageNo, ItemPerPage) + Filter);
			return DTO.VisitorFeedbackDetails(DR);

		}

		public static async Task<List<VisitorFeedbackDetails>> VisitorFeedbackDetails(string FromDate, string ToDate)
		{
			// Each bound must be "null" in any case or parse as an int, or an exception is thrown.
			// The text is then placed between single quotes and compared with CreatedOn cast to a
			// date, with both ends inclusive.
			if ((FromDate.ToLower() != "null") && (!int.TryParse(FromDate, out int result1)))
			{
				throw new System.Exception("Invalid fromdate");
			}

			if ((ToDate.ToLower() != "null") && (!int.TryParse(ToDate, out int result2)))
			{
				throw new System.Exception("Invalid ToDate");
			}
  SqlDataReader DR;
			DR = await Utils.V("SELECT * FROM dbo.VisitorFeedbackDetails where cast(CreatedOn as Date)>='"+ FromDate + "' and cast(CreatedOn as Date)<='"+ ToDate + "'");
			return DTO.VisitorFeedbackDetails(DR);
		}

		private static async Task<VisitorFeedbackDetails> VisitorFeedbackDetailsCheck(VisitorFeedbackDetails Parm)
		{
			List<VisitorFeedbackDetails> DBList;
			VisitorFeedbackDetails DBParm;
			// Throws on a missing or duplicated row and on a SysRowVersion that differs from the
			// caller's copy. The Config, UserData and table lookups follow only when UpdatedBy and
			// the stored CreatedBy are both set and differ.
			DBList = await VisitorFeedbackDetails(Parm.EntryID);
			if (DBList == null || DBList.Count != 1) throw new System.Exception("");
			DBParm = DBList[0];
			if (DBParm.SysRowVersion != Parm.SysRowVersion) throw new System.Exception("");

			if (Parm.UpdatedBy.HasValue && DBParm.CreatedBy.HasValue && DBParm.CreatedBy.Value != Parm.UpdatedBy.Value)
			{
				List<Config> ConfigList;
				ConfigList = await DTO.Config("" + Parm.UpdatedBy.Value.ToString() + "");
				// A Config result with any row returns the stored record at once. An active,
				// non-deleted first UserData row leads to the table lookup; a null result, no rows
				// or an empty first cell there throws.
				if (ConfigList != null && ConfigList.Count > 0) return DBParm;

				List<UserData> UserList;
				UserList = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "" + Utils.GetSessionValue(Sessions.SessionID, "null") + "" + DBParm.CreatedBy.Value.ToString() + "" + "1" + "" + "1");
				if (UserList != null && UserList.Count > 0 && UserList[0].IsActive && !UserList[0].IsDeleted)
				{
					DataTable DT;
					DT = await Utils.GetDTAsync("" + Parm.UpdatedBy.Value.ToString() + "" + DBParm.CreatedBy.Value.ToString() + "", false, "", "");
					if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "")
					{
						throw new System.Exception("");
					}
				}
			}

			return DBParm;
		}


		public static async Task<List<VisitorFeedbackDetails>> UpdateVisitorFeedbackDetails(VisitorFeedbackDetails Parm)
		{
			await BusinessLogic.ValidateBeforePost(Parm, Utils.CrudAction.Edit);
			string FieldNameWithValues = "", EntryId = "", CurrValue = "", GetValue = "";
			VisitorFeedbackDetails DBParm;
			// Indexing [0] throws when no row has this EntryID.
			DBParm = (await VisitorFeedbackDetails(Parm.EntryID))[0];
			EntryId =  Utils.valNull( Parm.EntryID.ToString(CultureInfo.InvariantCulture), true);
			EntryId = "Entry.EntryID=" + EntryId;

			// Each column is compared by its formatted text and appended with a bare "," prefix,
			// which Substring(1) later removes. CreatedBy and CreatedOn are not compared, so this
			// update never changes them.
			CurrValue =  Utils.valNull( Parm.VisitorFeedbackFK.ToString(CultureInfo.InvariantCulture), true);
			GetValue = Utils.valNull( DBParm.VisitorFeedbackFK.ToString(CultureInfo.InvariantCulture), true);
			if (CurrValue != GetValue) FieldNameWithValues = FieldNameWithValues + ",VisitorFeedbackFK=" + CurrValue;
			CurrValue =  Utils.valNull( Parm.FeedbackItemFK.ToString(CultureInfo.InvariantCulture), true);
			GetValue = Utils.valNull( DBParm.FeedbackItemFK.ToString(CultureInfo.InvariantCulture), true);
			if (CurrValue != GetValue) FieldNameWithValues = FieldNameWithValues + ",FeedbackItemFK=" + CurrValue;
			CurrValue =  Utils.valNull( Parm.Rating.ToString(CultureInfo.InvariantCulture), true);
			GetValue = Utils.valNull( DBParm.Rating.ToString(CultureInfo.InvariantCulture), true);
			if (CurrValue != GetValue) FieldNameWithValues = FieldNameWithValues + ",Rating=" + CurrValue;
			CurrValue =  Utils.valNull( Parm.Notes);
			GetValue = Utils.valNull( DBParm.Notes);
			if (CurrValue != GetValue) FieldNameWithValues = FieldNameWithValues + ",Notes=" + CurrValue;
			CurrValue =  Utils.valNull( Parm.UpdatedBy.ToString(), true);
			GetValue = Utils.valNull( DBParm.UpdatedBy.ToString(), true);
			if (CurrValue != GetValue) FieldNameWithValues = FieldNameWithValues + ",UpdatedBy=" + CurrValue;
			CurrValue =  Utils.valNull( Utils.ToDateString(Parm.UpdatedOn));
			GetValue = Utils.valNull( Utils.ToDateString(DBParm.UpdatedOn));
			if (CurrValue != GetValue) FieldNameWithValues = FieldNameWithValues + ",UpdatedOn=" + CurrValue;
			CurrValue =  Utils.valNull( Parm.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			GetValue = Utils.valNull( DBParm.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (CurrValue != GetValue) FieldNameWithValues = FieldNameWithValues + ",IsDeleted=" + CurrValue;

			// Returns null instead of an empty list when nothing changed, and K is not called.
			if (FieldNameWithValues == "" ) return null ;

			SqlDataReader DR;
			DR = await Utils.K("Entry", FieldNameWithValues.Substring(1), ( EntryId.Substring(0).Replace("[", "")) );
			return DTO.VisitorFeedbackDetails(DR);
		 
		}


		public static async Task<int> DeleteVisitorFeedbackDetails(VisitorFeedbackDetails Parm)
		{
			await BusinessLogic.ValidateBeforePost(Parm, Utils.CrudAction.Delete);
					string EntryId = "";
					VisitorFeedbackDetails DBParm;
					// The stored row is fetched first, so a missing EntryID throws at [0] before M
					// is called.
					DBParm = (await VisitorFeedbackDetails(Parm.EntryID))[0];
			EntryId =  Parm.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(EntryId)) EntryId = "null";
			EntryId = "Entry.EntryID=" + EntryId;
			int result ;
			result = await Utils.M("Entry",  ( EntryId.Substring(5).Replace("[", "")) );
			return result ;
			 
		}
		#endregion
	}
}
