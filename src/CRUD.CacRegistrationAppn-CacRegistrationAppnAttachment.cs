/*
 * Backs the create, edit and delete actions for CacRegistrationAppnAttachment rows, as passed to
 * BusinessLogic.ValidateBeforePost, along with a filtered CacRegistrationAppn listing. Each method
 * builds SQL text, hands it to a Utils helper and maps the returned reader through DTO. New builds
 * parallel column, value, assignment and match-condition lists from the posted object and sends
 * all of them to Utils.I. Edit and Delete first call Post, which reloads the stored row by
 * EntryID, requires the SysRowVersion to match and, when the editor is not the creator, applies an
 * approval check. Edit then sends only the fields whose formatted value differs from the stored
 * row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CacRegistrationAppn>> CacRegistrationAppn(String Filters, int PageNumber = 0, int PageSize = 25, String AdditionalClause = "")
        {
            // AdditionalClause is appended as raw text after the ALL query, so it is refused with
            // an exception unless IsFilterCondition accepts it.
            if (!IsFilterCondition(AdditionalClause)) throw new Exception("Invalid filter");
            var DataSet = await Utils.V(ErpWeb.Services.Models.CacRegistrationAppn.ALL(Filters, PageNumber, PageSize) + AdditionalClause);
            List<CacRegistrationAppn> JsonData = DTO.CacRegistrationAppn(DataSet);
            return JsonData;
        }

        //===============================================================================================================================================
        public static async Task<List<CacRegistrationAppnAttachment>> CacRegistrationAppnAttachment(int CacRegistrationAppnAttachmentPK)
        {
            // Looks up one attachment by its integer EntryID; InvariantCulture keeps the number as
            // plain digits, so 42 gives "... where EntryID = 42". Post depends on this returning
            // exactly one row.
            var DataSet = await Utils.V($@"{String.Concat(" select * from CACRegistrationAppnAttachment where EntryID = ", CacRegistrationAppnAttachmentPK.ToString(CultureInfo.InvariantCulture))}");
            List<CacRegistrationAppnAttachment> JsonData = DTO.CacRegistrationAppnAttachment(DataSet);
            return JsonData;
        }

        //===============================================================================================================================================
        public static async Task<List<CacRegistrationAppnAttachment>> CacRegistrationAppnAttachmentList()
        {
            // Reads the first page using the shared Utils default page number and size, with an
            // empty filter.
            var DataSet = await Utils.V(ErpWeb.Services.Models.CacRegistrationAppnAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<CacRegistrationAppnAttachment> JsonData = DTO.CacRegistrationAppnAttachment(DataSet);
            return JsonData;
        }

        //===============================================================================================================================================
        public static async Task<List<CacRegistrationAppnAttachment>> New(CacRegistrationAppnAttachment PostedData)
        {
            //Exit if the Post filling up the refelections failed somehow
            await BusinessLogic.ValidateBeforePost(PostedData, Utils.CrudAction.Create);

            // Every field below is appended with a leading ", " (or " AND " for the condition),
            // and Substring(2) and Substring(5) in the final call strip those prefixes, so these
            // strings must start empty.
            String Fnames = "";
            String Fvalues = "";

            // QV holds the current field's formatted SQL value. Updates collects "Column = value"
            // pairs and ParamValues collects the match condition.
            String QV = "";
            String Updates = "";
            String ParamValues = "";

            // Numeric fields pass true as the second valNull argument; text and date fields such
            // as Filename and CreatedOn do not. Keep that split when adding a column.
            QV = Utils.valNull(PostedData.CacRegistrationAppnFK.ToString(CultureInfo.InvariantCulture), true);
            Fnames += $@", CacRegistrationAppnFK";
            Fvalues += $@", {QV}";

            Updates += $@", CacRegistrationAppnFK = {QV}";
            // Only this key and Filename go into the condition string passed to Utils.I. The
            // remaining columns appear only in the value and assignment lists.
            ParamValues += $@" AND CacRegistrationAppnFK = {QV}";


            QV = Utils.valNull(PostedData.Filename);
            Fnames += $@", Filename";
            Fvalues += $@", {QV}";

            Updates += $@", Filename = {QV}";
            ParamValues += $@" AND Filename = {QV}";


            QV = Utils.valNull(PostedData.FileSize.ToString(), true);
            Fnames += $@", FileSize";
            Fvalues += $@", {QV}";

            Updates += $@", FileSize = {QV}";


            QV = Utils.valNull(PostedData.MimeType);
            Fnames += $@", MimeType";
            Fvalues += $@", {QV}";

            Updates += $@", MimeType = {QV}";


            QV = Utils.valNull(PostedData.Notes);
            Fnames += $@", Notes";
            Fvalues += $@", {QV}";

            Updates += $@", Notes = {QV}";


            QV = Utils.valNull(PostedData.AttachmentType.ToString(), true);
            Fnames += $@", AttachmentType";
            Fvalues += $@", {QV}";

            Updates += $@", AttachmentType = {QV}";


            QV = Utils.valNull(PostedData.CreatedBy.ToString(), true);
            Fnames += $@", CreatedBy";
            Fvalues += $@", {QV}";

            Updates += $@", CreatedBy = {QV}";


            // Dates are turned into text by Utils.ToDateString before valNull, without the numeric
            // flag.
            QV = Utils.valNull(Utils.ToDateString(PostedData.CreatedOn));
            Fnames += $@", CreatedOn";
            Fvalues += $@", {QV}";

            Updates += $@", CreatedOn = {QV}";


            // A new row starts with UpdatedBy and UpdatedOn set to the SQL literal null and
            // IsDeleted set to 0, whatever the posted object carries.
            QV = "null";
            Fnames += $@", UpdatedBy";
            Fvalues += $@", {QV}";

            Updates += $@", UpdatedBy = {QV}";


            QV = "null";
            Fnames += $@", UpdatedOn";
            Fvalues += $@", {QV}";

            Updates += $@", UpdatedOn = {QV}";


            QV = "0";
            Fnames += $@", IsDeleted";
            Fvalues += $@", {QV}";

            Updates += $@", IsDeleted = {QV}";


            // Example: Fnames ", CacRegistrationAppnFK, Filename, ..." loses its first two
            // characters to start at "CacRegistrationAppnFK". ParamValues " AND
            // CacRegistrationAppnFK = 7 AND Filename = ..." loses five characters (space, AND,
            // space) to start at "CacRegistrationAppnFK = 7".
            var DataSet = await Utils.I("CACRegistrationAppnAttachment", Fnames.Substring(2), Fvalues.Substring(2), Updates.Substring(2), ParamValues.Substring(5));
            var JsonData = DTO.CacRegistrationAppnAttachment(DataSet);
            return JsonData;
        }

        //===============================================================================================================================================
        public static async Task<List<CacRegistrationAppnAttachment>> Edit(CacRegistrationAppnAttachment PostedData)
        {
            //Exit if the Post filling up the refelections failed somehow
            await BusinessLogic.ValidateBeforePost(PostedData, Utils.CrudAction.Edit);

            String QV = "";
            String FieldAndValues = "";
            String ParamValues = "";

            // Post runs before any comparison and throws on a missing row, a stale SysRowVersion
            // or a refused approval check, so nothing is written in those cases. Its result is the
            // stored row used as the baseline for the diff.
            var rO = await Post(PostedData);
            CacRegistrationAppnAttachment ExistingData = rO;
            rO = null;

            // EntryID identifies the row to change and goes only into the condition, never into
            // the assignment list.
            QV = Utils.valNull(PostedData.EntryID.ToString(CultureInfo.InvariantCulture), true);
            ParamValues = ParamValues + $@" AND EntryID = {QV}";
            QV = Utils.valNull(PostedData.CacRegistrationAppnFK.ToString(CultureInfo.InvariantCulture), true);
            String ExistingValue = Utils.valNull(ExistingData.CacRegistrationAppnFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides pass through the same valNull call before comparing, so a field is
            // written only when its SQL text differs. For example, a posted FileSize of 1024
            // against a stored 1024 adds nothing.
            if (QV != ExistingValue)
                FieldAndValues = FieldAndValues + $@", CacRegistrationAppnFK = {QV}";


            QV = Utils.valNull(PostedData.Filename);
            ExistingValue = Utils.valNull(ExistingData.Filename);
            if (QV != ExistingValue)
                FieldAndValues = FieldAndValues + $@", Filename = {QV}";


            QV = Utils.valNull(PostedData.FileSize.ToString(), true);
            ExistingValue = Utils.valNull(ExistingData.FileSize.ToString(), true);
            if (QV != ExistingValue)
                FieldAndValues = FieldAndValues + $@", FileSize = {QV}";


            QV = Utils.valNull(PostedData.MimeType);
            ExistingValue = Utils.valNull(ExistingData.MimeType);
            if (QV != ExistingValue)
                FieldAndValues = FieldAndValues + $@", MimeType = {QV}";


            QV = Utils.valNull(PostedData.Notes);
            ExistingValue = Utils.valNull(ExistingData.Notes);
            if (QV != ExistingValue)
                FieldAndValues = FieldAndValues + $@", Notes = {QV}";


            QV = Utils.valNull(PostedData.AttachmentType.ToString(), true);
            ExistingValue = Utils.valNull(ExistingData.AttachmentType.ToString(), true);
            if (QV != ExistingValue)
                FieldAndValues = FieldAndValues + $@", AttachmentType = {QV}";


            // CreatedBy and CreatedOn are not compared, so an edit never changes them.
            QV = Utils.valNull(PostedData.UpdatedBy.ToString(), true);
            ExistingValue = Utils.valNull(ExistingData.UpdatedBy.ToString(), true);
            if (QV != ExistingValue)
                FieldAndValues = FieldAndValues + $@", UpdatedBy = {QV}";


            QV = Utils.valNull(Utils.ToDateString(PostedData.UpdatedOn));
            ExistingValue = Utils.valNull(Utils.ToDateString(ExistingData.UpdatedOn));
            if (QV != ExistingValue)
                FieldAndValues = FieldAndValues + $@", UpdatedOn = {QV}";


            QV = Utils.valNull(PostedData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            ExistingValue = Utils.valNull(ExistingData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (QV != ExistingValue)
                FieldAndValues = FieldAndValues + $@", IsDeleted = {QV}";


            // When no field differs, Utils.K is not called and the method returns null rather than
            // an empty list, so callers must handle null.
            if (!string.IsNullOrEmpty(FieldAndValues))
            {
                var DataSet = await Utils.K("CACRegistrationAppnAttachment", FieldAndValues.Substring(2), ParamValues.Substring(5));
                var JsonData = DTO.CacRegistrationAppnAttachment(DataSet);
                return JsonData;
            }
            return null;
        }

        //===============================================================================================================================================
        public static async Task<int> Delete(CacRegistrationAppnAttachment PostedData)
        {
            //Exit if the Post filling up the refelections failed somehow
            await BusinessLogic.ValidateBeforePost(PostedData, Utils.CrudAction.Delete);

            String ParamValues = "";
            String Val = "";

            // Post is called only for its checks (row exists, version matches, approval rule); the
            // returned row is not used afterwards.
            var rO = await Post(PostedData);
            CacRegistrationAppnAttachment ExistingData = rO;
            rO = null;

            Val = PostedData.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Val))
            {
                Val = "null";
            }
            ParamValues = ParamValues + $@" AND EntryID = {Val}";
            // Utils.M receives the table name and the condition "EntryID = n" with the leading "
            // AND " stripped, and its integer result is returned unchanged.
            var JsonData = await Utils.M("CACRegistrationAppnAttachment", ParamValues.Substring(5));
            return JsonData;
        }

        //===============================================================================================================================================
        public static async Task<CacRegistrationAppnAttachment> Post(CacRegistrationAppnAttachment PostedData)
        {
            // Loads the stored row by EntryID. A null list or any count other than one throws
            // before any other check, so duplicates are refused like missing rows.
            var DataList = await CacRegistrationAppnAttachment(PostedData.EntryID);
            if (DataList == null || DataList.Count != 1) throw new Exception("Invalid input");
            var CurrentDbVersion = DataList[0];
            // Optimistic concurrency: the posted SysRowVersion must equal the stored one, so a
            // caller holding an older copy is refused.
            if (CurrentDbVersion.SysRowVersion != PostedData.SysRowVersion) throw new Exception("Not same RowVersion. The record might have been updated before you got here.");

            // The approval chain runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ. A creator editing their own row, or a missing value on either side,
            // skips it.
            if (PostedData.UpdatedBy != null && CurrentDbVersion.CreatedBy != null && CurrentDbVersion.CreatedBy.Value != PostedData.UpdatedBy.Value)
            {
                // First gate: if a Config row exists whose EntryID equals the updater and whose
                // maker-checker statuses are both 1, no further checks are made.
                var Config_DT = await DTO.Config("Select Top 1 * from Config where EntryID = " + PostedData.UpdatedBy.Value.ToString() + " and MakerCheckerStatus = 1 and MakerCheckerCommitStatus = 1");
                if (Config_DT == null || Config_DT.Count == 0)
                {
                    // Otherwise looks for the creator among active group members whose governor is
                    // the session user or whose EntryID matches the session ID value. Only a
                    // found, active, non-deleted user leads to the approval lookup; with no such
                    // user the row is returned.
                    var User_DT = await DTO.UserData("Select  Top 1 Users.* from GroupMember Inner Join Groups On Groups.EntryID = GroupMember.GroupFK Inner Join Email on Email.EntryID = Groups.RecipientEmailFK INNER JOIN Role on Role.EntryID = GroupMember.RoleFK Inner JOIN Users On Users.EntryID=GroupMember.UserFK " + " WHERE  (Users.GovernorFK =" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " or Users.EntryID = " + Utils.GetSessionValue(Sessions.SessionID, "null") + ") " + " and Users.EntryID = " + CurrentDbVersion.CreatedBy.Value.ToString() + " AND (Role.Role is not null or Role.Role !='') and GroupMember.IsActive=" + 1.ToString() + " and Users.IsActive = " + 1.ToString());
                    if (User_DT != null && User_DT.Count > 0 && User_DT[0].IsActive == true && User_DT[0].IsDeleted == false)
                    {
                        var ApprovedEntryByOtherPerson = await Utils.GetDTAsync($"Select 1 from ApprovedEntryMaster where ApprovedByUserFK = {PostedData.UpdatedBy.Value.ToString()} and EntryByUserFK = {CurrentDbVersion.CreatedBy.Value.ToString()} and IsFullyApproved = {1.ToString()}", false, "", "");
                        // With that user found, ApprovedEntryMaster must hold a fully approved row
                        // naming the updater as approver and the creator as entry user, and its
                        // first column must not read "0"; otherwise the edit is refused.
                        if (ApprovedEntryByOtherPerson == null || ApprovedEntryByOtherPerson.Rows.Count == 0 || ApprovedEntryByOtherPerson.Rows[0][0].ToString() == "0")
                            throw new Exception("Edit Not allowed");
                        else
                            ApprovedEntryByOtherPerson = null;
                    }
                    User_DT = null;
                }
            }
            // The stored row, not the posted one, is returned so that Edit can diff against it.
            return CurrentDbVersion;
        }
    }
}
