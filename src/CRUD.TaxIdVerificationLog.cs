/*
 * Reads, updates and deletes TaxIdVerificationLog rows by building SQL text for the Utils helpers
 * and mapping the readers through DTO.TaxIdVerificationLog. The read overloads differ in what they
 * append after the paged ALL query or a fixed A.OTWB.B prefix. Each checks selected free-text
 * pieces with IsColumnName or IsFilterCondition. SaveTaxIdVerificationLog and
 * DeleteTaxIdVerificationLog both await ValidateBeforePost and then ValidateActionAndGetOldRow,
 * which supplies the stored row after version and permission checks, before any write.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Web;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models {
	public partial class CRUD {

		/// <summary>
		/// Returns the first page only, with an empty where and the default page number and size.
		/// </summary>
		public static async Task<List<TaxIdVerificationLog>>TaxIdVerificationLog() {
			SqlDataReader oR = await Utils.V(ErpWeb.Services.Models.TaxIdVerificationLog.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.TaxIdVerificationLog(oR);
		}

		public static async Task<List<TaxIdVerificationLog>> TaxIdVerificationLog(int id){
			// The int id is written with the invariant culture after a fixed prefix.
			// ValidateActionAndGetOldRow expects exactly one row back from this overload.
			SqlDataReader oR = await Utils.V(global::A.OTWB.B(1802019) + id.ToString(CultureInfo.InvariantCulture));
			return DTO.TaxIdVerificationLog(oR);
		}

		/// <summary>
		/// All three strings are checked before concatenation: keycolumn against IsColumnName, and
		/// keyvalue and sqlcols against IsFilterCondition. A failure throws before any query runs.
		/// </summary>
		public static async Task<List<TaxIdVerificationLog>> TaxIdVerificationLog(string keycolumn, string keyvalue, string sqlcols) {
			if (!IsColumnName(keycolumn)) throw new ArgumentException("Invalid column name.", nameof(keycolumn));
			if (!IsFilterCondition(keyvalue) || !IsFilterCondition(sqlcols)) throw new Exception("Invalid filter");
			SqlDataReader oR = await Utils.V(global::A.OTWB.B(1802146) + keycolumn + global::A.OTWB.B(1801482) + keyvalue + global::A.OTWB.B(1801629) + sqlcols);
			return DTO.TaxIdVerificationLog(oR);
		}

		/// <summary>
		/// Forwards where, page and pagesize to ALL unchanged.
		/// </summary>
		public static async Task<List<TaxIdVerificationLog>> TaxIdVerificationLog(string where, int page, int pagesize) {
			SqlDataReader oR = await Utils.V(ErpWeb.Services.Models.TaxIdVerificationLog.ALL(where, page, pagesize));
			return DTO.TaxIdVerificationLog(oR);
		}

		public static async Task<List<TaxIdVerificationLog>> TaxIdVerificationLog(string where, string keycolumn, int keyvalue, int page, int pagesize) {
			if (!IsColumnName(keycolumn)) throw new ArgumentException("Invalid column name.", nameof(keycolumn));
			// Only keycolumn is checked; keyvalue is an int written with the invariant culture, so
			// 42 becomes "42".
			SqlDataReader oR = await Utils.V(ErpWeb.Services.Models.TaxIdVerificationLog.ALL(where, page, pagesize) + global::A.OTWB.B(1493668) + keycolumn + global::A.OTWB.B(1493675) + keyvalue.ToString(CultureInfo.InvariantCulture));
			return DTO.TaxIdVerificationLog(oR);
		}

		public static async Task<List<TaxIdVerificationLog>> TaxIdVerificationLog(string where, int page, int pagesize, string orderby) {
			if (!IsFilterCondition(orderby)) throw new Exception("Invalid filter");
			// No separator is added between ALL's output and orderby, so orderby has to carry its
			// own leading space and keyword.
			SqlDataReader oR = await Utils.V(ErpWeb.Services.Models.TaxIdVerificationLog.ALL(where, page, pagesize) + orderby);
			return DTO.TaxIdVerificationLog(oR);
		}

		/// <summary>
		/// Same contract as TaxNoticeCheck but without the Config shortcut. It requires exactly one
		/// stored row and a matching SysRowVersion. When UpdatedBy differs from the stored
		/// CreatedBy and the creator is active and not deleted, it runs a permission query; an
		/// empty result or an A.OTWB.B(1534) first cell throws.
		/// </summary>
		private static async Task<TaxIdVerificationLog>ValidateActionAndGetOldRow(TaxIdVerificationLog oNewRow) {
			List<TaxIdVerificationLog> objs = await TaxIdVerificationLog(oNewRow.EntryID);
			if (objs == null || objs.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
			TaxIdVerificationLog oOldRow = objs[0];
			if (oOldRow.SysRowVersion != oNewRow.SysRowVersion) {
				throw new Exception(global::A.OTWB.B(1492740));
			}
			if (oNewRow.UpdatedBy.HasValue && oOldRow.CreatedBy.HasValue && oOldRow.CreatedBy.Value != oNewRow.UpdatedBy.Value) {
				List<UserData> objuser = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + oOldRow.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
				if (objuser != null && objuser.Count > 0 && objuser[0].IsActive && !objuser[0].IsDeleted) {
					DataTable ousers = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + oNewRow.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + oOldRow.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
					if (ousers == null || ousers.Rows.Count == 0 || ousers.Rows[0][0].ToString() == global::A.OTWB.B(1534)) {
						throw new Exception(global::A.OTWB.B(1492988));
					}
				}
			}
			return oOldRow;
		}

		/// <summary>
		/// Although named Save, this is an update. It validates with CrudAction.Edit, diffs each
		/// column against the stored row and writes only the changed ones. It returns null, without
		/// a database call, when nothing differs.
		/// </summary>
		public static async Task<List<TaxIdVerificationLog>>SaveTaxIdVerificationLog(TaxIdVerificationLog oTaxIdVerificationLog) {
			await BusinessLogic.ValidateBeforePost(oTaxIdVerificationLog, Utils.CrudAction.Edit);
			string sreturnstr = "";
			string s = "";
			string soldvalue = "";
			string snewvalue = "";
			TaxIdVerificationLog oOldRow = await ValidateActionAndGetOldRow(oTaxIdVerificationLog);
			// Throughout this method soldvalue holds the incoming value and snewvalue the stored
			// one. The EntryID value goes only into the condition string s.
			soldvalue = Utils.valNull(oTaxIdVerificationLog.EntryID.ToString(CultureInfo.InvariantCulture), true);
			s = s + global::A.OTWB.B(1492638) + soldvalue;
			soldvalue = Utils.valNull(oTaxIdVerificationLog.CustomerTaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true);
			snewvalue = Utils.valNull(oOldRow.CustomerTaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true);
			if (soldvalue != snewvalue) sreturnstr = sreturnstr + global::A.OTWB.B(1594295) + soldvalue;
			soldvalue = Utils.valNull(oTaxIdVerificationLog.VerifyingCustomerFK.ToString(CultureInfo.InvariantCulture), true);
			snewvalue = Utils.valNull(oOldRow.VerifyingCustomerFK.ToString(CultureInfo.InvariantCulture), true);
			if (soldvalue != snewvalue) sreturnstr = sreturnstr + global::A.OTWB.B(1801580) + soldvalue;
			soldvalue = Utils.valNull(oTaxIdVerificationLog.VerifiedBy.ToString(CultureInfo.InvariantCulture), true);
			snewvalue = Utils.valNull(oOldRow.VerifiedBy.ToString(CultureInfo.InvariantCulture), true);
			if (soldvalue != snewvalue) sreturnstr = sreturnstr + global::A.OTWB.B(1593477) + soldvalue;
			soldvalue = Utils.valNull(Utils.ToDateString(oTaxIdVerificationLog.VerificationDate));
			snewvalue = Utils.valNull(Utils.ToDateString(oOldRow.VerificationDate));
			if (soldvalue != snewvalue) sreturnstr = sreturnstr + global::A.OTWB.B(1785987) + soldvalue;
			// These two columns use the parameterless ToString, so they are formatted without the
			// invariant culture used for the keys above.
			soldvalue = Utils.valNull(oTaxIdVerificationLog.VerificationLocationFK.ToString(), true);
			snewvalue = Utils.valNull(oOldRow.VerificationLocationFK.ToString(), true);
			if (soldvalue != snewvalue) sreturnstr = sreturnstr + global::A.OTWB.B(1801715) + soldvalue;
			soldvalue = Utils.valNull(oTaxIdVerificationLog.RelatedTransactionTypeFK.ToString(), true);
			snewvalue = Utils.valNull(oOldRow.RelatedTransactionTypeFK.ToString(), true);
			if (soldvalue != snewvalue) sreturnstr = sreturnstr + global::A.OTWB.B(1801823) + soldvalue;
			// A null TransactionAmount becomes an empty string before valNull on both sides, so
			// two nulls compare equal and no change is recorded.
			soldvalue = Utils.valNull(oTaxIdVerificationLog.TransactionAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			snewvalue = Utils.valNull(oOldRow.TransactionAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (soldvalue != snewvalue) sreturnstr = sreturnstr + global::A.OTWB.B(1801921) + soldvalue;
			soldvalue = Utils.valNull(oTaxIdVerificationLog.Notes);
			snewvalue = Utils.valNull(oOldRow.Notes);
			if (soldvalue != snewvalue) sreturnstr = sreturnstr + global::A.OTWB.B(1493964) + soldvalue;
			soldvalue = Utils.valNull(oTaxIdVerificationLog.UpdatedBy.ToString(), true);
			snewvalue = Utils.valNull(oOldRow.UpdatedBy.ToString(), true);
			if (soldvalue != snewvalue) sreturnstr = sreturnstr + global::A.OTWB.B(1492412) + soldvalue;
			soldvalue = Utils.valNull(Utils.ToDateString(oTaxIdVerificationLog.UpdatedOn));
			snewvalue = Utils.valNull(Utils.ToDateString(oOldRow.UpdatedOn));
			if (soldvalue != snewvalue) sreturnstr = sreturnstr + global::A.OTWB.B(1492464) + soldvalue;
			soldvalue = Utils.valNull(oTaxIdVerificationLog.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			snewvalue = Utils.valNull(oOldRow.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (soldvalue != snewvalue) sreturnstr = sreturnstr + global::A.OTWB.B(1492516) + soldvalue;
			// Substring(2) drops the first fragment's lead-in from the set list, and Substring(5)
			// drops the prefix on the EntryID condition before the Replace.
			if (sreturnstr != "") {
				SqlDataReader oR = await Utils.K(global::A.OTWB.B(1801966), sreturnstr.Substring(2), s.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
				return DTO.TaxIdVerificationLog(oR);
			} else {
				return null;
			}
		}

		public static async Task<int> DeleteTaxIdVerificationLog(TaxIdVerificationLog oTaxIdVerificationLog) {
			await BusinessLogic.ValidateBeforePost(oTaxIdVerificationLog, Utils.CrudAction.Delete);
			int iret=0;
			string s = "";
			string sid="";
			// The awaited check throws for a missing row, a version mismatch or a failed
			// permission query, so Utils.M is reached only when all of these pass.
			TaxIdVerificationLog oOldRow = await ValidateActionAndGetOldRow(oTaxIdVerificationLog);
			s = "";
			sid = oTaxIdVerificationLog.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(sid)) {
				sid = global::A.OTWB.B(1525);
			}
			s = s + global::A.OTWB.B(1492638) + sid; 
			iret = await Utils.M(global::A.OTWB.B(1801966), s.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return iret;
		}

    }
}
