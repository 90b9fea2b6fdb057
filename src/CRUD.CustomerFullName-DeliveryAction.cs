/*
 * Checks whether a CustomerFullName record may be edited, reads CustomerFullName rows, and
 * inserts, updates and deletes DeliveryAction rows, by building SQL text for the Utils and DTO
 * helpers. The edit check reloads the record by EntryID and requires exactly one match and an
 * equal SysRowVersion. When the editor differs from the creator, it checks Config, then UserData
 * if no Config row matched, then a Persons comparison, before returning the stored record. Each
 * read passes its query to Utils.V and maps it with DTO.CustomerFullName. The DeliveryAction
 * writes validate through BusinessLogic.ValidateBeforePost first, and the update compares against
 * Reload(a) and sends only changed columns.
 */
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {


        /// <summary>
        /// Returns the stored record rather than the one passed in, and throws when the edit must
        /// not go ahead.
        /// </summary>
        public static async Task<CustomerFullName> CustomerFullName(CustomerFullName current)
        {
            // The int overload fetches the stored row by EntryID.
            List<CustomerFullName> result = await CustomerFullName(current.EntryID);
            // Both a missing row and several rows end the check with the same exception.
            if (result == null || result.Count != 1)
                throw new System.Exception("ss1492677");
            CustomerFullName old = result[0];

            //بررسی رکورد دیگران و تغییر رکورد توسط شخص دیگر
            if (old.SysRowVersion != current.SysRowVersion)
                throw new System.Exception("ss1492748");

            //بررسی دسترسی ایجاد کننده
            if (current.UpdatedBy != null && old.CreatedBy != null && (int)old.CreatedBy != (int)current.UpdatedBy)
            {
                //ابتدا بدنبال تنظیم مربوط به دسترسی ایجاد کننده می گردد در این متد
                List<Config> lc = await global::ErpWeb.Services.Models.DTO.Config($"cast([Value] as int) = {current.UpdatedBy.ToString()}");
                // A Config row whose integer Value equals UpdatedBy skips the user checks, and the
                // stored record is returned.
                if (lc == null || lc.Count == 0)
                {
                    //سپس بدنبال تنظیم دسترسی در صورت عدم وجود تنظیم دسترسی ایجاد کننده می گردد

                    //ابتدا کاربر جاری محاسبه می گردد
                    List<UserData> userData = await DTO.UserData($"u.[Field] = N'UserMenu' And u.[SubField] = 'DesktopMainMenu' And u.[Value] = '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")}' And u.[Comment] = '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")}' And u.[ReferenceID] = {old.CreatedBy.Value.ToString()}" + $" Order by E4.[FirstName],E4.[LastName] Offset { 0.ToString() } Rows Fetch Next { 1.ToString() } Rows Only");

                    // The Persons comparison runs only for an active, non-deleted user row.
                    // Otherwise the method falls through and returns the stored record.
                    if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                    {
                        //به دنبال تنظیمات شعبه و سید و جایگاه سازمانی در کاربر فعلی و ایجاد کننده مطلب می گردد
                        //اگر اختلافی در تنظیم وجود نداشت در اینجا پایان می یابد
                        var dt = await MyCode.Utils.GetDTAsync($"Select 'Error' From Persons,Persons As CreatorPerson Where Persons.[ReferenceID] = {current.UpdatedBy.Value.ToString()} And CreatorPerson.[ReferenceID] = {old.CreatedBy.Value.ToString()} And Persons.[IsActive] != CreatorPerson.[IsActive] Or Persons.[IsDeleted] != CreatorPerson.[IsDeleted] Or Persons.[BranchID] != CreatorPerson.[BranchID] Or Persons.[SectionID] != CreatorPerson.[SectionID] Or Persons.[PositionID] != CreatorPerson.[PositionID]", false, "", "");
                        // The query selects the literal 'Error' for matching Persons rows. The
                        // check throws on an empty result as well as on that value.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "Error")
                            throw new Exception("عدم دسترسی به رکورد");
                    }
                }
            }

            // The caller receives the stored copy and can compare it with its own edits.
            return old;
        }







        public static async Task<List<CustomerFullName>> CustomerFullName()
        {
            // Returns the first page at the default paging, with empty search text.
            var dt = await Utils.V(ErpWeb.Services.Models.CustomerFullName.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CustomerFullName(dt);
        }
        public static async Task<List<CustomerFullName>> CustomerFullName(int entryID)
        {
            // The id is formatted with the invariant culture and compared with the bracketed
            // EntryID column.
            var dt = await Utils.V($"Select * From [dbo].[CustomerFullName] Where [EntryID] = {entryID.ToString(CultureInfo.InvariantCulture)}");
            return DTO.CustomerFullName(dt);
        }
        public static async Task<List<CustomerFullName>> CustomerFullName(string where)
        {
            // A null argument throws NullReferenceException at ToLower. Text longer than 500
            // characters is rejected unless it is the word null in any letter case.
            if (where.ToLower() != "null")
                if (where.Length > 500)
                    throw new System.Exception("ss1528733");
            // Despite its name, where is a value, not a condition. It is quoted by
            // Utils.SingleQuotesExceptNull and compared with FullName.
            var dt = await Utils.V($"Select * From [dbo].[CustomerFullName] Where [FullName] = {Utils.SingleQuotesExceptNull(where)}");
            return DTO.CustomerFullName(dt);
        }
        public static async Task<List<CustomerFullName>> CustomerFullName(string where, int offset, int rowNumber)
        {
            // offset and rowNumber are passed to ALL as its paging values.
            var dt = await Utils.V(ErpWeb.Services.Models.CustomerFullName.ALL(where, offset, rowNumber));
            return DTO.CustomerFullName(dt);
        }
        public static async Task<List<CustomerFullName>> CustomerFullName(string where, string fieldName, int fieldValue, int offset, int rowNumber)
        {
            // The column name is placed in brackets, with each closing bracket doubled. For
            // example, "Full]Name" becomes [Full]]Name].
            var dt = await Utils.V(ErpWeb.Services.Models.CustomerFullName.ALL(where, offset, rowNumber) + $" And [{fieldName.Replace("]", "]]")}] = {fieldValue.ToString(CultureInfo.InvariantCulture)}");
            return DTO.CustomerFullName(dt);
        }
        public static async Task<List<CustomerFullName>> CustomerFullName(string where, int offset, int rowNumber, string orderBy)
        {
            // orderBy is appended word for word, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            var dt = await Utils.V(ErpWeb.Services.Models.CustomerFullName.ALL(where, offset, rowNumber) + orderBy);
            return DTO.CustomerFullName(dt);
        }






        public static async Task<List<DeliveryAction>> UpdatedDeliveryAction(DeliveryAction a)
        {
            // Despite its name, this method inserts. It validates with the Create action and calls
            // Utils.I.
            await BusinessLogic.ValidateBeforePost(a, Utils.CrudAction.Create);
            // fieldsName and values are matched by position. fieldValues holds assignment pairs.
            // where is the lookup condition and holds only DeliveryActionName.
            string fieldsName = "", values = "", fieldValues = "", where = "";
            string fieldValue = Utils.valNull(a.DeliveryActionName); where += $" And [DeliveryActionName] = {fieldValue}"; values += $", {fieldValue}"; fieldsName += ", [DeliveryActionName]"; fieldValues += $", [DeliveryActionName] = {fieldValue}";
            fieldValue = Utils.valNull(a.CreatedBy.ToString(), true); values += $", {fieldValue}"; fieldsName += ", [CreatedBy]"; fieldValues += $", [CreatedBy] = {fieldValue}";
            fieldValue = Utils.valNull(Utils.ToDateString(a.CreatedOn)); values += $", {fieldValue}"; fieldsName += ", [CreatedOn]"; fieldValues += $", [CreatedOn] = {fieldValue}";
            // UpdatedBy and UpdatedOn are always inserted as null, whatever the caller set.
            fieldValue = "null"; values += $", {fieldValue}"; fieldsName += ", [UpdatedBy]"; fieldValues += $", [UpdatedBy] = {fieldValue}";
            fieldValue = "null"; values += $", {fieldValue}"; fieldsName += ", [UpdatedOn]"; fieldValues += $", [UpdatedOn] = {fieldValue}";
            fieldValue = "Error"; values += $", {fieldValue}"; fieldsName += ", [IsDeleted]"; fieldValues += $", [IsDeleted] = {fieldValue}";
            fieldValue = Utils.valNull(a.IsRequired.ToString(CultureInfo.InvariantCulture), true); values += $", {fieldValue}"; fieldsName += ", [IsRequired]"; fieldValues += $", [IsRequired] = {fieldValue}";

            // Substring(2) removes the leading ", " from each list, and Substring(5) removes the
            // leading " And " from the condition.
            SqlDataReader dr = await Utils.I($"dbo.[DeliveryAction]", fieldsName.Substring(2), values.Substring(2), fieldValues.Substring(2), where.Substring(5).Replace(" ", " "));
            return DTO.DeliveryAction(dr);

        }
        public static async Task<List<DeliveryAction>> UpdateDeliveryAction(DeliveryAction a)
        {
            await BusinessLogic.ValidateBeforePost(a, Utils.CrudAction.Edit);
            string fieldsName = "", where = "";

            // The stored row from Reload is the baseline for the change comparison below.
            DeliveryAction old = await Reload(a);

            // EntryID becomes the row condition only and is never part of the SET list.
            string fieldValue = Utils.valNull(a.EntryID.ToString(CultureInfo.InvariantCulture), true); where += $" And [EntryID] = {fieldValue}";

            fieldValue = Utils.valNull(a.DeliveryActionName); string fieldValue2 = Utils.valNull(old.DeliveryActionName);
            // Only columns whose rendered value differs are added. CreatedBy and CreatedOn are not
            // compared, so an update never changes them.
            if (fieldValue != fieldValue2) fieldsName += $", [DeliveryActionName] = {fieldValue}";
            fieldValue = Utils.valNull(a.UpdatedBy.ToString(), true); fieldValue2 = Utils.valNull(old.UpdatedBy.ToString(), true);
            if (fieldValue != fieldValue2) fieldsName += $", [UpdatedBy] = {fieldValue}";
            fieldValue = Utils.valNull(Utils.ToDateString(a.UpdatedOn)); fieldValue2 = Utils.valNull(Utils.ToDateString(old.UpdatedOn));
            if (fieldValue != fieldValue2) fieldsName += $", [UpdatedOn] = {fieldValue}";
            fieldValue = Utils.valNull(a.IsDeleted.ToString(CultureInfo.InvariantCulture), true); fieldValue2 = Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fieldValue != fieldValue2) fieldsName += $", [IsDeleted] = {fieldValue}";
            fieldValue = Utils.valNull(a.IsRequired.ToString(CultureInfo.InvariantCulture), true); fieldValue2 = Utils.valNull(old.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (fieldValue != fieldValue2) fieldsName += $", [IsRequired] = {fieldValue}";

            // When nothing changed, null is returned and no UPDATE is sent.
            if (fieldsName == "")
                return null;

            // The SET list and the EntryID condition are passed to Utils.K with their leading
            // separators removed.
            var dr = await Utils.K($"dbo.[DeliveryAction]", fieldsName.Substring(2), where.Substring(5).Replace(" ", " "));
            return DTO.DeliveryAction(dr);

        }
        public static async Task<int> DeleteDeliveryAction(DeliveryAction a)
        {
            await BusinessLogic.ValidateBeforePost(a, Utils.CrudAction.Delete);
            // The condition uses only EntryID, and the integer result from Utils.M is returned
            // unchanged.
            return await Utils.M($"dbo.[DeliveryAction]", $"[EntryID] = {a.EntryID}");

        }
    }
}
