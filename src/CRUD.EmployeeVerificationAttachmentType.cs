/*
 * Edits, deletes and reads EmployeeVerificationAttachmentType rows by building SQL text from model
 * values. UPDATE and DELETE first run BusinessLogic.ValidateBeforePost and then CheckBeforeModify.
 * CheckBeforeModify reloads the stored row by EntryID through the int lookup overload. It rejects
 * the call when the row is gone, when its SysRowVersion differs, or when a supervisor permission
 * lookup fails. UPDATE then compares each posted column with the stored one and passes only the
 * changed columns to K. The lookup overloads pass query text to V and map the reader with
 * DTO.EmployeeVerificationAttachmentType.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null, not an empty list, when no compared column differs, so callers must check
        /// for null. Example: if only IsRequired changed, updates ends as
        /// ",IsRequired=&lt;value&gt;" and Substring(1) drops the leading comma; where becomes
        /// "EntryID=&lt;id&gt;".
        /// </summary>
        public static async Task<List<EmployeeVerificationAttachmentType>> UPDATE(EmployeeVerificationAttachmentType ev)
        {
            await BusinessLogic.ValidateBeforePost(ev, CrudAction.Edit);

            string where = "", updates = "";
            string oldvalue = "", newvalue = "";
            // Runs after validation and throws on a deleted, stale or unauthorized record, so no
            // SQL is built in those cases. The stored row it returns is the baseline for every
            // comparison below.
            var old = await CheckBeforeModify(ev);

            // EntryID goes only into the where string and is never compared, so this method cannot
            // change it.
            newvalue = Utils.valNull(ev.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + ",EntryID=" + newvalue;


            newvalue = Utils.valNull(ev.EmployeeVerificationAttachmentTypeName);
            oldvalue = Utils.valNull(old.EmployeeVerificationAttachmentTypeName);
            // Both sides are compared after valNull conversion, so a column counts as changed only
            // when the converted strings differ.
            if (oldvalue != newvalue) updates = updates + ",EmployeeVerificationAttachmentTypeName=" + newvalue;


            newvalue = Utils.valNull(ev.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            oldvalue = Utils.valNull(old.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (oldvalue != newvalue) updates = updates + ",IsRequired=" + newvalue;


            newvalue = Utils.valNull(ev.UpdatedBy.ToString(), true);
            oldvalue = Utils.valNull(old.UpdatedBy.ToString(), true);
            if (oldvalue != newvalue) updates = updates + ",UpdatedBy=" + newvalue;


            // Dates are compared as ToDateString output, so two values that format to the same
            // string are treated as unchanged.
            newvalue = Utils.valNull(Utils.ToDateString(ev.UpdatedOn));
            oldvalue = Utils.valNull(Utils.ToDateString(old.UpdatedOn));
            if (oldvalue != newvalue) updates = updates + ",UpdatedOn=" + newvalue;


            newvalue = Utils.valNull(ev.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldvalue = Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (oldvalue != newvalue) updates = updates + ",IsDeleted=" + newvalue;

            if (updates == "") return null;
            return DTO.EmployeeVerificationAttachmentType(await K("[Employee].[EmployeeVerificationAttachmentType]", updates.Substring(1), where.Substring(1).Replace(",", ",")));
        }

        /// <summary>
        /// Returns the value from M. Validation and CheckBeforeModify run first, so a stale
        /// SysRowVersion or a failed permission check throws before M is reached.
        /// </summary>
        public static async Task<int> DELETE(EmployeeVerificationAttachmentType ev)
        {
            await BusinessLogic.ValidateBeforePost(ev, CrudAction.Delete);
            string where = "", id = "";
            var old = await CheckBeforeModify(ev);
            id = ev.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id)) id = "0";
            where = where + ",EntryID=" + id;
            return await M("[Employee].[EmployeeVerificationAttachmentType]", where.Substring(1).Replace(",", ","));
        }

        /// <summary>
        /// Concurrency and permission gate shared by UPDATE and DELETE. Exactly one stored row must
        /// match EntryID, and its SysRowVersion must equal the posted one. The permission branch
        /// runs only when UpdatedBy and the stored CreatedBy both have values and differ.
        /// </summary>
        private static async Task<EmployeeVerificationAttachmentType> CheckBeforeModify(EmployeeVerificationAttachmentType ev)
        {
            var old = await EmployeeVerificationAttachmentType(ev.EntryID);
            if (old == null || old.Count != 1)
                throw new Exception("This record has been deleted!");
            var LastDetailInfo = old[0];
            if (LastDetailInfo.SysRowVersion != ev.SysRowVersion)
                throw new Exception("This record has been modified by another user! Your modification is rejected! please refresh this page and retry!");
            if (ev.UpdatedBy.HasValue && LastDetailInfo.CreatedBy.HasValue && LastDetailInfo.CreatedBy.Value != ev.UpdatedBy.Value)
            {
                // If UpdatedBy matches a non-deleted Employee row, the stored row is returned at
                // once and the supervisor check below is skipped.
                var s = await DTO.Config("Select * From Employee Where EntryID=" + ev.UpdatedBy.Value.ToString() + " And IsDeleted=0");
                if (s != null && s.Count > 0)
                    return LastDetailInfo;
                var userdatas = await DTO.UserData($"Select UserEntryID, UserName, GroupEntryID, GroupName, IsGroupAdministrator, IsAdministrator, PM.ProjectEntryID,PM.ProjectName,PM.ProjectTypeEntryID,PM.ProjectTypeName,ProjectEmployee.EntryID ProjectEmployeeEntryID,ProjectEmployee.EmployeeID,ProjectEmployee.Post,ProjectEmployee.EmployeeEntryID,ProjectEmployee.ProjectPostEntryID,ProjectEmployee.ProjectPostName,Employee.Name EmployeeName From Sessions S Left Join Employee On Employee.EntryID=S.UserEntryID Left Join ProjectEmployee On ProjectEmployee.EmployeeEntryID=Employee.EntryID Left Join Project As PM On PM.EntryID=ProjectEmployee.ProjectEntryID Where S.UserEntryID={GetSessionValue(Sessions.UserEntryID, "")} And S.SessionID {GetSessionValue(Sessions.SessionID, "")} And ProjectEmployee.EmployeeEntryID={LastDetailInfo.CreatedBy.Value.ToString()} And ProjectEmployee.IsDeleted={1.ToString()} And PM.IsDeleted={1.ToString()}");
                // The supervisor check runs only when the first session row is active and not
                // deleted. An empty or inactive result falls through, and the stored row is
                // returned without that check.
                if (userdatas != null && userdatas.Count > 0 && userdatas[0].IsActive && !userdatas[0].IsDeleted)
                {
                    DataTable dt = await GetDTAsync("select Modification from ModificationPermissionfromSupervisor where Upper=" + ev.UpdatedBy.Value.ToString() + " and Down=" + LastDetailInfo.CreatedBy.Value.ToString() + " and (ModificationType='Update' or ModificationType='Both') and IsDeleted=0 ", false);
                    // Permission needs a row whose first column is exactly "Yes" for this
                    // UpdatedBy/CreatedBy pair with type Update or Both. No row, a null table or
                    // any other value throws.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "Yes")
                    {
                        throw new Exception("You haven't been authorized to modify this details!");
                    }
                }
            }
            return LastDetailInfo;
        }

        /// <summary>
        /// Unfiltered list using the default page number and page size.
        /// </summary>
        public static async Task<List<EmployeeVerificationAttachmentType>> EmployeeVerificationAttachmentType()
        {
            return DTO.EmployeeVerificationAttachmentType(await V(ErpWeb.Services.Models.EmployeeVerificationAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Used by CheckBeforeModify to load the stored row. An EntryID with no match yields no
        /// rows, which that method treats as a deleted record.
        /// </summary>
        public static async Task<List<EmployeeVerificationAttachmentType>> EmployeeVerificationAttachmentType(int entryID)
        {
            return DTO.EmployeeVerificationAttachmentType(await V(@"SELECT * FROM tbEmployeeVerificationAttachmentType A
                Where A.EntryID = " + entryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// The text "null" in any letter case selects rows whose name IS NULL and skips the
        /// 150-character limit; any other name longer than 150 characters throws. Example: "NULL"
        /// matches null names, while a 151-character name throws.
        /// </summary>
        public static async Task<List<EmployeeVerificationAttachmentType>> EmployeeVerificationAttachmentType(string name)
        {
            if (name.ToLower() != "null" && name.Length > 150)
            {
                throw new Exception("Invalid name field length!");
            }
            return DTO.EmployeeVerificationAttachmentType(await V(@"
                Where EmployeeVerificationAttachmentTypeName" + (name.ToLower() == "null" ? " IS NULL" : " = " + SingleQuotesExceptNull(name))));
        }

        public static async Task<List<EmployeeVerificationAttachmentType>> EmployeeVerificationAttachmentType(string name, int pagenumber, int pagesize)
        {
            return DTO.EmployeeVerificationAttachmentType(await V(ErpWeb.Services.Models.EmployeeVerificationAttachmentType.ALL(name, pagenumber, pagesize)));
        }

        /// <summary>
        /// fieldname must pass IsColumnName before it is spliced into the query. fieldvalue is an
        /// int, formatted with the invariant culture and appended after " And ".
        /// </summary>
        public static async Task<List<EmployeeVerificationAttachmentType>> EmployeeVerificationAttachmentType(string name, string fieldname, int fieldvalue, int pagenumber, int pagesize)
        {
            if (!IsColumnName(fieldname)) throw new ArgumentException("Invalid column name.", nameof(fieldname));
            return DTO.EmployeeVerificationAttachmentType(await V(ErpWeb.Services.Models.EmployeeVerificationAttachmentType.ALL(name, pagenumber, pagesize)
                + " And " + fieldname + "=" + fieldvalue.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// condition is appended straight after the ALL query text with nothing between them. It
        /// must therefore pass IsFilterCondition first and carry its own leading space or keyword.
        /// </summary>
        public static async Task<List<EmployeeVerificationAttachmentType>> EmployeeVerificationAttachmentType(string name, int pagenumber, int pagesize, string condition)
        {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            return DTO.EmployeeVerificationAttachmentType(await V(ErpWeb.Services.Models.EmployeeVerificationAttachmentType.ALL(name, pagenumber, pagesize) + condition));
        }
    }
}
