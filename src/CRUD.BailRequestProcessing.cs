/*
 * Updates and deletes BailRequestProcessing rows and offers several read helpers under the Fakers
 * region. Update and delete first call BusinessLogic.ValidateBeforePost, then
 * BailRequestProcessingCustom. That method loads the stored row by EntryID, rejects a changed
 * SysRowVersion and applies a cross-user check. Update compares each field's SQL literal with the
 * stored value and sends only the changed assignments to K; delete sends the EntryID literal to M.
 * The read helpers pass query text to V and map the reader with DTO.BailRequestProcessing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		#region Transactional

		#region BailRequestProcessing

		public async static Task<List<BailRequestProcessing>> UpdateBailRequestProcessing(BailRequestProcessing input)
		{
			await BusinessLogic.ValidateBeforePost(input, CrudAction.Edit);

			string strSQL = "", txtValues = "";
			string txtFromValue = "";
			string txtToValue = "";
			// Loading the stored row here also enforces the version and cross-user rules, so a
			// failing check throws before any SQL text exists.
			BailRequestProcessing existing = await BailRequestProcessingCustom(input);
			// txtValues becomes the key passed to K: ", " plus the EntryID literal, whose leading
			// separator Substring(2) later removes.
			txtValues += ", " + valNull(input.EntryID.ToString(CultureInfo.InvariantCulture), true);

			
			// txtFromValue holds the incoming literal and txtToValue the stored one. Each pair
			// adds "Column=value" to strSQL only when the two differ.
			txtFromValue = valNull(input.BailRequestFK.ToString(CultureInfo.InvariantCulture), true);
			txtToValue = valNull(existing.BailRequestFK.ToString(CultureInfo.InvariantCulture), true);
			if (txtFromValue != txtToValue) strSQL += @", BailRequestFK=" + txtFromValue; 
			txtFromValue = valNull(input.BailRequestProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
			txtToValue = valNull(existing.BailRequestProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
			if (txtFromValue != txtToValue) strSQL += @", BailRequestProcessingActionFK=" + txtFromValue; 
			txtFromValue = valNull(input.ActionBy.ToString(CultureInfo.InvariantCulture), true);
			txtToValue = valNull(existing.ActionBy.ToString(CultureInfo.InvariantCulture), true);
			if (txtFromValue != txtToValue) strSQL += @", ActionBy=" + txtFromValue; 
			txtFromValue = valNull(input.DateStarted.ToDateString());
			txtToValue = valNull(existing.DateStarted.ToDateString());
			if (txtFromValue != txtToValue) strSQL += @", DateStarted=" + txtFromValue; 
			txtFromValue = valNull(input.DateCompleted.ToDateString());
			txtToValue = valNull(existing.DateCompleted.ToDateString());
			if (txtFromValue != txtToValue) strSQL += @", DateCompleted=" + txtFromValue; 
			txtFromValue = valNull(input.Notes);
			txtToValue = valNull(existing.Notes);
			if (txtFromValue != txtToValue) strSQL += @", Notes=" + txtFromValue; 
			txtFromValue = valNull(input.UpdatedBy.ToString(), true);
			txtToValue = valNull(existing.UpdatedBy.ToString(), true);
			if (txtFromValue != txtToValue) strSQL += @", UpdatedBy=" + txtFromValue; 
			txtFromValue = valNull(input.UpdatedOn.ToDateString());
			txtToValue = valNull(existing.UpdatedOn.ToDateString());
			if (txtFromValue != txtToValue) strSQL += @", UpdatedOn=" + txtFromValue; 
			txtFromValue = valNull(input.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			txtToValue = valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (txtFromValue != txtToValue) strSQL += @", IsDeleted=" + txtFromValue; 

			// When no field differs, no statement runs and the caller gets null.
			if (strSQL == "") return null;

			// Any "@EntryID" text in the key is removed before the call, and the changed
			// assignments lose their leading ", ".
			SqlDataReader results = await K("BailRequestProcessing", strSQL.Substring(2), txtValues.Substring(2).Replace(@"@EntryID", @""));
			return DTO.BailRequestProcessing(results);
		}

		public async static Task<int> DeleteBailRequestProcessing(BailRequestProcessing input)
		{
			await BusinessLogic.ValidateBeforePost(input, CrudAction.Delete);

			string strSQL = "", txtValues = "";

			// BailRequestProcessingCustom runs for its checks, which throw before the delete on a
			// missing row, a stale SysRowVersion or a refused cross-user delete.
			BailRequestProcessing existing = await BailRequestProcessingCustom(input);
			txtValues = input.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(txtValues)) txtValues = "null";

			strSQL += ", " + txtValues;

			// M receives the table name and the bare EntryID literal (EntryID 15 is sent as "15"),
			// and its int result is returned unchanged.
			int results = await M("BailRequestProcessing", strSQL.Substring(2).Replace(@"@EntryID", @""));
			return results;
		}


		#endregion BailRequestProcessing

		#region BailRequestProcessing - Specialized

		/// <summary>
		/// Returns the single stored row for input.EntryID. It throws when there is no row or more
		/// than one, on a SysRowVersion mismatch, or when the cross-user test below fails.
		/// </summary>
		private async static Task<BailRequestProcessing> BailRequestProcessingCustom(BailRequestProcessing input)
		{
			List<BailRequestProcessing> existingList = await BailRequestProcessing(input.EntryID);
			// The not-found case throws with an empty message.
			if (existingList == null || existingList.Count != 1) throw new Exception("");
			BailRequestProcessing existing = existingList[0];
			if (existing.SysRowVersion != input.SysRowVersion) throw new Exception("Edit Failed - Record was modified after you loaded it");
			// Runs only when the updater differs from a known creator; edits by the creator go
			// straight to the return.
			if (input.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != input.UpdatedBy.Value)
			{
				List<Config> configSettings = await DTO.Config(@" WHERE Category = " + input.UpdatedBy.Value.ToString() + @"");
				// Here, finding no Config rows for the updater's Category is what leads to the
				// user lookup. A non-empty result lets the edit pass.
				if (configSettings == null || configSettings.Count == 0)
				{
					// Single quotes in the session value are doubled before it is placed inside
					// the quoted Email literal.
					List<UserData> loginUser = await DTO.UserData(@" WHERE EntryID = " + GetSessionValue(Sessions.UserEntryID, "null") + @" AND Email = '" + GetSessionValue(Sessions.SessionID, "null")?.Replace("'", "''") + @"' AND CreatedBy = " + existing.CreatedBy.Value.ToString() + @" AND IsActive = " + 1.ToString() + @" AND IsDeleted = " + 0.ToString());
					if (loginUser != null && loginUser.Count > 0 && loginUser[0].IsActive && !loginUser[0].IsDeleted)
					{
						// Reads IsDeleted for both users' Config rows ordered by EntryID, treating
						// NULL as 1, so row 0 belongs to the lower matching id. A "1" there, or no
						// rows at all, refuses the edit.
						DataTable dtValues = await GetDTAsync(@"SELECT ISNULL(u1.IsDeleted,1) AS Value FROM dbo.Config u1 WHERE u1.EntryID = " + input.UpdatedBy.Value.ToString() + " OR u1.EntryID = " + existing.CreatedBy.Value.ToString() + @" ORDER BY u1.EntryID", false, "", "");
						if (dtValues == null || dtValues.Rows.Count == 0 || dtValues.Rows[0][0].ToString() == "1")
						{
							throw new Exception("Edit Failed - Record was modified by an authorized User");
						}
						dtValues = null;
					}

					configSettings = null;
					loginUser = null;
				}
			}
			return existing;
		}

		#endregion BailRequestProcessing - Specialized

		#endregion Transactional

		#region Fakers

		public async static Task<List<BailRequestProcessing>> FakeBailRequestProcessing()
		{
			// Returns the first default page with no filter.
			return DTO.BailRequestProcessing(await V(Models.BailRequestProcessing.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
		}
		public async static Task<List<BailRequestProcessing>> FakeBailRequestProcessing(int pageNo)
		{
			return DTO.BailRequestProcessing(await V(@"" + pageNo.ToString(CultureInfo.InvariantCulture)));
		}
		public async static Task<List<BailRequestProcessing>> FakeBailRequestProcessing(string BailRequestFK, string BailRequestProcessingActionFK, string ActionBy, string DateStarted)
		{
			// Each key must be "null" in any letter case or parse as an int: "12" and "NULL" pass,
			// while "1.5" throws. A null string throws from ToLower before any check.
			if (BailRequestFK.ToLower() != "null" && !int.TryParse(BailRequestFK, out _)) { throw new Exception("Please enter only integer"); }

			if (BailRequestProcessingActionFK.ToLower() != "null" && !int.TryParse(BailRequestProcessingActionFK, out _)) { throw new Exception("Please enter only integer"); }

			if (ActionBy.ToLower() != "null" && !int.TryParse(ActionBy, out _)) { throw new Exception("Please enter only integer"); }

			if (DateStarted.ToLower() != "null" && !DateTime.TryParse(DateStarted, out _)) { throw new Exception("Invalid date/time"); }

			// BailRequestFK, BailRequestProcessingActionFK and ActionBy are placed directly after
			// SET, so "null" assigns a SQL NULL to that variable.
			return DTO.BailRequestProcessing(await V(@"DECLARE @BailRequestFK Integer	SET @BailRequestFK			= " + BailRequestFK + @"	DECLARE @BailRequestProcessingActionFK Integer	SET @BailRequestProcessingActionFK			= " + BailRequestProcessingActionFK + @"	DECLARE @ActionBy Integer	SET @ActionBy			= " + ActionBy + @"	DECLARE @DateStarted DateTime	SET @DateStarted			= '" + DateStarted));
		}
		public async static Task<List<BailRequestProcessing>> FakeBailRequestProcessingByBailRequestFk(string filter, int pageNo, int pageSize)
		{
			return DTO.BailRequestProcessing(await V(Models.BailRequestProcessing.ALL(filter, pageNo, pageSize)));
		}
		public async static Task<List<BailRequestProcessing>> FakeBailRequestProcessingByBailRequestFk(string filter, string orderBy, int BailRequestFK, int pageNo, int pageSize)
		{
			// orderBy and the BailRequestFK digits are appended directly after the paged query
			// text, with nothing between them.
			return DTO.BailRequestProcessing(await V(Models.BailRequestProcessing.ALL(filter, pageNo, pageSize) + @"" + orderBy + @"" + BailRequestFK.ToString(CultureInfo.InvariantCulture)));
		}

		#endregion Fakers

		/// <summary>
		/// Passes EntryID as a SqlParameter. BailRequestProcessingCustom relies on this lookup
		/// returning exactly one row.
		/// </summary>
		public static async Task<List<BailRequestProcessing>> BailRequestProcessing(int EntryID)
		{
			return DTO.BailRequestProcessing(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbBailRequestProcessing] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
		}
	}
}
