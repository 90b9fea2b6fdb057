/*
 * Reads SchoolClass and SchoolAccreditation rows, and creates, edits and deletes SchoolClass rows
 * through spSchoolClassUpdateDelete. The private SchoolClass(SchoolClass) overload gates edit and
 * delete: before either one builds its SQL, it reloads the row, rejects a stale SysRowVersion and
 * applies the creator rule. Edit sends only the columns whose formatted value changed. New sends
 * every column, with fixed starting values for UpdatedBy, UpdatedOn and IsDeleted. All three
 * writers run BusinessLogic.ValidateBeforePost first, and pieces are joined with ?, which is
 * turned into commas in the criteria text.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<SchoolClass>> SchoolClass(int EntryID)
        {
            // EntryID is written with the invariant culture, so the query holds plain digits.
            System.Data.SqlClient.SqlDataReader Reader = await Utils.V(@"SELECT * FROM [dbo].[SchoolClass]   WHERE  EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.SchoolClass(Reader);
        }

        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<SchoolClass>> SchoolClass()
        {
            System.Data.SqlClient.SqlDataReader Reader = await Utils.V(ErpWeb.Services.Models.SchoolClass.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SchoolClass(Reader);
        }

        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<SchoolAccreditation>> SchoolAccreditation(string Criteria, int Page, int Count, string Filter)
        {
            // Filter is appended verbatim after ALL, so it must pass IsFilterCondition or the
            // method throws before querying.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader Reader = await Utils.V(ErpWeb.Services.Models.SchoolAccreditation.ALL(Criteria, Page, Count) + Filter);
            return DTO.SchoolAccreditation(Reader);
        }

        /// <summary>
        /// Returns the stored row, or throws when the row is missing (zero or several rows), when
        /// SysRowVersion differs, or when the ownership rule refuses the change. Example: UpdatedBy
        /// 7, CreatedBy 3, no Config row for user 7, user 3 active and not deleted, and
        /// fnCanEditRecordOf(7,3) returning 0 give the not-allowed exception. Had user 3 been
        /// inactive, the row would have been returned.
        /// </summary>
        private static async System.Threading.Tasks.Task<SchoolClass> SchoolClass(SchoolClass Item)
        {
            System.Collections.Generic.List<SchoolClass> Items = await SchoolClass(Item.EntryID);
            if (Items == null || Items.Count != 1)
                throw new Exception("The record could not be found.");

            SchoolClass Current = Items[0];
            if (Current.SysRowVersion != Item.SysRowVersion)
                throw new Exception("The record has been modified by another user. Please reload it and try again.");

            // The checks apply only when updater and creator are both known and differ.
            if (Item.UpdatedBy.HasValue && Current.CreatedBy.HasValue && Current.CreatedBy.Value != Item.UpdatedBy.Value)
            {
                // An undeleted Config row for the updater bypasses the remaining checks.
                System.Collections.Generic.List<Config> Configs = await DTO.Config(@" AND UserFK = " + Item.UpdatedBy.Value.ToString() + @" AND IsDeleted = 0");
                if (Configs != null && Configs.Count > 0)
                    return Current;

                // Absent session values are sent as NULL, and the search asks for page 1 with one
                // row: the creator.
                System.Collections.Generic.List<UserData> Users = await DTO.UserData(@"EXEC spUserDataSearch @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, @"NULL")
                    + @", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, @"NULL")
                    + @", @Criteria = ' AND EntryID = " + Current.CreatedBy.Value.ToString()
                    + @"', @Page = " + 1.ToString()
                    + @", @Count = " + 1.ToString());

                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable Table = await Utils.GetDTAsync(@"SELECT dbo.fnCanEditRecordOf(" + Item.UpdatedBy.Value.ToString() + @"," + Current.CreatedBy.Value.ToString() + @")", false, "", "");
                    // A missing result is treated like 0, so the edit is refused unless the
                    // function returns some other value.
                    if (Table == null || Table.Rows.Count == 0 || Table.Rows[0][0].ToString() == @"0")
                        throw new Exception("You are not allowed to modify a record created by another user.");
                }
            }

            return Current;
        }

        public static async System.Threading.Tasks.Task<int> Delete(SchoolClass Item)
        {
            await BusinessLogic.ValidateBeforePost(Item, Utils.CrudAction.Delete);

            // The row is loaded for its checks: a stale or forbidden delete throws here, before
            // the delete call.
            SchoolClass Old = await SchoolClass(Item);

            string Criteria = "";
            string dbID = "";

            dbID = Item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(dbID))
                dbID = "NULL";

            // With EntryID 15, for example, the criteria reads EntryID = 15. It holds no ?, so the
            // Replace leaves it unchanged.
            Criteria = Criteria + ("EntryID = " + dbID);

            int result = await Utils.M(@"spSchoolClassUpdateDelete", Criteria.Substring(0).Replace("?", ","));
            return result;
        }

        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<SchoolClass>> Edit(SchoolClass NewItem)
        {
            await BusinessLogic.ValidateBeforePost(NewItem, Utils.CrudAction.Edit);

            string Criteria = "";
            string Update = "";

            // This is the stored row used as the baseline; the call throws on a missing row, a
            // version conflict or an ownership refusal.
            SchoolClass OldItem = await ErpWeb.Services.Models.CRUD.SchoolClass(NewItem);

            string Value = "";
            string Value1 = "";

            Value = Utils.valNull(NewItem.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Criteria = Criteria + ("EntryID = " + Value);

            // Each field is formatted by valNull for both objects and added as ?Column=value only
            // when the two texts differ. CreatedBy and CreatedOn are not compared, so edits never
            // change them.
            Value = Utils.valNull(NewItem.SchoolYearFK.ToString(CultureInfo.InvariantCulture), true);
            Value1 = Utils.valNull(OldItem.SchoolYearFK.ToString(CultureInfo.InvariantCulture), true);
            if (Value != Value1)
            {
                Update = Update + ("?SchoolYearFK=" + Value);
            }
            Value = Utils.valNull(NewItem.ClassName);
            Value1 = Utils.valNull(OldItem.ClassName);
            if (Value != Value1)
            {
                Update = Update + ("?ClassName=" + Value);
            }
            Value = Utils.valNull(NewItem.StudentCapacity.ToString(CultureInfo.InvariantCulture), true);
            Value1 = Utils.valNull(OldItem.StudentCapacity.ToString(CultureInfo.InvariantCulture), true);
            if (Value != Value1)
            {
                Update = Update + ("?StudentCapacity=" + Value);
            }
            Value = Utils.valNull(NewItem.UpdatedBy.ToString(), true);
            Value1 = Utils.valNull(OldItem.UpdatedBy.ToString(), true);
            if (Value != Value1)
            {
                Update = Update + ("?UpdatedBy=" + Value);
            }
            Value = Utils.valNull(Utils.ToDateString(NewItem.UpdatedOn));
            Value1 = Utils.valNull(Utils.ToDateString(OldItem.UpdatedOn));
            if (Value != Value1)
            {
                Update = Update + ("?UpdatedOn=" + Value);
            }
            Value = Utils.valNull(NewItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Value1 = Utils.valNull(OldItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Value != Value1)
            {
                Update = Update + ("?IsDeleted=" + Value);
            }

            // When nothing changed, the method returns null without calling Utils.K.
            if (Update == "")
                return null;

            System.Data.SqlClient.SqlDataReader Reader = await Utils.K(@"spSchoolClassUpdateDelete", Update.Substring(2), Criteria.Substring(0).Replace("?", ","));
            return DTO.SchoolClass(Reader);
        }

        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<SchoolClass>> New(SchoolClass Item)
        {
            await BusinessLogic.ValidateBeforePost(Item, Utils.CrudAction.Create);

            string Fields = "";
            string Values = "";
            string Subquery = "";
            string SearchableText = "";

            string Value = "";

            // Fields, Values and Subquery get one entry per column, in the same order.
            // SearchableText gets only SchoolYearFK and ClassName.
            Value = Utils.valNull(Item.SchoolYearFK.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + ("?" + Value);
            SearchableText = SearchableText + ("?" + Value);

            Fields += @"SchoolYearFK,";
            Subquery = Subquery + (@"?SchoolYearFK=" + Value);

            Value = Utils.valNull(Item.ClassName);
            Values = Values + ("?" + Value);
            SearchableText = SearchableText + ("?" + Value);

            Fields += @"ClassName,";
            Subquery = Subquery + (@"?ClassName=" + Value);

            Value = Utils.valNull(Item.StudentCapacity.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + ("?" + Value);

            Fields += @"StudentCapacity,";
            Subquery = Subquery + (@"?StudentCapacity=" + Value);

            Value = Utils.valNull(Item.CreatedBy.ToString(), true);
            Values = Values + ("?" + Value);

            Fields += @"CreatedBy,";
            Subquery = Subquery + (@"?CreatedBy=" + Value);

            Value = Utils.valNull(Utils.ToDateString(Item.CreatedOn));
            Values = Values + ("?" + Value);

            Fields += @"CreatedOn,";
            Subquery = Subquery + (@"?CreatedOn=" + Value);

            // UpdatedBy and UpdatedOn start as NULL and IsDeleted as 0, regardless of what Item
            // holds.
            Value = @"NULL";
            Values = Values + ("?" + Value);

            Fields += @"UpdatedBy,";
            Subquery = Subquery + (@"?UpdatedBy=" + Value);

            Value = @"NULL";
            Values = Values + ("?" + Value);

            Fields += @"UpdatedOn,";
            Subquery = Subquery + (@"?UpdatedOn=" + Value);

            Value = @"0";
            Values = Values + ("?" + Value);

            Fields += @"IsDeleted,";
            Subquery = Subquery + (@"?IsDeleted=" + Value);

            // TrimEnd removes the comma after the last field, giving
            // SchoolYearFK,ClassName,StudentCapacity,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted.
            System.Data.SqlClient.SqlDataReader Reader = await Utils.I(@"spSchoolClassUpdateDelete", Fields.TrimEnd(',', ' '), Values.Substring(2), Subquery.Substring(2), SearchableText.Substring(5).Replace("?", ","));
            return DTO.SchoolClass(Reader);
        }
    }
}
