/*
 * Provides a delete, a concurrency check and several reads for ShopPhone, plus an insert for
 * AssignedTaskDetails. DeleteShopPhone runs BusinessLogic.ValidateBeforePost and then calls
 * UpdateShopPhone. UpdateShopPhone reloads the row by EntryID and throws unless exactly one row
 * matches with the same SysRowVersion. When someone other than the creator edits, it also throws
 * unless the config, session-user and role-permission queries allow the change. Every read
 * overload passes SQL text to Utils.V and maps the reader through DTO.ShopPhone, and the filter
 * overloads first reject input that fails IsColumnName or IsFilterCondition. The insert builds
 * key, audit, column and value strings in step and hands them together to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Data;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Validation runs first, and UpdateShopPhone throws before any statement is built, so a
        /// missing or stale row never reaches Utils.M; the int returned is whatever Utils.M gives
        /// back.
        /// </summary>
        public async static Task<int> DeleteShopPhone(ShopPhone shopPhone)
        {
            await BusinessLogic.ValidateBeforePost(shopPhone, Utils.CrudAction.Delete);

            string strUpdate = "", strWhere = "";
            // Reloads the row and applies the version and ownership checks; any failure surfaces
            // as an exception from this call.
            ShopPhone shopPhoneOriginal = await CRUD.UpdateShopPhone(shopPhone);

            // EntryID is formatted with the invariant culture, e.g. 42 becomes "42"; if the text
            // were empty the literal Null is used, which the final Replace lowers to SQL null.
            strWhere = shopPhone.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strWhere)) strWhere = "Null";

            // update
            strUpdate = strUpdate + ",DeletedBy = " + strWhere;

            // Substring(1) drops the leading comma the concatenation always adds, so ",DeletedBy =
            // 42" becomes "DeletedBy = 42"; Replace then lowers every Null token in the text.
            return await Utils.M("ShopPhone", strUpdate.Substring(1).Replace("Null", "null"));
        }

        /// <summary>
        /// Performs no write: it returns the current database copy of the row after the concurrency
        /// checks and signals every refusal by throwing, never by returning null.
        /// </summary>
        public async static Task<ShopPhone> UpdateShopPhone(ShopPhone shopPhone)
        {
            List<ShopPhone> shopPhones = await CRUD.ShopPhone(shopPhone.EntryID);
            // Zero matches and several matches throw the same resource message, so callers cannot
            // tell a missing row from a duplicated key.
            if (shopPhones == null || shopPhones.Count != 1) throw new Exception(Resources._ShopPhone.Generic.ShopPhoneMsgUpdateNoneDeleteAll);
            ShopPhone shopPhoneOriginal = shopPhones[0];
            // SysRowVersion must equal the value the caller read; any change in between fails with
            // the 'updated by other' message.
            if (shopPhoneOriginal.SysRowVersion != shopPhone.SysRowVersion) throw new Exception(Resources._ShopPhone.Generic.ShopPhoneMsgUpdateOther);

            // optimistic concurrency            
            if (shopPhone.UpdatedBy.HasValue && shopPhoneOriginal.CreatedBy.HasValue && (shopPhoneOriginal.CreatedBy.Value != shopPhone.UpdatedBy.Value))
            {
                // Reached only when UpdatedBy and CreatedBy are both set and differ. A non-empty
                // config result for the editor lets the change through with no further checks.
                List<Config> lstConfigs = await DTO.Config("exec [GetConfig] 'ConcurrencyCheckForModifyPermissions_Role_ShopPhone', '" + shopPhone.UpdatedBy.Value.ToString() + "', '' ");
                if (lstConfigs == null || lstConfigs.Count == 0)
                {
                    // Looks up the current session user's row for the creator, with the override
                    // flag and IsActive both 1; "null" is passed as the fallback for each session
                    // value.
                    List<UserData> userData = await DTO.UserData("Select * from [UserData] where EntryID IN (" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ") AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND UserFK = " + shopPhoneOriginal.CreatedBy.Value.ToString() + " and OverrideModifyByOthersPermission = " + 1.ToString() + " and IsActive = " + 1.ToString());
                    // If no such user row comes back, or it is inactive or deleted, the permission
                    // query is skipped and the original is returned, so the change goes ahead.
                    if (userData != null && userData.Count > 0 && (userData[0].IsActive == true) && (userData[0].IsDeleted == false))
                    {
                        // Each permission row yields 'not' when its PermissionFK text contains
                        // both user ids and 'is' otherwise; ordering by Permitted sorts 'is'
                        // before 'not', so top 1 returns 'is' whenever any row gives it.
                        DataTable dt = await Utils.GetDTAsync("select top 1 case when pr.PermissionFK LIKE '%" + shopPhone.UpdatedBy.Value.ToString() + "%' and pr.PermissionFK LIKE '%" + shopPhoneOriginal.CreatedBy.Value.ToString() + "%' then 'not' else 'is' end Permitted from [RolePermission] pr (nolock) inner join [RoleMaster] rm (nolock) on pr.RoleFK = rm.EntryID where rm.RoleGroupFK = 0 and pr.IsActive = 1 and pr.IsDeleted = 0 and rm.IsActive = 1 and rm.IsDeleted = 0 order by Permitted", false, "", "");
                        // An empty result or a first value of 'not' blocks the edit.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "not")
                        {
                            throw new Exception(Resources._ShopPhone.Generic.ShopPhoneMsgUpdateOther);
                        }
                        else dt = null;
                    }
                }
                else lstConfigs = null;
            }
            return shopPhoneOriginal;
        }

        public async static Task<List<ShopPhone>> ShopPhone()
        {
            // Returns the first default page of all rows, using Utils.PageNumberDefault and
            // Utils.PageSizeDefault with an empty search.
            return DTO.ShopPhone(await Utils.V(ErpWeb.Services.Models.ShopPhone.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public async static Task<List<ShopPhone>> ShopPhone(int EntryID)//read
        {
            // The EntryID is appended in invariant digits to a resource string, so the stored
            // prefix decides which statement runs.
            return DTO.ShopPhone(await Utils.V(Resources._ShopPhone.Generic.ShopPhoneLabelSPBegin + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }


        public async static Task<List<ShopPhone>> ShopPhone(string userID, string password)//read auth
        {
            // userID must be the literal null in any case or parse as an int, because it is
            // appended to the statement as text; the password goes in as @Password, with a null
            // password sent as DBNull.Value.
            if (userID.ToLower() != "null" && !int.TryParse(userID, out int intOut)) throw new Exception("UserID not valid");

            return DTO.ShopPhone(await Utils.V(Resources._ShopPhone.Generic.ShopPhoneLabelSPAuthentication + userID + ", @Password", new SqlParameter("@Password", (object)password ?? DBNull.Value)));
        }

        public async static Task<List<ShopPhone>> ShopPhone(string search, int pageNumber, int pageSize)
        {
            return DTO.ShopPhone(await Utils.V(ErpWeb.Services.Models.ShopPhone.ALL(search, pageNumber, pageSize)));
        }

        public async static Task<List<ShopPhone>> ShopPhone(string search, string columnName, int value, int pageNumber, int pageSize)
        {
            // The column must pass IsColumnName and the value is an int, so columnName Status with
            // value 5 appends " and Status = 5".
            if (!IsColumnName(columnName)) throw new ArgumentException("Invalid column name.", nameof(columnName));
            return DTO.ShopPhone(await Utils.V(ErpWeb.Services.Models.ShopPhone.ALL(search, pageNumber, pageSize) + " and " + columnName + " = " + value.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public async static Task<List<ShopPhone>> ShopPhone(string search, int pageNumber, int pageSize, string filter)
        {
            // The filter is appended right after the ALL text with no separator, so it must carry
            // its own leading space and keyword and pass IsFilterCondition.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            return DTO.ShopPhone(await Utils.V(ErpWeb.Services.Models.ShopPhone.ALL(search, pageNumber, pageSize) + filter));
        }

        public async static Task<List<AssignedTaskDetails>> InsertAssignedTaskDetails(AssignedTaskDetails assignedTaskDetails)
        {
            // Inserts one AssignedTaskDetails row after validation with the Create action; the
            // flags written below mark it as an audit row.
            await BusinessLogic.ValidateBeforePost(assignedTaskDetails, Utils.CrudAction.Create);

            string strInsertName = "", strInsertValues = "", str = "", strAudit = "", strEntryID = "";
            // Each field is appended in the same order to four strings (key condition, audit list,
            // column list, value list), so the nth column lines up with the nth value; only
            // AssignedTaskFK and TaskStep join the key condition.
            str = Utils.valNull(assignedTaskDetails.AssignedTaskFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strEntryID = strEntryID + " and AssignedTaskFK = " + str;
            strAudit = strAudit + "," + str;
            strInsertName += ", AssignedTaskFK";
            strInsertValues = strInsertValues + "," + str;
            str = Utils.valNull(assignedTaskDetails.TaskStep.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strEntryID = strEntryID + " and TaskStep = " + str;
            strAudit = strAudit + "," + str;
            strInsertName += ", TaskStep";
            strInsertValues = strInsertValues + "," + str;
            // TaskDetails goes through valNull without the second argument, unlike the numeric and
            // id fields.
            str = Utils.valNull(assignedTaskDetails.TaskDetails);
            strAudit = strAudit + "," + str;
            strInsertName += ", TaskDetails";
            strInsertValues = strInsertValues + "," + str;
            str = Utils.valNull(assignedTaskDetails.CreatedBy.ToString(), true);
            strAudit = strAudit + "," + str;
            strInsertName += ", CreatedBy";
            strInsertValues = strInsertValues + "," + str;
            str = Utils.valNull(Utils.ToDateString(assignedTaskDetails.CreatedOn));
            strAudit = strAudit + "," + str;
            strInsertName += ", CreatedOn";
            strInsertValues = strInsertValues + "," + str;
            // The flags are fixed literals rather than values from the object, so a new row always
            // starts with IsActive and IsDeleted 'False' and IsAuditRow 'true'.
            str = "'False'";
            strAudit = strAudit + "," + str;
            strInsertName += ", IsActive";
            strInsertValues = strInsertValues + "," + str;
            str = "'False'";
            strAudit = strAudit + "," + str;
            strInsertName += ", IsDeleted";
            strInsertValues = strInsertValues + "," + str;
            str = "'true'";
            strAudit = strAudit + "," + str;
            strInsertName += ", IsAuditRow";
            strInsertValues = strInsertValues + "," + str;
            str = Utils.valNull(assignedTaskDetails.DurationMinutesTakenToComplete.ToString(), true);
            strAudit = strAudit + "," + str;
            strInsertName += ", DurationMinutesTakenToComplete";
            strInsertValues = strInsertValues + "," + str;

            // Substring(2) removes the leading ", " of the column list, Substring(1) the leading
            // comma of the audit and value lists, and Substring(5) the leading " and " of the key,
            // e.g. " and AssignedTaskFK = 7 and TaskStep = 2" becomes "AssignedTaskFK = 7 and
            // TaskStep = 2".
            SqlDataReader reader = await Utils.I("AssignedTaskDetails", strInsertName.Substring(2), strAudit.Substring(1), strInsertValues.Substring(1), strEntryID.Substring(5).Replace("Null", "null"));
            return DTO.AssignedTaskDetails(reader);
        }
    }
}
