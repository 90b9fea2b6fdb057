/*
 * Reads StaffLoanRepayment rows and saves, edits and deletes SupportKb rows as part of the shared
 * CRUD class. The repayment reads build SQL text, hand it to Utils.V and map the reader with
 * DTO.StaffLoanRepayment. Each SupportKb write validates through BusinessLogic.ValidateBeforePost
 * first. Edit and delete then call GetPreviousSupportKb, which needs the stored row to exist once
 * with an unchanged SysRowVersion, before handing text to Utils.K or Utils.M. Save collects
 * parallel column, value and name = value strings and passes them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Threading.Tasks;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region StaffLoanRepayment

        public static async Task<List<StaffLoanRepayment>> StaffLoanRepayment_DTO()
        {
            List<StaffLoanRepayment> oList = new List<StaffLoanRepayment>();
            // No condition text and the default page number and size are passed to ALL.
            SqlDataReader oReader = await ErpWeb.Services.MyCode.Utils.V(StaffLoanRepayment.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            oList = DTO.StaffLoanRepayment(oReader);
            return oList;
        }

        public static async Task<List<StaffLoanRepayment>> StaffLoanRepayment_DTO(int StaffLoanID)
        {
            List<StaffLoanRepayment> oList = new List<StaffLoanRepayment>();
            // The 1=1 term lets the StaffLoanID filter be added with And; the id is formatted with
            // the invariant culture.
            SqlDataReader oReader = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM dbo.tbStaffLoanRepayment WHERE 1=1 And StaffLoanID = " + StaffLoanID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            oList = DTO.StaffLoanRepayment(oReader);
            return oList;
        }

        public static async Task<List<StaffLoanRepayment>> StaffLoanRepayment_DTO(string TenantID, string BranchID, string UserID, string SelectedID)
        {
            List<StaffLoanRepayment> oList = new List<StaffLoanRepayment>();
            int iVal = default(int);
            // Each of the four ids must be the word null in any case or parse as an Int32;
            // otherwise an exception whose message starts with an HTML img tag is thrown, and a
            // null argument throws NullReferenceException from ToLower.
            if (TenantID.ToLower() != "null" && int.TryParse(TenantID, out iVal) == false) throw new Exception("<img src=\"/icons/exclamation.png\" /> " +
                            "Invalid ID Passed"
                            );
            if (BranchID.ToLower() != "null" && int.TryParse(BranchID, out iVal) == false) throw new Exception("<img src=\"/icons/exclamation.png\" /> " +
                            "Invalid ID Passed"
                            );
            if (UserID.ToLower() != "null" && int.TryParse(UserID, out iVal) == false) throw new Exception("<img src=\"/icons/exclamation.png\" /> " +
                            "Invalid ID Passed"
                            );
            if (SelectedID.ToLower() != "null" && int.TryParse(SelectedID, out iVal) == false) throw new Exception("<img src=\"/icons/exclamation.png\" /> " +
                            "Invalid ID Passed"
                            );
            // Arguments keep their order, so ("3","null","7","null") gives "exec
            // GetStaffLoanRepayments 3, null, 7, null" and null reaches the procedure as the SQL
            // NULL keyword.
            SqlDataReader oReader = await ErpWeb.Services.MyCode.Utils.V("exec GetStaffLoanRepayments " + TenantID + ", " + BranchID + ", " + UserID + ", " + SelectedID);
            oList = DTO.StaffLoanRepayment(oReader);
            return oList;
        }

        public static async Task<List<StaffLoanRepayment>> StaffLoanRepayment_DTO(string sCondition, int ipPageNo, int ipRecPerPage)
        {
            List<StaffLoanRepayment> oList = new List<StaffLoanRepayment>();
            // sCondition is passed as ALL's first argument with the page number and size.
            SqlDataReader oReader = await ErpWeb.Services.MyCode.Utils.V(StaffLoanRepayment.ALL(sCondition, ipPageNo, ipRecPerPage));
            oList = DTO.StaffLoanRepayment(oReader);
            return oList;
        }

        public static async Task<List<StaffLoanRepayment>> StaffLoanRepayment_DTO(string sCondition, string sOrderExpression, int iOrderValue, int ipPageNo, int ipRecPerPage)
        {
            // The order expression must pass IsFilterCondition, the same check used for filter
            // text elsewhere.
            if (!IsFilterCondition(sOrderExpression)) throw new Exception("Invalid filter");
            List<StaffLoanRepayment> oList = new List<StaffLoanRepayment>();
            // iOrderValue is written as a number after the expression, e.g. "Amount" and 1 give "
            // Order By Amount 1".
            SqlDataReader oReader = await ErpWeb.Services.MyCode.Utils.V(StaffLoanRepayment.ALL(sCondition, ipPageNo, ipRecPerPage) + " " +
                            "Order By " + sOrderExpression + " " + iOrderValue.ToString(System.Globalization.CultureInfo.InvariantCulture)
                            );
            oList = DTO.StaffLoanRepayment(oReader);
            return oList;
        }

        public static async Task<List<StaffLoanRepayment>> StaffLoanRepayment_DTO(string sCondition, int ipPageNo, int ipRecPerPage, string sOrderExpression)
        {
            if (!IsFilterCondition(sOrderExpression)) throw new Exception("Invalid filter");
            List<StaffLoanRepayment> oList = new List<StaffLoanRepayment>();
            // Here the checked expression is appended with no separator and no Order By, so it
            // must supply its own.
            SqlDataReader oReader = await ErpWeb.Services.MyCode.Utils.V(StaffLoanRepayment.ALL(sCondition, ipPageNo, ipRecPerPage) + sOrderExpression);
            oList = DTO.StaffLoanRepayment(oReader);
            return oList;
        }

        #endregion
        #region SupportKb

        public static async Task<List<SupportKb>> SaveSupportKb(SupportKb C)
        {
            List<SupportKb> s = default(List<SupportKb>);
            #region Declarations

            // sDo collects column names with trailing commas, sLog values and sMsg name = value
            // pairs with leading ", ", and sCode only the ErrorMessage condition with a leading "
            // And ".
            string sMsg = ""; string sDo = ""; string sVal = ""; string sLog = ""; string sCode = "";

            #endregion

            try
            {
                #region Validation

                // Validation with the Create action runs before any text is built.
                await BusinessLogic.ValidateBeforePost(C, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

                #endregion

                #region Input Parameters
                sVal = ErpWeb.Services.MyCode.Utils.valNull(C.ErrorMessage);
                sCode = sCode + " And ErrorMessage = " + sVal;
                sLog = sLog + ", " + sVal;
                sDo = sDo + "ErrorMessage,";
                sMsg = sMsg + ", ErrorMessage = " + sVal;
                sVal = ErpWeb.Services.MyCode.Utils.valNull(C.ErrorMessageDetail);
                sLog = sLog + ", " + sVal;
                sDo = sDo + "ErrorMessageDetail,";
                sMsg = sMsg + ", ErrorMessageDetail = " + sVal;
                sVal = ErpWeb.Services.MyCode.Utils.valNull(C.Resolution);
                sLog = sLog + ", " + sVal;
                sDo = sDo + "Resolution,";
                sMsg = sMsg + ", Resolution = " + sVal;
                // valNull gets true for CreatedBy, which comes from a non-string property, and no
                // second argument for the text fields.
                sVal = ErpWeb.Services.MyCode.Utils.valNull(C.CreatedBy.ToString(), true);
                sLog = sLog + ", " + sVal;
                sDo = sDo + "CreatedBy,";
                sMsg = sMsg + ", CreatedBy = " + sVal;
                sVal = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.CreatedOn));
                sLog = sLog + ", " + sVal;
                sDo = sDo + "CreatedOn,";
                sMsg = sMsg + ", CreatedOn = " + sVal;
                // UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0 for a new
                // row.
                sVal = "null";
                sLog = sLog + ", " + sVal;
                sDo = sDo + "UpdatedBy,";
                sMsg = sMsg + ", UpdatedBy = " + sVal;
                sVal = "null";
                sLog = sLog + ", " + sVal;
                sDo = sDo + "UpdatedOn,";
                sMsg = sMsg + ", UpdatedOn = " + sVal;
                sVal = "0";
                sLog = sLog + ", " + sVal;
                sDo = sDo + "IsDeleted,";
                sMsg = sMsg + ", IsDeleted = " + sVal;

                #endregion

                // TrimEnd drops sDo's trailing commas and spaces, Substring(2) drops the leading
                // ", " of sLog and sMsg, and Substring(5) drops sCode's " And ", e.g. " And
                // ErrorMessage = x" becomes "ErrorMessage = x"; any <SPLIT> in that text becomes
                // <' + '.
                SqlDataReader oReader = await ErpWeb.Services.MyCode.Utils.I("SupportKb", sDo.TrimEnd(',', ' '), sLog.Substring(2), sMsg.Substring(2), sCode.Substring(5).Replace("<SPLIT>", "<' + '"));
                // The reader from Utils.I is mapped to the returned list.
                s = DTO.SupportKb(oReader);
                return s;
            }
            finally
            {
                #region Cleanup
                // Clearing runs on every exit and does not change the returned list.
                sDo = null; sMsg = null; sVal = null; sLog = null; sCode = null;
                #endregion
            }
        }

        public static async Task<List<SupportKb>> EditSupportKb(SupportKb C)
        {
            List<SupportKb> s = default(List<SupportKb>);
            #region Declarations

            string sMsg = ""; string sMsgCondition = ""; string sVal = ""; string sPreVal_ = "";
            SupportKb cPre = null;

            #endregion

            try
            {
                #region Validation

                // Validation with the Edit action comes before the stored row is read.
                await BusinessLogic.ValidateBeforePost(C, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

                #endregion


                #region Where Parameter

                // GetPreviousSupportKb throws if the row is missing, duplicated or changed since
                // the caller read it; its values are the baseline for the comparisons below.
                cPre = await GetPreviousSupportKb(C);

                // The where condition matches on EntryID only.
                sVal = ErpWeb.Services.MyCode.Utils.valNull(C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                sMsgCondition = sMsgCondition + ", EntryID = " + sVal;

                #endregion

                #region Update Parameters

                // Each field is formatted with valNull on both sides and added to the set list
                // only when the two texts differ, so unchanged columns are left out of the update.
                sVal = ErpWeb.Services.MyCode.Utils.valNull(C.ErrorMessage);
                sPreVal_ = ErpWeb.Services.MyCode.Utils.valNull(cPre.ErrorMessage);
                if (sVal != sPreVal_) sMsg = sMsg + ", ErrorMessage = " + sVal;
                sVal = ErpWeb.Services.MyCode.Utils.valNull(C.ErrorMessageDetail);
                sPreVal_ = ErpWeb.Services.MyCode.Utils.valNull(cPre.ErrorMessageDetail);
                if (sVal != sPreVal_) sMsg = sMsg + ", ErrorMessageDetail = " + sVal;
                sVal = ErpWeb.Services.MyCode.Utils.valNull(C.Resolution);
                sPreVal_ = ErpWeb.Services.MyCode.Utils.valNull(cPre.Resolution);
                if (sVal != sPreVal_) sMsg = sMsg + ", Resolution = " + sVal;
                sVal = ErpWeb.Services.MyCode.Utils.valNull(C.UpdatedBy.ToString(), true);
                sPreVal_ = ErpWeb.Services.MyCode.Utils.valNull(cPre.UpdatedBy.ToString(), true);
                if (sVal != sPreVal_) sMsg = sMsg + ", UpdatedBy = " + sVal;
                sVal = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.UpdatedOn));
                sPreVal_ = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(cPre.UpdatedOn));
                if (sVal != sPreVal_) sMsg = sMsg + ", UpdatedOn = " + sVal;
                // IsDeleted is compared and written like the other fields, so an edit can also
                // change it.
                sVal = ErpWeb.Services.MyCode.Utils.valNull(C.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                sPreVal_ = ErpWeb.Services.MyCode.Utils.valNull(cPre.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                if (sVal != sPreVal_) sMsg = sMsg + ", IsDeleted = " + sVal;
                // When nothing differs, null is returned without calling Utils.K, so callers must
                // accept a null list.
                if (sMsg == "") return null;

                #endregion

                // sMsg and sMsgCondition both lose their leading ", ". If only Resolution changed,
                // the set text is "Resolution = " plus its formatted value and the condition is
                // "EntryID = 42"; <SPLIT> in the condition becomes <' + '.
                SqlDataReader oReader = await ErpWeb.Services.MyCode.Utils.K("SupportKb", sMsg.Substring(2), sMsgCondition.Substring(2).Replace("<SPLIT>", "<' + '"));
                s = DTO.SupportKb(oReader);
                return s;
            }
            finally
            {
                #region Cleanup
                sMsg = null; sMsgCondition = null; sVal = null; sPreVal_ = null; cPre = null;
                #endregion
            }
        }

        public static async Task<int> DeleteSupportKb(SupportKb C)
        {
            int s = default(int);
            #region Declarations

            string sMsg = ""; string sVal = "";
            SupportKb cPre = null;

            #endregion

            try
            {
                #region Validation

                // Validation with the Delete action runs first.
                await BusinessLogic.ValidateBeforePost(C, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

                #endregion

                #region Where Parameter

                // The stored row is fetched only so GetPreviousSupportKb can refuse a missing,
                // duplicated or stale record; cPre is not used afterwards.
                cPre = await GetPreviousSupportKb(C);

                sVal = C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
                if (String.IsNullOrEmpty(sVal)) sVal = "null";
                sMsg = sMsg + ", EntryID = " + sVal;

                #endregion

                // With EntryID 42 the condition passed to Utils.M alongside the table name is
                // "EntryID = 42"; the int from Utils.M is returned.
                s = await ErpWeb.Services.MyCode.Utils.M("SupportKb", sMsg.Substring(2).Replace("<SPLIT>", "<' + '"));
                return s;
            }
            finally
            {
                #region Cleanup
                sMsg = null; sVal = null; cPre = null;
                #endregion
            }
        }

        #endregion

    }

    public partial class CRUD
    {
        /// <summary>
        /// The stored SupportKb that item changes: it must still be there once, and unchanged since item was read
        /// (the row-version check of the other CRUD checks).
        /// </summary>
        private static async System.Threading.Tasks.Task<SupportKb> GetPreviousSupportKb(SupportKb item)
        {
            // Loads by EntryID through CRUD.SupportKb, the lookup both EditSupportKb and
            // DeleteSupportKb depend on.
            System.Collections.Generic.List<SupportKb> rows = await CRUD.SupportKb(item.EntryID);
            // Zero rows and several rows are both refused.
            if (rows == null || rows.Count != 1)
                throw new System.Exception(global::A.OTWB.B(1492669));
            SupportKb row = rows[0];
            // Any difference in SysRowVersion throws, even when every other field matches.
            if (row.SysRowVersion != item.SysRowVersion)
                throw new System.Exception(global::A.OTWB.B(1492740));
            return row;
        }
    }
}
