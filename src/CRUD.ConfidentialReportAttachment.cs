/*
 * Reads and writes confidential report attachment rows and attachment type rows. Each method
 * builds SQL text, passes it to a MyCode.Utils helper, and turns the result into a list through
 * DTO. Most reads wrap Models.ConfidentialReportAttachment.ALL with a search, paging and extra
 * condition text. Other reads select by EntryID, or by report ID and file name.
 * GetConfidentialReportAttachmentForEdit checks the stored row's SysRowVersion and the creator
 * before it returns the row. The type create method builds column, value, assignment and match
 * lists for MyCode.Utils.I. The type edit method gets the stored row from CheckDeletePermission
 * and sends only the changed fields to MyCode.Utils.K.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // *** generated code begin***

        #region Entity 'ConfidentialReportAttachment'

        public static async Task<List<ConfidentialReportAttachment>> ConfidentialReportAttachment()
        {
            // Empty search, default page number and default page size; ALL takes its arguments as
            // search, page number, page size.
            return DTO.ConfidentialReportAttachment(await MyCode.Utils.V(Models.ConfidentialReportAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<ConfidentialReportAttachment>> ConfidentialReportAttachment(int entryID)
        {
            // The invariant culture keeps the number as plain digits inside the SQL; the list is
            // empty when no row has this EntryID.
            return DTO.ConfidentialReportAttachment(await MyCode.Utils.V($@"select * from ConfidentialReportAttachment where EntryID={entryID.ToString(CultureInfo.InvariantCulture)}"));
        }
        public static async Task<List<ConfidentialReportAttachment>> ConfidentialReportAttachment(string reportID, string search)
        {
            // The text "null" in any letter case stands for SQL NULL. Any other reportID must
            // parse as an int because it is put into the query unquoted.
            if (reportID.ToLower() != "null" && !int.TryParse(reportID, out int _))
                throw new Exception("Invalid report ID.");
            // A search over 250 characters is rejected unless it is the "null" marker.
            if (search.ToLower() != "null" && search.Length > 250)
                throw new Exception("Search text is too long.");

            // Both conditions are exact matches. Example: reportID "12" and search "null" give
            // "ConfidentialReportID=12 and OriginalFileName is null". A real search is wrapped by
            // SingleQuotesExceptNull.
            return DTO.ConfidentialReportAttachment(await MyCode.Utils.V($@"select * from ConfidentialReportAttachment where ConfidentialReportID{(reportID.ToLower() == "null" ? " is null" : "=" + reportID)} and OriginalFileName{(search.ToLower() == "null" ? " is null" : "=" + MyCode.Utils.SingleQuotesExceptNull(search))}"));
        }
        public static async Task<List<ConfidentialReportAttachment>> ConfidentialReportAttachment(string search, int pageSize, int pageNo)
        {
            // This overload takes pageSize before pageNo, and ALL takes pageNo before pageSize, so
            // the swap here is intended.
            return DTO.ConfidentialReportAttachment(await MyCode.Utils.V(Models.ConfidentialReportAttachment.ALL(search, pageNo, pageSize)));
        }
        public static async Task<List<ConfidentialReportAttachment>> ConfidentialReportAttachment(string search, string filterColumn, int filterValue, int pageSize, int pageNo)
        {
            // The text " and {filterColumn} = value" goes straight after the ALL query, and
            // filterColumn is inserted as given.
            return DTO.ConfidentialReportAttachment(await MyCode.Utils.V($@"{Models.ConfidentialReportAttachment.ALL(search, pageNo, pageSize)} and {filterColumn} = {filterValue.ToString(CultureInfo.InvariantCulture)}"));
        }
        public static async Task<List<ConfidentialReportAttachment>> ConfidentialReportAttachment(string search, int pageSize, int pageNo, string filter)
        {
            // The filter must pass IsFilterCondition. It is then added directly after the ALL text
            // with no separator, so it has to start with its own leading space or keyword.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            return DTO.ConfidentialReportAttachment(await MyCode.Utils.V(Models.ConfidentialReportAttachment.ALL(search, pageNo, pageSize) + filter));
        }

        /// <summary>
        /// Returns the stored row for attachment.EntryID. It throws when there is no single
        /// matching row, when SysRowVersion differs, or when the creator checks below fail.
        /// </summary>
        public static async Task<ConfidentialReportAttachment> GetConfidentialReportAttachmentForEdit(ConfidentialReportAttachment attachment)
        {
            List<ConfidentialReportAttachment> items = await ConfidentialReportAttachment(attachment.EntryID);
            ConfidentialReportAttachment attachment_old;
            // Both no row and several rows count as invalid.
            if (items == null || items.Count != 1) throw new Exception("Invalid confidential report attachment.");
            attachment_old = items[0];

            // The caller must send back the SysRowVersion it read; any later write to the row
            // makes this check fail.
            if (attachment_old.SysRowVersion != attachment.SysRowVersion) throw new Exception("The data has been changed by another user.");

            // The extra checks run only when both IDs are set and differ. Example: creator 5 and
            // updater 5 skip them; creator 5 and updater 8 run them.
            if (attachment.UpdatedBy.HasValue && attachment_old.CreatedBy.HasValue && attachment_old.CreatedBy.Value != attachment.UpdatedBy.Value)
            {
                // If the updater's ID is the ConfigValue of config 4, 7 or 33 and DataStatus is
                // not D or P, the stored row is returned at once with no further checks.
                List<Config> matEmpChk = await DTO.Config($@"select top 1 Configid,ConfigName,ConfigValue  from Config where ConfigID IN
                                     (4,7,33) and DataStatus <> 'D' and DataStatus <> 'P' and ConfigValue = '{attachment.UpdatedBy.Value.ToString()}'");

                if (matEmpChk != null && matEmpChk.Count > 0)
                {
                    return attachment_old;
                }

                // The session's UserEntryID and SessionID (default "null") must match an active
                // user whose employee is the row's creator and is also active.
                List<UserData> recs = await DTO.UserData(
                                  $@"select   u.EntryID, u.INGRESNet as LoginID, u.SessionID 
                                    ,INGRESNet + '::' + Upper(e.FirstName + (case e.LastName when 'N' then '' else isnull(' '+e.LastName,'') end)) as Name
                                    ,u.IsActive ,u.IsDeleted ,u.DataStatus 
                                    from [UserData] as u inner join EmpGeneralInfo e on e.EntryID=u.EmployeeID 
                                    inner join Employee e1 on e1.EntryID = e.EntryID
                                    where u.EntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")} and u.SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))} and e.EntryID = {attachment_old.CreatedBy.Value.ToString()} and u.IsActive = 1 and e1.IsActive = 1");

                // When no user row is found, or the user is inactive or deleted, roleChk is false
                // and the stored row is returned unchecked.
                bool roleChk = recs != null && recs.Count > 0 && recs[0].IsActive && !recs[0].IsDeleted;

                /*
                 * actually when role = Employee chk 1.active = true 2.deleted = false 3.empID and user create = user empID
                 * but simply code just chk active = true and deleted = false
                */

                if (roleChk)
                {
                    // Looks up both employee IDs. It throws when no row comes back or when the
                    // first cell of the first row is "0".
                    DataTable createdChk = await MyCode.Utils.GetDTAsync($@"select EntryID as IsCreator from EmpGeneralInfo where EntryID in ({attachment.UpdatedBy.Value.ToString()}, {attachment_old.CreatedBy.Value.ToString()})", false, "", "");

                    if (createdChk == null || createdChk.Rows.Count == 0 || createdChk.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Material employee cannot be changed.");
                    }
                }
            }

            return attachment_old;
        }

        #endregion

        #region Entity 'ConfidentialReportAttachmentType'

        /// <summary>
        /// Each field adds to up to four strings: v holds columns, l values, u column=value
        /// assignments, and q the match condition. Every piece starts with ", " or " and ", and
        /// these separators are cut off before the call.
        /// </summary>
        public static async Task<List<ConfidentialReportAttachmentType>> CreateConfidentialReportAttachmentType(ConfidentialReportAttachmentType uom)
        {
            MyCode.Utils.CrudAction crudAction = MyCode.Utils.CrudAction.Create;
            await BusinessLogic.ValidateBeforePost(uom, crudAction);

            string v = "";
            string q = "";
            string f = "";
            string l = "";
            string u = "";

            // Only the type name goes into q, so it alone forms the match condition passed to I.
            f = MyCode.Utils.valNull(uom.CrimeReportingAttachmentTypeName);
            q += $@" and [CrimeReportingAttachmentTypeName]={f}";
            l += $@", {f}";
            v += $@", [CrimeReportingAttachmentTypeName]";
            u += $@", [CrimeReportingAttachmentTypeName]={f}";

            // The second valNull argument is true for the numeric fields (IsRequired, CreatedBy)
            // and is left off for text and dates.
            f = MyCode.Utils.valNull(uom.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            l += $@", {f}";
            v += $@", [IsRequired]";
            u += $@", [IsRequired]={f}";

            f = MyCode.Utils.valNull(uom.CreatedBy.ToString(), true);
            l += $@", {f}";
            v += $@", [CreatedBy]";
            u += $@", [CreatedBy]={f}";

            f = MyCode.Utils.valNull(MyCode.Utils.ToDateString(uom.CreatedOn));
            l += $@", {f}";
            v += $@", [CreatedOn]";
            u += $@", [CreatedOn]={f}";

            // On insert, UpdatedBy and UpdatedOn are always null and IsDeleted is always 0,
            // whatever the input holds.
            f = "null";
            l += $@", {f}";
            v += $@", [UpdatedBy]";
            u += $@", [UpdatedBy]={f}";

            f = "null";
            l += $@", {f}";
            v += $@", [UpdatedOn]";
            u += $@", [UpdatedOn]={f}";

            f = "0";
            l += $@", {f}";
            v += $@", [IsDeleted]";
            u += $@", [IsDeleted]={f}";

            // Substring(2) drops the leading ", ". q.Substring(5) drops " and ", then the brackets
            // are removed, so the match condition becomes "CrimeReportingAttachmentTypeName="
            // followed by the name value.
            return DTO.ConfidentialReportAttachmentType(await MyCode.Utils.I("ConfidentialReportAttachmentType", v.Substring(2), l.Substring(2), u.Substring(2), q.Substring(5).Replace("[", "").Replace("]", "")));

        }
        /// <summary>
        /// CheckDeletePermission throws on a missing row, a version mismatch or a failed permission
        /// check. Only fields whose SQL text differs from the stored row go into the SET list.
        /// </summary>
        public static async Task<List<ConfidentialReportAttachmentType>> EditConfidentialReportAttachmentType(ConfidentialReportAttachmentType uom)
        {
            MyCode.Utils.CrudAction crudAction = MyCode.Utils.CrudAction.Edit;
            await BusinessLogic.ValidateBeforePost(uom, crudAction);

            string qw = "";
            string l = "";
            string q = "";
            string fn = "";

            ConfidentialReportAttachmentType uom_old = await CheckDeletePermission(uom);

            // EntryID alone forms the key condition in l.
            q = MyCode.Utils.valNull(uom.EntryID.ToString(CultureInfo.InvariantCulture), true);
            l += $@" and [EntryID]={q}";
            q = MyCode.Utils.valNull(uom.CrimeReportingAttachmentTypeName);
            fn = MyCode.Utils.valNull(uom_old.CrimeReportingAttachmentTypeName);
            // Old and new values are compared as the strings valNull produces, so an unchanged
            // value adds no assignment.
            if (q != fn) qw += $@", [CrimeReportingAttachmentTypeName]={q}";

            q = MyCode.Utils.valNull(uom.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            fn = MyCode.Utils.valNull(uom_old.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (q != fn) qw += $@", [IsRequired]={q}";

            // CreatedBy and CreatedOn are never compared, so an edit cannot change them.
            q = MyCode.Utils.valNull(uom.UpdatedBy.ToString(), true);
            fn = MyCode.Utils.valNull(uom_old.UpdatedBy.ToString(), true);
            if (q != fn) qw += $@", [UpdatedBy]={q}";
            q = MyCode.Utils.valNull(MyCode.Utils.ToDateString(uom.UpdatedOn));
            fn = MyCode.Utils.valNull(MyCode.Utils.ToDateString(uom_old.UpdatedOn));
            if (q != fn) qw += $@", [UpdatedOn]={q}";

            q = MyCode.Utils.valNull(uom.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            fn = MyCode.Utils.valNull(uom_old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (q != fn) qw += $@", [IsDeleted]={q}";

            // A null result means nothing changed, and K is not called.
            if (qw == "") return null;

            // qw.Substring(2) drops the leading ", ", and l.Substring(5) drops " and " before the
            // brackets are removed.
            return DTO.ConfidentialReportAttachmentType(await MyCode.Utils.K("ConfidentialReportAttachmentType", qw.Substring(2), l.Substring(5).Replace("[", "").Replace("]", "")));

        }

        #endregion
        // *** generated code end***
    }
}
