/*
 * Deletes and reads IcePaymentEscrow rows and inserts escrow attachments. Delete validates, then
 * calls GetForChange, which reloads the row, compares versions and checks approvals before Utils.M
 * removes it. Readers wrap IcePaymentEscrow.ALL or a direct SELECT, run it through Utils.V and map
 * the result with DTO.IcePaymentEscrow. Insert builds parallel column, value, assignment and match
 * strings for Utils.I, the same way the other create methods of CRUD do.
 */
using ErpWeb.Services.MyCode;
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Returns the int produced by Utils.M.
		/// </summary>
		public static async Task<int> Delete(IcePaymentEscrow icepaymentescrow)
		{
			await BusinessLogic.ValidateBeforePost(icepaymentescrow, MyCode.Utils.CrudAction.Delete);
			string text = string.Empty;
			string empty = string.Empty;
			// The returned row is not used; the call exists so that a missing, stale or forbidden
			// row throws before anything is deleted.
			IcePaymentEscrow icePaymentEscrow = await CRUD.GetForChange(icepaymentescrow);
			int entryID = icepaymentescrow.EntryID;
			empty = entryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(empty))
			{
				empty = "0";
			}
			// The leading " AND " is stripped by Substring(5), so " AND EntryId=12" becomes
			// "EntryId=12"; CRLF pairs are then turned into spaces.
			text = text + " AND EntryId=" + empty;
			entryID = await MyCode.Utils.M("IcePaymentEscrow", text.Substring(5).Replace("\r\n", " "));
			return entryID;
		}

		/// <summary>
		/// Returns the stored row once it exists exactly once, its version matches and the editor
		/// is allowed to change it.
		/// </summary>
		public static async Task<IcePaymentEscrow> GetForChange(IcePaymentEscrow icepaymentescrow)
		{
			List<IcePaymentEscrow> icePaymentEscrows = await CRUD.IcePaymentEscrow(icepaymentescrow.EntryID);
			List<IcePaymentEscrow> icePaymentEscrows1 = icePaymentEscrows;
			// Both a missing row and duplicate rows throw.
			if (icePaymentEscrows1 == null || icePaymentEscrows1.Count != 1)
			{
				throw new Exception("Record not found");
			}
			IcePaymentEscrow item = icePaymentEscrows1[0];
			// A differing SysRowVersion rejects changes based on an outdated copy.
			if (item.SysRowVersion != icepaymentescrow.SysRowVersion)
			{
				throw new Exception("Altering an old record");
			}
			// True only when UpdatedBy and CreatedBy are both present and differ; the creator, or
			// a row lacking either id, skips the approval checks.
			if ((!icepaymentescrow.UpdatedBy.HasValue || !item.CreatedBy.HasValue ? false : item.CreatedBy.Value != icepaymentescrow.UpdatedBy.Value))
			{
				// An approval config row for the editor, with no next approver, allows the change
				// at once.
				List<Config> configs = await DTO.Config(string.Concat("where TrxSource='IcePaymentEscrow' and TrxEntry=", icepaymentescrow.UpdatedBy.Value.ToString(), " and ApproverRow=dbo.O() and NextApproverRow is null"));
				if (configs != null && configs.Count > 0)
				{
					return item;
				}
				List<UserData> userDatas = await DTO.UserData(string.Concat(new string[] { "setup\u200B.·EntryID\u200B=", MyCode.Utils.GetSessionValue(Sessions.UserEntryID, ""), " and 사EntryID\u200B.후<=", MyCode.Utils.GetSessionValue(Sessions.SessionID, ""), "边and 翢EntryID\u200B.á>=", item.CreatedBy.Value.ToString(), "\u200B", 1.ToString(), "á\u200B", 1.ToString() }));
				// Only an active, non-deleted user record leads to the approval lookup; otherwise
				// the change is allowed.
				if (userDatas != null && userDatas.Count > 0 && userDatas[0].IsActive && !userDatas[0].IsDeleted)
				{
					// IsNull(..., 0) makes the query always return one row, holding 0 when no
					// approval matches. So "0" or an empty table denies the change.
					DataTable dataTable = await MyCode.Utils.GetDTAsync("select IsNull((select top 1 EntryID from dbo.EmployeeApproval where EmployeeApproval.EntryID IN (" + icepaymentescrow.UpdatedBy.Value.ToString() + ", " + item.CreatedBy.Value.ToString() + ") and EmployeeApproval.ApprovedBy=dbo.O()),0) EntryID", false, "", "");
					if ((dataTable == null || dataTable.Rows.Count == 0 ? true : dataTable.Rows[0][0].ToString() == "0"))
					{
						throw new Exception("Not allowed");
					}
				}
			}
			return icePaymentEscrows1[0];
		}

		public static async Task<List<IcePaymentEscrow>> IcePaymentEscrow()
		{
			List<IcePaymentEscrow> icePaymentEscrows = DTO.IcePaymentEscrow(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.IcePaymentEscrow.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
			return icePaymentEscrows;
		}

		public static async Task<List<IcePaymentEscrow>> IcePaymentEscrow(int iid)
		{
			// The invariant culture keeps the id as plain digits in the query text.
			List<IcePaymentEscrow> icePaymentEscrows = DTO.IcePaymentEscrow(await MyCode.Utils.V(string.Concat("select * from [IcePaymentEscrow] where EntryID=", iid.ToString(CultureInfo.InvariantCulture))));
			return icePaymentEscrows;
		}

		public static async Task<List<IcePaymentEscrow>> IcePaymentEscrow(string pSearchText)
		{
			List<IcePaymentEscrow> icePaymentEscrows;
			int num;
			// "all" in any case returns the first 50 rows. Any other text must parse as an int,
			// e.g. "12" yields " where EntryID=12" and "x" throws.
			if (pSearchText.ToLower() != "all" && !int.TryParse(pSearchText, out num))
			{
				throw new Exception("Invalid EntryID");
			}
			SqlDataReader sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(string.Concat("select top 50 * from [IcePaymentEscrow]", pSearchText.ToLower() != "all" ? " where EntryID=" + pSearchText : ""));
			icePaymentEscrows = DTO.IcePaymentEscrow(sqlDataReader);
			return icePaymentEscrows;
		}

		public static async Task<List<IcePaymentEscrow>> IcePaymentEscrow(string pSearchText, int pPageNo, int pPageSize)
		{
			List<IcePaymentEscrow> icePaymentEscrows = DTO.IcePaymentEscrow(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.IcePaymentEscrow.ALL(pSearchText, pPageNo, pPageSize)));
			return icePaymentEscrows;
		}

		public static async Task<List<IcePaymentEscrow>> IcePaymentEscrow(string pSearchText, string pWhereClause, int pParentID, int pPageNo = -1, int pPageSize = -1)
		{
			// Appends " where ", the caller's condition and a parent filter on IcePaymentEscrowFK,
			// so pWhereClause must be a non-empty condition. The paging arguments default to -1
			// and go to ALL unchanged.
			List<IcePaymentEscrow> icePaymentEscrows = DTO.IcePaymentEscrow(await ErpWeb.Services.MyCode.Utils.V(string.Concat(new string[] { ErpWeb.Services.Models.IcePaymentEscrow.ALL(pSearchText, pPageNo, pPageSize), " where ", pWhereClause, " and IcePaymentEscrow.IcePaymentEscrowFK=", pParentID.ToString(CultureInfo.InvariantCulture) })));
			return icePaymentEscrows;
		}

		public static async Task<List<IcePaymentEscrow>> IcePaymentEscrow(string pWhereClause, int pPageNo, int pPageSize, string pOrderBy)
		{
			// pOrderBy is appended verbatim, so it must carry its own leading space and keyword.
			List<IcePaymentEscrow> icePaymentEscrows = DTO.IcePaymentEscrow(await ErpWeb.Services.MyCode.Utils.V(string.Concat(ErpWeb.Services.Models.IcePaymentEscrow.ALL(pWhereClause, pPageNo, pPageSize), pOrderBy)));
			return icePaymentEscrows;
		}

		/// <summary>
		/// Builds four parallel strings: column names, values, "name=value" pairs and an and-joined
		/// match. Only IcePaymentEscrowFK and Filename go into the match.
		/// </summary>
		public static async Task<List<IcePaymentEscrowAttachment>> Insert(IcePaymentEscrowAttachment icepaymentescrowattachment)
		{
			await BusinessLogic.ValidateBeforePost(icepaymentescrowattachment, MyCode.Utils.CrudAction.Create);
			string columns = string.Empty;
			string where = string.Empty;
			string value = string.Empty;
			string values = string.Empty;
			string parms = string.Empty;
			int num = icepaymentescrowattachment.IcePaymentEscrowFK;
			// The lists use a ", " separator and the match uses " and ", each written before its
			// item and stripped at the end.
			value = MyCode.Utils.valNull(num.ToString(CultureInfo.InvariantCulture), true);
			where = where + " and IcePaymentEscrowFK=" + value;
			values = values + ", " + value;
			columns += ", IcePaymentEscrowFK";
			parms = parms + ", IcePaymentEscrowFK=" + value;
			value = MyCode.Utils.valNull(icepaymentescrowattachment.Filename);
			where = where + " and Filename=" + value;
			values = values + ", " + value;
			columns += ", Filename";
			parms = parms + ", Filename=" + value;
			value = MyCode.Utils.valNull(icepaymentescrowattachment.FileSize.ToString(), true);
			values = values + ", " + value;
			columns += ", FileSize";
			parms = parms + ", FileSize=" + value;
			value = MyCode.Utils.valNull(icepaymentescrowattachment.MimeType);
			values = values + ", " + value;
			columns += ", MimeType";
			parms = parms + ", MimeType=" + value;
			value = MyCode.Utils.valNull(icepaymentescrowattachment.Notes);
			values = values + ", " + value;
			columns += ", Notes";
			parms = parms + ", Notes=" + value;
			value = MyCode.Utils.valNull(icepaymentescrowattachment.AttachmentType.ToString(), true);
			values = values + ", " + value;
			columns += ", AttachmentType";
			parms = parms + ", AttachmentType=" + value;
			value = MyCode.Utils.valNull(icepaymentescrowattachment.CreatedBy.ToString(), true);
			values = values + ", " + value;
			columns += ", CreatedBy";
			parms = parms + ", CreatedBy=" + value;
			value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(icepaymentescrowattachment.CreatedOn));
			values = values + ", " + value;
			columns += ", CreatedOn";
			parms = parms + ", CreatedOn=" + value;
			// UpdatedBy and UpdatedOn are always written as null and CompanyFK as 0, whatever the
			// item holds.
			value = "null";
			values = values + ", " + value;
			columns += ", UpdatedBy";
			parms = parms + ", UpdatedBy=" + value;
			value = "null";
			values = values + ", " + value;
			columns += ", UpdatedOn";
			parms = parms + ", UpdatedOn=" + value;
			value = "0";
			values = values + ", " + value;
			columns += ", CompanyFK";
			parms = parms + ", CompanyFK=" + value;
			// Substring(2) drops each list's leading ", ", and Substring(5) turns " and
			// IcePaymentEscrowFK=3 and Filename=..." into "IcePaymentEscrowFK=3 and Filename=...".
			SqlDataReader sqlDataReader = await MyCode.Utils.I("IcePaymentEscrowAttachment", columns.Substring(2), values.Substring(2), parms.Substring(2), where.Substring(5).Replace("\r\n", " "));
			return DTO.IcePaymentEscrowAttachment(sqlDataReader);
		}
	}
}
