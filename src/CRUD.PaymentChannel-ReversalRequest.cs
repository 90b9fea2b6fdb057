/*
 * Updates and reads PaymentChannel records and creates and updates ReversalRequest records for the
 * CRUD class, building SQL text by string concatenation. The PaymentChannel write validates the
 * record, then rereads it through ReadForUpdate for a version and permission check, then passes an
 * EntryID fragment to Utils.M. Reads pass query text, mostly from PaymentChannel.ALL, to Utils.V
 * and map the reader with DTO.PaymentChannel. ReversalRequest creation grows column, value and
 * fragment strings in parallel for Utils.I. Its update builds a SET list of subqueries tied to the
 * current session and sends one UPDATE through Utils.V.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web.Mvc;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Validation runs with CrudAction.Delete, and the only fragment built is
        /// EntryID=&lt;id&gt;, which goes to Utils.M with the table name PaymentChannel.
        /// </summary>
        public static async Task<int> Update(PaymentChannel CC)
        {
            await BusinessLogic.ValidateBeforePost(CC, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string R = "", sVal = "";
            // Awaited for its checks: it throws when the row is gone, its version differs or the
            // editor lacks permission, so Utils.M is never reached in those cases.
            PaymentChannel ClassOld = await CRUD.ReadForUpdate(CC);

            sVal = CC.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sVal)) sVal = "NULL";
            R = R + @", EntryID=" + sVal;


            // R always starts with ", " here, so Substring(2) strips it; for example ", EntryID=7"
            // becomes "EntryID=7".
            var returnVal = await ErpWeb.Services.MyCode.Utils.M("PaymentChannel", R.Substring(2).Replace("SET ,", "SET"));
            return returnVal;
        }

        /// <summary>
        /// Performs its checks in a fixed order: existence, then row version, then permission. Each
        /// permission step either returns the stored record early or moves on to a stricter lookup,
        /// and only the last step can refuse.
        /// </summary>
        public static async Task<PaymentChannel> ReadForUpdate(PaymentChannel DSP)
        {
            List<PaymentChannel> Ready = await PaymentChannel(DSP.EntryID);
            // Exactly one row is required; zero rows or duplicates for the same EntryID both
            // throw.
            if (Ready == null || Ready.Count != 1) throw new Exception("Could not read back updated record !");
            PaymentChannel Updated = Ready[0];
            // Optimistic concurrency: the caller's SysRowVersion must match the stored one.
            // Otherwise another save happened in between and this one is rejected.
            if (Updated.SysRowVersion != DSP.SysRowVersion) throw new Exception("Your record has been updated by someone else before, your changes will not be saved!");

            /* Dealing with permissions */
            if (!DSP.UpdatedBy.HasValue || !Updated.CreatedBy.HasValue || Updated.CreatedBy.Value == DSP.UpdatedBy.Value) return Updated;
            // Reached only when the editor differs from the creator. The editor's ID is used as
            // CompanySetupFK, and any active, non-deleted parameter row with a non-empty value
            // counts as a grant and returns the record at once.
            List<Config> Shared = await DTO.Config("SELECT CSP.ParamValue FROM CompanySetupParameter CSP " +
                        " JOIN SecurityGroup SCG ON SCG.SecurityGroupID=CSP.ParamFK AND SCG.Active=1 AND SCG.Deleted=0 " +
                        " JOIN UsersSecurityGroup USG ON USG.SecurityGroupFK=CSP.ParamFK AND USG.Active=1 AND USG.Deleted=0 " +
                        " WHERE CSP.CompanySetupFK=" + DSP.UpdatedBy.Value.ToString() + " AND CSP.ParamValue IS NOT NULL AND CSP.ParamValue<>'' " +
                        " AND CSP.Active=1 AND CSP.Deleted=0; ");
            if (Shared != null && Shared.Count > 0) return Updated;
            // Looks up the session user in vUsers, limited to rows linked to the creator with
            // Editable and Include equal to 1. A missing session value falls back to the text
            // NULL.
            List<UserData> UserDT = await DTO.UserData("SELECT TOP 1 * FROM vUsers WHERE EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
                        " AND Session='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + "' AND EntryFK =" + Updated.CreatedBy.Value.ToString() + " AND Editable = " + 1.ToString() + " AND Include = " + 1.ToString());
            // Without an active, non-deleted matching user row, the record is returned and no
            // access function is queried.
            if (!(UserDT != null && UserDT.Count > 0 && UserDT[0].IsActive == true && UserDT[0].IsDeleted == false)) return Updated;
            /* Dealing with permissions */

            DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(@"SELECT dbo.getSecurityGroupAccess('" + DSP.UpdatedBy.Value.ToString() + "','" + Updated.CreatedBy.Value.ToString() + "')", false, "", "");
            // getSecurityGroupAccess is called with the editor and creator IDs. An empty result,
            // or a first cell equal to "Draft", throws the permission error.
            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "Draft") throw new Exception("Error: No permission!   سلطات الصلاحية غير كافية");

            return Updated;
        }

        /// <summary>
        /// Uses an empty search text with the default page number and page size.
        /// </summary>
        public static async Task<List<PaymentChannel>> PaymentChannel()
        {
            var returnVal = DTO.PaymentChannel(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PaymentChannel.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            return returnVal;
        }
        public static async Task<List<PaymentChannel>> PaymentChannel(int id)
        {
            // The int ID is formatted with the invariant culture so the query text has no
            // culture-specific digits or separators.
            var returnVal = DTO.PaymentChannel(await ErpWeb.Services.MyCode.Utils.V(@"SELECT * FROM PaymentChannel WHERE EntryID = " + id.ToString(CultureInfo.InvariantCulture)));
            return returnVal;
        }
        public static async Task<List<PaymentChannel>> PaymentChannel(string searchText)
        {
            // Search texts longer than 150 characters are rejected unless the text is "null" in
            // any letter case. A 150-character text passes; a 151-character one throws.
            if (searchText.ToLower() != "null" && searchText.Length > 150) throw new Exception("'search' value should be less than 150 characters");
            var returnVal = DTO.PaymentChannel(await ErpWeb.Services.MyCode.Utils.V(@"SELECT * FROM PaymentChannel WHERE (Deleted=0) AND (Name LIKE '%' + " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(searchText)));
            return returnVal;
        }
        public static async Task<List<PaymentChannel>> PaymentChannel(string searchText, int page, int pageSize)
        {
            var returnVal = DTO.PaymentChannel(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PaymentChannel.ALL(searchText, page, pageSize)));
            return returnVal;
        }
        public static async Task<List<PaymentChannel>> PaymentChannel(string searchText, string whereString, int activeValue, int page, int pageSize)
        {
            // whereString and activeValue are appended after the ALL text, each preceded by a
            // single space.
            var returnVal = DTO.PaymentChannel(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PaymentChannel.ALL(searchText, page, pageSize) + " " + whereString + " " + activeValue.ToString(CultureInfo.InvariantCulture)));
            return returnVal;
        }
        public static async Task<List<PaymentChannel>> PaymentChannel(string searchText, int page, int pageSize, string activeCondition)
        {
            // activeCondition is appended verbatim, so it must pass IsFilterCondition; otherwise a
            // plain Exception is thrown before any query.
            if (!IsFilterCondition(activeCondition)) throw new Exception("Invalid filter");
            var returnVal = DTO.PaymentChannel(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PaymentChannel.ALL(searchText, page, pageSize) + activeCondition));
            return returnVal;
        }

        /// <summary>
        /// Column names go to R, values to KeyValue and one subquery fragment per column to SubQ,
        /// all in the same order. Position n in each list therefore belongs to the same column.
        /// </summary>
        public static async Task<List<ReversalRequest>> ReversalRequest(ReversalRequest CC)
        {
            await BusinessLogic.ValidateBeforePost(CC, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string SubQ = "", Key = "", KeyValue = "", R = "", sVal = "";
            // Passing true to valNull marks this value for its non-text handling; the same flag is
            // used for CreatedBy and BankTransactionFK.
            sVal = ErpWeb.Services.MyCode.Utils.valNull(CC.RequestedBy.ToString(), true);
            KeyValue = KeyValue + "," + sVal;
            R += ", RequestedBy";
            SubQ = SubQ + @", (SELECT TOP 1 EntryFK FROM dbo.vUsers WHERE EntryID =" + sVal;
            sVal = ErpWeb.Services.MyCode.Utils.valNull(CC.RequestNotes);
            KeyValue = KeyValue + "," + sVal;
            R += ", RequestNotes";
            SubQ = SubQ + @", (SELECT TOP 1 EntryFK FROM dbo.vUsers WHERE EntryID =" + sVal;
            sVal = ErpWeb.Services.MyCode.Utils.valNull(CC.CreatedBy.ToString(), true);
            KeyValue = KeyValue + "," + sVal;
            R += ", CreatedBy";
            SubQ = SubQ + @", (SELECT TOP 1 EntryFK FROM dbo.vUsers WHERE EntryID =" + sVal;
            sVal = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(CC.CreatedOn));
            KeyValue = KeyValue + "," + sVal;
            R += ", CreatedOn";
            SubQ = SubQ + @", (SELECT TOP 1 EntryFK FROM dbo.vUsers WHERE EntryID =" + sVal;
            // A new request always starts with UpdatedBy and UpdatedOn as NULL and
            // ReversalRequestStatus as Draft, whatever the caller supplied.
            sVal = "NULL";
            KeyValue = KeyValue + "," + sVal;
            R += ", UpdatedBy";
            SubQ = SubQ + @", (SELECT TOP 1 EntryFK FROM dbo.vUsers WHERE EntryID =" + sVal;
            sVal = "NULL";
            KeyValue = KeyValue + "," + sVal;
            R += ", UpdatedOn";
            SubQ = SubQ + @", (SELECT TOP 1 EntryFK FROM dbo.vUsers WHERE EntryID =" + sVal;
            sVal = "Draft";
            KeyValue = KeyValue + "," + sVal;
            R += ", ReversalRequestStatus";
            SubQ = SubQ + @", (SELECT TOP 1 EntryFK FROM dbo.vUsers WHERE EntryID =" + sVal;
            sVal = ErpWeb.Services.MyCode.Utils.valNull(CC.BankTransactionFK.ToString(CultureInfo.InvariantCulture), true);
            // Key receives only the BankTransactionFK value, prefixed with ParentFK.
            Key = Key + ", ParentFK" + sVal;
            KeyValue = KeyValue + "," + sVal;
            R += ", BankTransactionFK";
            SubQ = SubQ + @", (SELECT TOP 1 EntryFK FROM dbo.vUsers WHERE EntryID =" + sVal;

            // KeyValue items start with "," and the others with ", ", hence Substring(1) versus
            // Substring(2). For example, Key ", ParentFK5" is passed as "ParentFK5".
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I("ReversalRequest", R.Substring(2), KeyValue.Substring(1), SubQ.Substring(2), Key.Substring(2).Replace(@",)", ")"));

            return DTO.ReversalRequest(reader);
        }

        /// <summary>
        /// Validates with CrudAction.Delete and returns the rows mapped from the reader that the
        /// UPDATE text yields.
        /// </summary>
        public static async Task<List<ReversalRequest>> Update(ReversalRequest CC1)
        {
            await BusinessLogic.ValidateBeforePost(CC1, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string R = "", sVal = "";
            // GetOriginal is awaited before any SQL so its checks run first. ClassNew is then
            // pointed at CC1 itself, so every SET value comes from the caller.
            ReversalRequest ClassOld = await CRUD.GetOriginal(CC1);
            ReversalRequest ClassNew = ClassOld;
            ClassNew = CC1;

            sVal = ErpWeb.Services.MyCode.Utils.valNull(ClassNew.RequestedBy.ToString());
            // Each column is set to a subquery against dbo.vUsers limited to the current session
            // ID. SingleQuotesExceptNull quotes that ID, and the NULL fallback is used when no
            // session value exists.
            R = R + @", RequestedBy=
 (SELECT TOP 1 EntryFK FROM dbo.vUsers WHERE EntryID=" + sVal + " AND Session = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ")";
            sVal = ErpWeb.Services.MyCode.Utils.valNull(ClassNew.RequestNotes);
            R = R + @", RequestNotes=
 (SELECT TOP 1 EntryFK FROM dbo.vUsers WHERE EntryID=" + sVal + " AND Session = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ")";
            sVal = ErpWeb.Services.MyCode.Utils.valNull(ClassNew.CreatedBy.ToString());
            R = R + @", CreatedBy=
 (SELECT TOP 1 EntryFK FROM dbo.vUsers WHERE EntryID=" + sVal + " AND Session = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ")";
            sVal = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ClassNew.CreatedOn));
            R = R + @", CreatedOn=
 (SELECT TOP 1 EntryFK FROM dbo.vUsers WHERE EntryID=" + sVal + " AND Session = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ")";
            sVal = "";
            R = R + @", UpdatedBy=
 (SELECT TOP 1 EntryFK FROM dbo.vUsers WHERE EntryID=" + sVal + " AND Session = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ")";
            sVal = "";
            R = R + @", UpdatedOn=
 (SELECT TOP 1 EntryFK FROM dbo.vUsers WHERE EntryID=" + sVal + " AND Session = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ")";
            // The status is written as Draft on every update, regardless of the stored status.
            sVal = "Draft";
            R = R + @", ReversalRequestStatus=
 (SELECT TOP 1 EntryFK FROM dbo.vUsers WHERE EntryID=" + sVal + " AND Session = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ")";

            // Substring(2) removes the leading ", " of the first SET item; the row is chosen by
            // CC1.EntryID.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(@"UPDATE ReversalRequest SET " + R.Substring(2).Replace("SET ,", "SET") + " WHERE EntryID = " + CC1.EntryID);
            return DTO.ReversalRequest(reader);
        }
    }
}
