/*
 * Reads and changes rows of the CsvCacCompany table by building SQL text and passing it to helpers
 * in ErpWeb.Services.MyCode.Utils, with each result handed to DTO.CsvCacCompany to turn it into a
 * list. Delete and Edit follow the same order: BusinessLogic.ValidateBeforePost runs first, then
 * Check reloads the stored row by EntryID. Check rejects the call if that row is missing or its
 * SysRowVersion differs from the posted one. Edit then writes only the columns whose posted value
 * differs from the stored one.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CsvCacCompany>> CsvCacCompany(int EntityID)
        {
            // EntityID is written as invariant-culture digits, so the WHERE text does not depend
            // on the server's culture.
            return DTO.CsvCacCompany(await ErpWeb.Services.MyCode.Utils.V("Select * FROM " + nameof(CsvCacCompany) + " where EntryID=" + EntityID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<CsvCacCompany>> CsvCacCompany(string SearchData, int PageNumber, int RowsPerPage)
        {
            return DTO.CsvCacCompany(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CsvCacCompany.ALL(SearchData, PageNumber, RowsPerPage)));
        }

        public static async Task<List<CsvCacCompany>> CsvCacCompanyByField(string SearchData, string FieldName, int FieldValue, int PageNumber, int RowsPerPage)
        {
            // FieldName is inserted into the SQL as a column name, so it must pass IsColumnName
            // first; the value side is an int and is formatted with the invariant culture.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            // The " and Field=Value" clause is appended directly to whatever text
            // CsvCacCompany.ALL returns for this search and page.
            return DTO.CsvCacCompany(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CsvCacCompany.ALL(SearchData, PageNumber, RowsPerPage) + " and " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<CsvCacCompany>> CsvCacCompanyAll(string SearchData, int PageNumber, int RowsPerPage, string Condition)
        {
            // Condition is appended with no separator and no space, so it must supply its own
            // leading space and keyword, for example " and IsActive=1".
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            return DTO.CsvCacCompany(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CsvCacCompany.ALL(SearchData, PageNumber, RowsPerPage) + Condition));
        }

        public static async Task<List<CsvCacCompany>> CsvCacCompanyIncourrepted()
        {
            // Uses an empty search text and the default page number and page size from Utils.
            return DTO.CsvCacCompany(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CsvCacCompany.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))); 
        }
        public static async Task<List<CsvCacCompany>> CsvCacCompanyByName(string CompanyName)
        {
            // A null CompanyName throws here, because ToLower is called on it. A name longer than
            // 350 characters is rejected before any query runs.
            if ((CompanyName.ToLower() != "") && (CompanyName.Length > 350))
            {
                throw new Exception(Resources.ContactsAdministrator);
            }
            // Only rows that are not deleted and are active can match, and the comparison is on
            // the exact CompanyName value.
            return DTO.CsvCacCompany(await ErpWeb.Services.MyCode.Utils.V("Select * FROM " + nameof(CsvCacCompany) + " where IsDeleted=0 and IsActive=1 and  CompanyName=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(CompanyName)));
        }


        public static async Task<int> Delete(CsvCacCompany CsvCacCompany)
        {
            // Validation runs before the existence and version check, so a validation failure
            // stops the delete before any database read in Check.
            await BusinessLogic.ValidateBeforePost(CsvCacCompany, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string WhereValues = "";
            string CsvCacCompanyEntryID = "";
            // Check is called for its exceptions: the delete stops if the row is gone, was changed
            // by someone else, or fails the token checks.
            CsvCacCompany CsvCacCompanyDataCheck = await Check(CsvCacCompany);
            CsvCacCompanyEntryID = CsvCacCompany.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(CsvCacCompanyEntryID))
                CsvCacCompanyEntryID = "0";
            WhereValues += " and EntryID="+ CsvCacCompanyEntryID;
            // " and " is five characters, so Substring(5) turns " and EntryID=5" into "EntryID=5".
            int effectedRows=await ErpWeb.Services.MyCode.Utils.M(nameof(CsvCacCompany), WhereValues.Substring(5).Replace(", ",""));
            return effectedRows;


        }

        /// <summary>
        /// Returns the stored copy of the row, not the posted one, and Edit uses that copy as the
        /// baseline for its comparisons. Exactly one row must come back for the EntryID.
        /// </summary>
        static async Task<CsvCacCompany> Check(CsvCacCompany CsvCacCompany)
        {
            List<CsvCacCompany> CsvCacCompanyDataCheckList = await CRUD.CsvCacCompany(CsvCacCompany.EntryID);
            if (CsvCacCompanyDataCheckList == null || CsvCacCompanyDataCheckList.Count != 1)
                throw new Exception(Resources.CannotFindReord);
            CsvCacCompany CsvCacCompanyDataCheck = CsvCacCompanyDataCheckList[0];
            if (CsvCacCompanyDataCheck.SysRowVersion != CsvCacCompany.SysRowVersion)
                throw new Exception(Resources.ChangesMadeByAnotherUser);

            //Token Validation
            if (CsvCacCompany.UpdatedBy != null && CsvCacCompanyDataCheck.CreatedBy != null && CsvCacCompanyDataCheck.CreatedBy.Value != CsvCacCompany.UpdatedBy.Value)
            {
                //Token Validation Start
                List<Config> configlist = null;
                // If the updating id has a Config row with WebApi=1, the remaining checks are
                // skipped and the stored row is returned.
                configlist = await DTO.Config("Select * from Config Where Entryid="+ CsvCacCompany.UpdatedBy.Value + " And WebApi=1");

                if (configlist != null && configlist.Count > 0) return CsvCacCompanyDataCheck;

                //Check for copy cat 
                List<UserData> userDataList = await DTO.UserData("Select ud.UpdatedBy , ud.UpdatedOn, ud.UserEntryID ,ud.*,isnull(qd.EntryID,0) as UserQDeskEntryID,ISNULL(pc.AndroidEdition,0) as AndroidApp	from UserData ud with(nolock)  left join QuickDesk qd with(nolock)   on qd.UserEntryID = ud.UserEntryID left join PromotionCode pc with(nolock)  on pc.EntryId = 1	where ud.UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + " and ud.SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + " and ud.UpdatedBy ="+ CsvCacCompanyDataCheck.CreatedBy.Value + " and ud.ReferenceEntryID=" + 1.ToString() + " and ud.ReferenceType=" + 1.ToString());

                // The DynamicView check runs only when the first matching row is active and not
                // deleted. With no such row, Check returns without throwing.
                if (userDataList != null && userDataList.Count > 0 && userDataList[0].IsActive && !userDataList[0].IsDeleted)
                {
                    // Pivots DynamicView values for the updater's TableEntryID into a single
                    // column named after the creator's id, giving one value or none.
                    DataTable dtRes = await ErpWeb.Services.MyCode.Utils.GetDTAsync("select(select(Select isnull(value,0)  from (SELECT EntryID,Value FROM DynamicView where TableEntryID=" + CsvCacCompany.UpdatedBy.Value + ") p PIVOT (max(Value) FOR EntryID IN([" + CsvCacCompanyDataCheck.CreatedBy.Value + "])) AS pvt)) as res");
                
                    // No row, or a value of "0", means no permission entry links the creator and
                    // the updater, and the operation is refused.
                    if (dtRes == null || dtRes.Rows.Count == 0 || dtRes.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception(Resources.IllegalTamperingUserDataNotAvailable);
                    }
                }
                //Token Validation End
            }
            return CsvCacCompanyDataCheck;
        }

        public static async Task<List<CsvCacCompany>> Edit(CsvCacCompany CsvCacCompany)
        {

            await BusinessLogic.ValidateBeforePost(CsvCacCompany, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string WhereValues = "";
            string SelectedColumnsForUpdate = "";
            string PostedValue = "";
            string DBValue = "";
            CsvCacCompany CsvCacCompanyDataCheck = await Check(CsvCacCompany);
            // EntryID becomes the WHERE key and is never compared, so Edit cannot change it.
            PostedValue = ErpWeb.Services.MyCode.Utils.valNull(CsvCacCompany.EntryID.ToString(CultureInfo.InvariantCulture), true);
            WhereValues += " and EntryID=" + PostedValue;


            PostedValue = ErpWeb.Services.MyCode.Utils.valNull(CsvCacCompany.CompanyName);
            DBValue = ErpWeb.Services.MyCode.Utils.valNull(CsvCacCompanyDataCheck.CompanyName);
            // Each field is added only when its formatted posted value differs from the formatted
            // stored value, so unchanged columns are left out of the UPDATE.
            if (PostedValue != DBValue)
                SelectedColumnsForUpdate += ", " + "CompanyName" + "=" + PostedValue;
            PostedValue = ErpWeb.Services.MyCode.Utils.valNull(CsvCacCompany.RcNo.ToString(CultureInfo.InvariantCulture), true);
            DBValue = ErpWeb.Services.MyCode.Utils.valNull(CsvCacCompanyDataCheck.RcNo.ToString(CultureInfo.InvariantCulture), true);
            if (PostedValue != DBValue)
                SelectedColumnsForUpdate += ", " + "RcNo" + "=" + PostedValue;
            // Dates are compared as strings from ToDateString, so values that format the same
            // count as unchanged.
            PostedValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(CsvCacCompany.RegistrationDate));
            DBValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(CsvCacCompanyDataCheck.RegistrationDate));
            if (PostedValue != DBValue)
                SelectedColumnsForUpdate += ", " + "RegistrationDate" + "=" + PostedValue;
            PostedValue = ErpWeb.Services.MyCode.Utils.valNull(CsvCacCompany.AddressLocation);
            DBValue = ErpWeb.Services.MyCode.Utils.valNull(CsvCacCompanyDataCheck.AddressLocation);
            if (PostedValue != DBValue)
                SelectedColumnsForUpdate += ", " + "AddressLocation" + "=" + PostedValue;
            PostedValue = ErpWeb.Services.MyCode.Utils.valNull(CsvCacCompany.AddressCity);
            DBValue = ErpWeb.Services.MyCode.Utils.valNull(CsvCacCompanyDataCheck.AddressCity);
            if (PostedValue != DBValue)
                SelectedColumnsForUpdate += ", " + "AddressCity" + "=" + PostedValue;
            PostedValue = ErpWeb.Services.MyCode.Utils.valNull(CsvCacCompany.AddressState);
            DBValue = ErpWeb.Services.MyCode.Utils.valNull(CsvCacCompanyDataCheck.AddressState);
            if (PostedValue != DBValue)
                SelectedColumnsForUpdate += ", " + "AddressState" + "=" + PostedValue;
            // Only the columns listed in this method can be changed here; others such as CreatedBy
            // or SysRowVersion are never written by Edit.
            PostedValue = ErpWeb.Services.MyCode.Utils.valNull(CsvCacCompany.UpdatedBy.ToString(), true);
            DBValue = ErpWeb.Services.MyCode.Utils.valNull(CsvCacCompanyDataCheck.UpdatedBy.ToString(), true);
            if (PostedValue != DBValue)
                SelectedColumnsForUpdate += ", " + "UpdatedBy" + "=" + PostedValue;
            PostedValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(CsvCacCompany.UpdatedOn));
            DBValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(CsvCacCompanyDataCheck.UpdatedOn));
            if (PostedValue != DBValue)
                SelectedColumnsForUpdate += ", " + "UpdatedOn" + "=" + PostedValue;
            PostedValue = ErpWeb.Services.MyCode.Utils.valNull(CsvCacCompany.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            DBValue = ErpWeb.Services.MyCode.Utils.valNull(CsvCacCompanyDataCheck.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (PostedValue != DBValue)
                SelectedColumnsForUpdate += ", " + "IsDeleted" + "=" + PostedValue;


            // Returns null rather than an empty list when nothing changed, so callers must handle
            // null.
            if (SelectedColumnsForUpdate == "")
                return null;

            // Substring(2) drops the leading ", " of the first change, so ", RcNo=3" becomes
            // "RcNo=3"; the WHERE text is trimmed the same way as in Delete.
            return DTO.CsvCacCompany(await ErpWeb.Services.MyCode.Utils.K(nameof(CsvCacCompany), SelectedColumnsForUpdate.Substring(2), WhereValues.Substring(5).Replace(", ", "")));
        }
    }
}
