/*
 * Queries BankPayment rows by date, account and bank, and creates, edits and deletes
 * BankTransApproval rows through the Utils helpers. BankTransApprovalInsert builds four lists in
 * step: column names, values, "[column] = value" pairs, and a key condition on BankTransactionFK
 * and BankAccountSignatoryFK. It passes all four to Utils.I. Update and delete first call
 * BankTransApprovalGet, which reloads the row with a parameterized query. It then checks
 * SysRowVersion and the updater's permissions. Update sends only the columns whose formatted
 * values differ from the stored row, and returns null when none do.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {


        public static async Task<List<BankPayment>> BankPayment(string date1, string date2, int SetNo, int AccNo, int BankCode)
        {
            // Single quotes in date2 are doubled so the date stays one SQL literal, and a null
            // date2 becomes an empty string. For a date d, this adds "ChequeDate <= 'd'" and the
            // set number.
            SqlDataReader Dr = await Utils.V(ErpWeb.Services.Models.BankPayment.ALL(date1, AccNo, BankCode) + " and (ChequeDate <= '" + (date2 ?? "").Replace("'", "''") + "') " +
                                 " and SetNo = " + SetNo.ToString(CultureInfo.InvariantCulture));
            return DTO.BankPayment(Dr);
        }

        public static async Task<List<BankPayment>> BankPayment(string date1, int AccNo, int BankCode, string Filter)
        {
            // Filter is added verbatim after ALL's text.
            string q = ErpWeb.Services.Models.BankPayment.ALL(date1, AccNo, BankCode) + Filter;
            SqlDataReader Dr = await Utils.V(q);


            return DTO.BankPayment(Dr);
        }







        public static async Task<List<BankTransApproval>> BankTransApproval()
        {
            // Uses an empty condition with the default page number and page size.
            SqlDataReader Dr = await Utils.V(ErpWeb.Services.Models.BankTransApproval.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BankTransApproval(Dr);
        }


        public static async Task<List<BankTransApproval>> BankTransApprovalInsert(BankTransApproval v)
        {
            await BusinessLogic.ValidateBeforePost(v, Utils.CrudAction.Create);

            // fld_ins holds column names, vls holds values, fld_upd holds "[column] = value"
            // pairs, and strOld holds the key condition. Each entry starts with a separator that
            // is stripped before the call.
            string fld_ins = "", vls = "", fld_upd = "";
            string vl = "";
            string strOld = "";

            vl = Utils.valNull(v.BankTransactionFK.ToString(CultureInfo.InvariantCulture), true);
            // Only BankTransactionFK and BankAccountSignatoryFK go into strOld, so that pair is
            // the condition handed to Utils.I.
            strOld = strOld + " and BankTransactionFK = " + vl;
            fld_ins = fld_ins + ", [BankTransactionFK]";
            vls = vls + ", " + vl;
            fld_upd = fld_upd + ", [BankTransactionFK] = " + vl;

            vl = Utils.valNull(v.BankAccountSignatoryFK.ToString(CultureInfo.InvariantCulture), true);
            strOld = strOld + " and BankAccountSignatoryFK = " + vl;
            fld_ins = fld_ins + ", [BankAccountSignatoryFK]";
            vls = vls + ", " + vl;
            fld_upd = fld_upd + ", [BankAccountSignatoryFK] = " + vl;

            // The OTP and OTPVerify values are written and assigned but are not part of the key
            // condition.
            vl = Utils.valNull(v.Otp);
            fld_ins = fld_ins + ", [OTP]";
            vls = vls + ", " + vl;
            fld_upd = fld_upd + ", [OTP] = " + vl;

            vl = Utils.valNull(v.OtpVerify);
            fld_ins = fld_ins + ", [OTPVerify]";
            vls = vls + ", " + vl;
            fld_upd = fld_upd + ", [OTPVerify] = " + vl;

            vl = Utils.valNull(v.CreatedBy.ToString(), true);
            fld_ins = fld_ins + ", [CreatedBy]";
            vls = vls + ", " + vl;
            fld_upd = fld_upd + ", [CreatedBy] = " + vl;

            vl = Utils.valNull(Utils.ToDateString(v.CreatedOn));
            fld_ins = fld_ins + ", [CreatedOn]";
            vls = vls + ", " + vl;
            fld_upd = fld_upd + ", [CreatedOn] = " + vl;

            // UpdatedBy and UpdatedOn are always null and IsDeleted is always 0 for a new row,
            // whatever v holds.
            vl = "null";
            fld_ins = fld_ins + ", [UpdatedBy]";
            vls = vls + ", " + vl;
            fld_upd = fld_upd + ", [UpdatedBy] = " + vl;

            vl = "null";
            fld_ins = fld_ins + ", [UpdatedOn]";
            vls = vls + ", " + vl;
            fld_upd = fld_upd + ", [UpdatedOn] = " + vl;

            vl = "0";
            fld_ins = fld_ins + ", [IsDeleted]";
            vls = vls + ", " + vl;
            fld_upd = fld_upd + ", [IsDeleted] = " + vl;

            // Substring(2) and Substring(5) drop the leading ", " and " and ". Any comma left in
            // the condition is then replaced with " and ".
            SqlDataReader Dr = await Utils.I("BankTransApproval",
                fld_ins.Substring(2), vls.Substring(2), fld_upd.Substring(2),
                strOld.Substring(5).Replace(",", " and "));
            return DTO.BankTransApproval(Dr);
        }

        public static async Task<List<BankTransApproval>> BankTransApprovalUpdate(BankTransApproval v)
        {
            await BusinessLogic.ValidateBeforePost(v, Utils.CrudAction.Edit);

            string fld_ins = "";
            string vl = "";
            string vl2 = "";
            string strOld = "";

            // Throws if the row is missing, its version differs, or the update is refused. OLDv
            // holds the stored values for the diff.
            BankTransApproval OLDv = await BankTransApprovalGet(v);
             
            // strOld receives the EntryID condition.
            vl = Utils.valNull(v.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strOld = strOld + " and EntryID = " + vl;

            vl = Utils.valNull(v.BankTransactionFK.ToString(CultureInfo.InvariantCulture), true);
            vl2 = Utils.valNull(OLDv.BankTransactionFK.ToString(CultureInfo.InvariantCulture), true);
            // Each column is added only when its formatted value differs from the stored one. For
            // example, OTP "a" against stored "a" adds nothing.
            if (vl != vl2) fld_ins = fld_ins + ", [BankTransactionFK] = " + vl;

            vl = Utils.valNull(v.BankAccountSignatoryFK.ToString(CultureInfo.InvariantCulture), true);
            vl2 = Utils.valNull(OLDv.BankAccountSignatoryFK.ToString(CultureInfo.InvariantCulture), true);
            if (vl != vl2) fld_ins = fld_ins + ", [BankAccountSignatoryFK] = " + vl;

            vl = Utils.valNull(v.Otp);
            vl2 = Utils.valNull(OLDv.Otp);
            if (vl != vl2) fld_ins = fld_ins + ", [OTP] = " + vl;

            vl = Utils.valNull(v.OtpVerify);
            vl2 = Utils.valNull(OLDv.OtpVerify);
            if (vl != vl2) fld_ins = fld_ins + ", [OTPVerify] = " + vl;

            vl = Utils.valNull(v.UpdatedBy.ToString(), true);
            vl2 = Utils.valNull(OLDv.UpdatedBy.ToString(), true);
            if (vl != vl2) fld_ins = fld_ins + ", [UpdatedBy] = " + vl;

            vl = Utils.valNull(Utils.ToDateString(v.UpdatedOn));
            vl2 = Utils.valNull(Utils.ToDateString(OLDv.UpdatedOn));
            if (vl != vl2) fld_ins = fld_ins + ", [UpdatedOn] = " + vl;

            vl = Utils.valNull(v.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            vl2 = Utils.valNull(OLDv.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (vl != vl2) fld_ins = fld_ins + ", [IsDeleted] = " + vl;

            // When no column changed, the update returns null and Utils.K is never called.
            if (fld_ins == "") return null;

            SqlDataReader Dr = await Utils.K("BankTransApproval", fld_ins.Substring(2), strOld.Substring(5).Replace(",", " and "));
            return DTO.BankTransApproval(Dr);
        }

        public static async Task<int> BankTransApprovalDelete(BankTransApproval v)
        {
            await BusinessLogic.ValidateBeforePost(v, Utils.CrudAction.Delete);

            string strOld = "";
            string vl = "";

            // The result is discarded. The call runs the version and permission checks, which
            // throw before the delete.
            await BankTransApprovalGet(v);

            vl = v.EntryID.ToString(CultureInfo.InvariantCulture);
            // Builds " and EntryID = n", and Substring(5) cuts it to "EntryID = n".
            if (string.IsNullOrEmpty(vl)) vl = "null";
            strOld = strOld + " and EntryID = " + vl;
            int rows = await Utils.M("BankTransApproval", strOld.Substring(5).Replace(",", " and "));
            return rows;
        }

        private static async Task<BankTransApproval> BankTransApprovalGet(BankTransApproval v)
        {
            List<BankTransApproval> oV = await BankTransApproval(v.EntryID);
            // Exactly one row must match the EntryID. Zero rows or duplicates both throw.
            if (oV == null || oV.Count != 1) throw new Exception("No matching record or multiple records found.");
            BankTransApproval s = oV[0];
            // The caller must send back the SysRowVersion it read, or the change is refused.
            if (s.SysRowVersion != v.SysRowVersion) throw new Exception("The record has been modified by another user.");
            // Permissions are checked only when both ids are set and the updater is not the
            // creator. Active Config rows for the updater end the check.
            if (v.UpdatedBy.HasValue && s.CreatedBy.HasValue && s.CreatedBy.Value != v.UpdatedBy.Value)
            {
                List<Config> cfgV = await DTO.Config(" and UserEntryId = " + v.UpdatedBy.Value.ToString() + " and IsActive = 1");
                if (cfgV == null || cfgV.Count == 0)
                {
                    // Only comV[0] is checked. If there are no rows, or the first is inactive or
                    // deleted, s is returned without the report-permission check.
                    List<UserData> comV = await DTO.UserData(" and CompanyEntryId = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionId = " + Utils.GetSessionValue(Sessions.SessionID, "null") + " and UserEntryId = " + s.CreatedBy.Value.ToString() + " and BranchId = " + 1.ToString() + " and DataEntrySrNo = " + 1.ToString());
                    if (comV != null && comV.Count > 0 && comV[0].IsActive && !comV[0].IsDeleted)
                    {
                        // Counts active menu, report-permission and permission-user rows that link
                        // either the updater or the creator.
                        DataTable DTReportPermission = await Utils.GetDTAsync("SELECT COUNT(*) FROM [dbo].[SYS_MENU] (NOLOCK) A INNER JOIN [dbo].[SYS_MENUPARENT] (NOLOCK) B ON A.ParentEntryId = B.EntryId " +
                        " INNER JOIN [dbo].[SYS_REPORTPERMISSION](NOLOCK) C ON A.EntryId = C.[MenuEntryId] " +
                        "INNER JOIN [dbo].[SYS_REPORTPERMISSIONUSER](NOLOCK) D ON C.EntryId = D.ReportPermissionEntryId " +
                        "AND D.UserEntryId IN (" + v.UpdatedBy.Value.ToString() + ", " + s.CreatedBy.Value.ToString() +
                        ") WHERE A.IsActive = 1 AND A.IsDeleted = 0 AND B.IsActive = 1 AND B.IsDeleted = 0 " +
                        " AND C.IsActive = 1 AND C.IsDeleted = 0 AND D.IsActive = 1 AND D.IsDeleted = 0 ", false, "", "");
                        // Throws when the count query returns no rows or a count of "0". Any
                        // nonzero count lets the update proceed.
                        if (DTReportPermission == null || DTReportPermission.Rows.Count == 0 || DTReportPermission.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("You are Not Authorized to update !");
                        }
                        DTReportPermission = null;
                    }
                    cfgV = null;
                    comV = null;
                }
            }
            return s;
        }


        public static async Task<List<BankTransApproval>> BankTransApproval(int EntryID)
        {
            // EntryID is sent as the SqlParameter @EntryID, not joined into the text. There is no
            // IsDeleted filter here.
            return DTO.BankTransApproval(await Utils.V("SELECT * FROM [dbo].[tbBankTransApproval] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
