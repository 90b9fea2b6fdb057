/*
 * Queries PayrollPaymentInstruction rows and creates, edits and deletes CacNameReservation rows.
 * Each member builds SQL fragments from entity values, hands them to Utils helpers and gets lists
 * back from DTO. Create assembles a column list, a value list, an assignment list and a key filter
 * from the same values in a single pass. Edit and Delete first call CheckBeforeUpdate, which
 * reloads the row through the stored-procedure overload, rejects a stale SysRowVersion and applies
 * the cross-user permission checks. Edit then writes only the columns whose formatted value
 * changed. Every writer calls BusinessLogic.ValidateBeforePost before anything else.
 */
using System;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region PayrollPaymentInstruction
        /// <summary>
        /// fkName must pass IsColumnName before it enters the query, otherwise an ArgumentException
        /// names the parameter. fkValue uses the invariant culture, so fkName "ColumnFK" with 15
        /// appends ' AND ColumnFK=15' to the paged ALL query.
        /// </summary>
        public static async Task<List<PayrollPaymentInstruction>> PayrollPaymentInstruction(string esc, string fkName, int fkValue, int pn, int rpp)
        {
            if (!IsColumnName(fkName)) throw new ArgumentException("Invalid column name.", nameof(fkName));
            var query = ErpWeb.Services.Models.PayrollPaymentInstruction.ALL(esc, pn, rpp) + " AND " + fkName + "=" + fkValue.ToString(CultureInfo.InvariantCulture);
            var r = await Utils.V(query);
            return DTO.PayrollPaymentInstruction(r);
        }

        /// <summary>
        /// oby is appended directly after the paged ALL query, so it must be text that fits at the
        /// end of that query.
        /// </summary>
        public static async Task<List<PayrollPaymentInstruction>> PayrollPaymentInstruction(string esc, int pn, int rpp, string oby)
        {
            var query = ErpWeb.Services.Models.PayrollPaymentInstruction.ALL(esc, pn, rpp) + oby;
            var r = await Utils.V(query);
            return DTO.PayrollPaymentInstruction(r);
        }
        #endregion PayrollPaymentInstruction

        #region CacNameReservation
        /// <summary>
        /// Builds four strings in step: SQLFields and SQLValue hold matching column and value
        /// lists, CacNameReservationSAR holds 'Column=value' pairs, and PSARS holds the key filter.
        /// Every piece starts with its separator, so the first separator is trimmed before Utils.I
        /// is called.
        /// </summary>
        public static async Task<List<CacNameReservation>> Create(CacNameReservation oldRec)
        {
            await BusinessLogic.ValidateBeforePost(oldRec, Utils.CrudAction.Create);
            #region Vars
            string SQLFields = "", SQLValue = "", s = "";
            string CacNameReservationSAR = "", PSARS = "";
            #region CacNameReservation
            // Only CacNameReservationAppnFK and NameCount go into PSARS, so those two values alone
            // make up the filter passed to Utils.I.
            s = Utils.valNull(oldRec.CacNameReservationAppnFK.ToString(CultureInfo.InvariantCulture), true); PSARS = PSARS + " AND CacNameReservationAppnFK=" + s; SQLValue = SQLValue + ",\t" + s; CacNameReservationSAR = CacNameReservationSAR + ",\tCacNameReservationAppnFK=" + s;
            SQLFields += ",[CacNameReservationAppnFK]";

            // CompanyName goes through valNull without the second argument, unlike the numeric
            // fields around it.
            s = Utils.valNull(oldRec.CompanyName); SQLValue = SQLValue + ",\t" + s; CacNameReservationSAR = CacNameReservationSAR + ",\tCompanyName=" + s;
            SQLFields += ",[CompanyName]";

            s = Utils.valNull(oldRec.NameCount.ToString(), true); PSARS = PSARS + " AND NameCount=" + s; SQLValue = SQLValue + ",\t" + s; CacNameReservationSAR = CacNameReservationSAR + ",\tNameCount=" + s;
            SQLFields += ",[NameCount]";

            s = Utils.valNull(oldRec.CacCompanyFK.ToString(), true); SQLValue = SQLValue + ",\t" + s; CacNameReservationSAR = CacNameReservationSAR + ",\tCacCompanyFK=" + s;
            SQLFields += ",[CacCompanyFK]";

            s = Utils.valNull(oldRec.CreatedBy.ToString(), true); SQLValue = SQLValue + ",\t" + s; CacNameReservationSAR = CacNameReservationSAR + ",\tCreatedBy=" + s;
            SQLFields += ",[CreatedBy]";

            s = Utils.valNull(Utils.ToDateString(oldRec.CreatedOn)); SQLValue = SQLValue + ",\t" + s; CacNameReservationSAR = CacNameReservationSAR + ",\tCreatedOn=" + s;
            SQLFields += ",[CreatedOn]";

            // On creation, UpdatedBy and UpdatedOn are always written as NULL and IsDeleted as
            // '0', whatever the entity carries.
            s = "NULL"; SQLValue = SQLValue + ",\t" + s; CacNameReservationSAR = CacNameReservationSAR + ",\tUpdatedBy=" + s;
            SQLFields += ",[UpdatedBy]";

            s = "NULL"; SQLValue = SQLValue + ",\t" + s; CacNameReservationSAR = CacNameReservationSAR + ",\tUpdatedOn=" + s;
            SQLFields += ",[UpdatedOn]";

            s = "'0'"; SQLValue = SQLValue + ",\t" + s; CacNameReservationSAR = CacNameReservationSAR + ",\tIsDeleted=" + s;
            SQLFields += ",[IsDeleted]";
            #endregion CacNameReservation
            #endregion Vars
            #region SQL
            // The separators differ in length: SQLFields pieces start with ',' (one character),
            // SQLValue and CacNameReservationSAR pieces with ',\t' (two) and PSARS pieces with '
            // AND ' (five), hence offsets 1, 2, 2 and 5. For example, ' AND
            // CacNameReservationAppnFK=3 AND NameCount=2' becomes 'CacNameReservationAppnFK=3 AND
            // NameCount=2', and any '' in it becomes NULL.
            var r = await Utils.I("CacNameReservation", SQLFields.Substring(1), SQLValue.Substring(2), CacNameReservationSAR.Substring(2), PSARS.Substring(5).Replace("''", "NULL"));
            #endregion SQL
            return DTO.CacNameReservation(r);
        }

        /// <summary>
        /// Returns null when no compared column changed; otherwise it writes only the differing
        /// columns, keyed by EntryID.
        /// </summary>
        public static async Task<List<CacNameReservation>> Edit(CacNameReservation rec)
        {
            await BusinessLogic.ValidateBeforePost(rec, Utils.CrudAction.Edit);
            #region Vars
            string CacNameReservationSAR = "", PSARS = "";
            string sv = "", dv = "";
            // CheckBeforeUpdate runs before any comparison, so a missing, stale or refused row
            // throws with nothing written; its result supplies the stored values that each new
            // value is compared with.
            CacNameReservation oldRec = await CheckBeforeUpdate(rec);
            #region CacNameReservation
            sv = Utils.valNull(rec.EntryID.ToString(CultureInfo.InvariantCulture), true);
            PSARS = PSARS + " AND EntryID=" + sv;
            // Both sides of each column are formatted the same way before comparing, so a value is
            // written only when the formatted texts differ; CreatedBy, CreatedOn and the key never
            // enter the SET list.
            sv = Utils.valNull(rec.CacNameReservationAppnFK.ToString(CultureInfo.InvariantCulture), true);
            dv = Utils.valNull(oldRec.CacNameReservationAppnFK.ToString(CultureInfo.InvariantCulture), true); if (sv != dv) CacNameReservationSAR = CacNameReservationSAR + ",\tCacNameReservationAppnFK=" + sv;
            sv = Utils.valNull(rec.CompanyName);
            dv = Utils.valNull(oldRec.CompanyName); if (sv != dv) CacNameReservationSAR = CacNameReservationSAR + ",\tCompanyName=" + sv;
            sv = Utils.valNull(rec.NameCount.ToString(), true);
            dv = Utils.valNull(oldRec.NameCount.ToString(), true); if (sv != dv) CacNameReservationSAR = CacNameReservationSAR + ",\tNameCount=" + sv;
            sv = Utils.valNull(rec.CacCompanyFK.ToString(), true);
            dv = Utils.valNull(oldRec.CacCompanyFK.ToString(), true); if (sv != dv) CacNameReservationSAR = CacNameReservationSAR + ",\tCacCompanyFK=" + sv;
            sv = Utils.valNull(rec.UpdatedBy.ToString(), true);
            dv = Utils.valNull(oldRec.UpdatedBy.ToString(), true); if (sv != dv) CacNameReservationSAR = CacNameReservationSAR + ",\tUpdatedBy=" + sv;
            sv = Utils.valNull(Utils.ToDateString(rec.UpdatedOn));
            dv = Utils.valNull(Utils.ToDateString(oldRec.UpdatedOn)); if (sv != dv) CacNameReservationSAR = CacNameReservationSAR + ",\tUpdatedOn=" + sv;
            sv = Utils.valNull(rec.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            dv = Utils.valNull(oldRec.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (sv != dv) CacNameReservationSAR = CacNameReservationSAR + ",\tIsDeleted=" + sv;
            #endregion CacNameReservation
            #endregion Vars
            if (CacNameReservationSAR == "") return null;
            #region SQL
            // The assignment list loses its leading ',\t' and the filter loses its leading ' AND
            // ', leaving, for example, 'EntryID=9'.
            var r = await Utils.K("CacNameReservation", CacNameReservationSAR.Substring(2), PSARS.Substring(5).Replace("''", "NULL"));
            return DTO.CacNameReservation(r);
            #endregion SQL
        }

        /// <summary>
        /// Validation and CheckBeforeUpdate run first, so deleting a changed or protected row
        /// throws before Utils.M is called; the filter is 'EntryID=' followed by the caller's
        /// EntryID, for example 'EntryID=9'.
        /// </summary>
        public static async Task<int> Delete(CacNameReservation oldRec)
        {
            await BusinessLogic.ValidateBeforePost(oldRec, Utils.CrudAction.Delete);
            #region Vars
            string CacNameReservationSAR = "", sab = "";
            CacNameReservation rec = await CheckBeforeUpdate(oldRec);
            #region CacNameReservation
            sab = oldRec.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sab)) sab = "NULL";
            CacNameReservationSAR += ",\tEntryID=" + sab;
            #endregion CacNameReservation
            #endregion Vars
            #region SQL
            int r = await Utils.M("CacNameReservation", CacNameReservationSAR.Substring(2).Replace("''", "NULL"));
            return r;
            #endregion SQL
        }

        /// <summary>
        /// Shared by Edit and Delete: reloads the row by EntryID and throws unless exactly one row
        /// comes back and its SysRowVersion matches the caller's.
        /// </summary>
        private static async Task<CacNameReservation> CheckBeforeUpdate(CacNameReservation rec)
        {
            var list = await CacNameReservation(rec.EntryID);
            if (list == null || list.Count != 1) throw new Exception("Record not found.");
            var current = list[0];
            if (current.SysRowVersion != rec.SysRowVersion) throw new Exception("The record has been changed by another user. Please reload it and try again.");
            // The permission path applies only when the editor and the stored creator are both
            // known and differ.
            if (rec.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != rec.UpdatedBy.Value)
            {
                // A Config row for the editor with IsAdmin=1 allows the change at once.
                var config = await DTO.Config(" WHERE UserFK=" + rec.UpdatedBy.Value.ToString() + " AND IsAdmin=1");
                if (config != null && config.Count > 0) return current;
                // Fetches the creator through RPT_UserData, passing the session user ID, the
                // session ID wrapped by SingleQuotesExceptNull, the creator's EntryID and a page
                // number and size of 1. If no active, undeleted user comes back, the change is
                // allowed.
                var users = await DTO.UserData("[RPT_UserData] @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ",@EntryID=" + current.CreatedBy.Value.ToString() + ",@pageno=" + 1.ToString() + ",@pagesize=" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // dbo.CanEditRecordOf receives the editor first and the creator second; a
                    // result of 0, or no row at all, refuses the change.
                    var dt = await Utils.GetDTAsync("SELECT dbo.CanEditRecordOf(" + rec.UpdatedBy.Value.ToString() + ",\t" + current.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change a record created by another user.");
                }
            }
            return current;
        }

        /// <summary>
        /// Lists the first page using the default page number and size and no extra filter text.
        /// </summary>
        public static async Task<List<CacNameReservation>> CacNameReservation()
        {
            var query = ErpWeb.Services.Models.CacNameReservation.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            var r = await Utils.V(query);
            return DTO.CacNameReservation(r);
        }

        /// <summary>
        /// Reads one reservation by running GH_Set_CacNameReservation with the invariant-formatted
        /// EntryID; CheckBeforeUpdate expects exactly one row from this call.
        /// </summary>
        public static async Task<List<CacNameReservation>> CacNameReservation(int EntryID)
        {
            var query = "EXEC GH_Set_CacNameReservation " + EntryID.ToString(CultureInfo.InvariantCulture);
            var r = await Utils.V(query);
            return DTO.CacNameReservation(r);
        }
        #endregion CacNameReservation
    }
}
