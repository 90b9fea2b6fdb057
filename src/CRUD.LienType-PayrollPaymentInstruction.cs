/*
 * Partial CRUD members for LienType, covering a guarded fetch and several reads, and for creating
 * a PayrollPaymentInstruction. UpdateRecordLienType reloads a row through LienType(int) and checks
 * SysRowVersion. When editor and creator differ, it also consults Config, UserData and
 * dbo.mFtnIsActiveSessionID before returning the stored row. The LienType reads send SQL to
 * Utils.V and map the reader through DTO.LienType, with the id and description lookups using the
 * vDocLienType view. CreateRecordPayrollPaymentInstruction validates, builds field, value, update
 * and match lists column by column, and passes them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<LienType> UpdateRecordLienType(LienType Rec)
        {
            // Reload goes through LienType(int), so it reads the vDocLienType view.
            var records = await LienType(Rec.EntryID);

            // Zero matches and several matches both throw.
            if (records == null || records.Count != 1)
                throw new Exception("Missing LienType");

            LienType OldRow = records[0];

            // The caller must hold the current SysRowVersion; otherwise the save is refused and
            // the record must be fetched again.
            if (OldRow.SysRowVersion != Rec.SysRowVersion)
                throw new Exception("Record version mismatch. LienType record in database has been updated by another user. Close the popup, retrieve it again, make changes and save again.");

            // --- Checker permission check ---
            if (Rec.UpdatedBy.HasValue && OldRow.CreatedBy.HasValue &&
                OldRow.CreatedBy.Value != Rec.UpdatedBy.Value)
            {

                // DTO.Config receives the filter "SessionID = <UpdatedBy>"; any returned row ends
                // the check and allows the edit.
                var session = await DTO.Config("SessionID = " + Rec.UpdatedBy.Value.ToString());
                if (session != null && session.Count > 0)
                    return OldRow;

                // Compares UserName to the session user id (default "0") and excludes the creator;
                // only user[0]'s flags are tested, and an empty result skips the deny step.
                var user = await DTO.UserData(
                    "select * from UserData where UserName = " +
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                    " and SessionID = " +
                    ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                    " and UserName <> " +
                    OldRow.CreatedBy.Value.ToString() + " and IsActive = " + 1.ToString() + " and IsDeleted <> " + 1.ToString()
                );

                if (user != null && user.Count > 0 &&
                    user[0].IsActive && !user[0].IsDeleted)
                {

                    // The function receives the editor id, the creator id and three nulls; a null
                    // table, no rows or a first cell of "0" throws.
                    var dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(
                        "select dbo.mFtnIsActiveSessionID(" +
                        Rec.UpdatedBy.Value.ToString() + "," +
                        OldRow.CreatedBy.Value.ToString() +
                        ",null,null,null) as IsActive",
                        false
                    );

                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Additional Policy vs User resolution required");
                    }
                }
            }

            return OldRow;
        }

        // List records
        public static async Task<List<LienType>> LienType()
        {
            // Empty text with the Utils page defaults returns one default page.
            var dt = await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.LienType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)
            );

            return DTO.LienType(dt);
        }

        // Get by ID
        public static async Task<List<LienType>> LienType(int iEntryID)
        {
            // The id is formatted with the invariant culture for the view lookup.
            var dt = await ErpWeb.Services.MyCode.Utils.V(
                "select * from [vDocLienType] where entryid = " + iEntryID.ToString(CultureInfo.InvariantCulture)
            );

            return DTO.LienType(dt);
        }

        // Get by description
        public static async Task<List<LienType>> LienType(string Desc)
        {
            // "undefined" in any case bypasses the 550-character limit; a null Desc throws from
            // ToLower.
            if (Desc.ToLower() != "undefined" && Desc.Length > 550)
                throw new Exception("Description can have max. 550 characters");

            // Desc is compared with BtnText after SingleQuotesExceptNull.
            var dt = await ErpWeb.Services.MyCode.Utils.V(
                "select * from [vDocLienType] where BtnText = " +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(Desc)
            );

            return DTO.LienType(dt);
        }

        // Get list with all
        public static async Task<List<LienType>> LienType(string Text, int PageStart, int PageSize)
        {
            var dt = await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.LienType.ALL(Text, PageStart, PageSize)
            );

            return DTO.LienType(dt);
        }

        // Get list with all, sorted
        public static async Task<List<LienType>> LienType(
            string Text, string OrderBy, int Offset, int PageStart, int PageSize)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            // OrderBy must pass IsFilterCondition, then OFFSET and FETCH follow it. The fetch
            // count reuses PageSize, so Offset 40 and PageSize 20 give "OFFSET 40 ROWS FETCH NEXT
            // 20 ROWS ONLY".
            var dt = await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.LienType.ALL(Text, PageStart, PageSize) +
                " order by " + OrderBy +
                " OFFSET " + Offset.ToString(CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + PageSize.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY"
            );

            return DTO.LienType(dt);
        }

        public static async Task<List<LienType>> LienType(
            string Text, int PageStart, int PageSize, string OrderBy)
        {
            // OrderBy is appended with no separator, so it must bring its own leading space and
            // keyword.
            var dt = await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.LienType.ALL(Text, PageStart, PageSize) +
                OrderBy
            );

            return DTO.LienType(dt);
        }


        // ---------------- End - Retrieve ----------------

        public static async Task<List<PayrollPaymentInstruction>> CreateRecordPayrollPaymentInstruction(PayrollPaymentInstruction Rec)
        {
            // Validation runs before any string is built, so a rejected record causes no database
            // call.
            await BusinessLogic.ValidateBeforePost(Rec, Utils.CrudAction.Create);

            String sWhere = "", sTemp = "", sFields = "", sValues = "", sUpdate = "";

            // EmployeeFK
            sTemp = Utils.valNull(Rec.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            // Each field is appended to up to four lists in step; EmployeeFK through
            // PaymentStartDate also join sWhere, the match condition.
            sFields = sFields + ", EmployeeFK";
            sValues = sValues + ", " + sTemp;
            sWhere += " and EmployeeFK = " + sTemp;
            sUpdate += ", EmployeeFK = " + sTemp;

            // PayItemFK
            sTemp = Utils.valNull(Rec.PayItemFK.ToString(), true);
            sFields = sFields + ", PayItemFK";
            sValues = sValues + ", " + sTemp;
            sWhere += " and PayItemFK = " + sTemp;
            sUpdate += ", PayItemFK = " + sTemp;

            // EmployerBankFK
            sTemp = Utils.valNull(Rec.EmployerBankFK.ToString(), true);
            sFields = sFields + ", EmployerBankFK";
            sValues = sValues + ", " + sTemp;
            sWhere += " and EmployerBankFK = " + sTemp;
            sUpdate += ", EmployerBankFK = " + sTemp;

            // PayeeBankAccountFK
            sTemp = Utils.valNull(Rec.PayeeBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            sFields = sFields + ", PayeeBankAccountFK";
            sValues = sValues + ", " + sTemp;
            sWhere += " and PayeeBankAccountFK = " + sTemp;
            sUpdate += ", PayeeBankAccountFK = " + sTemp;

            // PaymentStartDate
            sTemp = Utils.valNull(Utils.ToDateString(Rec.PaymentStartDate));
            sFields = sFields + ", PaymentStartDate";
            sValues = sValues + ", " + sTemp;
            sWhere += " and PaymentStartDate = " + sTemp;
            sUpdate += ", PaymentStartDate = " + sTemp;

            // PaymentEndDate
            sTemp = Utils.valNull(Utils.ToDateString(Rec.PaymentEndDate));
            // PaymentEndDate and every later column go only into the field, value and update
            // lists, not the match condition.
            sFields = sFields + ", PaymentEndDate";
            sValues = sValues + ", " + sTemp;
            sUpdate += ", PaymentEndDate = " + sTemp;

            // CreatedBy
            sTemp = Utils.valNull(Rec.CreatedBy.ToString(), true);
            sFields = sFields + ", CreatedBy";
            sValues = sValues + ", " + sTemp;
            sUpdate += ", CreatedBy = " + sTemp;

            // CreatedOn
            sTemp = Utils.valNull(Utils.ToDateString(Rec.CreatedOn));
            sFields = sFields + ", CreatedOn";
            sValues = sValues + ", " + sTemp;
            sUpdate += ", CreatedOn = " + sTemp;

            // UpdatedBy
            sTemp = "null";
            // On create, UpdatedBy and UpdatedOn are fixed to null and IsReversed to 0, whatever
            // Rec holds.
            sFields = sFields + ", UpdatedBy";
            sValues = sValues + ", " + sTemp;
            sUpdate += ", UpdatedBy = " + sTemp;

            // UpdatedOn
            sTemp = "null";
            sFields = sFields + ", UpdatedOn";
            sValues = sValues + ", " + sTemp;
            sUpdate = sUpdate + ", UpdatedOn = " + sTemp;

            // IsReversed
            sTemp = "0";
            sFields = sFields + ", IsReversed";
            sValues = sValues + ", " + sTemp;
            sUpdate += ", IsReversed = " + sTemp;

            // ProcessingFeePercent
            sTemp = Utils.valNull(Rec.ProcessingFeePercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            // A null amount or percent becomes an empty string before valNull with the non-string
            // flag; set values use the invariant culture.
            sFields = sFields + ", ProcessingFeePercent";
            sValues = sValues + ", " + sTemp;
            sUpdate = sUpdate + ", ProcessingFeePercent = " + sTemp;

            // ProcessingFeeMinAmount
            sTemp = Utils.valNull(Rec.ProcessingFeeMinAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            sFields = sFields + ", ProcessingFeeMinAmount";
            sValues = sValues + ", " + sTemp;
            sUpdate += ", ProcessingFeeMinAmount = " + sTemp;

            // ProcessingFeeFixedAmount
            sTemp = Utils.valNull(Rec.ProcessingFeeFixedAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            sFields = sFields + ", ProcessingFeeFixedAmount";
            sValues = sValues + ", " + sTemp;
            sUpdate += ", ProcessingFeeFixedAmount = " + sTemp;

            // ProcessingFeeMaxAmount
            sTemp = Utils.valNull(Rec.ProcessingFeeMaxAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            sFields = sFields + ", ProcessingFeeMaxAmount";
            sValues = sValues + ", " + sTemp;
            sUpdate += ", ProcessingFeeMaxAmount = " + sTemp;

            // PayeeAmountPercent
            sTemp = Utils.valNull(Rec.PayeeAmountPercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            sFields = sFields + ", PayeeAmountPercent";
            sValues = sValues + ", " + sTemp;
            sUpdate += ", PayeeAmountPercent = " + sTemp;

            // PayeeAmountFixed
            sTemp = Utils.valNull(Rec.PayeeAmountFixed?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            sFields = sFields + ", PayeeAmountFixed";
            sValues = sValues + ", " + sTemp;
            sUpdate += ", PayeeAmountFixed = " + sTemp;

            // Drops the leading " and ", so " and EmployeeFK = 3 and PayItemFK = 4" becomes
            // "EmployeeFK = 3 and PayItemFK = 4"; no null replacement is applied to it.
            sWhere = sWhere.Substring(5);

            // ---------------------------
            // ---------- Save -----------
            // ---------------------------

            SqlDataReader dtr = await ErpWeb.Services.MyCode.Utils.I("Call [gsmPayrollPaymentInstruction] '"
                    , sFields.Substring(2)
                    , sValues.Substring(2)
                    , sUpdate.Substring(2)
                    , sWhere);

            // The reader from Utils.I is mapped through DTO.PayrollPaymentInstruction.
            return DTO.PayrollPaymentInstruction(dtr);
        }
    }
}
