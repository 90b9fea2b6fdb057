/*
 * Saves edits to, deletes and reads VisitorFeedback rows. The SQL text, table name, separators and
 * error messages are the results of global::A.OTWB.B calls with integer arguments. The same
 * argument, such as 1525, is reused wherever the same piece is needed. Save and Delete run
 * ValidateBeforePost first, then GetVisitorFeedbackForEdit. That reloads the row by EntryID,
 * compares SysRowVersion and, for cross-user changes, consults Config, UserData and a rights
 * query. Save gathers only changed fields and returns null when none differ.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<VisitorFeedback>> Save(VisitorFeedback T)
        {
            // Save validates as an Edit, so it only changes existing rows.
            await BusinessLogic.ValidateBeforePost(T, Utils.CrudAction.Edit);

            string Changes = "",sPar="",sArg="", sArgNew="";

            // Throws on a missing row, a version clash or refused rights, so no change text is
            // built then. editRow holds the stored values.
            VisitorFeedback editRow = await CRUD.GetVisitorFeedbackForEdit(T);

            // sPar is the key condition: the piece from B(1492638) followed by the EntryID.
            sArgNew = Utils.valNull(T.EntryID.ToString(CultureInfo.InvariantCulture), true); sPar = sPar + global::A.OTWB.B(1492638) + sArgNew;

            // sArg holds the posted value and sArgNew the stored one. A difference appends that
            // field's piece and the posted value.
            sArg = Utils.valNull(T.Visitor.ToString(CultureInfo.InvariantCulture), true);
            sArgNew = Utils.valNull(editRow.Visitor.ToString(CultureInfo.InvariantCulture), true);
            if (sArg != sArgNew) Changes = Changes + global::A.OTWB.B(1949642)+sArg;
            sArg = Utils.valNull(T.VisitedMda.ToString(), true);
            sArgNew = Utils.valNull(editRow.VisitedMda.ToString(), true);
            if (sArg != sArgNew) Changes = Changes + global::A.OTWB.B(1949729)+sArg;
            sArg = Utils.valNull(T.VisitedEmployee.ToString(), true);
            sArgNew = Utils.valNull(editRow.VisitedEmployee.ToString(), true);
            if (sArg != sArgNew) Changes = Changes + global::A.OTWB.B(1949842)+sArg;
            sArg = Utils.valNull(Utils.ToDateString(T.VisitDate));
            sArgNew = Utils.valNull(Utils.ToDateString(editRow.VisitDate));
            if (sArg != sArgNew) Changes = Changes + global::A.OTWB.B(1949941)+sArg;
            sArg = Utils.valNull(T.OnAppointment.ToString(CultureInfo.InvariantCulture), true);
            sArgNew = Utils.valNull(editRow.OnAppointment.ToString(CultureInfo.InvariantCulture), true);
            if (sArg != sArgNew) Changes = Changes + global::A.OTWB.B(1950001)+sArg;
            sArg = Utils.valNull(T.Purpose);
            sArgNew = Utils.valNull(editRow.Purpose);
            if (sArg != sArgNew) Changes = Changes + global::A.OTWB.B(1640531)+sArg;
            sArg = Utils.valNull(T.UpdatedBy.ToString(), true);
            sArgNew = Utils.valNull(editRow.UpdatedBy.ToString(), true);
            if (sArg != sArgNew) Changes = Changes + global::A.OTWB.B(1492412)+sArg;
            sArg = Utils.valNull(Utils.ToDateString(T.UpdatedOn));
            sArgNew = Utils.valNull(Utils.ToDateString(editRow.UpdatedOn));
            if (sArg != sArgNew) Changes = Changes + global::A.OTWB.B(1492464)+sArg;
            sArg = Utils.valNull(T.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sArgNew = Utils.valNull(editRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sArg != sArgNew) Changes = Changes + global::A.OTWB.B(1492516)+sArg;

            // No differing field means no database call.
            if (Changes == "") return null;

            // Substring(2) and Substring(5) drop the first two and five characters of the lists.
            // The pieces that start each list must therefore begin with separators of exactly
            // those lengths. Every B(1492606) in the condition is then replaced by B(1492621).
            SqlDataReader RetDr = await Utils.K(
                global::A.OTWB.B(1950038),
                Changes.Substring(2),
                sPar.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            // The reader returned by K is mapped to VisitorFeedback objects.
            return DTO.VisitorFeedback(RetDr);
        }

        public async static Task<int> Delete(VisitorFeedback T)
        {
            // Delete has its own validation action, run before the reload.
            await BusinessLogic.ValidateBeforePost(T, Utils.CrudAction.Delete);

            string sPar = "", sArgNew = "";

            // Called for its checks; a failure throws before the delete.
            VisitorFeedback editRow = await CRUD.GetVisitorFeedbackForEdit(T);

            // The key text falls back to B(1525) if empty. It is prefixed the same way as in Save.
            sArgNew = T.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(sArgNew)) sArgNew = global::A.OTWB.B(1525); sPar = sPar + global::A.OTWB.B(1492638) + sArgNew;

            // Uses the same table piece and condition trimming as Save.
            return await Utils.M(global::A.OTWB.B(1950038), sPar.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        private async static Task<VisitorFeedback> GetVisitorFeedbackForEdit(VisitorFeedback T)
        {
            List<VisitorFeedback> lstRows = await CRUD.VisitorFeedback(T.EntryID);

            // Anything but exactly one stored row throws.
            if (lstRows == null || lstRows.Count != 1) throw new Exception(global::A.OTWB.B(1492669));

            VisitorFeedback editRow = lstRows[0];

            // A different SysRowVersion stops the change before any rights check.
            if (editRow.SysRowVersion != T.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            // Rights are checked only when both ids are known and the updater is not the creator.
            if (T.UpdatedBy.HasValue && editRow.CreatedBy.HasValue && editRow.CreatedBy.Value != T.UpdatedBy.Value)
            {
                List<Config> lstConfig = await DTO.Config(global::A.OTWB.B(14533) + T.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));

                // Any Config row for the updater returns the stored row at once.
                if (lstConfig != null && lstConfig.Count > 0) return editRow;

                // The query joins pieces with the session user id and session id (each defaulting
                // to B(1525)), the creator id and two 1 values.
                List<UserData> lstUsers = await DTO.UserData(global::A.OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) +
                    global::A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
                    global::A.OTWB.B(393186) + editRow.CreatedBy.Value.ToString() +
                    global::A.OTWB.B(16452) + 1.ToString() +
                    global::A.OTWB.B(16477) + 1.ToString());

                // Only an active, non-deleted first user row leads to the rights query.
                if (lstUsers != null && lstUsers.Count > 0 && lstUsers[0].IsActive && !lstUsers[0].IsDeleted)
                {
                    DataTable dtRights = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + T.UpdatedBy.Value.ToString() +
                        global::A.OTWB.B(2226) + editRow.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");

                    // An empty result, or a first cell equal to B(1534), refuses the change.
                    if (dtRights == null || dtRights.Rows.Count == 0 || dtRights.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }

            // The stored row is the baseline for Save's comparison.
            return editRow;
        }

        public async static Task<List<VisitorFeedback>> VisitorFeedback()
        {
            // Default first page of feedback rows.
            SqlDataReader RetDr = await Utils.V(ErpWeb.Services.Models.VisitorFeedback.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.VisitorFeedback(RetDr);
        }

        public async static Task<List<VisitorFeedback>> VisitorFeedback(int EntryID)
        {
            // Key lookup used by GetVisitorFeedbackForEdit, with an invariant integer.
            SqlDataReader RetDr = await Utils.V(global::A.OTWB.B(1950081) + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.VisitorFeedback(RetDr);
        }

        public async static Task<List<VisitorFeedback>> GetVisitorFeedbackWithParams(string stProduct, string stPartyCode, string stUnit, string stVisitDate)
        {
            // Each argument must equal B(1525) in any letter case or parse as its type. The checks
            // run in order and the first failure throws its own message. A null argument fails at
            // ToLower.
            if ((stProduct.ToLower() != global::A.OTWB.B(1525)) && (!int.TryParse(stProduct, out int iAny)))
            {
                throw new Exception(global::A.OTWB.B(1950198));
            }
            else if ((stPartyCode.ToLower() != global::A.OTWB.B(1525)) && (!int.TryParse(stPartyCode, out iAny)))
            {
                throw new Exception(global::A.OTWB.B(1950273));
            }
            else if ((stUnit.ToLower() != global::A.OTWB.B(1525)) && (!int.TryParse(stUnit, out iAny)))
            {
                throw new Exception(global::A.OTWB.B(1950364));
            }
            else if ((stVisitDate.ToLower() != global::A.OTWB.B(1525)) && (!DateTime.TryParse(stVisitDate, out DateTime dt)))
            {
                throw new Exception(global::A.OTWB.B(1950465));
            }

            // All four arguments are placed between the pieces exactly as received.
            SqlDataReader RetDr = await Utils.V(
                global::A.OTWB.B(1950548)+stProduct+
                global::A.OTWB.B(1950665) + stPartyCode +
                global::A.OTWB.B(1950738) + stUnit +
                global::A.OTWB.B(1950829) + stVisitDate);

            return DTO.VisitorFeedback(RetDr);
        }

        public async static Task<List<VisitorFeedback>> VisitorFeedback(string sortExpression, int iStartRowIndex, int iMaximumRows)
        {
            // Sort text and paging values go to ALL unchanged.
            SqlDataReader RetDr = await Utils.V(ErpWeb.Services.Models.VisitorFeedback.ALL(sortExpression, iStartRowIndex, iMaximumRows));

            return DTO.VisitorFeedback(RetDr);
        }

        public async static Task<List<VisitorFeedback>> VisitorFeedback(string sortExpression, string sFieldName, int iFieldValue, int iStartRowIndex, int iMaximumRows)
        {
            // sFieldName is inserted as-is between two pieces, and iFieldValue is appended in
            // invariant form.
            SqlDataReader RetDr = await Utils.V(ErpWeb.Services.Models.VisitorFeedback.ALL(sortExpression, iStartRowIndex, iMaximumRows) + global::A.OTWB.B(1493668) + sFieldName +
                global::A.OTWB.B(1493675) + iFieldValue.ToString(CultureInfo.InvariantCulture));

            return DTO.VisitorFeedback(RetDr);
        }
    }
}
