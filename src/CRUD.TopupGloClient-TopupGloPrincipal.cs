/*
 * Serves TopupGloClient reads and a concurrency-and-rights check, plus a TopupGloPrincipal insert.
 * Reads pass SQL text or stored-procedure calls to Utils.V and map the reader with
 * DTO.TopupGloClient; the paged overloads build on TopupGloClient.ALL. Save(TopupGloClient) writes
 * nothing: it reloads the row by EntryID, compares SysRowVersion, checks the editor's rights over
 * the creator and returns the stored copy. Save(TopupGloPrincipal) validates for Create and
 * assembles column, value and assignment lists plus a match condition for Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region TopupGloClient
        public static async Task<List<TopupGloClient>> TopupGloClientAsync()
        {
            // Uses an empty filter with the default page number and page size from Utils.
            return DTO.TopupGloClient(await MyCode.Utils.V(ErpWeb.Services.Models.TopupGloClient.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<TopupGloClient> Save(TopupGloClient Object)
        {
            // Reloads through TopupGloClient(int), which reads TBL_TopUp_CA_Active, so any count
            // other than exactly one row is rejected, whether it is none or duplicates.
            var All = await TopupGloClient(Object.EntryID);
            if (All == null ||
               All.Count != 1) throw new Exception("Record is either deleted or moved by someone");
            var _Object = All[0];
            // SysRowVersion serves as the optimistic concurrency token: the caller's copy must
            // carry the same value as the stored row.
            if (_Object.SysRowVersion != Object.SysRowVersion) throw new Exception("This record has been updated by someone else");
            // The rights check runs only when UpdatedBy and the stored CreatedBy are both set and
            // differ; a creator editing their own row skips it.
            if (Object.UpdatedBy.HasValue && _Object.CreatedBy.HasValue && _Object.CreatedBy.Value != Object.UpdatedBy.Value)
            {
                var AllSubs = await DTO.Config("SELECT * FROM TBL_HR_EMP_Sub WHERE IsActive = 1 AND IsDeleted = 0 AND ManagerUserID= " + Object.UpdatedBy.Value);
                // If the editor has at least one active, undeleted row in TBL_HR_EMP_Sub as
                // ManagerUserID, the further checks are skipped.
                if (AllSubs == null || AllSubs.Count == 0)
                {
                    // The creator is looked up through sp_DTO_EmployeeWithPosition using the
                    // session's user and session id; @Date and @IsCurrentPositionOnly are both
                    // passed as 1.
                    var AllSub = await DTO.UserData("Exec sp_DTO_EmployeeWithPosition @UserEntryId="
                                                        + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID="
                                                        + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@UserId="
                                                        + _Object.CreatedBy.Value + ",@Date=" + 1 + ",@IsCurrentPositionOnly=" + 1);
                    // The hierarchy test applies only when the creator's first row is active and
                    // not deleted; if the creator is missing or inactive, the method returns
                    // without throwing.
                    if (AllSub != null && AllSub.Count > 0 && AllSub[0].IsActive == true && AllSub[0].IsDeleted == false)
                    {
                        var Hierarchy = await MyCode.Utils.GetDTAsync("SELECT 1 FROM dbo.[fn_getHierarchyTableNos] (" + Object.UpdatedBy + ",350) WHERE Empno = " + _Object.CreatedBy);
                        // Access is refused when fn_getHierarchyTableNos gives no row for the
                        // creator's Empno or its first cell reads "0".
                        if (Hierarchy == null ||
                            Hierarchy.Rows.Count == 0 ||
                            Hierarchy.Rows[0][0].ToString() == "0"
                        )
                        {
                            throw new Exception("Sorry, You are not allowed to update");
                        }
                    }
                }
            }
            // The stored row is returned, not the caller's object.
            return _Object;
        }
        public static async Task<List<TopupGloClient>> TopupGloClient(int EntryId)
        {
            return DTO.TopupGloClient(await MyCode.Utils.V(@"Select TSK.* From TBL_TopUp_CA_Active TSK Where EntryId = " + EntryId.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<TopupGloClient>> TopupGloClientSearch(string searchTerm, string filter)
        {
            // Limits are 100 characters for the search term and 300 for the filter; the word null
            // in any case bypasses each limit.
            if (searchTerm.ToLower() != "null" && searchTerm.Length > 100)
            {
                throw new Exception("Search term can't be greater then 100 charachters");
            }
            if (filter.ToLower() != "null" && filter.Length > 300)
            {
                throw new Exception("Filter can't be greater then 300 charachters");
            }
            // Both values go through SingleQuotesExceptNull into the @F and @W parameters of the
            // procedure call.
            return DTO.TopupGloClient(await MyCode.Utils.V(@"Exec sp_TBL_CRUD_TBL_TopUp_CA_Active @Action='Tbl_TopUp_CA_Active_DTO_ListSearch',@F=" + MyCode.Utils.SingleQuotesExceptNull(searchTerm) + ",@W=" + MyCode.Utils.SingleQuotesExceptNull(filter)));
        }
        public static async Task<List<TopupGloClient>> TopupGloClient(string filter, int take, int pageNumber)
        {
            // Argument order differs: take arrives before pageNumber here, but ALL receives
            // pageNumber second and take third.
            return DTO.TopupGloClient(await MyCode.Utils.V(ErpWeb.Services.Models.TopupGloClient.ALL(filter, pageNumber, take)));
        }
        public static async Task<List<TopupGloClient>> TopupGloClient(string filter, string fieldName, int fieldValue, int take, int pageNumber)
        {
            // One extra procedure parameter is appended, so fieldName "CustomerFK" with fieldValue
            // 7 adds " ,@CustomerFK=7".
            return DTO.TopupGloClient(await MyCode.Utils.V(ErpWeb.Services.Models.TopupGloClient.ALL(filter, pageNumber, take) + " ,@" + fieldName + "=" + fieldValue.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<TopupGloClient>> TopupGloClient(string filter, int take, int pageNumber, string extra)
        {
            // extra must pass IsFilterCondition and is appended directly after the ALL text.
            if (!IsFilterCondition(extra)) throw new Exception("Invalid filter");
            return DTO.TopupGloClient(await MyCode.Utils.V(ErpWeb.Services.Models.TopupGloClient.ALL(filter, pageNumber, take) + extra));
        }
        #endregion
        #region TopupGloPrincipal
        public static async Task<List<TopupGloPrincipal>> Save(TopupGloPrincipal Object)
        {
            // This overload always validates as Create and builds an insert request.
            await BusinessLogic.ValidateBeforePost(Object, MyCode.Utils.CrudAction.Create);
            string SqlWhere = ""; string insertFields = ""; string insertValues = ""; string filedValue = ""; string JSONbody = "";
            #region All-Columns
            // Three lists are kept in step: insertFields, insertValues and JSONbody, which holds
            // column=value pairs. SqlWhere collects only PrincipalId and AccountType.
            filedValue = MyCode.Utils.valNull(Object.PrincipalId);
            SqlWhere = SqlWhere + " AND PrincipalId=" + filedValue;
            insertFields = insertFields + " ,PrincipalId"; insertValues = insertValues + " ," + filedValue;
            JSONbody = JSONbody + " ,PrincipalId=" + filedValue;
            filedValue = MyCode.Utils.valNull(Object.PrincipalType);
            insertFields = insertFields + " ,PrincipalType"; insertValues = insertValues + " ," + filedValue;
            JSONbody = JSONbody + " ,PrincipalType=" + filedValue;
            filedValue = MyCode.Utils.valNull(Object.PrinciplaUserId);
            insertFields = insertFields + " ,PrinciplaUserId"; insertValues = insertValues + " ," + filedValue;
            JSONbody = JSONbody + " ,PrinciplaUserId=" + filedValue;
            filedValue = MyCode.Utils.valNull(Object.AccountType);
            SqlWhere = SqlWhere + " AND AccountType=" + filedValue;
            insertFields = insertFields + " ,AccountType"; insertValues = insertValues + " ," + filedValue;
            JSONbody = JSONbody + " ,AccountType=" + filedValue;
            filedValue = MyCode.Utils.valNull(Object.TopupAccountId);
            insertFields = insertFields + " ,TopupAccountId"; insertValues = insertValues + " ," + filedValue;
            JSONbody = JSONbody + " ,TopupAccountId=" + filedValue;
            filedValue = MyCode.Utils.valNull(Object.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            insertFields = insertFields + " ,CustomerFK"; insertValues = insertValues + " ," + filedValue;
            JSONbody = JSONbody + " ,CustomerFK=" + filedValue;
            filedValue = MyCode.Utils.valNull(Object.CreatedBy.ToString(), true);
            insertFields = insertFields + " ,CreatedBy"; insertValues = insertValues + " ," + filedValue;
            JSONbody = JSONbody + " ,CreatedBy=" + filedValue;
            filedValue = MyCode.Utils.valNull(Object.CreatedOn.ToDateString());
            insertFields = insertFields + " ,CreatedOn"; insertValues = insertValues + " ," + filedValue;
            JSONbody = JSONbody + " ,CreatedOn=" + filedValue;
            // FromApplication and CreatedFrom are written as null and IsApproved as 0, whatever
            // the object holds.
            filedValue = "null";
            insertFields = insertFields + " ,FromApplication"; insertValues = insertValues + " ," + filedValue;
            JSONbody = JSONbody + " ,FromApplication=" + filedValue;
            filedValue = "null";
            insertFields = insertFields + " ,CreatedFrom"; insertValues = insertValues + " ," + filedValue;
            JSONbody = JSONbody + " ,CreatedFrom=" + filedValue;
            filedValue = "0";
            insertFields = insertFields + " ,IsApproved"; insertValues = insertValues + " ," + filedValue;
            JSONbody = JSONbody + " ,IsApproved=" + filedValue;
            #endregion
            // Substring(2) removes the leading " ," and Substring(5) the leading " AND ", so " AND
            // PrincipalId=p AND AccountType=a" becomes "PrincipalId=p AND AccountType=a".
            return DTO.TopupGloPrincipal(await MyCode.Utils.I("TBL_TopUp_CA_Principal", insertFields.Substring(2), insertValues.Substring(2), JSONbody.Substring(2), SqlWhere.Substring(5)));
        }
        #endregion
    }
}
