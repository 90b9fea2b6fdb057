/*
 * Provides filtered ReturnsType listings and the ShareType read, search, delete, edit and insert
 * operations for the CRUD class by concatenating query text and passing it to Utils helpers; DTO
 * methods map the returned readers into lists. Delete and Edit both call VerifyOriginal first. It
 * reloads the stored row, compares SysRowVersion and, when the updater is not the creator,
 * consults Config, UserData and a database permission function before anything is written. Edit
 * sends only fields whose formatted value differs from the stored row. Create builds parallel
 * column, value, assignment and filter strings whose leading characters are trimmed with
 * Substring.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Data;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// LIST (Returns List)
		/// </summary>
		/// <param name="Filter">Where clause to apply in query</param>
		/// <param name="Column">Column text appended to the query</param>
		/// <param name="Value">Value appended to the query</param>
		/// <param name="Page">Page Number to Return</param>
		/// <param name="PageSize">Records per Page</param>
		/// <returns>List&lt;ReturnsType&gt;</returns>
		public static async Task<List<ReturnsType>> ReturnsType(string Filter, string Column, int Value, int Page, int PageSize)
		{
			// Column goes into the SQL unquoted, so it must pass IsColumnName. Value is an int
			// written in invariant culture and appended after the paged query from ALL.
			if (!IsColumnName(Column)) throw new ArgumentException("Invalid column name.", nameof(Column));
			System.Data.SqlClient.SqlDataReader dr =
				await Utils.V(ErpWeb.Services.Models.ReturnsType.ALL(Filter, Page, PageSize) + global::A.OTWB.B(1493668) + Column + global::A.OTWB.B(1493675) + Value.ToString(CultureInfo.InvariantCulture));
			return DTO.ReturnsType(dr);
		}
		/// <summary>
		/// LIST (Returns List)
		/// </summary>
		/// <param name="Filter">Where clause to apply in query</param>
		/// <param name="Page">Page Number to Return</param>
		/// <param name="PageSize">Records per Page</param>
		/// <param name="Suffix">Text appended to the query</param>
		/// <returns>List&lt;ReturnsType&gt;</returns>
		public static async Task<List<ReturnsType>> ReturnsType(string Filter, int Page, int PageSize, string Suffix)
		{
			// Suffix is appended verbatim, so anything IsFilterCondition rejects throws before a
			// query runs.
			if (!IsFilterCondition(Suffix)) throw new Exception("Invalid filter");
			System.Data.SqlClient.SqlDataReader dr =
				await Utils.V(ErpWeb.Services.Models.ReturnsType.ALL(Filter, Page, PageSize) + Suffix);
			return DTO.ReturnsType(dr);
		}
		/// <summary>
		/// GET (Returns Record)
		/// </summary>
		/// <param name="EntryID">ShareType EntryID</param>
		/// <returns>ShareType</returns>
		public static async Task<List<ShareType>> ShareType(int EntryID)
		{
			System.Data.SqlClient.SqlDataReader dr = 
				await Utils.V(global::A.OTWB.B(2116274) + EntryID.ToString(CultureInfo.InvariantCulture));
			return DTO.ShareType(dr);
			
		}
		/// <summary>
		/// LIST (Returns List)
		/// </summary>
		/// <returns>List&lt;ShareType&gt;</returns>
		public static async Task<List<ShareType>> ShareType()
		{
			System.Data.SqlClient.SqlDataReader dr = 
				await Utils.V(ErpWeb.Services.Models.ShareType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.ShareType(dr);
			
		}
		/// <summary>
		/// LIST (Returns List)
		/// </summary>
		/// <param name="Filter">Where clause to apply in query</param>
		/// <returns>List&lt;ShareType&gt;</returns>
		public static async Task<List<ShareType>> ShareType(string Filter)
		{
			// The literal null, in any casing, is exempt from the 150-character limit. Longer
			// search text throws before any query.
			if (Filter.ToLower() != global::A.OTWB.B(1525) && Filter.Length > 150)
			{
				throw new Exception(global::A.OTWB.B(2116333));
			}
			System.Data.SqlClient.SqlDataReader dr =
				await Utils.V(global::A.OTWB.B(2116454) +
					Utils.SingleQuotesExceptNull(Filter));
			return DTO.ShareType(dr);
			
		}
		/// <summary>
		/// Returns the original record after concurrency and update security checks
		/// </summary>
		/// <param name="ShareType">ShareType</param>
		/// <returns>ShareType</returns>
		private static async Task<ShareType> VerifyOriginal(ShareType ShareType)
		{
			// Retrieve original copy of record
			List<ShareType> cqrecs;
			// Reloads by id. The fresh copy, not the caller's, is the reference for every later
			// check and for the comparisons in Edit.
			List<ShareType> TObj = await CRUD.ShareType(ShareType.EntryID);
			cqrecs = TObj; TObj = null;

			// Missing and duplicate results are both rejected.
			if (cqrecs == null || cqrecs.Count != 1)
			{
				throw new Exception(global::A.OTWB.B(1492669));
			}

			ShareType OriginalShareType = cqrecs[0];

			// Concurrency check
			if (OriginalShareType.SysRowVersion != ShareType.SysRowVersion)
			{
				// The versions differ when the row changed after the caller read it, so Delete and
				// Edit stop without writing.
				throw new Exception(global::A.OTWB.B(1492740));
			}

			// Update Security
			if((ShareType.UpdatedBy != null && OriginalShareType.CreatedBy != null) && OriginalShareType.CreatedBy.Value != ShareType.UpdatedBy.Value)
			{
				// This block runs only when both ids exist and differ. Finding any Config entry
				// for the updater skips the user and function checks.
				List<Config> cqTempConfig = await DTO.Config(global::A.OTWB.B(14533) + ShareType.UpdatedBy.Value + global::A.OTWB.B(14705));
				List<Config> Config = cqTempConfig; cqTempConfig = null;
				if (Config == null || Config.Count == 0)
				{
					// The query carries the session user, the session id, the creator's id and two
					// literal 1 values. Missing session values fall back to a fixed text.
					List<UserData> cqTempUserData = await DTO.UserData(global::A.OTWB.B(393123) + 
						Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) +
						Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) +
						OriginalShareType.CreatedBy.Value + global::A.OTWB.B(16452) +
						1 + global::A.OTWB.B(16477) +
						1);
					List<UserData> UserData = cqTempUserData; cqTempUserData = null;
					// The permission function is consulted only for an active, non-deleted first
					// user; otherwise the record is accepted.
					if (UserData != null && UserData.Count > 0 && 
						UserData[0].IsActive && !UserData[0].IsDeleted)
					{
						// The updater id precedes the creator id in the call, and only the first
						// cell of the first row is read.
						DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + ShareType.UpdatedBy.Value + global::A.OTWB.B(2226) + OriginalShareType.CreatedBy.Value + global::A.OTWB.B(1492969),false,"","");

						// No table, no rows, or a first cell equal to the fixed comparison text
						// all deny the change.
						if (dt == null || dt.Rows.Count==0 ||dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
						{
							throw new Exception(global::A.OTWB.B(1492988));
						}
						dt = null;
					}
				}
			}

			return OriginalShareType;
		}
		/// <summary>
		/// DELETE (Returns int)
		/// </summary>
		/// <param name="ShareType">ShareType ShareType</param>
		/// <returns>int</returns>
		public static async Task<int> Delete(ShareType ShareType) 
		{
			await BusinessLogic.ValidateBeforePost(ShareType, Utils.CrudAction.Delete);

			string cqSQL = "";

			ShareType cqrecs;

			string cqEntryID = "";

			// A missing row, a version mismatch or a denied permission throws here, so Utils.M is
			// not reached in those cases.
			ShareType cqTempShareType = await VerifyOriginal(ShareType);
			cqrecs = cqTempShareType; cqTempShareType = null;
			cqEntryID = ShareType.EntryID.ToString(CultureInfo.InvariantCulture);
  			if(string.IsNullOrEmpty(cqEntryID))
			{
				cqEntryID = global::A.OTWB.B(1525);
			}
			// Substring(5) later removes the first five characters of this prefixed condition.
			cqSQL += global::A.OTWB.B(1492638) + cqEntryID;


			// The Replace strips one fixed fragment from the condition before it goes to Utils.M,
			// and the integer Utils.M returns is passed back.
			int results = await Utils.M(global::A.OTWB.B(2116243), cqSQL.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return results;
		}
		/// <summary>
		/// POST (Returns List)
		/// </summary>
		/// <param name="ShareType">ShareType</param>
		/// <returns>List&lt;ShareType&gt;</returns>
		public static async Task<List<ShareType>> Edit(ShareType ShareType)
		{
			// Validation comes before VerifyOriginal, so input that fails it never triggers the
			// database reads.
			await BusinessLogic.ValidateBeforePost(ShareType, Utils.CrudAction.Edit);

			string cqV = "";
			string cqSQL = "";
			string cqOriginalValue = "";
			string cqWhere = ""; 			
			ShareType cqOr = await VerifyOriginal(ShareType);
			ShareType OriginalRecord = cqOr;
			cqOr = null;
			cqV = ShareType.EntryID.ToString(CultureInfo.InvariantCulture);
			cqV = Utils.valNull(cqV, true);
			cqWhere += global::A.OTWB.B(1492638) + cqV;
				
			// Comparisons
				
			cqV = Utils.valNull(ShareType.ShareTypeName);
			cqOriginalValue = Utils.valNull(OriginalRecord.ShareTypeName);
 			// Both sides are formatted the same way, so only a real change adds an assignment:
 			// renaming A to B adds one, while leaving A unchanged adds none.
 			if(cqV != cqOriginalValue) cqSQL += global::A.OTWB.B(2116206) + cqV;

			cqV = Utils.valNull(ShareType.UpdatedBy.ToString(), true);
			cqOriginalValue = Utils.valNull(OriginalRecord.UpdatedBy.ToString(), true);
 			if(cqV != cqOriginalValue) cqSQL += global::A.OTWB.B(1492412) + cqV;

			cqV = Utils.valNull(Utils.ToDateString(ShareType.UpdatedOn));
			cqOriginalValue = Utils.valNull(Utils.ToDateString(OriginalRecord.UpdatedOn));
 			if(cqV != cqOriginalValue) cqSQL += global::A.OTWB.B(1492464) + cqV;

			cqV = Utils.valNull(ShareType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			cqOriginalValue = Utils.valNull(OriginalRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
 			if(cqV != cqOriginalValue) cqSQL += global::A.OTWB.B(1492516) + cqV;
			// When no field differs, the method returns null rather than an empty list, and
			// Utils.K is not called.
			if (cqSQL == "") return null; // Nothing to update

			// Substring(2) drops the first two characters of the first assignment before the list
			// and the id condition reach Utils.K.
			SqlDataReader dr = await Utils.K(global::A.OTWB.B(2116243),cqSQL.Substring(2),cqWhere.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.ShareType(dr);
		}
		/// <summary>
		/// POST (Returns List)
		/// </summary>
		/// <param name="ShareType">ShareType</param>
		/// <returns>List&lt;ShareType&gt;</returns>
		public static async Task<List<ShareType>> Create(ShareType ShareType)
		{
			await BusinessLogic.ValidateBeforePost(ShareType, Utils.CrudAction.Create);

			string cqSQL = "";
			string cqSqlWhere = "";
			string cqV = "";
			string cqSqlValues = "";
			string cqSqlSet = "";

			cqV = Utils.valNull(ShareType.ShareTypeName);
			// ShareTypeName alone feeds cqSqlWhere, so the filter handed to Utils.I has a single
			// condition.
			cqSqlWhere += global::A.OTWB.B(2116132) + cqV;
			cqSqlValues += global::A.OTWB.B(2226) + cqV;
			cqSQL += global::A.OTWB.B(2116175);
			cqSqlSet += global::A.OTWB.B(2116206) + cqV;

			cqV = Utils.valNull(ShareType.CreatedBy.ToString(), true);
			cqSqlValues += global::A.OTWB.B(2226) + cqV;
			cqSQL += global::A.OTWB.B(1492285);
			cqSqlSet += global::A.OTWB.B(1492308) + cqV;

			cqV = Utils.valNull(Utils.ToDateString(ShareType.CreatedOn));
			cqSqlValues += global::A.OTWB.B(2226) + cqV;
			cqSQL += global::A.OTWB.B(1492337);
			cqSqlSet += global::A.OTWB.B(1492360) + cqV;

			// The last three values are fixed texts whatever the incoming object holds; only
			// ShareTypeName, CreatedBy and CreatedOn come from the caller.
			cqV = global::A.OTWB.B(1525);
			cqSqlValues += global::A.OTWB.B(2226) + cqV;
			cqSQL += global::A.OTWB.B(1492389);
			cqSqlSet += global::A.OTWB.B(1492412) + cqV;

			cqV = global::A.OTWB.B(1525);
			cqSqlValues += global::A.OTWB.B(2226) + cqV;
			cqSQL += global::A.OTWB.B(1492441);
			cqSqlSet += global::A.OTWB.B(1492464) + cqV;

			cqV = global::A.OTWB.B(1534);
			cqSqlValues += global::A.OTWB.B(2226) + cqV;
			cqSQL += global::A.OTWB.B(1492493);
			cqSqlSet += global::A.OTWB.B(1492516) + cqV;

			// Substring(2) trims the first two characters of each list and Substring(5) trims the
			// first five of the filter, which removes the prefix added by each first append.
			SqlDataReader dr = await Utils.I(global::A.OTWB.B(2116243), 
				cqSQL.Substring(2), 
				cqSqlValues.Substring(2), 
				cqSqlSet.Substring(2),
				cqSqlWhere.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
				
			return DTO.ShareType(dr);
		}
	}
}
