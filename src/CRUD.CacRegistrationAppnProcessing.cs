/*
 * Reads, updates and deletes CacRegistrationAppnProcessing rows as part of the CRUD partial class.
 * Each read builds SQL text, either from the model's ALL helper or from an inline Select limited
 * to rows whose IsDeleted is 'false'. That text goes to Utils.V, and the reader is mapped by
 * DTO.CacRegistrationAppnProcessing. Update and Delete run BusinessLogic.ValidateBeforePost first
 * and then ValidateConcurrency, so nothing reaches Utils.K or Utils.M unless the stored row still
 * exists, has the same SysRowVersion and passes the ownership checks. Update sends only the
 * columns whose formatted value differs from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
   
	public partial class CRUD {

				/// <summary>
				/// Returns the first default page: ALL is given an empty filter plus
				/// Utils.PageNumberDefault and Utils.PageSizeDefault.
				/// </summary>
				public static async Task<List<CacRegistrationAppnProcessing>> CacRegistrationAppnProcessing() {
                 SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CacRegistrationAppnProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                 return DTO.CacRegistrationAppnProcessing(dr);
                 }
            
                public static async Task<List<CacRegistrationAppnProcessing>> CacRegistrationAppnProcessing(int EntryID) {
                // EntryID is an int, so only digits (and a sign) can enter the text. Rows with
                // IsDeleted true are excluded, so ValidateConcurrency treats a soft-deleted row as
                // not found.
                SqlDataReader dr = await Utils.V("Select * From CacRegistrationAppnProcessing where IsDeleted = 'false' And EntryID = " + EntryID.ToString());
                return DTO.CacRegistrationAppnProcessing(dr);
                }
        
                public static async Task<List<CacRegistrationAppnProcessing>> CacRegistrationAppnProcessing(string EntryID, string CacRegistrationAppnFK, string CacRegistrationAppnProcessingActionFK, string DateStarted) {
                // Each argument must be the word "null" in any letter case or must parse.
                // Otherwise the method throws before any SQL is built. The parsed values are
                // discarded and the original text is spliced into the query, so EntryID "12"
                // becomes "EntryID In (12)".
                if (EntryID.ToLower() != "null" && !Int32.TryParse(EntryID, out var n)) { throw new Exception("Something went wrong, Invalid data for EntryID"); }
                if (CacRegistrationAppnFK.ToLower() != "null" && !Int32.TryParse(CacRegistrationAppnFK, out var n1)) { throw new Exception("Something went wrong, Invalid data for CacRegistrationAppnFK"); }
                if (CacRegistrationAppnProcessingActionFK.ToLower() != "null" && !Int32.TryParse(CacRegistrationAppnProcessingActionFK, out var n2)) { throw new Exception("Something went wrong, Invalid data for CacRegistrationAppnProcessingActionFK"); }
                // DateTime.TryParse uses the current culture. Unlike the numeric arguments,
                // DateStarted is later wrapped in single quotes inside its In list.
                if (DateStarted.ToLower() != "null" && !DateTime.TryParse(DateStarted, out var n3)) { throw new Exception("Something went wrong, Invalid data for DateStarted"); }

                SqlDataReader dr = await Utils.V("Select * From CacRegistrationAppnProcessing where IsDeleted = 'false' And EntryID In (" + EntryID + ") And CacRegistrationAppnFK In (" + CacRegistrationAppnFK + ") And CacRegistrationAppnProcessingActionFK In (" + CacRegistrationAppnProcessingActionFK + ") And DateStarted in ('" + DateStarted + "')");
                return DTO.CacRegistrationAppnProcessing(dr);
                }
        
                /// <summary>
                /// sWhere, PageNo and PageSize pass straight to ALL unchecked, so their meaning
                /// depends entirely on that helper.
                /// </summary>
                public static async Task<List<CacRegistrationAppnProcessing>> CacRegistrationAppnProcessing(string sWhere, int PageNo, int PageSize) {
                SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CacRegistrationAppnProcessing.ALL(sWhere, PageNo, PageSize));
                return DTO.CacRegistrationAppnProcessing(dr);
                }
        
                public static async Task<List<CacRegistrationAppnProcessing>> CacRegistrationAppnProcessing(string sWhere, string sOrderBy, int Offset, int PageNo, int PageSize) {
                    // sOrderBy must pass IsFilterCondition or the call throws. SQL Server needs
                    // the Order By for OFFSET/FETCH; for example Offset 20 and PageSize 10 append
                    // "OFFSET (20) ROWS FETCH NEXT 10 ROWS ONLY" after ALL's text.
                    if (!IsFilterCondition(sOrderBy)) throw new Exception("Invalid filter");
                SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CacRegistrationAppnProcessing.ALL(sWhere, PageNo, PageSize) + " Order By " + sOrderBy + " OFFSET (" + Offset.ToString() + ") ROWS FETCH NEXT " + PageSize.ToString() + " ROWS ONLY");
                return DTO.CacRegistrationAppnProcessing(dr);
                }
            
		public static async Task<List<CacRegistrationAppnProcessing>> Update(CacRegistrationAppnProcessing    CacRegistrationAppnProcessing) {
			// Validation runs before any read, so a rejected edit never triggers the concurrency
			// lookups.
			await BusinessLogic.ValidateBeforePost(CacRegistrationAppnProcessing, Utils.CrudAction.Edit);

			string  UpdateFields = "", FilterCondition = "", NewValue = "", OldValue = "";
			// GetRowToEdit is the stored row after the version and ownership checks. Its values
			// are the old side of every comparison below.
			CacRegistrationAppnProcessing GetRowToEdit = await CRUD.ValidateConcurrency(CacRegistrationAppnProcessing);
			// Record key filter
			NewValue = Utils.valNull(CacRegistrationAppnProcessing.EntryID.ToString(), true);
			// FilterCondition starts with " And ", which is exactly five characters, so
			// Substring(5) later leaves "EntryID = <value>".
			FilterCondition = FilterCondition + " And EntryID = " + NewValue;
			// CacRegistrationAppnFK field
			NewValue = Utils.valNull(CacRegistrationAppnProcessing.CacRegistrationAppnFK.ToString(), true);
			// Old and new values are both passed through Utils.valNull before comparing. A field
			// counts as changed only when the formatted strings differ.
			OldValue = Utils.valNull(GetRowToEdit.CacRegistrationAppnFK.ToString(), true);
			// @"\r" is a verbatim literal: the two characters backslash and r, not a carriage
			// return. Each changed field adds that marker, the column name and the new value with
			// nothing between them; Substring(2) later drops only the first marker.
			if (NewValue != OldValue) UpdateFields = UpdateFields + @"\r" + "CacRegistrationAppnFK" + NewValue;
			// CacRegistrationAppnProcessingActionFK field
			NewValue = Utils.valNull(CacRegistrationAppnProcessing.CacRegistrationAppnProcessingActionFK.ToString(), true);
			OldValue = Utils.valNull(GetRowToEdit.CacRegistrationAppnProcessingActionFK.ToString(), true);
			if (NewValue != OldValue) UpdateFields = UpdateFields + @"\r" + "CacRegistrationAppnProcessingActionFK" + NewValue;
			// ActionBy field
			NewValue = Utils.valNull(CacRegistrationAppnProcessing.ActionBy.ToString(), true);
			OldValue = Utils.valNull(GetRowToEdit.ActionBy.ToString(), true);
			if (NewValue != OldValue) UpdateFields = UpdateFields + @"\r" + "ActionBy" + NewValue;
			// DateStarted field
			NewValue = Utils.valNull(Utils.ToDateString(CacRegistrationAppnProcessing.DateStarted));
			OldValue = Utils.valNull(Utils.ToDateString(GetRowToEdit.DateStarted));
			if (NewValue != OldValue) UpdateFields = UpdateFields + @"\r" + "DateStarted" + NewValue;
			// DateCompleted field
			NewValue = Utils.valNull(Utils.ToDateString(CacRegistrationAppnProcessing.DateCompleted));
			OldValue = Utils.valNull(Utils.ToDateString(GetRowToEdit.DateCompleted));
			if (NewValue != OldValue) UpdateFields = UpdateFields + @"\r" + "DateCompleted" + NewValue;
			// Notes field
			NewValue = Utils.valNull(CacRegistrationAppnProcessing.Notes);
			OldValue = Utils.valNull(GetRowToEdit.Notes);
			if (NewValue != OldValue) UpdateFields = UpdateFields + @"\r" + "Notes" + NewValue;
			// UpdatedBy field
			NewValue = Utils.valNull(CacRegistrationAppnProcessing.UpdatedBy.ToString(), true);
			OldValue = Utils.valNull(GetRowToEdit.UpdatedBy.ToString(), true);
			if (NewValue != OldValue) UpdateFields = UpdateFields + @"\r" + "UpdatedBy" + NewValue;
			// UpdatedOn field
			NewValue = Utils.valNull(Utils.ToDateString(CacRegistrationAppnProcessing.UpdatedOn));
			OldValue = Utils.valNull(Utils.ToDateString(GetRowToEdit.UpdatedOn));
			if (NewValue != OldValue) UpdateFields = UpdateFields + @"\r" + "UpdatedOn" + NewValue;
			// IsDeleted field
			NewValue = Utils.valNull(CacRegistrationAppnProcessing.IsDeleted.ToString(), true);
			OldValue = Utils.valNull(GetRowToEdit.IsDeleted.ToString(), true);
			if (NewValue != OldValue) UpdateFields = UpdateFields + @"\r" + "IsDeleted" + NewValue;
 
			// When no field changed, the method returns null rather than an empty list and skips
			// Utils.K, so callers must handle null.
			if (UpdateFields == "") return null;
			// Before the call, 'NULL' with quotes in the filter is replaced by a bare NULL.
			SqlDataReader dr = await Utils.K("CacRegistrationAppnProcessing", UpdateFields.Substring(2), FilterCondition.Substring(5).Replace(@"'NULL'", @"NULL"));

			return DTO.CacRegistrationAppnProcessing(dr);
			}
        
		/// <summary>
		/// Returns the int produced by Utils.M. No field comparison is done; only the key is used.
		/// </summary>
		public static async Task<int>        Delete(CacRegistrationAppnProcessing    CacRegistrationAppnProcessing) {
			await BusinessLogic.ValidateBeforePost(CacRegistrationAppnProcessing, Utils.CrudAction.Delete);

			string  FilterCondition = "", Val = "";
			// The call matters for its exceptions: a missing row, a changed SysRowVersion or a
			// failed ownership check stops the delete here.
			CacRegistrationAppnProcessing CacRegistrationAppnProcessingEditedFields = await CRUD.ValidateConcurrency(CacRegistrationAppnProcessing);
			Val = CacRegistrationAppnProcessing.EntryID.ToString();
			if (string.IsNullOrEmpty(Val))
				Val = "null";
									FilterCondition = FilterCondition + " And EntryID = " + Val;
					// Substring(5) removes the leading " And ", so for EntryID 8 the filter passed
					// on is "EntryID = 8".
					return await Utils.M("CacRegistrationAppnProcessing", FilterCondition.Substring(5).Replace(@"'NULL'", @"NULL"));
					}
                
		/// <summary>
		/// Shared by Update and Delete. It reloads the row by EntryID, rejects missing or changed
		/// rows, then applies the ownership checks, and returns the stored row.
		/// </summary>
		private static async Task<CacRegistrationAppnProcessing>             ValidateConcurrency(CacRegistrationAppnProcessing    CacRegistrationAppnProcessing) {
			// Validation : Concorruency
			List<CacRegistrationAppnProcessing> res01 = (await CRUD.CacRegistrationAppnProcessing(CacRegistrationAppnProcessing.EntryID));
			// Zero rows and more than one row are both reported as not found.
			if (res01 == null || res01.Count != 1) { throw new Exception("Concurrency error: Selected record not found."); }
			else if (!(res01[0].SysRowVersion == CacRegistrationAppnProcessing.SysRowVersion)) { throw new Exception("Concurrency error: Selected record was updated by the other user."); }
			else if ((CacRegistrationAppnProcessing.UpdatedBy != null) && (res01[0].CreatedBy != null) && !(res01[0].CreatedBy == CacRegistrationAppnProcessing.UpdatedBy))
			{
				// A config row whose ConfigValue starts with 'T|U|<editor id>|' skips every
				// further ownership check; for editor 7 the pattern is 'T|U|7|%'.
				List<Config> resCfg = await DTO.Config("Select * From config Where ConfigKey = 'PRIVILEGED_BY_PASS_RECORD_OWNERSHIP' And ConfigValue like 'T|U|" + CacRegistrationAppnProcessing.UpdatedBy.Value.ToString() + "|%'");
				if (resCfg == null || resCfg.Count == 0)
				{
					// The session user and session ID are matched against the creator's menu
					// permissions. If no row comes back, or the row is inactive or deleted, no
					// exception is thrown and the stored row is returned.
					List<UserData> LUD = await DTO.UserData("select * from sysuser su join sysusergroup ug on ug.UserGroupEntryID = su.UserGroupEntryID " + "join UserAccessMenuPerm um on um.UserGroupFK = ug.Description Where su.EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and su.SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' And UserFK = " + res01[0].CreatedBy.Value.ToString() + " And ReadPerm = " + 1.ToString() + " And IsDeleted =  " + 0.ToString());
					if (LUD != null && LUD.Count > 0 && LUD[0].IsActive == true && LUD[0].IsDeleted == false)
					{
						// This lookup returns a row only when the editor shares a RoleFK with the
						// creator.
						DataTable DT = await Utils.GetDTAsync("Select ApproveProcessSysCodeFK From sysuser Where EntryID = " + CacRegistrationAppnProcessing.UpdatedBy.Value.ToString() + " And RoleFK in (Select RoleFK from sysuser where EntryID = " + res01[0].CreatedBy.Value.ToString() + ")", false, "", "");
						// The method throws when the editor shares no role with the creator, or
						// when the first column equals "SC-1035".
						if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "SC-1035")
						{
							throw new Exception("Record was updated by the other user.");
						}
						DT = null;
					}
					LUD = null;
				}
				resCfg = null;
			}

			// Returned after all checks pass; Update uses it as the baseline for its change
			// detection.
			return res01[0];
		}
	}
}
