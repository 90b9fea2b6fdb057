/*
 * Reads, creates, edits and deletes NoncorporateQualificationAttachment rows, and lists
 * NoncorporateQualification rows through a checked filter. Each method builds SQL text, passes it
 * to the Utils helpers and maps the returned reader through DTO. Create fills several strings at
 * the same time, one entry per column, and each entry starts with a separator that Substring
 * removes before the call. Edit and Delete first call GetBeforeEdit, which reloads the row,
 * compares SysRowVersion and, for a user other than the creator, runs more lookups; any of these
 * can throw before anything is sent. Edit sends only the columns whose normalized text differs
 * from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
public partial class CRUD
{
#region NoncorporateQualification requests

/// <summary>
/// IsFilterCondition must accept the filter before any SQL is built, because the filter text is
/// appended unchanged after the ALL(sort, page, pageSize) text.
/// </summary>
public async static Task<List<NoncorporateQualification>> NoncorporateQualification(string sort, int page, int pageSize, string filter)
{
if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
try
{
SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.NoncorporateQualification.ALL(sort, page, pageSize) + filter);
return DTO.NoncorporateQualification(dr);
}
catch(Exception ex)
{
throw ex;
}
}

#endregion

#region NoncorporateQualificationAttachment requests

/// <summary>
/// The EntryID is formatted with the invariant culture, so the digits appended to the fixed query
/// text do not depend on the server's current culture.
/// </summary>
public async static Task<List<NoncorporateQualificationAttachment>> NoncorporateQualificationAttachment(int entryID)
{
try
{
SqlDataReader dr =await Utils.V
(
global::A.OTWB.B(1756623) + entryID.ToString(CultureInfo.InvariantCulture)
);
return DTO.NoncorporateQualificationAttachment(dr);
}
catch(Exception ex)
{
throw ex;
}
}

/// <summary>
/// ValidateBeforePost runs with CrudAction.Create before any string is built, so a validation
/// failure throws without reaching Utils.I.
/// </summary>
public async static Task<List<NoncorporateQualificationAttachment>> Create(NoncorporateQualificationAttachment noncorporatequalificationattachment)
{
try
{
await BusinessLogic.ValidateBeforePost(noncorporatequalificationattachment, Utils.CrudAction.Create);

// fields collects column names, insertValues the values in the same order, and log a
// name-plus-value entry for each column. values holds a filter made only from the first two
// columns.
string fields = "";
string values = "";
string insertValues = "";
string log = "";

string valueString;

// Numeric properties pass true as valNull's second argument and text properties leave it out. Edit
// uses the same pairing for each column, so new and stored values are normalized alike.
valueString = Utils.valNull(noncorporatequalificationattachment.NoncorporateQualificationFK.ToString(CultureInfo.InvariantCulture), true);
values = values + global::A.OTWB.B(1756345) + valueString;
insertValues = insertValues + global::A.OTWB.B(2226) + valueString;
fields = fields + global::A.OTWB.B(1756416);
log = log + global::A.OTWB.B(1756475) + valueString;
// Filename is the last column added to values. Every later column goes only into fields,
// insertValues and log.
valueString = Utils.valNull(noncorporatequalificationattachment.Filename);
values = values + global::A.OTWB.B(1510186) + valueString;
insertValues = insertValues + global::A.OTWB.B(2226) + valueString;
fields = fields + global::A.OTWB.B(1510219);
log = log + global::A.OTWB.B(1510240) + valueString;
valueString = Utils.valNull(noncorporatequalificationattachment.FileSize.ToString(), true);
insertValues = insertValues + global::A.OTWB.B(2226) + valueString;
fields = fields + global::A.OTWB.B(1510267);
log = log + global::A.OTWB.B(1510288) + valueString;
valueString = Utils.valNull(noncorporatequalificationattachment.MimeType);
insertValues = insertValues + global::A.OTWB.B(2226) + valueString;
fields = fields + global::A.OTWB.B(1510315);
log = log + global::A.OTWB.B(1510336) + valueString;
valueString = Utils.valNull(noncorporatequalificationattachment.Notes);
insertValues = insertValues + global::A.OTWB.B(2226) + valueString;
fields = fields + global::A.OTWB.B(1493949);
log = log + global::A.OTWB.B(1493964) + valueString;
valueString = Utils.valNull(noncorporatequalificationattachment.AttachmentType.ToString(), true);
insertValues = insertValues + global::A.OTWB.B(2226) + valueString;
fields = fields + global::A.OTWB.B(1510363);
log = log + global::A.OTWB.B(1510396) + valueString;
valueString = Utils.valNull(noncorporatequalificationattachment.CreatedBy.ToString(), true);
insertValues = insertValues + global::A.OTWB.B(2226) + valueString;
fields = fields + global::A.OTWB.B(1492285);
log = log + global::A.OTWB.B(1492308) + valueString;
// CreatedOn goes through Utils.ToDateString before valNull, the same path Edit uses for UpdatedOn.
valueString = Utils.valNull(Utils.ToDateString(noncorporatequalificationattachment.CreatedOn));
insertValues = insertValues + global::A.OTWB.B(2226) + valueString;
fields = fields + global::A.OTWB.B(1492337);
log = log + global::A.OTWB.B(1492360) + valueString;
// The last three columns take fixed texts from global::A.OTWB.B rather than properties of the
// object, so the caller cannot set them on insert.
valueString = global::A.OTWB.B(1525);
insertValues = insertValues + global::A.OTWB.B(2226) + valueString;
fields = fields + global::A.OTWB.B(1492389);
log = log + global::A.OTWB.B(1492412) + valueString;
valueString = global::A.OTWB.B(1525);
insertValues = insertValues + global::A.OTWB.B(2226) + valueString;
fields = fields + global::A.OTWB.B(1492441);
log = log + global::A.OTWB.B(1492464) + valueString;
valueString = global::A.OTWB.B(1534);
insertValues = insertValues + global::A.OTWB.B(2226) + valueString;
fields = fields + global::A.OTWB.B(1492493);
log = log + global::A.OTWB.B(1492516) + valueString;

// Substring(2) drops the leading separator of fields, insertValues and log, and Substring(5) drops
// a longer one from values. Each first prefix must be at least that long. The values filter also
// has one text replaced by another before the call.
SqlDataReader dr = await Utils.I
(
global::A.OTWB.B(1756540),
fields.Substring(2),
    insertValues.Substring(2),
    log.Substring(2),
    values.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))
);

return DTO.NoncorporateQualificationAttachment(dr);
}
catch(Exception ex)
{
throw ex;
}
}

/// <summary>
/// ValidateBeforePost runs with CrudAction.Edit before the stored row is loaded.
/// </summary>
public async static Task<List<NoncorporateQualificationAttachment>> Edit(NoncorporateQualificationAttachment noncorporatequalificationattachment)
{
try
{
await BusinessLogic.ValidateBeforePost(noncorporatequalificationattachment, Utils.CrudAction.Edit);

NoncorporateQualificationAttachment beforeEdit;
string fields = "";
string values = "";
string funValue = "";
        string newValue = "";

// GetBeforeEdit both supplies the stored row for comparison and performs the version and user
// checks. It throws unless the lookup yields exactly one row.
beforeEdit = await GetBeforeEdit(noncorporatequalificationattachment);

// values holds only the EntryID filter, built with the same prefix Delete uses, so Substring(5)
// trims both the same way.
funValue = Utils.valNull(noncorporatequalificationattachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
values = values + global::A.OTWB.B(1492638) + funValue;

// Each pair normalizes the new and stored values the same way and appends the column only when the
// texts differ, reusing the prefixes Create wrote into log. For example, FileSize 10 against a
// stored 12 appends the FileSize entry with 10, while an equal Notes value adds nothing.
funValue = Utils.valNull(noncorporatequalificationattachment.NoncorporateQualificationFK.ToString(CultureInfo.InvariantCulture), true);
            newValue = Utils.valNull(beforeEdit.NoncorporateQualificationFK.ToString(CultureInfo.InvariantCulture), true);
if(funValue != newValue) fields = fields + global::A.OTWB.B(1756475) + funValue;
funValue = Utils.valNull(noncorporatequalificationattachment.Filename);
            newValue = Utils.valNull(beforeEdit.Filename);
if(funValue != newValue) fields = fields + global::A.OTWB.B(1510240) + funValue;
funValue = Utils.valNull(noncorporatequalificationattachment.FileSize.ToString(), true);
            newValue = Utils.valNull(beforeEdit.FileSize.ToString(), true);
if(funValue != newValue) fields = fields + global::A.OTWB.B(1510288) + funValue;
funValue = Utils.valNull(noncorporatequalificationattachment.MimeType);
            newValue = Utils.valNull(beforeEdit.MimeType);
if(funValue != newValue) fields = fields + global::A.OTWB.B(1510336) + funValue;
funValue = Utils.valNull(noncorporatequalificationattachment.Notes);
            newValue = Utils.valNull(beforeEdit.Notes);
if(funValue != newValue) fields = fields + global::A.OTWB.B(1493964) + funValue;
funValue = Utils.valNull(noncorporatequalificationattachment.AttachmentType.ToString(), true);
            newValue = Utils.valNull(beforeEdit.AttachmentType.ToString(), true);
if(funValue != newValue) fields = fields + global::A.OTWB.B(1510396) + funValue;
// Only UpdatedBy, UpdatedOn and IsDeleted are compared among the audit columns. CreatedBy and
// CreatedOn are never sent here, so they keep their inserted values.
funValue = Utils.valNull(noncorporatequalificationattachment.UpdatedBy.ToString(), true);
            newValue = Utils.valNull(beforeEdit.UpdatedBy.ToString(), true);
if(funValue != newValue) fields = fields + global::A.OTWB.B(1492412) + funValue;
funValue = Utils.valNull(Utils.ToDateString(noncorporatequalificationattachment.UpdatedOn));
            newValue = Utils.valNull(Utils.ToDateString(beforeEdit.UpdatedOn));
if(funValue != newValue) fields = fields + global::A.OTWB.B(1492464) + funValue;
funValue = Utils.valNull(noncorporatequalificationattachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            newValue = Utils.valNull(beforeEdit.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
if(funValue != newValue) fields = fields + global::A.OTWB.B(1492516) + funValue;
            // When no column differs, the method returns null without calling Utils.K, so callers
            // must read null as "nothing changed".
            if (fields == "") return null;

SqlDataReader dr = await Utils.K
(
global::A.OTWB.B(1756540),
fields.Substring(2),
    values.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))
);

return DTO.NoncorporateQualificationAttachment(dr);
}
catch(Exception ex)
{
throw ex;
}
}

/// <summary>
/// ValidateBeforePost with CrudAction.Delete and then GetBeforeEdit run first. A version mismatch
/// or a failed user check throws and stops the delete.
/// </summary>
public async static Task<int> Delete(NoncorporateQualificationAttachment noncorporatequalificationattachment)
{
try
{
await BusinessLogic.ValidateBeforePost(noncorporatequalificationattachment, Utils.CrudAction.Delete);

NoncorporateQualificationAttachment beforeEdit;
string fields = "";
string entryID = "";

beforeEdit = await GetBeforeEdit(noncorporatequalificationattachment);

entryID = noncorporatequalificationattachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID)) entryID = global::A.OTWB.B(1525);
fields = fields + global::A.OTWB.B(1492638) + entryID;

// The int result of Utils.M is returned as it comes.
return await Utils.M
(
global::A.OTWB.B(1756540),
    fields.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))
);
}
catch(Exception ex)
{
throw ex;
}
}

/// <summary>
/// Reloads the row by EntryID and requires exactly one match: a null list, zero rows and several
/// rows all throw.
/// </summary>
public async static Task<NoncorporateQualificationAttachment> GetBeforeEdit(NoncorporateQualificationAttachment noncorporatequalificationattachment)
{
try
{
var before = await NoncorporateQualificationAttachment(noncorporatequalificationattachment.EntryID);
if (before == null || !(before.Count == 1)) throw new System.Exception(global::A.OTWB.B(1492669));
NoncorporateQualificationAttachment beforeEdit = before[0];

// A SysRowVersion different from the freshly loaded row means the row was written after the caller
// read it, so the method throws instead of returning stale data.
if (beforeEdit.SysRowVersion != noncorporatequalificationattachment.SysRowVersion)
                throw new System.Exception(global::A.OTWB.B(1492740));

/// Escritura Segura
if (noncorporatequalificationattachment.UpdatedBy.HasValue && beforeEdit.CreatedBy.HasValue &&
beforeEdit.CreatedBy.Value != noncorporatequalificationattachment.UpdatedBy.Value)
{
// This block runs only when UpdatedBy and CreatedBy both have values and differ. A user editing
// their own row, or a row missing either value, goes straight to the final return.
var userCreator = await DTO.Config(
global::A.OTWB.B(14533) + noncorporatequalificationattachment.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
// Any Config row returned for this text lets the edit through at once, skipping the UserData and
// table checks.
if (userCreator != null && userCreator.Count > 0)
return beforeEdit;
var user = await DTO.UserData(
global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) +
global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
global::A.OTWB.B(393186) + beforeEdit.CreatedBy.Value.ToString() +
global::A.OTWB.B(16452) + 1.ToString() +
global::A.OTWB.B(16477) + 1.ToString());
// The table check runs only if the first UserData row returned is active and not deleted.
// Otherwise the method falls through and returns beforeEdit.
if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
{
var dt = await Utils.GetDTAsync(
global::A.OTWB.B(1492892) + noncorporatequalificationattachment.UpdatedBy.Value.ToString() +
global::A.OTWB.B(2226) + beforeEdit.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969));
// Throws when the query gives no table, no rows, or a first cell equal to B(1534), the same fixed
// text Create writes into its last column.
if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
{
throw new System.Exception(global::A.OTWB.B(1492988));
}
dt = null;
}
}

return beforeEdit;

}
catch(Exception ex)
{
throw ex;
}
}

/// <summary>
/// Unfiltered list: an empty first argument to ALL, with Utils' default page number and page size.
/// </summary>
public async static Task<List<NoncorporateQualificationAttachment>> NoncorporateQualificationAttachment()
{
try
{
SqlDataReader dr =await Utils.V(ErpWeb.Services.Models.NoncorporateQualificationAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
return DTO.NoncorporateQualificationAttachment(dr);
}
catch(Exception ex)
{
throw ex;
}
}

#endregion

}
}
