/*
 * Reads rows of the WsRmtSinglePaymentReqStatusIn table through several query overloads and
 * inserts WsRmtSinglePaymentReqStatusOut rows. Each method builds SQL text, passes it to Utils.V
 * or Utils.I, and turns the result into a typed list with a DTO mapper. The read overloads differ
 * only in how the selection is formed: by EntryID, through the entity's ALL builder with paging,
 * with an extra checked filter, limited to one creator, or by header key and transRef. The update
 * validator reuses the EntryID lookup, so that lookup must return exactly one row, and it compares
 * row versions before any permission lookup runs.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Data;
using System.Threading.Tasks;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Selects by a single EntryID. The int is formatted with the invariant culture so the SQL
        /// text does not depend on the server's current culture.
        /// </summary>
        public static async Task<List<WsRmtSinglePaymentReqStatusIn>> WsRmtSinglePaymentReqStatusIn(int EntryID)
        {


            return DTO.WsRmtSinglePaymentReqStatusIn(await ErpWeb.Services.MyCode.Utils.V("Select [WsRmtSinglePaymentReqStatusIn].* From [WsRmtSinglePaymentReqStatusIn] WHERE [WsRmtSinglePaymentReqStatusIn].[EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Paged listing. The query, ordering and page window all come from
        /// WsRmtSinglePaymentReqStatusIn.ALL with OrderByCode, From and To, and no further
        /// condition is added.
        /// </summary>
        public static async Task<List<WsRmtSinglePaymentReqStatusIn>> WsRmtSinglePaymentReqStatusIn(string OrderByCode, int From, int To)
        {


            return DTO.WsRmtSinglePaymentReqStatusIn(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsRmtSinglePaymentReqStatusIn.ALL(OrderByCode, From, To)));
        }

        public static async Task<List<WsRmtSinglePaymentReqStatusIn>> WsRmtSinglePaymentReqStatusIn(string OrderByCode, int From, int To, string AdditionalConditions)
        {


            // AdditionalConditions is appended directly after the ALL text, so it is checked with
            // IsFilterCondition first. A rejected string raises a plain Exception before any query
            // is sent.
            if (!IsFilterCondition(AdditionalConditions)) throw new Exception("Invalid filter");
            return DTO.WsRmtSinglePaymentReqStatusIn(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsRmtSinglePaymentReqStatusIn.ALL(OrderByCode, From, To) + AdditionalConditions));
        }

        public static async Task<List<WsRmtSinglePaymentReqStatusIn>> WsRmtSinglePaymentReqStatusIn()
        {


            // Passes an empty OrderByCode together with Utils.PageNumberDefault and
            // Utils.PageSizeDefault, so callers get the shared default page settings.
            return DTO.WsRmtSinglePaymentReqStatusIn(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsRmtSinglePaymentReqStatusIn.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Checks that an incoming row may replace its stored version and returns the stored row.
        /// The steps run in this order: load by EntryID (there must be exactly one match), compare
        /// SysRowVersion, then run the ownership checks. The ownership checks run only when
        /// UpdatedBy and the stored CreatedBy are both set and differ. A matching creator, or a
        /// missing UpdatedBy or CreatedBy, goes straight to returning the stored row.
        /// </summary>
        public static async Task<WsRmtSinglePaymentReqStatusIn> Validate_WsRmtSinglePaymentReqStatusIn_Update(WsRmtSinglePaymentReqStatusIn Row_)
        {


            List<WsRmtSinglePaymentReqStatusIn> LData_ = await WsRmtSinglePaymentReqStatusIn(Row_.EntryID);
            // Zero rows means the EntryID was not found, and more than one means the key matched
            // several rows. Both cases raise the same bilingual message, with an HTML break
            // between the English and Arabic parts.
            if (LData_ == null || LData_.Count != 1) throw new System.Exception("Error! While Uploading WsRmtSinglePaymentReqStatusIn Stream.<br>عفواً خطأ! أثناء رفع الملف");

            WsRmtSinglePaymentReqStatusIn Db_Row = LData_[0];
            // Optimistic concurrency: if the stored SysRowVersion differs from the one the caller
            // loaded, someone saved in between and the update is refused.
            if (Db_Row.SysRowVersion != Row_.SysRowVersion) throw new System.Exception("Error, This WsRmtSinglePaymentReqStatusIn Changed By Another User.<br>عفواً خطأ، هذا الملف قام مستخدم آخر بتغييره");
            if (Row_.UpdatedBy.HasValue && Db_Row.CreatedBy.HasValue && Db_Row.CreatedBy.Value != Row_.UpdatedBy.Value) //if not creator then check if he is a manager of sercurity group
            {

                // First permission path. The updater counts as a manager if a Config row with Code
                // 'ERPManagerGroup' has a parameterValue that is one of the updater's security
                // groups from vUserSecurity. In that case the stored row is returned with no
                // further checks.
                List<Config> lConf = await DTO.Config("select * from Config where Code = 'ERPManagerGroup' and parameterValue in (select distinct appSecurityGroupFK from vUserSecurity where userEntryID = " + Row_.UpdatedBy.Value.ToString() + ")");

                if (lConf != null && lConf.Count > 0)
                {
                    return Db_Row;
                }
                // Second permission path. It looks up the session user in vUserData, active and
                // not deleted, whose group list from dbo.Get_UserGroups contains the creator's id
                // wrapped in commas. For example, creator 17 matches a list such as ',3,17,'. The
                // trailing 1 = 1 terms are always true and do not narrow the result.
                List<UserData> lUD_ = await DTO.UserData("Select *  From vUserData Where isActive = 1  And isDeleted = 0  And entryId in (" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ") And dbo.Get_UserGroups(" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + @", entryId,default) like '%," + Db_Row.CreatedBy.Value.ToString() + ",%'  AND (1 = 1)  AND " + 1.ToString() + " = " + 1.ToString());
                // The IsActive and IsDeleted flags are checked again on the mapped row. If no such
                // user is found, no exception is raised and the stored row is returned at the end.
                if (lUD_ != null && lUD_.Count > 0 && lUD_[0].IsActive && !lUD_[0].IsDeleted)
                {
                    // Asks dbo.IfUserInGroup about the updater and the creator. Only the value in
                    // row 0, column 0 of the result is read.
                    DataTable dt = await Utils.GetDTAsync("Select dbo.IfUserInGroup(" + Row_.UpdatedBy.Value.ToString() + ", " + Db_Row.CreatedBy.Value.ToString() + ") As res", false, "", "");
                    // A null table, an empty table, or a value of "0" all count as denial. Any
                    // other value lets the update continue.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new System.Exception("عفواً! العملية عند هذا المستخدم غير مسموحة"); //You are trying to update a WsRmtSinglePaymentReqStatusIn which is not registered by you
                    }
                    dt = null;
                }
                lConf = null;
                lUD_ = null;
            }     
            return Db_Row;
        }

        /// <summary>
        /// Lists one page limited to rows created by UserEntryID. AdditionalConditions is wrapped
        /// in parentheses, so an OR inside it is still combined by AND with the CreatedBy test.
        /// </summary>
        public static async Task<List<WsRmtSinglePaymentReqStatusIn>> WsRmtSinglePaymentReqStatusIn(string OrderByCode, string AdditionalConditions, int UserEntryID, int From, int To)
        {

            return DTO.WsRmtSinglePaymentReqStatusIn(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsRmtSinglePaymentReqStatusIn.ALL(OrderByCode, From, To) + " AND (" + AdditionalConditions + ") AND [CreatedBy] = " + UserEntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<WsRmtSinglePaymentReqStatusIn>> WsRmtSinglePaymentReqStatusIn(string WsRmtSinglePaymentReqStatusHdrFK, string transRef)
        {
            int tmp_int;
            // The text "null", in any letter case, means search for a NULL header key. Any other
            // value must parse as an int before it is placed unquoted in the SQL.
            if (WsRmtSinglePaymentReqStatusHdrFK.ToLower() != "null" && !int.TryParse(WsRmtSinglePaymentReqStatusHdrFK, out tmp_int))
            {
                throw new System.Exception("Error! Invalid WsRmtSinglePaymentReqStatusHdrFK Value.");
            }
            // transRef may be at most 400 characters unless it is "null". For example, a
            // 401-character value is refused before any query runs.
            if (transRef.ToLower() != "null" && transRef.Length > 400)
            {
                throw new System.Exception("Error! transRef Value Is Too Long.");
            }

            // Each argument becomes IS NULL for "null" and an equality test otherwise. The header
            // key goes in as given, transRef is quoted with SingleQuotesExceptNull, and both
            // conditions must hold.
            return DTO.WsRmtSinglePaymentReqStatusIn(await ErpWeb.Services.MyCode.Utils.V("Select [WsRmtSinglePaymentReqStatusIn].* From [WsRmtSinglePaymentReqStatusIn] Where [WsRmtSinglePaymentReqStatusIn].[WsRmtSinglePaymentReqStatusHdrFK]" + (WsRmtSinglePaymentReqStatusHdrFK.ToLower() == "null" ? " IS NULL" : " = " + WsRmtSinglePaymentReqStatusHdrFK) + " AND [transRef]" + (transRef.ToLower() == "null" ? " IS NULL" : " = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(transRef))));
        }

        /// <summary>
        /// Inserts one Out row after ValidateBeforePost with Create. Per column, four strings grow
        /// together: column names, insert values, 'col = value' assignments, and an AND-joined
        /// match condition. Each piece starts with a separator that is stripped at the end.
        /// </summary>
        public static async Task<List<WsRmtSinglePaymentReqStatusOut>> InsertWsRmtSinglePaymentReqStatusOut(WsRmtSinglePaymentReqStatusOut Row_)
        {
            await BusinessLogic.ValidateBeforePost(Row_, ErpWeb.Services.MyCode.Utils.CrudAction.Create);


            string Param_Names = "", Param_Vals = "", str_Ins_Values = "", str_Upd_Params = "";
            string tmp_param = "";


           
            // Numeric values go to valNull with true, while text columns omit it. The header key
            // is formatted with the invariant culture.
            Param_Names += ", [WsRmtSinglePaymentReqStatusHdrFK] "; tmp_param =  ErpWeb.Services.MyCode.Utils.valNull(Row_.WsRmtSinglePaymentReqStatusHdrFK.ToString(CultureInfo.InvariantCulture), true);
            Param_Vals += " AND [WsRmtSinglePaymentReqStatusHdrFK] = " + tmp_param;str_Ins_Values += ", " + tmp_param;str_Upd_Params += ", [WsRmtSinglePaymentReqStatusHdrFK] = " + tmp_param;
            // authorizationId and transRef, together with the header key, are the only columns
            // added to Param_Vals, so they alone form the match condition.
            Param_Names += ", [authorizationId]"; tmp_param = ErpWeb.Services.MyCode.Utils.valNull(Row_.authorizationId);
            Param_Vals += " AND [authorizationId] = " + tmp_param;str_Ins_Values += ", " + tmp_param;str_Upd_Params += ", [authorizationId] = " + tmp_param;
            Param_Names += ", [transRef]"; tmp_param = ErpWeb.Services.MyCode.Utils.valNull(Row_.transRef);
            Param_Vals += " AND [transRef] = " + tmp_param;str_Ins_Values += ", " + tmp_param;str_Upd_Params += ", [transRef] = " + tmp_param;
            // From here on, columns go into the name, insert and assignment lists only.
            Param_Names += ", [debitAccountToken]"; tmp_param = ErpWeb.Services.MyCode.Utils.valNull(Row_.debitAccountToken);
            str_Ins_Values += ", "  + tmp_param;str_Upd_Params += ", [debitAccountToken] = " + tmp_param;
            Param_Names += ", [toBank]"; tmp_param = ErpWeb.Services.MyCode.Utils.valNull(Row_.toBank);
            str_Ins_Values += ", "  + tmp_param;str_Upd_Params += ", [toBank] = " + tmp_param;
            Param_Names += ", [creditAccount]"; tmp_param = ErpWeb.Services.MyCode.Utils.valNull(Row_.creditAccount);
            str_Ins_Values += ", "  + tmp_param;str_Upd_Params += ", [creditAccount] = " + tmp_param;
            Param_Names += ", [narration]"; tmp_param = ErpWeb.Services.MyCode.Utils.valNull(Row_.narration);
            str_Ins_Values += ", " + tmp_param;str_Upd_Params += ", [narration] = " + tmp_param;
            // amount is formatted with the invariant culture, so a fractional value is written
            // with a dot, e.g. 12.5, whatever the server culture is.
            Param_Names += ", [amount]"; tmp_param = ErpWeb.Services.MyCode.Utils.valNull(Row_.amount.ToString(CultureInfo.InvariantCulture), true);
            str_Ins_Values += ", " + tmp_param;str_Upd_Params += ", [amount] = " + tmp_param;
            // Both dates go through Utils.ToDateString before valNull.
            Param_Names += ", [transDate]"; tmp_param = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Row_.transDate));
            str_Ins_Values += ", " + tmp_param;str_Upd_Params += ", [transDate] = " + tmp_param;
            Param_Names += ", [paymentDate]"; tmp_param = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Row_.paymentDate));
            str_Ins_Values += ", " + tmp_param;str_Upd_Params += ", [paymentDate] = " + tmp_param;
            Param_Names += ", [responseId]"; tmp_param = ErpWeb.Services.MyCode.Utils.valNull(Row_.responseId);
            str_Ins_Values += ", " + tmp_param;str_Upd_Params += ", [responseId] = " + tmp_param;
            Param_Names += ", [responseCode]"; tmp_param = ErpWeb.Services.MyCode.Utils.valNull(Row_.responseCode);
            str_Ins_Values += ", " + tmp_param;str_Upd_Params += ", [responseCode] = " + tmp_param;
            Param_Names += ", [status]"; tmp_param = ErpWeb.Services.MyCode.Utils.valNull(Row_.status);
            str_Ins_Values += ", "  + tmp_param;str_Upd_Params += ", [status] = " + tmp_param;
            Param_Names += ", [responseDescription]"; tmp_param = ErpWeb.Services.MyCode.Utils.valNull(Row_.responseDescription);
            str_Ins_Values += ", " + tmp_param;str_Upd_Params += ", [responseDescription] = " + tmp_param;

            Param_Names += ", [CreatedBy]" ; tmp_param = ErpWeb.Services.MyCode.Utils.valNull(Row_.CreatedBy.ToString(), true);
            str_Ins_Values += ", " + tmp_param; str_Upd_Params += ", [CreatedBy] = " + tmp_param;
            
            Param_Names += ", [CreatedOn]" ; tmp_param = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Row_.CreatedOn));
            str_Ins_Values += ", " + tmp_param; str_Upd_Params += ", [CreatedOn] = " + tmp_param;
            
            // Audit columns for a new row are fixed: UpdatedBy and UpdatedOn are always null and
            // IsDeleted is 0, whatever the incoming row holds.
            Param_Names += ", [UpdatedBy]" ; tmp_param = "null";
            str_Ins_Values += ", " + tmp_param; str_Upd_Params += ", [UpdatedBy] = " + tmp_param;
            
            Param_Names += ", [UpdatedOn]" ; tmp_param = "null";
            str_Ins_Values += ", " + tmp_param; str_Upd_Params += ", [UpdatedOn] = " + tmp_param;
            
            Param_Names += ", [IsDeleted]" ; tmp_param = "0";
            str_Ins_Values += ", " + tmp_param; str_Upd_Params += ", [IsDeleted] = " + tmp_param;
 
            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ".
            // Every "= null" in the match text becomes "is null", so a null transRef, for example,
            // is tested with IS NULL.
            return DTO.WsRmtSinglePaymentReqStatusOut(await ErpWeb.Services.MyCode.Utils.I("WsRmtSinglePaymentReqStatusOut", Param_Names.Substring(2), str_Ins_Values.Substring(2), str_Upd_Params.Substring(2), Param_Vals.Substring(5).Replace("= null", "is null")));
        }
    }
}
