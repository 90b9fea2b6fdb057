/*
 * Loads, searches, concurrency-checks and deletes WsSynenexFundTransfer rows for the partial CRUD
 * class. Each select overload builds SQL text, mostly from WsSynenexFundTransfer.ALL, runs it
 * through Utils.V and maps the reader with DTO.WsSynenexFundTransfer. CheckPrevious reloads the
 * stored row by EntryID, rejects a stale SysRowVersion and, when the updater is not the creator,
 * runs further lookups that can block the change. Delete calls BusinessLogic.ValidateBeforePost,
 * then CheckPrevious, and only then sends its command to Utils.M.
 */
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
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
		#region Update

		/// <summary>
		/// Returns the stored copy of obj, or throws when it is missing, duplicated, changed since
		/// it was loaded, or when another user may not touch it.
		/// </summary>
		public static async Task<WsSynenexFundTransfer> CheckPrevious(WsSynenexFundTransfer obj)
		{
			List<WsSynenexFundTransfer> dtPrev = await CRUD.WsSynenexFundTransfer(obj.EntryID);

			if (dtPrev == null || dtPrev.Count != 1) throw new Exception(1492669.V1());

			var prevObj = dtPrev[0];

			// Optimistic concurrency check: a caller holding an older SysRowVersion than the
			// database gets an exception instead of overwriting newer data.
			if (prevObj.SysRowVersion != obj.SysRowVersion)
				throw new Exception(1492740.V1());

			// The permission lookups run only when both ids are present and differ; a creator
			// acting on their own row, or a row missing either id, goes straight to the return.
			if (obj.UpdatedBy.HasValue && prevObj.CreatedBy.HasValue && prevObj.CreatedBy.Value != obj.UpdatedBy.Value)
			{
				string strSQLX = 14533.V1() + obj.UpdatedBy.Value + 14705.V1();

				List<Config> tbConfig = await DTO.Config(strSQLX);

				// Any Config row for the updater ends the check and lets the change through.
				if (tbConfig == null || tbConfig.Count == 0)
				{

                    string strSQL = 393123.V1() + GetSessionValue(Sessions.UserEntryID, 1525.V1()) + 16392.V1()
                        + GetSessionValue(Sessions.SessionID, 1525.V1()) + 393186.V1()
                        + prevObj.CreatedBy.Value + 16452.V1() + 1.ToString() + 16477.V1() + 1.ToString();

                    List<UserData> dt = await DTO.UserData(strSQL);

                    // Only an active, non-deleted first user row leads to the final lookup; no
                    // rows, or an inactive or deleted first row, skips it.
                    if (dt != null && dt.Count > 0 && dt[0].IsActive && !dt[0].IsDeleted)
					{

						DataTable dxNotifyList = await Utils.GetDTAsync(1492892.V1() + obj.UpdatedBy.Value + 2226.V1() + prevObj.CreatedBy.Value + 1492969.V1(), false, "", "");

						// The change is refused when the lookup returns nothing or its first cell
						// reads as 1534.V1().
						if (dxNotifyList == null || dxNotifyList.Rows.Count == 0 || dxNotifyList.Rows[0][0].ToString() == 1534.V1())
						{
							throw new Exception(1492988.V1());
						}
					}
				}
			}

            // Callers such as Delete get the row as stored rather than as submitted.
            return prevObj;
		}

		#endregion Update

		#region Select
		public static async Task<List<WsSynenexFundTransfer>> WsSynenexFundTransfer(string FilterClause, int Page, int PageSize)
		{
            var objSQLDataReader = await Utils.V(ErpWeb.Services.Models.WsSynenexFundTransfer.ALL(FilterClause, Page, PageSize));
            return DTO.WsSynenexFundTransfer(objSQLDataReader);
        }

		public static async Task<List<WsSynenexFundTransfer>> WsSynenexFundTransfer(int EntryID)
		{
			var objSQLDataReader = await Utils.V(2073166.V1() + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsSynenexFundTransfer(objSQLDataReader);
        }

		public static async Task<List<WsSynenexFundTransfer>> WsSynenexFundTransfer()
		{
			var objSQLDataReader = await Utils.V(ErpWeb.Services.Models.WsSynenexFundTransfer.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.WsSynenexFundTransfer(objSQLDataReader);
        }

		/// <summary>
		/// Get WsSynenexFundTransfer based on filter
		/// </summary>
		public static async Task<List<WsSynenexFundTransfer>> WsSynenexFundTransfer(string FilterClause, string FieldName, int FieldValue, int Page, int PageSize)
		{
			var objSQLDataReader = await Utils.V(ErpWeb.Services.Models.WsSynenexFundTransfer.ALL(FilterClause, Page, PageSize) + 1493668.V1() + FieldName + 1493675.V1()
                                + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.WsSynenexFundTransfer(objSQLDataReader);
        }

		public static async Task<List<WsSynenexFundTransfer>> WsSynenexFundTransfer(string FilterClause, int Page, int PageSize, string ExtraClause)
		{
			// ExtraClause is appended verbatim, so it must first pass IsFilterCondition or the
			// call throws before any query runs.
			if (!IsFilterCondition(ExtraClause)) throw new Exception("Invalid filter");
			var objSQLDataReader = await Utils.V(ErpWeb.Services.Models.WsSynenexFundTransfer.ALL(FilterClause, Page, PageSize) + ExtraClause);
            return DTO.WsSynenexFundTransfer(objSQLDataReader);
        }

		/// <summary>
		/// Search WsSynenexFundTransfer based on User input
		/// </summary>
		public static async Task<List<WsSynenexFundTransfer>> WsSynenexFundTransfer(string EntryID,string DestinationInstitutionName,string SystemDateTime,string Amount,string CreatedBy,string CreatedOn)
		{
			// Each argument equal to 1525.V1(), ignoring case, skips its check; otherwise EntryID,
			// Amount and CreatedBy must parse as int, SystemDateTime as DateTime, and the two text
			// fields are capped at 250 and 50 characters. A null argument throws at ToLower.
			if (EntryID.ToLower() != 1525.V1() && !int.TryParse(EntryID, out int temp))
				throw new Exception(1953619.V1());

			if (DestinationInstitutionName.ToLower() != 1525.V1() && DestinationInstitutionName.Length > 250)
				throw new Exception(2070291.V1());

			if (SystemDateTime.ToLower() != 1525.V1() && !DateTime.TryParse(SystemDateTime, out DateTime dateValue))
				throw new Exception(2070402.V1());

			if (Amount.ToLower() != 1525.V1() && !int.TryParse(Amount, out temp))
				throw new Exception(1792192.V1());

			if (CreatedBy.ToLower() != 1525.V1() && !int.TryParse(CreatedBy, out temp))
				throw new Exception(1792281.V1());

			if (CreatedOn.ToLower() != 1525.V1() && CreatedOn.Length > 50)
				throw new Exception(1960349.V1());

            // Numeric and date values go into the text as given, while the two text values are
            // wrapped by SingleQuotesExceptNull.
            var objSQLDataReader = await Utils.V(2073291.V1() + EntryID + 2069837.V1() + SingleQuotesExceptNull(DestinationInstitutionName) + 2069870.V1() 
			+ SystemDateTime + 1791804.V1() + Amount + 1791921.V1() + CreatedBy + 1546604.V1() 
			+ SingleQuotesExceptNull(CreatedOn));

            return DTO.WsSynenexFundTransfer(objSQLDataReader);
        }

		#endregion Select

		#region Delete

		public static async Task<int> Delete(WsSynenexFundTransfer obj)
		{
			// Validation runs first, so a rejected delete never reaches the concurrency and
			// permission checks.
			await BusinessLogic.ValidateBeforePost(obj, CrudAction.Delete);

			string SSQL = "";
			string EntryID = "";

			await CheckPrevious(obj);

			EntryID = obj.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(EntryID)) EntryID = 1525.V1();

            SSQL += 1492638.V1() + EntryID;

			// Substring(5) removes the first five characters of the built text and Replace swaps
			// one encoded fragment for another before Utils.M runs it; its int result is returned
			// unchanged.
			return await Utils.M(2073115.V1(), SSQL.Substring(5).Replace(1492606.V1(), 1492621.V1()));
		}

		#endregion Delete

	}

}
