using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Read

        public static async Task<List<MedicalItem>> MedicalItem(string UserName, int startRowIndex, int maximumRows)
        {
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.MedicalItem.ALL(UserName, startRowIndex, maximumRows));
            return DTO.MedicalItem(reader);
        }

        /// <summary>
        /// Filters must pass IsFilterCondition and is placed after " where ". OrderByColumn is an
        /// integer, so the SQL orders by column position: 2 gives "... where &lt;filters&gt; order
        /// by 2".
        /// </summary>
        public static async Task<List<MedicalItem>> MedicalItem(string UserName, string Filters, int OrderByColumn, int startRowIndex, int maximumRows)
        {
            if (!IsFilterCondition(Filters)) throw new Exception("Invalid filter");
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.MedicalItem.ALL(UserName, startRowIndex, maximumRows) + " where " + Filters + " order by " + OrderByColumn.ToString(CultureInfo.InvariantCulture));
            return DTO.MedicalItem(reader);
        }

        public static async Task<List<MedicalItem>> MedicalItem(string UserName, int startRowIndex, int maximumRows, string orderby)
        {
            // orderby is appended directly after the ALL text, so it has to pass IsFilterCondition
            // first.
            if (!IsFilterCondition(orderby)) throw new Exception("Invalid filter");
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.MedicalItem.ALL(UserName, startRowIndex, maximumRows) + orderby);
            return DTO.MedicalItem(reader);
        }

        #endregion

        #region Create
        /// <summary>
        /// NoncorporateFK, MedicalItemFK and EntryDate form the key condition in keyValues. Notes
        /// and the audit fields only go into the column, value and assignment lists.
        /// </summary>
        public static async Task<List<MedicalProfile>> MedicalProfile(MedicalProfile record)
        {

            await BusinessLogic.ValidateBeforePost(record, MyCode.Utils.CrudAction.Create);

            string commaFields = "";
            string keyValues = "";
            string val = "";
            string commaValues = "";
            string setFields = "";
            val = MyCode.Utils.valNull(record.NoncorporateFK.ToString(CultureInfo.InvariantCulture),true);
            // Each key piece starts with " and ", exactly five characters, so Substring(5) at the
            // end leaves "[NoncorporateFK] = 3 and ..." with no leading space.
            keyValues += " and [NoncorporateFK] = " + val;
            commaValues += ", " + val;
            commaFields += ", [NoncorporateFK]";
            setFields += ", [NoncorporateFK] = " + val;

            val = MyCode.Utils.valNull(record.MedicalItemFK.ToString(CultureInfo.InvariantCulture),true);
            keyValues += " and [MedicalItemFK] = " + val;
            commaValues += ", " + val;
            commaFields += ", [MedicalItemFK]";
            setFields += ", [MedicalItemFK] = " + val;

            val = MyCode.Utils.valNull(MyCode.Utils.ToDateString( record.EntryDate));
            keyValues += " and [EntryDate] = " + val;
            commaValues += ", " + val;
            commaFields += ", [EntryDate]";
            setFields += ", EntryDate = " + val;

            val = MyCode.Utils.valNull(record.Notes);
            commaValues += ", " + val;
            commaFields += ", [Notes]";
            setFields += ", Notes = " + val;

            val = MyCode.Utils.valNull(record.CreatedBy.ToString(), true);
            commaValues += ", " + val;
            commaFields += ", [CreatedBy]";
            setFields += ", [CreatedBy] = " + val;

            val = MyCode.Utils.valNull(MyCode.Utils.ToDateString( record.CreatedOn));
            commaValues += ", " + val;
            commaFields += ", [CreatedOn]";
            setFields += ", [CreatedOn] = " + val;

            // On insert, UpdatedBy and UpdatedOn are always the lowercase literal null, and
            // IsDeleted is always 0.
            val = "null";
            commaValues += ", " + val;
            commaFields += ", [UpdatedBy]";
            setFields += ", [UpdatedBy] = " + val;

            val = "null";
            commaValues += ", " + val;
            commaFields += ", [UpdatedOn]";
            setFields += ", [UpdatedOn] = " + val;

            val = "0";
            commaValues += ", " + val;
            commaFields += ", [IsDeleted]";
            setFields += ", [IsDeleted] = " + val;

            // Substring(2) removes the leading ", " from each list before the call to I.
            SqlDataReader reader = await MyCode.Utils.I("[MedicalProfile]", commaFields.Substring(2), commaValues.Substring(2), setFields.Substring(2), keyValues.Substring(5).Replace("']: [", "],"));
            return DTO.MedicalProfile(reader);
        }

        #endregion

        #region Update
        /// <summary>
        /// Here commaValues carries the EntryID condition and commaFields carries the SET
        /// assignments. A column is included only when its formatted text differs from the stored
        /// row.
        /// </summary>
        public static async Task<List<MedicalProfile>> UpdateMedicalProfile(MedicalProfile record)
        {
            await BusinessLogic.ValidateBeforePost(record, MyCode.Utils.CrudAction.Edit);

            string commaFields = "";
            string commaValues = "";
            string val = "";
            string oldValue = "";
            // The stored row must be loaded first. It gives the baseline for comparisons, and its
            // checks throw before anything is written.
            MedicalProfile original = await CRUD.GetCurrentMedicalProfile(record);

            val = MyCode.Utils.valNull(record.EntryID.ToString(CultureInfo.InvariantCulture),true);
            commaValues += " and [EntryID] = " + val;

            val = MyCode.Utils.valNull(record.NoncorporateFK.ToString(CultureInfo.InvariantCulture),true);
            oldValue = MyCode.Utils.valNull(original.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            // For example, stored MedicalItemFK 8 and incoming 9 add ", [MedicalItemFK] = 9"; an
            // equal value adds nothing.
            if (oldValue != val) commaFields += ", [NoncorporateFK] = " + val;

            val = MyCode.Utils.valNull(record.MedicalItemFK.ToString(CultureInfo.InvariantCulture),true);
            oldValue = MyCode.Utils.valNull(original.MedicalItemFK.ToString(CultureInfo.InvariantCulture), true);
            if (oldValue != val) commaFields += ", [MedicalItemFK] = " + val;

            val = MyCode.Utils.valNull(MyCode.Utils.ToDateString( record.EntryDate));
            oldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(original.EntryDate));
            if (oldValue != val) commaFields += ", EntryDate = " + val;

            val = MyCode.Utils.valNull(record.Notes);
            oldValue = MyCode.Utils.valNull(original.Notes);
            if (oldValue != val) commaFields += ", Notes = " + val;

            // UpdatedBy, UpdatedOn and IsDeleted are written only when the caller changed them on
            // the record.
            val = MyCode.Utils.valNull(record.UpdatedBy.ToString(), true);
            oldValue = MyCode.Utils.valNull(original.UpdatedBy.ToString(), true);
            if (oldValue != val) commaFields += ", [UpdatedBy] = " + val;

            val = MyCode.Utils.valNull(MyCode.Utils.ToDateString( record.UpdatedOn));
            oldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(original.UpdatedOn));
            if (oldValue != val) commaFields += ", [UpdatedOn] = " + val;

            val = MyCode.Utils.valNull(record.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = MyCode.Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (oldValue != val) commaFields += ", [IsDeleted] = " + val;

            // With no changed column, the method returns null and K is not called.
            if (commaFields == "") return null;

            SqlDataReader reader = await MyCode.Utils.K("[MedicalProfile]", commaFields.Substring(2), commaValues.Substring(5).Replace("']: [", "],"));
            return DTO.MedicalProfile(reader);
        }


        #endregion

        #region Delete
        public static async Task<int> DeleteMedicalProfile(MedicalProfile record)
        {
            await BusinessLogic.ValidateBeforePost(record, MyCode.Utils.CrudAction.Delete);

            string commaValues = "";
            string keyValue = "";
            // The row is loaded only so that its checks can throw and stop the delete; only
            // EntryID is used for the condition.
            MedicalProfile original = await CRUD.GetCurrentMedicalProfile(record);

            keyValue = record.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(keyValue)) keyValue = "null";
            commaValues += " and [EntryID] = " + keyValue;

            int reader = await MyCode.Utils.M("[MedicalProfile]", commaValues.Substring(5).Replace("']: [", "],"));
            return reader;
        }
        #endregion

        /// <summary>
        /// Performs checks in order: exactly one row, an equal SysRowVersion, then ownership when
        /// the editor differs from the creator. Returns the stored row.
        /// </summary>
        private static async Task<MedicalProfile> GetCurrentMedicalProfile(MedicalProfile record)
        {
            List<MedicalProfile> records = await CRUD.MedicalProfile(record.EntryID);
            if (records == null || records.Count != 1) throw new Exception("The record could not be found.");
            MedicalProfile original = records[0];
            if (original.SysRowVersion != record.SysRowVersion) throw new Exception("The record has been changed by another user. Please reload it and try again.");

            if (record.UpdatedBy.HasValue && original.CreatedBy.HasValue && original.CreatedBy.Value != record.UpdatedBy.Value)
            {
                // Any non-deleted config row for the updating user allows the edit without further
                // checks.
                List<Config> configs = await DTO.Config(" where [UserFK] = " + record.UpdatedBy.Value.ToString() + " and [IsDeleted] = 0");
                if (configs != null && configs.Count > 0) return original;

                // Missing session values become the literal null. The session id is quoted unless
                // null, and one row for the creator's EntryID is requested.
                List<UserData> users = await DTO.UserData("exec [UserData_Select] @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID = " + original.CreatedBy.Value.ToString() + ", @startRowIndex = " + 1.ToString() + ", @maximumRows = " + 1.ToString());
                // If the creator is not found, is inactive or is deleted, the permission function
                // is skipped and the edit is allowed.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // The scalar from dbo.CanEditRecordsOf(updater, creator) is read as text. A
                    // null table, no rows or "0" throw; anything else allows the edit.
                    DataTable table = await MyCode.Utils.GetDTAsync("select dbo.CanEditRecordsOf(" + record.UpdatedBy.Value.ToString() + ", " + original.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change a record created by another user.");
                    }
                }
            }
            return original;
        }


        public static async Task<List<MedicalProfile>> MedicalProfile(int EntryID)
        {
            // EntryID travels as a SqlParameter rather than as spliced text, and rows are read
            // from tbMedicalProfile.
            return DTO.MedicalProfile(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM tbMedicalProfile WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
