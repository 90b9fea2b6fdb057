/*
 * Adds, updates and removes PatientCareAttachmentType rows and provides several lookups, each by
 * building SQL text, passing it to a Utils helper and mapping the reader through
 * DTO.PatientCareAttachmentType. Every write awaits BusinessLogic.ValidateBeforePost first.
 * UpdateRecord and RemoveRecord then call GetRecordDetail, which reloads the stored row through
 * the integer overload and throws on a missing row, a SysRowVersion mismatch or a failed
 * cross-user check. AddRecord and UpdateRecord build comma-prefixed text column by column and trim
 * the separators just before the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<PatientCareAttachmentType>> AddRecord(PatientCareAttachmentType value)
        {
            await  BusinessLogic.ValidateBeforePost(value, Utils.CrudAction.Create);
            string where = "";
            string fields = "";
            string values = "";
            string TilleYes = "";
            string FieldName = "";
            // Only the name goes into where, so the condition sent with the insert is the name
            // match alone.
            FieldName = Utils.valNull(value.PatientCareAttachmentTypeName);
            where += @" and PatientCareAttachmentTypeName = " +FieldName;
            values += @", " + FieldName;
            fields += ", [PatientCareAttachmentTypeName]";
            TilleYes += @", [PatientCareAttachmentTypeName] = " + FieldName;
            FieldName = Utils.valNull(value.IsRequired.ToString(CultureInfo.InvariantCulture),true);
            values += @", " + FieldName;
            fields += ", [IsRequired]";
            TilleYes += @", [IsRequired] = " + FieldName;
            FieldName = Utils.valNull(value.CreatedBy.ToString(),true);
            values += @", " + FieldName;
            fields += ", [CreatedBy]";
            TilleYes += @", [CreatedBy] = " + FieldName;
            FieldName = Utils.valNull(Utils.ToDateString(value.CreatedOn));
            values += @", " + FieldName;
            fields += ", [CreatedOn]";
            TilleYes += @", [CreatedOn] = " + FieldName;
            // UpdatedBy, UpdatedOn and IsDeleted ignore the incoming value, so every added row
            // starts with no update values and IsDeleted 0.
            FieldName = @"NULL";
            values += @", " + FieldName;
            fields += ", [UpdatedBy]";
            TilleYes += @", [UpdatedBy] = " + FieldName;
            FieldName = @"NULL";
            values += @", " + FieldName;
            fields += ", [UpdatedOn]";
            TilleYes += @", [UpdatedOn] = " + FieldName;
            FieldName = @"0";
            values += @", " + FieldName;
            fields += ", [IsDeleted]";
            TilleYes += @", [IsDeleted] = " + FieldName;
  
            // Substring(2) drops each list's leading ", " and Substring(5) drops the condition's
            // leading " and ". Every occurrence of the literal "@i/nx" is then removed from the
            // condition.
            SqlDataReader dr = await Utils.I("PatientCareAttachmentType", fields.Substring(2), values.Substring(2), TilleYes.Substring(2), where.Substring(5).Replace("@i/nx",""));
            return DTO.PatientCareAttachmentType(dr);
        }
        public async static Task<List<PatientCareAttachmentType>> UpdateRecord(PatientCareAttachmentType value)
        {
            await  BusinessLogic.ValidateBeforePost(value, Utils.CrudAction.Edit);

            string ChangedFields = "";
            string where = "";
            string BeforeValue = "";
            string FieldName = "";
            // Reloading first means a stale SysRowVersion or a forbidden cross-user change throws
            // before any SET text exists. The returned row is the baseline for the comparisons.
            PatientCareAttachmentType before = await GetRecordDetail(value);

            FieldName = Utils.valNull(value.EntryID.ToString(CultureInfo.InvariantCulture),true);
            where += @" and EntryID = " + FieldName;
            FieldName = Utils.valNull(value.PatientCareAttachmentTypeName);
            BeforeValue = Utils.valNull(before.PatientCareAttachmentTypeName);
            // A column is written only when its valNull text changed. For example, IsRequired
            // going from False to True adds ", [IsRequired] = " followed by the new text.
            // CreatedBy and CreatedOn are never compared, so they are never updated.
            if (FieldName != BeforeValue) ChangedFields += @", [PatientCareAttachmentTypeName] = " + FieldName;
            FieldName = Utils.valNull(value.IsRequired.ToString(CultureInfo.InvariantCulture),true);
            BeforeValue = Utils.valNull(before.IsRequired.ToString(CultureInfo.InvariantCulture),true);
            if (FieldName != BeforeValue) ChangedFields += @", [IsRequired] = " + FieldName;
            FieldName = Utils.valNull(value.UpdatedBy.ToString(),true);
            BeforeValue = Utils.valNull(before.UpdatedBy.ToString(),true);
            if (FieldName != BeforeValue) ChangedFields += @", [UpdatedBy] = " + FieldName;
            FieldName = Utils.valNull(Utils.ToDateString(value.UpdatedOn));
            BeforeValue = Utils.valNull(Utils.ToDateString(before.UpdatedOn));
            if (FieldName != BeforeValue) ChangedFields += @", [UpdatedOn] = " + FieldName;
            FieldName = Utils.valNull(value.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
            BeforeValue = Utils.valNull(before.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
            if (FieldName != BeforeValue) ChangedFields += @", [IsDeleted] = " + FieldName;
            // When nothing changed, the method returns null rather than an empty list.
            if (ChangedFields == "") return null;
            SqlDataReader dr = await Utils.K("PatientCareAttachmentType", ChangedFields.Substring(2), where.Substring(5).Replace("@i/nx",""));
            return DTO.PatientCareAttachmentType(dr);
        }
        public async static Task<int> RemoveRecord(PatientCareAttachmentType value)
        {
            await  BusinessLogic.ValidateBeforePost(value, Utils.CrudAction.Delete);
            string strKeyField = "";
            string where = "";
            // GetRecordDetail runs only for its checks; the delete condition uses value.EntryID.
            PatientCareAttachmentType before = await GetRecordDetail(value);
            strKeyField = (value.EntryID).ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strKeyField)) strKeyField = "NULL";      
            where += @" and EntryID = " + strKeyField;

            // Returns whatever int Utils.M yields for the EntryID condition.
            int RecordsAffected = await Utils.M("PatientCareAttachmentType", where.Substring(5).Replace("@i/nx",""));
            return RecordsAffected;
        }
        /// <summary>
        /// Throws unless exactly one stored row has value.EntryID and the same SysRowVersion. When
        /// UpdatedBy and the stored CreatedBy are both set and differ, the steps below may also
        /// throw.
        /// </summary>
        private async static Task<PatientCareAttachmentType> GetRecordDetail(PatientCareAttachmentType value)
        {
            List<PatientCareAttachmentType> values = await CRUD.PatientCareAttachmentType(value.EntryID);
            if (values == null || values.Count != 1) throw new Exception(@"Patient Care Attachment Type data not found in database.");
            PatientCareAttachmentType serverData = values[0];
            if (serverData.SysRowVersion != value.SysRowVersion) throw new Exception(@"Live data is either deleted or modified by another user.");
            if (value.UpdatedBy != null && serverData.CreatedBy != null && serverData.CreatedBy.Value != value.UpdatedBy.Value)
            {
                // A Config row of type 'Language' whose Value equals the updating user id skips
                // all the remaining checks.
                List<Config> language = await DTO.Config(@"SELECT * FROM Config WHERE ConfigTypeName = 'Language' AND Value = " +value.UpdatedBy.Value + @" ");
                if (language == null || language.Count == 0)
                {
                    List<UserData> users = await DTO.UserData(@"SELECT * FROM [User] WHERE 1=1 AND EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, @"NULL") + @" AND SessionID = " + Utils.GetSessionValue(Sessions.SessionID, @"NULL") + @" AND UserEntryID = " + serverData.CreatedBy.Value + @" AND IsActive = " + 1.ToString() + @" AND IsDeleted = " + 0.ToString());
                    // Only an active, undeleted user row leads on to the Language query; otherwise
                    // the stored row is returned.
                    if (users != null && users.Count > 0 && users[0].IsActive == true && users[0].IsDeleted == false)
                    {
                        DataTable check = await Utils.GetDTAsync(@"SELECT Abbreviation FROM [Language] WHERE IsDeleted = 0 AND EntryID = " + value.UpdatedBy.Value + @", " + serverData.CreatedBy.Value + @"");
                        // No row, or a first column reading "0", throws the language message. Any
                        // other result lets the change go on.
                        if (check == null || check.Rows.Count == 0 || check.Rows[0][0].ToString() == @"0")
                        {
                            throw new Exception(@"You can not see records which are created in other language. You need to change language and make the record in your language, and then you can see.");
                        }
                        check = null;
                    }
                    users = null;
                }
                language = null;
            }
            return serverData;
        }
        public async static Task<List<PatientCareAttachmentType>> PatientCareAttachmentType(int value)
        {
            // The id is formatted in the invariant culture. GetRecordDetail depends on this
            // returning one row for an existing id.
            SqlDataReader dr = await Utils.V("SELECT * FROM [PatientCareAttachmentType] WHERE [EntryID] = " + value.ToString(CultureInfo.InvariantCulture));
            return DTO.PatientCareAttachmentType(dr);
        }
        public async static Task<List<PatientCareAttachmentType>> PatientCareAttachmentType(string value)
        {
            // The text "null", in any letter case, asks for rows whose name IS NULL and skips the
            // 150-character limit. Other text longer than 150 characters throws before any query;
            // shorter text is compared through SingleQuotesExceptNull.
            if (value.ToLower() != "null" && value.Length > 150)
            {
                throw new Exception(@"Patient Care Attachment Type Name can not be more than 150 characters.");
            }
            SqlDataReader dr = await Utils.V("[PatientCareAttachmentType] WHERE [PatientCareAttachmentTypeName]" + (value.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(value)));
            return DTO.PatientCareAttachmentType(dr);
        }
        public async static Task<List<PatientCareAttachmentType>> PatientCareAttachmentType(string search, int page, int pageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PatientCareAttachmentType.ALL(search, page, pageSize));
            return DTO.PatientCareAttachmentType(dr);
        }
        public async static Task<List<PatientCareAttachmentType>> PatientCareAttachmentType()
        {
            // First page with an empty search, a fixed page number of 1 and a fixed page size of
            // 25.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PatientCareAttachmentType.ALL("",1,25));
            return DTO.PatientCareAttachmentType(dr);
        }
    }
    
}
