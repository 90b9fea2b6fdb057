/*
 * Reads school admission attachments through overloads that differ only in how the query is
 * narrowed, and creates or edits attachment types by building SQL fragments one field at a time.
 * SchoolAdmissionsAttachmentTD reloads one attachment by EntryID and rejects it when its
 * SysRowVersion differs from the caller's copy. It also checks whether the updater may change a
 * row someone else created, then returns the stored copy. SchoolAdmissionsAttachmentTypeEdit uses
 * the same pattern through CheckSchoolAdmissionsAttachmentTypeAccess, then writes only the columns
 * whose new SQL text differs from the stored text.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region SchoolAdmissionsAttachment

        /// <summary>
        /// Returns the stored row, not the argument, so callers compare against database values. It
        /// throws when the lookup yields anything but exactly one row, and when the row versions
        /// differ, so an edit based on a stale copy fails here.
        /// </summary>
        public static async Task<SchoolAdmissionsAttachment> SchoolAdmissionsAttachmentTD(SchoolAdmissionsAttachment SchoolAdmissionsAttachment)
        {
            List<SchoolAdmissionsAttachment> SchoolAdmissionsAttachments = await CRUD.SchoolAdmissionsAttachment(SchoolAdmissionsAttachment.EntryID);
            if (SchoolAdmissionsAttachments == null || SchoolAdmissionsAttachments.Count != 1) throw new Exception("لا تتوفر معلومات عن العنصر المختار");
            SchoolAdmissionsAttachment OldSchoolAdmissionsAttachment = SchoolAdmissionsAttachments[0];
            if (OldSchoolAdmissionsAttachment.SysRowVersion != SchoolAdmissionsAttachment.SysRowVersion) throw new Exception("تم تغيير العنصر المختار منذ اخر تحديث");
            // The ownership check runs only when UpdatedBy and the stored CreatedBy are both set
            // and name different people; editing your own row, or a row with no recorded creator,
            // skips it.
            if (SchoolAdmissionsAttachment.UpdatedBy != null && OldSchoolAdmissionsAttachment.CreatedBy != null && OldSchoolAdmissionsAttachment.CreatedBy.Value != SchoolAdmissionsAttachment.UpdatedBy.Value)
            {
                // If a CONFIG row with ID 23 exists for the updater, the check ends without
                // further queries; only when none is found are the session and role lookups made.
                List<Config> Managers = await DTO.Config("select top 1 INT_VALUE as A1 from CONFIG where CONFIG_ID=23 and EMP_ID = " + SchoolAdmissionsAttachment.UpdatedBy.Value.ToString());
                if (Managers == null || Managers.Count == 0)
                {
                    // Matches the creator against the current session's user entry and session ID;
                    // if no active, undeleted row comes back, the role check is skipped and the
                    // stored row is returned.
                    List<UserData> Users = await DTO.UserData("select isnull(ISACTIVE,0) as B1,ISDELETED as B2 from USERPROFILE Join EMP on USERPROFILE.ENTRYID=EMP.USERP_ID where USERPROFILE.ENTRYID=" + Utils.GetSessionValue(Sessions.UserEntryID) + " and SESSIONID='" + Utils.GetSessionValue(Sessions.SessionID) + "' and EMP_ID=" + OldSchoolAdmissionsAttachment.CreatedBy.Value.ToString() + " and ISACTIVE= " + 1.ToString() + " and ISDELETED<> " + 1);
                    if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                    {
                        // Throws when the updater has no AUTH row joined to a ROLE owned by the
                        // creator, or when the first column equals a fixed text.
                        DataTable Result = await Utils.GetDTAsync("select ISNULL(convert(nvarchar, AUTH.ENTRYID), '') as A1 from AUTH Join ROLE ON AUTH.ROLE_ID=ROLE.ENTRYID where AUTH.EMP_ID= " + SchoolAdmissionsAttachment.UpdatedBy.Value.ToString() + " and ROLE.EMP_ID=" + OldSchoolAdmissionsAttachment.CreatedBy.Value.ToString() + " ");
                        if (Result == null || Result.Rows.Count == 0 || Result.Rows[0][0].ToString() == "غير محدد") throw new Exception("ليس مسموح لك التعديل على سجلات المستخدمين الاخرين");
                        Result = null;
                    }
                    Users = null;
                }
                Managers = null;
            }
            return OldSchoolAdmissionsAttachment;
        }
        /// <summary>
        /// Returns the default first page of all attachments with an empty language argument.
        /// </summary>
        public static async Task<List<SchoolAdmissionsAttachment>> SchoolAdmissionsAttachment()
        {
            return DTO.SchoolAdmissionsAttachment(await Utils.V(Models.SchoolAdmissionsAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<SchoolAdmissionsAttachment>> SchoolAdmissionsAttachment(int EntryID)
        {
            // Appends an EntryID condition to the default page query, formatted with the invariant
            // culture so it is digits with at most a leading minus sign.
            return DTO.SchoolAdmissionsAttachment(await Utils.V(Models.SchoolAdmissionsAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault) + " WHERE SCHOOLADMISSIONSATTACHMENT.ENTRYID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        public static async Task<List<SchoolAdmissionsAttachment>> SchoolAdmissionsAttachment(string ID, string Text)
        {
            int ParsedID;
            // An ID of "null" in any case skips the parse and reaches the procedure as "@ID=null";
            // any other ID must parse as an int, and Text may hold at most 250 characters, so a
            // 300-character Text throws.
            if (ID.ToLower() != "null" && !int.TryParse(ID, out ParsedID)) throw new Exception("المعرف يجب ان يكون رقما");
            if (Text.ToLower() != "null" && Text.Length > 250) throw new Exception("النص اطول من المسموح");
            return DTO.SchoolAdmissionsAttachment(await Utils.V("EXEC SCHOOLADMISSIONSATTACHMENT_LOOKUP @ID=" + ID + ", @TEXT=" + Utils.SingleQuotesExceptNull(Text)));
        }
        public static async Task<List<SchoolAdmissionsAttachment>> SchoolAdmissionsAttachment(string LangID, int PageNumber, int RowperPage)
        {
            return DTO.SchoolAdmissionsAttachment(await Utils.V(Models.SchoolAdmissionsAttachment.ALL(LangID, PageNumber, RowperPage)));
        }
        public static async Task<List<SchoolAdmissionsAttachment>> SchoolAdmissionsAttachment(string LangID, string FieldName, int FieldValue, int PageNumber, int RowperPage)
        {
            // FieldName must start with a letter or underscore and continue with letters, digits,
            // underscores or dots, so "Student.ClassID" passes and "Class ID" throws.
            if (!string.IsNullOrEmpty(FieldName) && !Regex.IsMatch(FieldName, @"^[A-Za-z_][A-Za-z0-9_\.]*$")) throw new Exception("اسم الحقل غير صالح");
            return DTO.SchoolAdmissionsAttachment(await Utils.V(Models.SchoolAdmissionsAttachment.ALL(LangID, PageNumber, RowperPage) + " WHERE " + FieldName + "=" + FieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        public static async Task<List<SchoolAdmissionsAttachment>> SchoolAdmissionsAttachment(string LangID, int PageNumber, int RowperPage, string Where)
        {
            // IsFilterCondition must accept the caller's text before it is appended verbatim to
            // the query.
            if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
            return DTO.SchoolAdmissionsAttachment(await Utils.V(Models.SchoolAdmissionsAttachment.ALL(LangID, PageNumber, RowperPage) + Where));
        }

        #endregion

        #region SchoolAdmissionsAttachmentType

        /// <summary>
        /// Builds four parallel fragments from each value: a column list, a value list, a
        /// column=value list and a match condition holding only the type name. UpdatedBy and
        /// UpdatedOn are always null and IsDeleted is always 0 on create, whatever the argument
        /// carries.
        /// </summary>
        public static async Task<List<SchoolAdmissionsAttachmentType>> SchoolAdmissionsAttachmentTypeCreate(SchoolAdmissionsAttachmentType SchoolAdmissionsAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(SchoolAdmissionsAttachmentType, Utils.CrudAction.Create);
            string Columns = "";
            string Where = "";
            string Value = "";
            string Values = "";
            string Pairs = "";

            // Every fragment starts with a separator, ", " or " and ", so the final Substring(2)
            // and Substring(5) cut exactly that first separator; a new field must follow the same
            // prefix.
            Value = Utils.valNull(SchoolAdmissionsAttachmentType.SchoolAdmissionsAttachmentTypeName);
            Where += " and SCHOOLADMISSIONSATTACHMENTTYPENAME=" + Value;
            Values += ", " + Value;
            Columns += ", SCHOOLADMISSIONSATTACHMENTTYPENAME";
            Pairs += ", SCHOOLADMISSIONSATTACHMENTTYPENAME=" + Value;

            Value = Utils.valNull(SchoolAdmissionsAttachmentType.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Values += ", " + Value;
            Columns += ", ISREQUIRED";
            Pairs += ", ISREQUIRED=" + Value;

            Value = Utils.valNull(SchoolAdmissionsAttachmentType.CreatedBy.ToString(), true);
            Values += ", " + Value;
            Columns += ", CREATEDBY";
            Pairs += ", CREATEDBY=" + Value;

            Value = Utils.valNull(Utils.ToDateString(SchoolAdmissionsAttachmentType.CreatedOn));
            Values += ", " + Value;
            Columns += ", CREATEDON";
            Pairs += ", CREATEDON=" + Value;

            Value = "null";
            Values += ", " + Value;
            Columns += ", UPDATEDBY";
            Pairs += ", UPDATEDBY=" + Value;

            Value = "null";
            Values += ", " + Value;
            Columns += ", UPDATEDON";
            Pairs += ", UPDATEDON=" + Value;

            Value = "0";
            Values += ", " + Value;
            Columns += ", ISDELETED";
            Pairs += ", ISDELETED=" + Value;

            // The Replace turns "=null" into " is null", so a null name gives the condition
            // "SCHOOLADMISSIONSATTACHMENTTYPENAME is null" instead of an equality with null.
            return DTO.SchoolAdmissionsAttachmentType(await Utils.I("SCHOOLADMISSIONSATTACHMENTTYPE", Columns.Substring(2), Values.Substring(2), Pairs.Substring(2), Where.Substring(5).Replace("=null", " is null")));
        }
        public static async Task<List<SchoolAdmissionsAttachmentType>> SchoolAdmissionsAttachmentTypeEdit(SchoolAdmissionsAttachmentType SchoolAdmissionsAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(SchoolAdmissionsAttachmentType, Utils.CrudAction.Edit);
            string Sets = "";
            string Where = "";
            string NewValue = "";
            string OldValue = "";
            // The stored row comes from the access check, which throws on a version mismatch or a
            // refused cross-user edit before any comparison is made.
            SchoolAdmissionsAttachmentType OldSchoolAdmissionsAttachmentType = await CRUD.CheckSchoolAdmissionsAttachmentTypeAccess(SchoolAdmissionsAttachmentType);

            NewValue = Utils.valNull(SchoolAdmissionsAttachmentType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Where += " and ENTRYID=" + NewValue;

            NewValue = Utils.valNull(SchoolAdmissionsAttachmentType.SchoolAdmissionsAttachmentTypeName);
            OldValue = Utils.valNull(OldSchoolAdmissionsAttachmentType.SchoolAdmissionsAttachmentTypeName);
            if (NewValue != OldValue) Sets += ", SCHOOLADMISSIONSATTACHMENTTYPENAME=" + NewValue;

            NewValue = Utils.valNull(SchoolAdmissionsAttachmentType.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OldSchoolAdmissionsAttachmentType.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) Sets += ", ISREQUIRED=" + NewValue;

            NewValue = Utils.valNull(SchoolAdmissionsAttachmentType.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(OldSchoolAdmissionsAttachmentType.UpdatedBy.ToString(), true);
            if (NewValue != OldValue) Sets += ", UPDATEDBY=" + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(SchoolAdmissionsAttachmentType.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(OldSchoolAdmissionsAttachmentType.UpdatedOn));
            if (NewValue != OldValue) Sets += ", UPDATEDON=" + NewValue;

            NewValue = Utils.valNull(SchoolAdmissionsAttachmentType.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OldSchoolAdmissionsAttachmentType.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) Sets += ", ISDELETED=" + NewValue;

            // Returns null, not an empty list, when no column differs, so nothing is sent and
            // callers must handle null.
            if (Sets == "") return null;
            return DTO.SchoolAdmissionsAttachmentType(await Utils.K("SCHOOLADMISSIONSATTACHMENTTYPE", Sets.Substring(2), Where.Substring(5).Replace("=null", " is null")));
        }

        #endregion
    }
}
