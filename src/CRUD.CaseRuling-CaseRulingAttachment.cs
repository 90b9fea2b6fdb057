/*
 * Reads case rulings and writes case ruling attachment rows by building SQL text from strings. The
 * three CaseRuling overloads start from Models.CaseRuling.ALL with the same organization and case
 * filters. Two of them append an ORDER BY/OFFSET or an extra clause, which must first pass
 * IsFilterCondition, and all three map the reader with DTO.CaseRuling. Create, Save and Delete
 * each call BusinessLogic.ValidateBeforePost first. Save and Delete then call PostValidation,
 * which reloads the stored row by EntryID, rejects it if SysRowVersion differs, and may run access
 * checks when the updater differs from the creator, before the final statement is built.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Globalization;
using System.Net.Security;
using System.Net.Http;
using System.Net.Http.Headers;
using System.IO;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Both foreign-key filters default to -1 and are passed straight into
        /// Models.CaseRuling.ALL, so that method decides how they filter; no ordering or paging
        /// text is appended here.
        /// </summary>
        public static async Task<List<CaseRuling>> CaseRuling(string AppName = "", int FilterOrganizationFK = -1, int FilterCaseFK = -1 )
        {
            List<CaseRuling> o;
            SqlDataReader dr = await Utils.V(Models.CaseRuling.ALL(AppName, FilterOrganizationFK, FilterCaseFK));

            o = DTO.CaseRuling(dr);

            return o;
        }

        public static async Task<List<CaseRuling>> CaseRuling(string AppName, string OrderBy, int Offset, int FilterOrganizationFK, int FilterCaseFK)
        {
            // OrderBy is spliced into the statement after ORDER BY, so it is checked by
            // IsFilterCondition first; any text that fails raises a plain Exception before any SQL
            // is composed.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            List<CaseRuling> o;
            // No space is inserted before "ORDER BY", so the statement relies on the ALL text
            // ending in whitespace. Offset uses the invariant culture, so 20 becomes "DESC OFFSET
            // 20 ROWS" with no group separators. DESC is placed after OrderBy, so in SQL it
            // applies only to the last sort item named there.
            SqlDataReader dr = await Utils.V(Models.CaseRuling.ALL(AppName, FilterOrganizationFK, FilterCaseFK) + "ORDER BY " + OrderBy + " DESC OFFSET " + Offset.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ROWS");

            o = DTO.CaseRuling(dr);

            return o;
        }

        public static async Task<List<CaseRuling>> CaseRuling(string AppName, int FilterOrganizationFK, int FilterCaseFK, string AdditionalSql)
        {
            // AdditionalSql is appended verbatim with no separator, so it must carry its own
            // leading space and keyword; it is gated by the same IsFilterCondition check.
            if (!IsFilterCondition(AdditionalSql)) throw new Exception("Invalid filter");
            List<CaseRuling> o;
            SqlDataReader dr = await Utils.V(Models.CaseRuling.ALL(AppName, FilterOrganizationFK, FilterCaseFK) + AdditionalSql);

            o = DTO.CaseRuling(dr);

            return o;
        }


        /// <summary>
        /// Builds four parallel strings in one pass: Fields (column list), Values (literal list),
        /// AuditJson (name=value pairs) and Where (CaseRulingFK and Filename only). Each piece is
        /// prefixed with ", " or " AND ", so the leading separator can be cut off once at the end.
        /// Utils.valNull formats each value; the true flag is passed for numeric and key columns
        /// and left out for text and dates.
        /// </summary>
        public static async Task<List<CaseRulingAttachment>> Create(CaseRulingAttachment gg)
        {
            await BusinessLogic.ValidateBeforePost(gg, Utils.CrudAction.Create);
            // The Substring calls at the end assume each accumulator received at least one piece,
            // which holds because every column below is appended unconditionally.
            String Fields = "", Where = "", value = "", Values = "", AuditJson = "";

            // The foreign key is the first entry in both Fields and Where, so Where starts with "
            // AND CaseRulingFK=" and Substring(5) later strips exactly the leading " AND ".
            value = Utils.valNull(gg.CaseRulingFK.ToString(CultureInfo.InvariantCulture), true);
            Where += " AND CaseRulingFK=" + value;
            Values += ", " + value;
            Fields += ", CaseRulingFK";
            AuditJson += ", CaseRulingFK=" + value;

            // Filename joins CaseRulingFK in Where; the remaining columns go only into Fields,
            // Values and AuditJson, so the condition handed on covers just these two columns.
            Fields += ", Filename";
            value = Utils.valNull(gg.Filename);
            Where += " AND Filename=" + value;
            Values += ", " + value;
            AuditJson += ", Filename=" + value;

            Fields += ", FileSize";
            value = Utils.valNull(gg.FileSize.ToString(), true);
            Values += ", " + value;
            AuditJson += ", FileSize=" + value;

            Fields += ", MimeType";
            value = Utils.valNull(gg.MimeType);
            Values += ", " + value;
            AuditJson += ", MimeType=" + value;

            Fields += ", Notes";
            value = Utils.valNull(gg.Notes);
            Values += ", " + value;
            AuditJson += ", Notes=" + value;

            Fields += ", AttachmentType";
            value = Utils.valNull(gg.AttachmentType.ToString(), true);
            Values += ", " + value;
            AuditJson += ", AttachmentType=" + value;

            Fields += ", CreatedBy";
            value = Utils.valNull(gg.CreatedBy.ToString(), true);
            Values += ", " + value;
            AuditJson += ", CreatedBy=" + value;

            Fields += ", CreatedOn";
            // CreatedOn comes from gg through Utils.ToDateString, so the caller must supply it.
            value = Utils.valNull(Utils.ToDateString(gg.CreatedOn));
            Values += ", " + value;
            AuditJson += ", CreatedOn=" + value;

            // UpdatedBy, UpdatedOn and IsDeleted are fixed literals rather than read from gg, so a
            // new row always starts with no update stamp and not deleted, whatever the caller set.
            Fields += ", UpdatedBy";
            value = "null";
            Values += ", " + value;
            AuditJson += ", UpdatedBy=" + value;

            Fields += ", UpdatedOn";
            value = "null";
            Values += ", " + value;
            AuditJson += ", UpdatedOn=" + value;

            Fields += ", IsDeleted";
            value = "0";
            Values += ", " + value;
            AuditJson += ", IsDeleted=" + value;

            // Substring(2) removes the leading ", " from the three lists and Substring(5) removes
            // the leading " AND " from Where. In Where only, the marker NOT_AVAILABLE_WEBAPP is
            // swapped for NULL. The table name and these four strings go to Utils.I, and its
            // reader is mapped by DTO.CaseRulingAttachment.
            SqlDataReader dr = await Utils.I("CaseRulingAttachment",
                    Fields.Substring(2), 
                    Values.Substring(2),
                    AuditJson.Substring(2),
                    Where.Substring(5).Replace("NOT_AVAILABLE_WEBAPP", "NULL"));
            List<CaseRulingAttachment> o = DTO.CaseRulingAttachment(dr);
            return o;            
        }

        /// <summary>
        /// Compares each editable column of g with the stored row returned by PostValidation and
        /// collects only the differing columns into Changes as ", Column=value" pairs, using g's
        /// value. Where holds just EntryID. When nothing differs it returns null and no update text
        /// is sent, so callers must handle null as well as a list. CreatedBy and CreatedOn are not
        /// compared, so this path cannot change them.
        /// </summary>
        public static async Task<List<CaseRulingAttachment>> Save(CaseRulingAttachment g)
        {
            String Where = "", Changes = "", OldValue="", NewValue="";
            await BusinessLogic.ValidateBeforePost(g, Utils.CrudAction.Edit);
            Changes = "";

            // PostValidation throws when the row is missing or duplicated, when its SysRowVersion
            // differs, or when access is denied, so nothing below runs on an unmatched or changed
            // record.
            CaseRulingAttachment l = await PostValidation(g);
            CaseRulingAttachment oldValues = l;
            l = null;
            // OldValue is first used for the EntryID key. From the next step on it carries the
            // incoming value from g, while NewValue carries the stored one.
            OldValue = Utils.valNull(g.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Where = Where + " AND EntryID=" + OldValue;
            OldValue = Utils.valNull(g.CaseRulingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            NewValue = Utils.valNull(oldValues.CaseRulingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Comparison is on the formatted strings. If g has 6 and the stored row has 5, the
            // texts differ and ", CaseRulingFK=" plus g's formatted 6 is appended; equal values
            // add nothing.
            if(OldValue != NewValue) Changes = Changes + ", CaseRulingFK="+OldValue;
            OldValue = Utils.valNull(g.Filename);
            NewValue = Utils.valNull(oldValues.Filename);
            if(OldValue != NewValue) Changes = Changes + ", Filename="+OldValue;
            // FileSize, AttachmentType and UpdatedBy use the culture-default ToString, while the
            // key, foreign key and IsDeleted use the invariant culture.
            OldValue = Utils.valNull(g.FileSize.ToString(), true);
            NewValue = Utils.valNull(oldValues.FileSize.ToString(), true);
            if(OldValue != NewValue) Changes = Changes + ", FileSize="+OldValue;
            OldValue = Utils.valNull(g.MimeType);
            NewValue = Utils.valNull(oldValues.MimeType);
            if(OldValue != NewValue) Changes = Changes + ", MimeType="+OldValue;
            OldValue = Utils.valNull(g.Notes);
            NewValue = Utils.valNull(oldValues.Notes);
            if(OldValue != NewValue) Changes = Changes + ", Notes="+OldValue;
            OldValue = Utils.valNull(g.AttachmentType.ToString(), true);
            NewValue = Utils.valNull(oldValues.AttachmentType.ToString(), true);
            if(OldValue != NewValue) Changes = Changes + ", AttachmentType="+OldValue;
            OldValue = Utils.valNull(g.UpdatedBy.ToString(), true);
            NewValue = Utils.valNull(oldValues.UpdatedBy.ToString(), true);
            if(OldValue != NewValue) Changes = Changes + ", UpdatedBy="+OldValue;
            // Dates are compared after Utils.ToDateString, so two values that format to the same
            // text count as unchanged.
            OldValue = Utils.valNull(Utils.ToDateString(g.UpdatedOn));
            NewValue = Utils.valNull(Utils.ToDateString(oldValues.UpdatedOn));
            if(OldValue != NewValue) Changes = Changes + ", UpdatedOn="+OldValue;
            OldValue = Utils.valNull(g.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            NewValue = Utils.valNull(oldValues.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if(OldValue != NewValue) Changes = Changes + ", IsDeleted="+OldValue;
            if(Changes== "")
                return null;
            // Changes loses its leading ", " and Where loses its leading " AND " before both go to
            // Utils.K with the table name; the NOT_AVAILABLE_WEBAPP marker in the key text is
            // again turned into NULL.
            SqlDataReader a = await Utils.K("CaseRulingAttachment", Changes.Substring(2), Where.Substring(5).Replace("NOT_AVAILABLE_WEBAPP", "NULL"));

            List<CaseRulingAttachment> l1 = DTO.CaseRulingAttachment(a);
            return l1;
        }

        /// <summary>
        /// Runs the delete validation, then PostValidation for the row-version and access checks,
        /// and builds a key condition on EntryID alone; the integer from Utils.M is returned
        /// unchanged.
        /// </summary>
        public static async Task<int> Delete(CaseRulingAttachment g)
        {
            String Where = "", value ="";
            await BusinessLogic.ValidateBeforePost(g, Utils.CrudAction.Delete);
            Where = "";
            CaseRulingAttachment l = await PostValidation(g);
            CaseRulingAttachment oldValues = l;
            l = null;
            value = g.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if(String.IsNullOrEmpty(value))
                value = "null";
            Where = Where + " AND EntryID=" + value;

            int i = await Utils.M("CaseRulingAttachment", Where.Substring(5).Replace("NOT_AVAILABLE_WEBAPP", "NULL"));
            return i; 
        }

        /// <summary>
        /// Loads the stored row by g.EntryID and returns it, throwing unless the lookup gives
        /// exactly one row and its SysRowVersion equals g's. When g.UpdatedBy is set and differs
        /// from the stored CreatedBy, it looks for an active ConfigOrganization row for the
        /// updater; if one exists, the stored row is returned at once. Otherwise it looks up the
        /// session user's rights toward the creator. If that finds an active, undeleted entry, it
        /// counts the active users among updater and creator and throws "Access denied." when the
        /// count is zero or missing.
        /// </summary>
        public static async Task<CaseRulingAttachment> PostValidation(CaseRulingAttachment g)
        {
            List<CaseRulingAttachment> objectOfCaseRulingAttachment = await CaseRulingAttachment(g.EntryID);
            // Zero rows and duplicate rows are both treated as a missing record.
            if (objectOfCaseRulingAttachment == null || objectOfCaseRulingAttachment.Count != 1) throw new Exception("Record ID is missing.");

            CaseRulingAttachment l = objectOfCaseRulingAttachment[0];
            CaseRulingAttachment oldValues = l;


            // The caller must send back the SysRowVersion it read; any difference aborts before a
            // change is built.
            if (oldValues.SysRowVersion != g.SysRowVersion) throw new Exception("Record has been modified by another user.");
            // Both ids must be present and differ. When the updater is the creator, or either id
            // is null, all access checks are skipped.
            if (g.UpdatedBy != null && oldValues.CreatedBy != null && oldValues.CreatedBy.Value != g.UpdatedBy.Value)
            {
                List<Config> g1 = await DTO.Config("SELECT ConfigOrganization.AccountingOrganizationFK FROM ConfigOrganization WHERE ConfigOrganization.AccountingOrganizationFK = " + g.UpdatedBy.Value.ToString() + " AND ConfigOrganization.IsDeleted = 0 AND ConfigOrganization.IsActive = 1");

                if (g1 == null || g1.Count == 0)
                {
                    // Matches the session's user entry and session id against Users, with "null"
                    // passed as the default for each, and requires AppAdmin and ReadRights both
                    // equal to 1 and the user's AccountingOrganizationFK to equal the creator id.
                    List<UserData> g2 =  await DTO.UserData("SELECT Users.AccountingOrganizationFK, ConfigUserAccessRights.ReadRights, ConfigUserAccessRights.AppAdmin FROM ConfigUserAccessRights RIGHT JOIN Users ON ConfigUserAccessRights.UserFK = Users.autonum WHERE ConfigUserAccessRights.UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") +" AND Users.SessionID = " + Utils.SingleQuotes(Utils.GetSessionValue(Sessions.SessionID, "null")) + " AND Users.IsDeleted = 0 AND Users.Isactive = 1 AND Users.AccountingOrganizationFK = " + oldValues.CreatedBy.Value.ToString() + " AND ConfigUserAccessRights.AppAdmin = " + 1.ToString() +" AND ConfigUserAccessRights.ReadRights = " + 1.ToString());

                    // If this lookup gives no rows, or its first row is inactive or deleted, no
                    // further check runs and the stored row is returned.
                    if(g2 != null && g2.Count > 0 && g2[0].IsActive && !g2[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync("SELECT COUNT(*) FROM Users WHERE Users.IsDeleted = 0 AND Users.IsActive = 1 AND Users.autonum IN (" + g.UpdatedBy.Value.ToString() + ", " + oldValues.CreatedBy.Value.ToString() + ")");
                        // An empty table or a count of "0", meaning neither id is an active,
                        // undeleted user, denies access; any other count lets the method continue.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Access denied.");
                        }
                        dt = null;
                    }
                    g2 = null;
                }
                else
                {
                    return oldValues;
                }
                g1 = null;
            }

            return oldValues;
        }
    }
}
