/*
 * Reads, inserts, updates and deletes WsTsaRcMdaList records. The three read overloads pass a
 * string to Utils.V and turn the returned SqlDataReader into a list with DTO.WsTsaRcMdaList.
 * Create, Update and Delete all await BusinessLogic.ValidateBeforePost first, then hand built
 * strings to Utils.I, Utils.K or Utils.M. Update and Delete call GetExisting before building
 * anything. GetExisting reloads the row by EntryID through the int read overload, throws unless
 * exactly one row comes back with the same SysRowVersion, and then runs a cross-user permission
 * check. Every property value goes through Utils.valNull before it is concatenated.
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
		/// Passes the fixed arguments 1 and 25 with its first argument to WsTsaRcMdaList.ALL, so
		/// callers get no control over those values here; the string overload below is the
		/// alternative.
		/// </summary>
		public static async Task<List<WsTsaRcMdaList>> WsTsaRcMdaList ()
		{
			SqlDataReader dataReader = await Utils.V (ErpWeb.Services.Models.WsTsaRcMdaList.ALL ("", 1, 25));
			return DTO.WsTsaRcMdaList (dataReader);
		}
		/// <summary>
		/// Uses the single-argument ALL overload, so str is the only input that shapes the string
		/// handed to Utils.V.
		/// </summary>
		public static async Task<List<WsTsaRcMdaList>> WsTsaRcMdaList (string str)
		{
			SqlDataReader dataReader = await Utils.V (ErpWeb.Services.Models.WsTsaRcMdaList.ALL (str));
			return DTO.WsTsaRcMdaList (dataReader);
		}
		/// <summary>
		/// The id is formatted with the invariant culture and appended right after the
		/// A.OTWB.B(2248239) prefix. GetExisting relies on this overload returning exactly one
		/// element for an existing EntryID.
		/// </summary>
		public static async Task<List<WsTsaRcMdaList>> WsTsaRcMdaList(int intEntryID)
		{
			SqlDataReader dataReader = await Utils.V(A.OTWB.B(2248239) + intEntryID.ToString(CultureInfo.InvariantCulture));
			return DTO.WsTsaRcMdaList(dataReader);
		}
		/// <summary>
		/// Builds four parallel strings, one fragment per property, and passes them with a
		/// table-name string to Utils.I. ValidateBeforePost is awaited first, so if it throws, no
		/// string is built. CAMPS_OLD only ever receives the MdaName fragment; every other property
		/// adds to VALUES_OLD, CAMPS_NEW and VALUES_NEW.
		/// </summary>
		public static async Task<List<WsTsaRcMdaList>> Create (WsTsaRcMdaList objWsTsaRcMdaList)
		{
			List<WsTsaRcMdaList> functionReturnValue = default(List<WsTsaRcMdaList>);
			await BusinessLogic.ValidateBeforePost (objWsTsaRcMdaList, Utils.CrudAction.Create);
			string CAMPS_OLD = "";
			string CAMPS_NEW = "";
			string VALUES_OLD = "";
			string VALUES_NEW = "";
			string strFieldValue = "";
			
				// MdaName is the only property whose fragment also goes into CAMPS_OLD, which
				// becomes the last argument to Utils.I after trimming and replacement.
				strFieldValue = Utils.valNull (objWsTsaRcMdaList.MdaName);
				
					CAMPS_OLD = CAMPS_OLD + A.OTWB.B(2248083) + strFieldValue;
					VALUES_OLD = VALUES_OLD + A.OTWB.B(2226) + strFieldValue;
					CAMPS_NEW += A.OTWB.B(2248114);
					
					VALUES_NEW = VALUES_NEW + A.OTWB.B(2248133) + strFieldValue;
				strFieldValue = Utils.valNull (objWsTsaRcMdaList.MdaCode);
				
					VALUES_OLD = VALUES_OLD + A.OTWB.B(2226) + strFieldValue;
					CAMPS_NEW += A.OTWB.B(2226920);
					
					VALUES_NEW = VALUES_NEW + A.OTWB.B(2226939) + strFieldValue;
				strFieldValue = Utils.valNull (objWsTsaRcMdaList.ZoneId);
				
					VALUES_OLD = VALUES_OLD + A.OTWB.B(2226) + strFieldValue;
					CAMPS_NEW += A.OTWB.B(2248158);
					
					VALUES_NEW = VALUES_NEW + A.OTWB.B(2248175) + strFieldValue;
				// Non-string values are turned into text first and passed to valNull with the
				// extra true argument. Plain text properties such as MdaCode and ZoneId call
				// valNull with one argument only.
				strFieldValue = Utils.valNull(objWsTsaRcMdaList.Status.ToString(CultureInfo.InvariantCulture), true);
				
					VALUES_OLD = VALUES_OLD + A.OTWB.B(2226) + strFieldValue;
					CAMPS_NEW += A.OTWB.B(1953382);
					
					VALUES_NEW = VALUES_NEW + A.OTWB.B(1953399) + strFieldValue;
				strFieldValue = Utils.valNull (objWsTsaRcMdaList.ResponseCode);
				
					VALUES_OLD = VALUES_OLD + A.OTWB.B(2226) + strFieldValue;
					CAMPS_NEW += A.OTWB.B(1868959);
					
					VALUES_NEW = VALUES_NEW + A.OTWB.B(1868988) + strFieldValue;
				strFieldValue = Utils.valNull (objWsTsaRcMdaList.ResponseDesp);
				
					VALUES_OLD = VALUES_OLD + A.OTWB.B(2226) + strFieldValue;
					CAMPS_NEW += A.OTWB.B(2227635);
					
					VALUES_NEW = VALUES_NEW + A.OTWB.B(2227664) + strFieldValue;
				strFieldValue = Utils.valNull (objWsTsaRcMdaList.CorporateFK.ToString (), true);
				
					VALUES_OLD = VALUES_OLD + A.OTWB.B(2226) + strFieldValue;
					CAMPS_NEW += A.OTWB.B(1573552);
					
					VALUES_NEW = VALUES_NEW + A.OTWB.B(1573579) + strFieldValue;
				strFieldValue = Utils.valNull (objWsTsaRcMdaList.CreatedBy.ToString (), true);
				
					VALUES_OLD = VALUES_OLD + A.OTWB.B(2226) + strFieldValue;
					CAMPS_NEW += A.OTWB.B(1492285);
					
					VALUES_NEW = VALUES_NEW + A.OTWB.B(1492308) + strFieldValue;
				// CreatedOn goes through Utils.ToDateString before valNull, the same path
				// UpdatedOn takes in Update, so both dates reach the strings in one format.
				strFieldValue = Utils.valNull (Utils.ToDateString (objWsTsaRcMdaList.CreatedOn));
				
					VALUES_OLD = VALUES_OLD + A.OTWB.B(2226) + strFieldValue;
					CAMPS_NEW += A.OTWB.B(1492337);
					
					VALUES_NEW = VALUES_NEW + A.OTWB.B(1492360) + strFieldValue;
				// The last three fragments use fixed A.OTWB.B values instead of object properties,
				// so these three slots never depend on the object passed in.
				strFieldValue = A.OTWB.B(1525);
				
					VALUES_OLD = VALUES_OLD + A.OTWB.B(2226) + strFieldValue;
					CAMPS_NEW += A.OTWB.B(1492389);
					
					VALUES_NEW = VALUES_NEW + A.OTWB.B(1492412) + strFieldValue;
				strFieldValue = A.OTWB.B(1525);
				
					VALUES_OLD = VALUES_OLD + A.OTWB.B(2226) + strFieldValue;
					CAMPS_NEW += A.OTWB.B(1492441);
					
					VALUES_NEW = VALUES_NEW + A.OTWB.B(1492464) + strFieldValue;
				strFieldValue = A.OTWB.B(1534);
				
					VALUES_OLD = VALUES_OLD + A.OTWB.B(2226) + strFieldValue;
					CAMPS_NEW += A.OTWB.B(1492493);
					
					VALUES_NEW = VALUES_NEW + A.OTWB.B(1492516) + strFieldValue;
			// Substring(2) removes the first two characters of CAMPS_NEW, VALUES_OLD and
			// VALUES_NEW, and Substring(5) removes the first five of CAMPS_OLD. That result then
			// has one A.OTWB.B string replaced by another. Removing or reordering the first field
			// block changes which characters get cut.
			SqlDataReader dataReader = await Utils.I (A.OTWB.B(2248198), CAMPS_NEW.Substring(2), VALUES_OLD.Substring(2), VALUES_NEW.Substring(2), CAMPS_OLD.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
			functionReturnValue = DTO.WsTsaRcMdaList (dataReader);
			return functionReturnValue;
		}

		/// <summary>
		/// Sends only the properties whose valNull text differs from the stored row. An unchanged
		/// object produces no call to Utils.K and returns null. The stored row comes from
		/// GetExisting, which also enforces the row-version and permission checks, so it must run
		/// before any comparison.
		/// </summary>
		public static async Task<List<WsTsaRcMdaList>> Update (WsTsaRcMdaList objWsTsaRcMdaList)
		{
			List<WsTsaRcMdaList> functionReturnValue = default(List<WsTsaRcMdaList>);
			await BusinessLogic.ValidateBeforePost (objWsTsaRcMdaList, Utils.CrudAction.Edit);
			string CAMPS = "";
			string WHERE = "";
			string strFieldValueNew = "";
			string strFieldValueExisting = "";
			// objWsTsaRcMdaListTemp keeps the loaded row for the comparisons below. The Existing
			// variable is cleared right after.
			WsTsaRcMdaList objWsTsaRcMdaListExisting = await GetExisting (objWsTsaRcMdaList);
			WsTsaRcMdaList objWsTsaRcMdaListTemp = objWsTsaRcMdaListExisting;
			objWsTsaRcMdaListExisting = null;
			// EntryID forms the only condition in WHERE, so the update targets the row by EntryID
			// alone.
			strFieldValueExisting = Utils.valNull(objWsTsaRcMdaList.EntryID.ToString(CultureInfo.InvariantCulture), true);
			WHERE = WHERE + A.OTWB.B(1492638) + strFieldValueExisting;
			// Each comparison uses the valNull output for both objects, so two values that valNull
			// turns into the same text count as unchanged. Example: if only MdaName differs, CAMPS
			// ends up with the single MdaName fragment and every other property is left alone.
			strFieldValueNew = Utils.valNull (objWsTsaRcMdaList.MdaName);
			strFieldValueExisting = Utils.valNull (objWsTsaRcMdaListTemp.MdaName);
			if (strFieldValueNew != strFieldValueExisting)			
				CAMPS = CAMPS + A.OTWB.B(2248133) + strFieldValueNew;
			strFieldValueNew = Utils.valNull (objWsTsaRcMdaList.MdaCode);
			strFieldValueExisting = Utils.valNull (objWsTsaRcMdaListTemp.MdaCode);
			if (strFieldValueNew != strFieldValueExisting)			
				CAMPS = CAMPS + A.OTWB.B(2226939) + strFieldValueNew;
			strFieldValueNew = Utils.valNull (objWsTsaRcMdaList.ZoneId);
			strFieldValueExisting = Utils.valNull (objWsTsaRcMdaListTemp.ZoneId);
			if (strFieldValueNew != strFieldValueExisting)			
				CAMPS = CAMPS + A.OTWB.B(2248175) + strFieldValueNew;
			strFieldValueNew = Utils.valNull(objWsTsaRcMdaList.Status.ToString(CultureInfo.InvariantCulture), true);
			strFieldValueExisting = Utils.valNull(objWsTsaRcMdaListTemp.Status.ToString(CultureInfo.InvariantCulture), true);
			if (strFieldValueNew != strFieldValueExisting)			
				CAMPS = CAMPS + A.OTWB.B(1953399) + strFieldValueNew;
			strFieldValueNew = Utils.valNull (objWsTsaRcMdaList.ResponseCode);
			strFieldValueExisting = Utils.valNull (objWsTsaRcMdaListTemp.ResponseCode);
			if (strFieldValueNew != strFieldValueExisting)			
				CAMPS = CAMPS + A.OTWB.B(1868988) + strFieldValueNew;
			strFieldValueNew = Utils.valNull (objWsTsaRcMdaList.ResponseDesp);
			strFieldValueExisting = Utils.valNull (objWsTsaRcMdaListTemp.ResponseDesp);
			if (strFieldValueNew != strFieldValueExisting)			
				CAMPS = CAMPS + A.OTWB.B(2227664) + strFieldValueNew;
			strFieldValueNew = Utils.valNull (objWsTsaRcMdaList.CorporateFK.ToString (), true);
			strFieldValueExisting = Utils.valNull (objWsTsaRcMdaListTemp.CorporateFK.ToString (), true);
			if (strFieldValueNew != strFieldValueExisting)			
				CAMPS = CAMPS + A.OTWB.B(1573579) + strFieldValueNew;
			// CreatedBy and CreatedOn are not compared, so an update never sends them. UpdatedBy,
			// UpdatedOn and IsDeleted are sent, each only when it differs from the stored row.
			strFieldValueNew = Utils.valNull (objWsTsaRcMdaList.UpdatedBy.ToString (), true);
			strFieldValueExisting = Utils.valNull (objWsTsaRcMdaListTemp.UpdatedBy.ToString (), true);
			if (strFieldValueNew != strFieldValueExisting)			
				CAMPS = CAMPS + A.OTWB.B(1492412) + strFieldValueNew;
			strFieldValueNew = Utils.valNull (Utils.ToDateString (objWsTsaRcMdaList.UpdatedOn));
			strFieldValueExisting = Utils.valNull (Utils.ToDateString (objWsTsaRcMdaListTemp.UpdatedOn));
			if (strFieldValueNew != strFieldValueExisting)			
				CAMPS = CAMPS + A.OTWB.B(1492464) + strFieldValueNew;
			strFieldValueNew = Utils.valNull(objWsTsaRcMdaList.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			strFieldValueExisting = Utils.valNull(objWsTsaRcMdaListTemp.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (strFieldValueNew != strFieldValueExisting)			
				CAMPS = CAMPS + A.OTWB.B(1492516) + strFieldValueNew;
			// Returns null, not an empty list, when nothing changed, so callers must check for
			// null before using the result.
			if (CAMPS == "") return null;
			// CAMPS.Substring(2) removes its first two characters. WHERE gets the same
			// five-character trim and A.OTWB.B replacement that Create applies to CAMPS_OLD and
			// Delete applies to its own WHERE.
			SqlDataReader dataReader = await Utils.K (A.OTWB.B(2248198), CAMPS.Substring(2), WHERE.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
			functionReturnValue = DTO.WsTsaRcMdaList (dataReader);
			return functionReturnValue;
		}

		/// <summary>
		/// Returns the int produced by Utils.M. GetExisting is awaited first, so a stale
		/// SysRowVersion or a failed permission check throws before Utils.M runs.
		/// </summary>
		public static async Task< int> Delete (WsTsaRcMdaList objWsTsaRcMdaList)
		{
			int functionReturnValue = 0;
			await BusinessLogic.ValidateBeforePost (objWsTsaRcMdaList, Utils.CrudAction.Delete);
			string WHERE = "";
			string strEntryId = "";
			WsTsaRcMdaList objWsTsaRcMdaListTemp = await GetExisting (objWsTsaRcMdaList);
			WsTsaRcMdaList objWsTsaRcMdaListExisting = objWsTsaRcMdaListTemp;
			objWsTsaRcMdaListTemp = null;
			strEntryId = objWsTsaRcMdaList.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(strEntryId)) strEntryId = A.OTWB.B(1525);
			// WHERE gets the same EntryID fragment as in Update, so both operations select rows by
			// EntryID alone.
			WHERE = WHERE + A.OTWB.B(1492638) + strEntryId;
			// Like Update, the condition is trimmed by five characters and has one A.OTWB.B string
			// replaced before it reaches Utils.M.
			functionReturnValue = await Utils.M(A.OTWB.B(2248198), WHERE.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
			return functionReturnValue;
		}

		/// <summary>
		/// Reloads the record by EntryID and throws unless exactly one row comes back. It then
		/// throws again if that row's SysRowVersion differs from the caller's copy, which stops an
		/// edit based on stale data. It returns the stored row, not the argument, so callers
		/// compare against the database values.
		/// </summary>
		public static async Task<WsTsaRcMdaList> GetExisting (WsTsaRcMdaList objWsTsaRcMdaList)
		{
			WsTsaRcMdaList functionReturnValue = default(WsTsaRcMdaList);
			List<WsTsaRcMdaList> objWsTsaRcMdasList = await WsTsaRcMdaList (objWsTsaRcMdaList.EntryID);
			if (!(objWsTsaRcMdasList != null && objWsTsaRcMdasList.Count == 1)) throw new Exception(A.OTWB.B(1492669));
			functionReturnValue = objWsTsaRcMdasList[0];
			if (functionReturnValue.SysRowVersion != objWsTsaRcMdaList.SysRowVersion) throw new Exception(A.OTWB.B(1492740));
			// Example: UpdatedBy 7 on a row with CreatedBy 7 skips this block and returns at once.
			// UpdatedBy 7 on a row with CreatedBy 3 enters it. A missing value on either side also
			// skips it.
			if (objWsTsaRcMdaList.UpdatedBy.HasValue && functionReturnValue.CreatedBy.HasValue && functionReturnValue.CreatedBy.Value != objWsTsaRcMdaList.UpdatedBy.Value)
			{
				// The config lookup is keyed on UpdatedBy. The user and permission checks below
				// only run when this returns no rows; any row ends the block without throwing.
				List<Config> configs = await DTO.Config(A.OTWB.B(14533) + objWsTsaRcMdaList.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
				if (configs == null || configs.Count == 0)
				{
					// The user lookup combines the session's UserEntryID and SessionID, each read
					// with A.OTWB.B(1525) as the second GetSessionValue argument, plus the stored
					// CreatedBy and two literal 1 values.
					List<UserData> UserDatas = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue (Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue (Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + functionReturnValue.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());
					// The permission query only runs when the first user row is active and not
					// deleted. Otherwise the block ends without throwing.
					if (UserDatas != null && UserDatas.Count > 0 && UserDatas[0].IsActive && UserDatas[0].IsDeleted == false)
					{
						// This query combines UpdatedBy and the stored CreatedBy. Its first cell
						// is what decides whether the edit may go ahead.
						DataTable objDataTableUsersExisting = await Utils.GetDTAsync(A.OTWB.B(1492892) + objWsTsaRcMdaList.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + functionReturnValue.CreatedBy.Value.ToString() + A.OTWB.B(1492969));
						// Any of three conditions throws: a null table, no rows, or a first cell
						// whose text equals A.OTWB.B(1534).
						if (objDataTableUsersExisting == null || objDataTableUsersExisting.Rows.Count == 0 || objDataTableUsersExisting.Rows[0][0].ToString() == A.OTWB.B(1534))
						{
							throw new Exception(A.OTWB.B(1492988));
						}
						objDataTableUsersExisting = null;
					}
				}
			}
			return functionReturnValue;
		}
	}
}
