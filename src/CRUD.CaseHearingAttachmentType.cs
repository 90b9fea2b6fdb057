/*
 * Writes CaseHearingAttachmentType rows through the shared CRUD partial class. Create, Edit and
 * Delete each first await BusinessLogic.ValidateBeforePost with their action. They then build
 * comma-joined SQL fragments from the entity and hand them, with the
 * gsp_RecCaseHearingAttachmentType_Save name, to a Utils helper. Edit and Delete call
 * CheckBeforeUpdate before building anything, so a missing row, a stale SysRowVersion or a failed
 * rights check stops them with an exception. Edit sends only columns whose formatted value differs
 * from the stored row. Create and Edit return whatever DTO.CaseHearingAttachmentType builds from
 * the returned reader.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;
    using System.Globalization;

    public partial class CRUD
    {
        public static async Task<List<CaseHearingAttachmentType>> Create(CaseHearingAttachmentType Sender)
        {
await BusinessLogic.ValidateBeforePost(Sender, Utils.CrudAction.Create);

// Every column is appended to parallel strings, each piece with a leading separator that is cut
// off at the end: the column names, the values, the 'column=value' assignments, and an ' AND
// '-joined match condition.
string strInsert = "";
string strInsertValues = "";
string value = "";
string condition = "";
string strUpdate = "";

SqlDataReader rdr;

// The name is the only column added to condition, so it alone forms the match condition; the other
// columns appear only in the name, value and assignment lists.
value = Utils.valNull(Sender.CaseHearingAttachmentTypeName);
strInsertValues = strInsertValues + ", " + value;
condition = condition + " AND CaseHearingAttachmentTypeName=" + value;
strInsert = strInsert + ", CaseHearingAttachmentTypeName";
strUpdate = strUpdate + ", CaseHearingAttachmentTypeName=" + value;



// The true flag is passed for numeric and boolean values and left out for text and dates, here and
// in every other column.
value = Utils.valNull(Sender.IsRequired.ToString(CultureInfo.InvariantCulture), true);
strInsertValues = strInsertValues + ", " + value;
strInsert = strInsert + ", IsRequired";
strUpdate = strUpdate + ", IsRequired=" + value;



value = Utils.valNull(Sender.CreatedBy.ToString(), true);
strInsertValues = strInsertValues + ", " + value;
strInsert = strInsert + ", CreatedBy";
strUpdate = strUpdate + ", CreatedBy=" + value;



value = Utils.valNull(Utils.ToDateString(Sender.CreatedOn));
strInsertValues = strInsertValues + ", " + value;
strInsert = strInsert + ", CreatedOn";
strUpdate = strUpdate + ", CreatedOn=" + value;



// UpdatedBy, UpdatedOn and IsDeleted are fixed to NULL, NULL and 0 on create, whatever the Sender
// carries.
value = "NULL";
strInsertValues = strInsertValues + ", " + value;
strInsert = strInsert + ", UpdatedBy";
strUpdate = strUpdate + ", UpdatedBy=" + value;



value = "NULL";
strInsertValues = strInsertValues + ", " + value;
strInsert = strInsert + ", UpdatedOn";
strUpdate = strUpdate + ", UpdatedOn=" + value;



value = "0";
strInsertValues = strInsertValues + ", " + value;
strInsert = strInsert + ", IsDeleted";
strUpdate = strUpdate + ", IsDeleted=" + value;



// Substring(2) cuts the leading ', ' and Substring(5) the leading ' AND ', so ',
// CaseHearingAttachmentTypeName, IsRequired, ...' becomes 'CaseHearingAttachmentTypeName,
// IsRequired, ...' and the condition starts with 'CaseHearingAttachmentTypeName='. The arguments
// follow the order names, values, assignments, condition.
rdr = await Utils.I("gsp_RecCaseHearingAttachmentType_Save", strInsert.Substring(2), strInsertValues.Substring(2), strUpdate.Substring(2), condition.Substring(5).Replace("] ,[", "], ["));


return DTO.CaseHearingAttachmentType(rdr);
        }

        public static async Task<List<CaseHearingAttachmentType>> Edit(CaseHearingAttachmentType Sender)
        {
await BusinessLogic.ValidateBeforePost(Sender, Utils.CrudAction.Edit);

string strUpdate = "";
string value = "";
string valueOld = "";
string where = "";
CaseHearingAttachmentType OldRow;
// CheckBeforeUpdate must run before any comparison: it throws on a missing row or a changed
// SysRowVersion, and the row it returns is the baseline that each column is compared against.
OldRow = (await CRUD.CheckBeforeUpdate(Sender));

// EntryID only builds the WHERE text and is never part of the update list.
value = Utils.valNull(Sender.EntryID.ToString(CultureInfo.InvariantCulture), true);
where = where + " AND EntryID=" + value;

value = Utils.valNull(Sender.CaseHearingAttachmentTypeName);
valueOld = Utils.valNull(OldRow.CaseHearingAttachmentTypeName);
// A column is added only when its formatted new value differs from the formatted stored value, so
// unchanged columns are left out. CreatedBy and CreatedOn are never compared, so Edit never
// updates them.
if (value != valueOld) strUpdate = strUpdate + ", CaseHearingAttachmentTypeName=" + value;




value = Utils.valNull(Sender.IsRequired.ToString(CultureInfo.InvariantCulture), true);
valueOld = Utils.valNull(OldRow.IsRequired.ToString(CultureInfo.InvariantCulture), true);
if (value != valueOld) strUpdate = strUpdate + ", IsRequired=" + value;





value = Utils.valNull(Sender.UpdatedBy.ToString(), true);
valueOld = Utils.valNull(OldRow.UpdatedBy.ToString(), true);
if (value != valueOld) strUpdate = strUpdate + ", UpdatedBy=" + value;





value = Utils.valNull(Utils.ToDateString(Sender.UpdatedOn));
valueOld = Utils.valNull(Utils.ToDateString(OldRow.UpdatedOn));
if (value != valueOld) strUpdate = strUpdate + ", UpdatedOn=" + value;





value = Utils.valNull(Sender.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
valueOld = Utils.valNull(OldRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
if (value != valueOld) strUpdate = strUpdate + ", IsDeleted=" + value;




// With no changed column, nothing is sent and the caller gets null instead of a list.
if (strUpdate == "")
    return null;

// Only the assignment text and the EntryID condition are passed, each with its leading separator
// cut.
SqlDataReader rdr = await Utils.K("gsp_RecCaseHearingAttachmentType_Save", strUpdate.Substring(2), where.Substring(5).Replace("] ,[", "], ["));


return DTO.CaseHearingAttachmentType(rdr);
        }

        public static async Task<int> Delete(CaseHearingAttachmentType Sender)
        {
await BusinessLogic.ValidateBeforePost(Sender, Utils.CrudAction.Delete);

string value = "";
string where = "";
CaseHearingAttachmentType OldRow;
OldRow = (await CRUD.CheckBeforeUpdate(Sender));

value = Sender.EntryID.ToString(CultureInfo.InvariantCulture);
if (string.IsNullOrEmpty(value)) value = "NULL";
where = where + " AND EntryID=" + value;

// The row is matched by EntryID alone, and the integer from Utils.M is returned as it is.
int count = await Utils.M("gsp_RecCaseHearingAttachmentType_Save", where.Substring(5).Replace("] ,[", "], ["));


return count;
        }

        public static async Task<CaseHearingAttachmentType> CheckBeforeUpdate(CaseHearingAttachmentType Sender)
        {
List<CaseHearingAttachmentType> OldRows;
CaseHearingAttachmentType OldRow;
OldRows = await CRUD.CaseHearingAttachmentType(Sender.EntryID);
// Exactly one stored row is required; no rows and several rows both raise could_not_find_data.
if (OldRows == null || OldRows.Count != 1) throw new Exception("could_not_find_data");
OldRow = OldRows[0];
// The caller's SysRowVersion must equal the stored one, so an edit based on a stale read fails
// here.
if (OldRow.SysRowVersion != Sender.SysRowVersion) throw new Exception("the_data_has_been_changed_by_another_user");
// The rights check runs only when both ids are present and the editor is not the creator.
if (Sender.UpdatedBy.HasValue && OldRow.CreatedBy.HasValue && OldRow.CreatedBy.Value != Sender.UpdatedBy.Value)
{
    List<Config> Configs = await DTO.Config("EXEC gsp_GetProfile " + Sender.UpdatedBy.Value.ToString() + ",'SECURITY_KEY_PLACEHOLDER'");
    List<UserData> Users = null;
    // Any Config row returned for the editor skips the rest of the check.
    if (Configs == null || Configs.Count == 0)
    {
        Users = await DTO.UserData("EXEC gsp_GetUserOtherData " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "'," + OldRow.CreatedBy.Value.ToString() + ",-1,-1");
        // When the creator's data is not returned, or the creator is inactive or deleted, no
        // further check is made and the row is returned.
        if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
        {
            // The query counts how many of the two users hold a role with ShortCode SA, and only a
            // count of 2 yields 'true'. With editor 7 and creator 3 both SA, the count is 2 and
            // the edit proceeds. If only one is SA, the count is 1, the text is 'false' and the
            // exception below is thrown.
            DataTable dt = await Utils.GetDTAsync("Select CASE WHEN COUNT(*) = 2 THEN 'true' ELSE 'false' END From Role as R Left Join [User] as U ON U.RoleID=R.EntryID WHERE R.ShortCode = 'SA' AND U.EntryID IN (" + Sender.UpdatedBy.Value.ToString() + ", " + OldRow.CreatedBy.Value.ToString() + ")", false, "", "");
            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "true") throw new Exception("the_editing_right_was_not");
            dt = null;
        }
    }
    Configs = null;
    Users = null;
}
return OldRow;
        }

        public static async Task<List<CaseHearingAttachmentType>> CaseHearingAttachmentType(int? EntryID)
        {
SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.CaseHearingAttachmentType.ALL("",1,25));
// The reader is converted by the same DTO.CaseHearingAttachmentType mapping that Create and Edit
// use.
return DTO.CaseHearingAttachmentType(rdr);
        }
    }
}
