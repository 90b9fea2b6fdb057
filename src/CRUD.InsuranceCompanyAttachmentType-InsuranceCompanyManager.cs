/*
 * Checks edit rights on InsuranceCompanyAttachmentType rows, writes InsuranceCompanyManager rows
 * and reads InsuranceCompanyAttachmentType lists through SQL text passed to MyCode.Utils helpers.
 * EDIT loads the stored row by EntryID, compares SysRowVersion and runs a chain of permission
 * lookups when the editor is not the creator, then returns the stored row as the baseline. CREATE
 * and UPDATE validate with BusinessLogic.ValidateBeforePost, build comma and AND lists column by
 * column and pass them to Utils.I or Utils.K. UPDATE gets its baseline and permission check from
 * InsuranceCompanyUpdate.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Globalization;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using System.Net.Http;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row for the posted EntryID after its checks; it throws when the
        /// lookup does not give exactly one row or when SysRowVersion differs, so a stale copy is
        /// rejected.
        /// </summary>
        public static async Task<InsuranceCompanyAttachmentType> EDIT(InsuranceCompanyAttachmentType InsuranceCompanyAttachmentType)
        {
            List<InsuranceCompanyAttachmentType> list = null;
            list = await CRUD.InsuranceCompanyAttachmentType(InsuranceCompanyAttachmentType.EntryID);
            if (list == null || list.Count != 1) throw new Exception("پیدا نشد");
            var InsuranceCompanyAttachmentTypeDB = list[0];
            if (InsuranceCompanyAttachmentTypeDB.SysRowVersion != InsuranceCompanyAttachmentType.SysRowVersion) throw new Exception("این ردیف به علت بروزرسانی تغییر کرده، دوباره تلاش کنید");
            // The permission chain runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ; editing your own row, or a null on either side, skips it.
            if (InsuranceCompanyAttachmentType.UpdatedBy != null && InsuranceCompanyAttachmentTypeDB.CreatedBy != null
                && InsuranceCompanyAttachmentTypeDB.CreatedBy != InsuranceCompanyAttachmentType.UpdatedBy)
            {
                // Any UserAccess row for the editor lets the edit through without the hierarchy
                // check.
                var userAccess = await DTO.Config($"SELECT * FROM UserAccess WHERE UserEntryID = {InsuranceCompanyAttachmentType.UpdatedBy}");
                if (userAccess == null || userAccess.Count == 0)
                {
                    // Looks up the session user's vUserDatas row, limited to active, non-deleted
                    // entries tied to the row's creator; when none is found the hierarchy check is
                    // skipped and the stored row is returned.
                    var UserData = await DTO.UserData($"SELECT * FROM vUserDatas WHERE UserEntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}" +
                        $" AND SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))} AND CreatedBy = {InsuranceCompanyAttachmentTypeDB.CreatedBy.Value} AND IsActive = 1 AND IsDeleted = 0");
                    if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && UserData[0].IsDeleted == false)
                    {
                        var dt = await MyCode.Utils.GetDTAsync($"SELECT * FROM UserHierarchyAccess WHERE UserEntryID = {InsuranceCompanyAttachmentType.UpdatedBy.Value} AND SubUserEntryID = {InsuranceCompanyAttachmentTypeDB.CreatedBy.Value}");
                        // A missing UserHierarchyAccess row from editor to creator, or a first
                        // column of "0", rejects the edit with an exception.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("تغییر اطلاعات نوع پیوست امکان پذیر نیست زیرا شما مجوز برگزاری تغییر در ردیف های ایجاد شده توسط کاربر دیگر را ندارید");
                        }
                        else dt = null;
                    }
                }
            }
            return InsuranceCompanyAttachmentTypeDB;
        }
        public static async Task<List<InsuranceCompanyManager>> CREATE(InsuranceCompanyManager InsuranceCompanyManager)
        {
            await BusinessLogic.ValidateBeforePost(InsuranceCompanyManager, MyCode.Utils.CrudAction.Create);
            string fields = "";
            string where = "";
            string val = "";
            string rec = "";
            string set = "";
            // InsuranceCompanyFK and NoncorporateFK are the only columns that enter the where
            // text, so Utils.I gets a condition built from that pair.
            val = MyCode.Utils.valNull(InsuranceCompanyManager.InsuranceCompanyFK.ToString(CultureInfo.InvariantCulture), true);
            where += " AND InsuranceCompanyFK = " + val;
            rec += ", " + val;
            fields += ", InsuranceCompanyFK";
            set += ", InsuranceCompanyFK = " + val;
            val = MyCode.Utils.valNull(InsuranceCompanyManager.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            where += " AND NoncorporateFK = " + val;
            rec += ", " + val;
            fields += ", NoncorporateFK";
            set += ", NoncorporateFK = " + val;
            val = MyCode.Utils.valNull(InsuranceCompanyManager.CreatedBy.ToString(), true);
            rec += ", " + val;
            fields += ", CreatedBy";
            set += ", CreatedBy = " + val;
            val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(InsuranceCompanyManager.CreatedOn));
            rec += ", " + val;
            fields += ", CreatedOn";
            set += ", CreatedOn = " + val;
            // On creation UpdatedBy and UpdatedOn are always written as NULL and IsDeleted as 0.
            val = "NULL";
            rec += ", " + val;
            fields += ", UpdatedBy";
            set += ", UpdatedBy = " + val;
            val = "NULL";
            rec += ", " + val;
            fields += ", UpdatedOn";
            set += ", UpdatedOn = " + val;
            val = "0";
            rec += ", " + val;
            fields += ", IsDeleted";
            set += ", IsDeleted = " + val;
            // Example: with formatted keys a and b, where " AND InsuranceCompanyFK = a AND
            // NoncorporateFK = b" loses its first five characters to become "InsuranceCompanyFK =
            // a AND NoncorporateFK = b", and the Replace turns any "[Table1].[" into "[".
            var sqlReader = await MyCode.Utils.I("InsuranceCompanyManager", fields.Substring(2), rec.Substring(2), set.Substring(2),
                where.Substring(5).Replace("[Table1].[", "["));
            return DTO.InsuranceCompanyManager(sqlReader);
        }
        public static async Task<List<InsuranceCompanyManager>> UPDATE(InsuranceCompanyManager InsuranceCompanyManager)
        {
            await BusinessLogic.ValidateBeforePost(InsuranceCompanyManager, MyCode.Utils.CrudAction.Edit);
            string fields = "";
            string where = "";
            string newval = "";
            string oldval = "";
            // InsuranceCompanyUpdate throws when the row is missing, stale or not editable by
            // UpdatedBy, so no SQL is built in those cases; the row it returns is the baseline for
            // the comparisons.
            var InsuranceCompanyManagerDB = await CRUD.InsuranceCompanyUpdate(InsuranceCompanyManager);
            newval = MyCode.Utils.valNull(InsuranceCompanyManager.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where += " AND EntryID = " + newval;
            newval = MyCode.Utils.valNull(InsuranceCompanyManager.InsuranceCompanyFK.ToString(CultureInfo.InvariantCulture), true);
            oldval = MyCode.Utils.valNull(InsuranceCompanyManagerDB.InsuranceCompanyFK.ToString(CultureInfo.InvariantCulture), true);
            // A column enters the SET list only when its formatted new value differs from the
            // stored one; CreatedBy and CreatedOn are never compared here.
            if (newval != oldval) fields += ", InsuranceCompanyFK = " + newval;
            newval = MyCode.Utils.valNull(InsuranceCompanyManager.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            oldval = MyCode.Utils.valNull(InsuranceCompanyManagerDB.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            if (newval != oldval) fields += ", NoncorporateFK = " + newval;
            newval = MyCode.Utils.valNull(InsuranceCompanyManager.UpdatedBy.ToString(), true);
            oldval = MyCode.Utils.valNull(InsuranceCompanyManagerDB.UpdatedBy.ToString(), true);
            if (newval != oldval) fields += ", UpdatedBy = " + newval;
            newval = MyCode.Utils.valNull(MyCode.Utils.ToDateString(InsuranceCompanyManager.UpdatedOn));
            oldval = MyCode.Utils.valNull(MyCode.Utils.ToDateString(InsuranceCompanyManagerDB.UpdatedOn));
            if (newval != oldval) fields += ", UpdatedOn = " + newval;
            newval = MyCode.Utils.valNull(InsuranceCompanyManager.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldval = MyCode.Utils.valNull(InsuranceCompanyManagerDB.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newval != oldval) fields += ", IsDeleted = " + newval;
            // When nothing changed the caller receives null, not an empty list.
            if (fields == "") return null;
            var sqlReader = await MyCode.Utils.K("InsuranceCompanyManager", fields.Substring(2),
                where.Substring(5).Replace("[Table1].[", "["));
            return DTO.InsuranceCompanyManager(sqlReader);
        }
        public static async Task<List<InsuranceCompanyAttachmentType>> InsuranceCompanyAttachmentType()
        {
            // The empty interpolated string adds nothing; the query is ALL with an empty search
            // and the default page values.
            SqlDataReader sqlReader = await MyCode.Utils.V($"{Models.InsuranceCompanyAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)}" +
                $"");
            return DTO.InsuranceCompanyAttachmentType(sqlReader);
        }
        public static async Task<List<InsuranceCompanyAttachmentType>> InsuranceCompanyAttachmentType(int EntryID)
        {
            // Loads rows by exact EntryID without the ALL wrapper; EDIT expects exactly one row
            // from it.
            SqlDataReader sqlReader = await MyCode.Utils.V($"SELECT * FROM [InsuranceCompanyAttachmentType]" +
                $" WHERE EntryID = {EntryID.ToString(CultureInfo.InvariantCulture)}");
            return DTO.InsuranceCompanyAttachmentType(sqlReader);
        }
        public static async Task<List<InsuranceCompanyAttachmentType>> InsuranceCompanyAttachmentType(string where)
        {
            // Text longer than 150 characters is rejected unless it equals "where" in any case; a
            // null argument throws NullReferenceException at ToLower.
            if(where.ToLower() != "where" && where.Length > 150)
            {
                throw new Exception("محدودیت تعداد کارکتر در جستجوی دلخواه");
            }
            // The argument passes through SingleQuotesExceptNull before it is placed after WHERE.
            SqlDataReader sqlReader = await MyCode.Utils.V($"SELECT * FROM [InsuranceCompanyAttachmentType] WHERE " +
                $"{MyCode.Utils.SingleQuotesExceptNull(where)}");
            return DTO.InsuranceCompanyAttachmentType(sqlReader);
        }
        public static async Task<List<InsuranceCompanyAttachmentType>> InsuranceCompanyAttachmentType(string where, 
            int skip, int take)
        {
            // where, skip and take go straight to ALL as its search and paging arguments.
            SqlDataReader sqlReader = await MyCode.Utils.V($"{Models.InsuranceCompanyAttachmentType.ALL(where, skip, take)}" +
                $"");
            return DTO.InsuranceCompanyAttachmentType(sqlReader);
        }
        public static async Task<List<InsuranceCompanyAttachmentType>> InsuranceCompanyAttachmentType(string where, 
            string column, int value, int skip, int take)
        {
            // Example: column "IsRequired" and value 1 append " AND IsRequired = 1" after the ALL
            // text.
            SqlDataReader sqlReader = await MyCode.Utils.V($"{Models.InsuranceCompanyAttachmentType.ALL(where, skip, take)}" +
                $" AND {column} = {value.ToString(CultureInfo.InvariantCulture)}");
            return DTO.InsuranceCompanyAttachmentType(sqlReader);
        }
        public static async Task<List<InsuranceCompanyAttachmentType>> InsuranceCompanyAttachmentType(string where, 
            int skip, int take, string condition)
        {
            // condition is appended raw, so it must bring its own leading keyword or separator.
            SqlDataReader sqlReader = await MyCode.Utils.V($"{Models.InsuranceCompanyAttachmentType.ALL(where, skip, take)}" +
                $"{condition}");
            return DTO.InsuranceCompanyAttachmentType(sqlReader);
        }
    }

}
