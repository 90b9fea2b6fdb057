/*
 * Edits, deletes and reads processing records. Edit and Delete run
 * BusinessLogic.ValidateBeforePost, then the local ValidateBeforePost, which reloads the row by
 * EntryID, checks SysRowVersion and applies the admin and permission checks when the updater is
 * not the creator. Only after that do they call spa_BiometricIrisProcessing_Edit or
 * spa_BiometricIrisProcessing_Delete through Utils.K or Utils.M. The read overloads build a
 * condition or paged query text, run it through Utils.V and map the reader with
 * DTO.BiometricIrisProcessing. The last overload also builds the ORDER BY and OFFSET/FETCH paging
 * itself.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;



namespace ErpWeb.Services.Models
{
	#region CRUD Class



	public partial class CRUD
	{



		/// <summary>
		/// Returns null with no database call when no compared column differs. Otherwise the
		/// changed columns are sent to spa_BiometricIrisProcessing_Edit and the mapped result is
		/// returned.
		/// </summary>
		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.BiometricIrisProcessing>> Edit(ErpWeb.Services.Models.BiometricIrisProcessing obj)
		{

			await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

			string ChangedFields = "", ChangedValues = "",
			thisVal = "", oldVal = "";
			// Throws for a missing, stale or refused row, so the comparisons below always run
			// against the stored copy.
			ErpWeb.Services.Models.BiometricIrisProcessing oldObj = await ValidateBeforePost(obj); ;

			// EntryID is not compared; it goes only into ChangedValues to identify the row.
			thisVal = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
			ChangedValues += (",[" + "EntryID" + "]='" + thisVal);
			// Each column is compared by its valNull-formatted text. When it differs, a
			// ",[Column]" fragment followed by the new value is added, and Substring(1) later
			// drops the first comma.
			thisVal = Utils.valNull(obj.BiometricIrisFK.ToString(CultureInfo.InvariantCulture), true);
			oldVal = Utils.valNull(oldObj.BiometricIrisFK.ToString(CultureInfo.InvariantCulture), true);
			if (thisVal != oldVal) ChangedFields += (",[" + "BiometricIrisFK" + "]" + thisVal);
			thisVal = Utils.valNull(obj.BiometricIrisProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
			oldVal = Utils.valNull(oldObj.BiometricIrisProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
			if (thisVal != oldVal) ChangedFields += (",[" + "BiometricIrisProcessingActionFK" + "]" + thisVal);
			thisVal = Utils.valNull(obj.ActionBy.ToString(CultureInfo.InvariantCulture), true);
			oldVal = Utils.valNull(oldObj.ActionBy.ToString(CultureInfo.InvariantCulture), true);
			if (thisVal != oldVal) ChangedFields += (",[" + "ActionBy" + "]" + thisVal);
			thisVal = Utils.valNull(obj.DateStarted.ToDateString());
			oldVal = Utils.valNull(oldObj.DateStarted.ToDateString());
			if (thisVal != oldVal) ChangedFields += (",[" + "DateStarted" + "]" + thisVal);
			thisVal = Utils.valNull(obj.DateCompleted.ToDateString());
			oldVal = Utils.valNull(oldObj.DateCompleted.ToDateString());
			if (thisVal != oldVal) ChangedFields += (",[" + "DateCompleted" + "]" + thisVal);
			thisVal = Utils.valNull(obj.Notes);
			oldVal = Utils.valNull(oldObj.Notes);
			if (thisVal != oldVal) ChangedFields += (",[" + "Notes" + "]" + thisVal);
			// CreatedBy and CreatedOn are not among the compared columns, so Edit never sends
			// them.
			thisVal = Utils.valNull(obj.UpdatedBy.ToString(), true);
			oldVal = Utils.valNull(oldObj.UpdatedBy.ToString(), true);
			if (thisVal != oldVal) ChangedFields += (",[" + "UpdatedBy" + "]" + thisVal);
			thisVal = Utils.valNull(obj.UpdatedOn.ToDateString());
			oldVal = Utils.valNull(oldObj.UpdatedOn.ToDateString());
			if (thisVal != oldVal) ChangedFields += (",[" + "UpdatedOn" + "]" + thisVal);
			thisVal = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			oldVal = Utils.valNull(oldObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (thisVal != oldVal) ChangedFields += (",[" + "IsDeleted" + "]" + thisVal);
			if (ChangedFields == "") return null;
			SqlDataReader SqlDR = await Utils.K("spa_BiometricIrisProcessing_Edit", ChangedFields.Substring(1), ChangedValues.Substring(5).Replace(",'", ","));

			return DTO.BiometricIrisProcessing(SqlDR);
		}




		/// <summary>
		/// Checks the row with ValidateBeforePost first, so a stale or refused record throws before
		/// spa_BiometricIrisProcessing_Delete runs. Returns the int from Utils.M.
		/// </summary>
		public static async System.Threading.Tasks.Task<int> Delete(ErpWeb.Services.Models.BiometricIrisProcessing obj)
		{
			await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

			string ChangedValues = "",
			thisVal = "";
			Models.BiometricIrisProcessing oldObj = await ValidateBeforePost(obj); ;

			thisVal = obj.EntryID.ToString(CultureInfo.InvariantCulture);

			if (string.IsNullOrEmpty(thisVal))thisVal = "0";
			ChangedValues += (",[" + "EntryID" + "]='" + thisVal);


			int RetValue = await Utils.M("spa_BiometricIrisProcessing_Delete", ChangedValues.Substring(5).Replace(",'", ","));
			return RetValue;
		}



		/// <summary>
		/// Selects every column for one EntryID. ValidateBeforePost requires this to return exactly
		/// one row.
		/// </summary>
		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.BiometricIrisProcessing>> BiometricIrisProcessing(int EntryID)
		{
			var DR = await Utils.V("SELECT * FROM BiometricIrisProcessing WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
			return DTO.BiometricIrisProcessing(DR);
		}



		/// <summary>
		/// Returns the stored row. It throws T.NoData unless exactly one row matches, and throws a
		/// plain message when SysRowVersion differs.
		/// </summary>
		public static async System.Threading.Tasks.Task<ErpWeb.Services.Models.BiometricIrisProcessing> ValidateBeforePost(ErpWeb.Services.Models.BiometricIrisProcessing obj)
		{
			List<Models.BiometricIrisProcessing> RetData = await BiometricIrisProcessing(obj.EntryID);
			if (RetData == null || RetData.Count != 1) throw new Exception(MyCode.T.NoData);
			Models.BiometricIrisProcessing oldObj = RetData[0];
			if (oldObj.SysRowVersion != obj.SysRowVersion) throw new Exception("This record has been changed by another user.");

			// The ownership checks run only when both UpdatedBy and CreatedBy are set and differ.
			if (obj.UpdatedBy != null && oldObj.CreatedBy != null && oldObj.CreatedBy != obj.UpdatedBy)
			{
				//User does not own this request, see if its an active admin
				List<Config> AdminsCanEdit = await DTO.Config("select 1 from config where DefaultValue='" + obj.UpdatedBy.Value + "' and lookupcode='Config_Admins'");
				// A Config_Admins row whose DefaultValue equals the updater's ID skips every check
				// below.
				if (AdminsCanEdit == null || AdminsCanEdit.Count == 0)
				{
					// The session user needs a row for the current session whose
					// UsersWithSimilarRolesCSV holds the creator's ID between commas, and both
					// permission calls must equal 1. For example, creator 7 matches ",3,7,9," but
					// not "7,9," because the pattern needs a comma before the ID.
					List<UserData> UsersWithPerms = await DTO.UserData("Select UserEntryID from Users_AndRolesMapped UAR WHERE  UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + " and SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "' and UsersWithSimilarRolesCSV LIKE '%," + oldObj.CreatedBy.Value + ",%' and dbo.fnc_User_HasPermission(UserEntryID,'B_God',1)=" + 1 + " and  dbo.fnc_User_HasPermission(UserEntryID,'B_BiometricsInfo',3)=" + 1);

					// When no such row is found, or the first row is inactive or deleted, the
					// final check is skipped and the stored row is returned.
					if (UsersWithPerms != null && UsersWithPerms.Count > 0 && UsersWithPerms[0].IsActive==true && UsersWithPerms[0].IsDeleted==false)
					{

						// Adds the B_God permission results for the updater and the creator. A sum
						// that reads "2", as when both calls return 1, throws
						// YouCannotEditThisRequest, and so does an empty result.
						DataTable dt =  await Utils.GetDTAsync("select dbo.fnc_User_HasPermission(" + obj.UpdatedBy.Value + ",'B_God',1)+dbo.fnc_User_HasPermission(" + oldObj.CreatedBy.Value + ",'B_God',1)", false);
						if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "2") throw new Exception(MyCode.T.YouCannotEditThisRequest);

						dt = null;
					}


					AdminsCanEdit = null;
					UsersWithPerms = null;
				}


			}


			return  oldObj;
		}



		/// <summary>
		/// Returns the first default page with no filter.
		/// </summary>
		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.BiometricIrisProcessing>> BiometricIrisProcessing()
		{
			var DR = await Utils.V(ErpWeb.Services.Models.BiometricIrisProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.BiometricIrisProcessing(DR);
		}



		/// <summary>
		/// Each argument must be empty or parse as an int, with DateStarted parsed as a DateTime
		/// instead. The strings are then joined unchanged into an and-condition and passed straight
		/// to Utils.V, without ALL or paging.
		/// </summary>
		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.BiometricIrisProcessing>> BiometricIrisProcessing(string BiometricIrisFK, string BiometricIrisProcessingActionFK, string ActionBy, string DateStarted)
		{
			int IntValue;
			DateTime DateValue;

			if (BiometricIrisFK.ToLower() != "" && !int.TryParse(BiometricIrisFK, out IntValue))
				throw new Exception("Invalid BiometricIrisFK");
			if (BiometricIrisProcessingActionFK.ToLower() != "" && !int.TryParse(BiometricIrisProcessingActionFK, out IntValue))
				throw new Exception("Invalid BiometricIrisProcessingActionFK");
			if (ActionBy.ToLower() != "" && !int.TryParse(ActionBy, out IntValue))
				throw new Exception("Invalid ActionBy");
			if (DateStarted.ToLower() != "" && !DateTime.TryParse(DateStarted, out DateValue))
				throw new Exception("Invalid DateStarted");

			var DR = await Utils.V("BiometricIrisFK=" + BiometricIrisFK + " and BiometricIrisProcessingActionFK=" + BiometricIrisProcessingActionFK + " and ActionBy=" + ActionBy + " and DateStarted=" + DateStarted);
			return DTO.BiometricIrisProcessing(DR);
		}



		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.BiometricIrisProcessing>> BiometricIrisProcessing(string WhereClause, int pageIndex, int pageSize)
		{
			string WC1 = ErpWeb.Services.Models.BiometricIrisProcessing.ALL(WhereClause, pageIndex, pageSize);
			var DR = await Utils.V(WC1);
			return DTO.BiometricIrisProcessing(DR);
		}



		/// <summary>
		/// Appends "|" and then ParamName=ParamValue to the paged query text, for example
		/// "|ActionBy=5", and hands the combined string to Utils.V.
		/// </summary>
		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.BiometricIrisProcessing>> BiometricIrisProcessing(string WhereClause, string ParamName, int ParamValue, int pageIndex, int pageSize)
		{
			string WC1 = ErpWeb.Services.Models.BiometricIrisProcessing.ALL(WhereClause, pageIndex, pageSize) + "|" + ParamName + "=" + ParamValue.ToString(CultureInfo.InvariantCulture);
			var DR = await Utils.V(WC1);
			return DTO.BiometricIrisProcessing(DR);
		}


		/// <summary>
		/// Builds its own ORDER BY and OFFSET/FETCH paging around WhereClause, using a %orderby%
		/// marker. When orderby is empty and WhereClause has no marker, a null WhereClause gets "
		/// order by EntryID desc" and any other WhereClause gets " order by EntryID".
		/// </summary>
		public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.BiometricIrisProcessing>> BiometricIrisProcessing(string WhereClause, int pageIndex, int pageSize, string orderby)
		{
			string orderbyClause = "";

			if (string.IsNullOrEmpty(orderby) && (WhereClause == null || WhereClause.Contains("%orderby%") == false))
				orderby = (WhereClause == null) ? " order by EntryID desc" : " order by EntryID";


			if (!string.IsNullOrEmpty(orderby))
			{
				// A null WhereClause becomes "%orderby% 1=1". WhereClause is never null after this
				// block, because a null one always receives a default orderby above.
				if (WhereClause == null)
				{
					orderbyClause = orderby;
					WhereClause = "%orderby% 1=1";

				}
				else
				{
					int i = WhereClause.IndexOf("order by", StringComparison.OrdinalIgnoreCase);

					if (i == -1)
					{
						orderbyClause = orderby;
					}
					else
					{
						// Everything from the first "order by", in any case, to the end becomes
						// the order clause and is removed from the condition, so it takes
						// precedence over the orderby argument.
						orderbyClause = WhereClause.Substring(i, WhereClause.Length - i);
						WhereClause = WhereClause.Substring(0, i);
					}


				}
			}

			// Removes any existing marker and puts one before the order clause. Paging is
			// zero-based: pageIndex 2 with pageSize 10 gives " Offset 20 ROWS Fetch next 10 rows
			// only".
			WhereClause = WhereClause.Replace("%orderby%", "") + "%orderby% " + orderbyClause + " Offset " + (pageIndex * pageSize) + " ROWS Fetch next " + pageSize + " rows only";

			var DR = await Utils.V(WhereClause);
			return DTO.BiometricIrisProcessing(DR);
		}

	}

	#endregion

}
