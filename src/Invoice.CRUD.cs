/*
 * Builds and runs the SQL text for invoice items and invoice processing records. Item lists are
 * read through a filter built by Models.InvoiceItem.ALL. Processing records are created, edited
 * and deleted by joining column lists, value lists and criteria strings, passing them to Utils
 * helpers, and turning the returned reader into model lists through DTO. Edit and delete first
 * pass BusinessLogic.ValidateBeforePost, then GetCheckedInvoiceProcessing, which reloads the
 * stored row by EntryID and rejects stale or refused changes before any SQL is built. Integer
 * values are formatted with the invariant culture, so the text does not vary with the server's
 * culture.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region "Invoice Item"

        /// <summary>
        /// Builds the filter from ALL and appends ExtraWhere with no separator, so a non-empty
        /// ExtraWhere must begin with its own leading space and keyword, such as " and ...". The
        /// result goes to Utils.V, and DTO.InvoiceItem maps the reader to a list.
        /// </summary>
        public static async Task<List<InvoiceItem>> InvoiceItem(string sFilter, int InvoiceFK, int UploadedByActiveUserEntryId, string ExtraWhere)
        {
            string sWhere;
            System.Data.SqlClient.SqlDataReader oReader;

            sWhere = Models.InvoiceItem.ALL(sFilter, InvoiceFK, UploadedByActiveUserEntryId);
            sWhere = sWhere + ExtraWhere;

            oReader = await Utils.V(sWhere);

            return DTO.InvoiceItem(oReader);
        }

        public static async Task<List<InvoiceItem>> InvoiceItemByCurContractorId(string sFilter, string ExtraWhere, int CurContractorId, int InvoiceFK, int UploadedByActiveUserEntryId)
        {
            string sWhere;
            System.Data.SqlClient.SqlDataReader oReader;

            sWhere = Models.InvoiceItem.ALL(sFilter, InvoiceFK, UploadedByActiveUserEntryId);
            // Unlike InvoiceItem, this puts a space before ExtraWhere and further restricts the
            // rows to the contractor; for CurContractorId 42 the tail reads " <ExtraWhere> and
            // i.ContractorFK = 42".
            sWhere = sWhere + " " + ExtraWhere + " and i.ContractorFK = " + CurContractorId.ToString(CultureInfo.InvariantCulture);

            oReader = await Utils.V(sWhere);

            return DTO.InvoiceItem(oReader);
        }

        #endregion

        #region "Invoice Processing"

        /// <summary>
        /// Validates for Create, then builds four parallel strings column by column: the column
        /// names, the values, name=value pairs, and an " and "-joined criteria string. Each piece
        /// starts with a separator that is trimmed before the call to Utils.I.
        /// </summary>
        public static async Task<List<InvoiceProcessing>> InvoiceProcessingCreate(Models.InvoiceProcessing oPosted)
        {
            string sJustFields;
            string sJustParams;
            string sJustValues;
            string sFieldNames;
            string sFieldValues;
            string sInsertSql;
            System.Data.SqlClient.SqlDataReader oReader;

            await BusinessLogic.ValidateBeforePost(oPosted, Utils.CrudAction.Create);

            sJustFields = "";
            sJustParams = "";
            sJustValues = "";
            sFieldNames = "";
            sFieldValues = "";

            // Each column adds the same formatted value to every list, so the lists stay in the
            // same column order; if InvoiceFK formats as 12, sJustFields becomes " and InvoiceFK =
            // 12" and sJustValues ",12".
            sFieldValues = Utils.valNull(oPosted.InvoiceFK.ToString(CultureInfo.InvariantCulture), true);

            sFieldNames = sFieldNames + ",InvoiceFK";
            sJustFields = sJustFields + " and InvoiceFK = " + sFieldValues;
            sJustParams = sJustParams + ",InvoiceFK=" + sFieldValues;
            sJustValues = sJustValues + "," + sFieldValues;

            sFieldValues = Utils.valNull(oPosted.InvoiceProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);

            sFieldNames = sFieldNames + ",InvoiceProcessingActionFK";
            sJustFields = sJustFields + " and InvoiceProcessingActionFK = " + sFieldValues;
            sJustParams = sJustParams + ",InvoiceProcessingActionFK=" + sFieldValues;
            sJustValues = sJustValues + "," + sFieldValues;

            sFieldValues = Utils.valNull(oPosted.ActionBy.ToString(CultureInfo.InvariantCulture), true);

            sFieldNames = sFieldNames + ",ActionBy";
            sJustFields = sJustFields + " and ActionBy = " + sFieldValues;
            sJustParams = sJustParams + ",ActionBy=" + sFieldValues;
            sJustValues = sJustValues + "," + sFieldValues;

            sFieldValues = Utils.valNull(Utils.ToDateString(oPosted.DateStarted));

            sFieldNames = sFieldNames + ",DateStarted";
            sJustFields = sJustFields + " and DateStarted = " + sFieldValues;
            sJustParams = sJustParams + ",DateStarted=" + sFieldValues;
            sJustValues = sJustValues + "," + sFieldValues;

            // From DateCompleted onward, columns are left out of sJustFields, so the criteria
            // string covers only InvoiceFK, InvoiceProcessingActionFK, ActionBy and DateStarted.
            sFieldValues = Utils.valNull(Utils.ToDateString(oPosted.DateCompleted));

            sFieldNames = sFieldNames + ",DateCompleted";
            sJustParams = sJustParams + ",DateCompleted=" + sFieldValues;
            sJustValues = sJustValues + "," + sFieldValues;

            sFieldNames = sFieldNames + ",Notes";
            sFieldValues = Utils.valNull(oPosted.Notes);
            sJustParams = sJustParams + ",Notes=" + sFieldValues;
            sJustValues = sJustValues + "," + sFieldValues;

            sFieldValues = Utils.valNull(oPosted.CreatedBy.ToString(), true);

            sFieldNames = sFieldNames + ",CreatedBy";
            sJustParams = sJustParams + ",CreatedBy=" + sFieldValues;
            sJustValues = sJustValues + "," + sFieldValues;

            sFieldValues = Utils.valNull(Utils.ToDateString(oPosted.CreatedOn));

            sFieldNames = sFieldNames + ",CreatedOn";
            sJustParams = sJustParams + ",CreatedOn=" + sFieldValues;
            sJustValues = sJustValues + "," + sFieldValues;

            // On create, UpdatedBy and UpdatedOn are always written as SQL null and IsDeleted as
            // 0, whatever the posted object holds.
            sFieldValues = "null";

            sFieldNames = sFieldNames + ",UpdatedBy";
            sJustParams = sJustParams + ",UpdatedBy=" + sFieldValues;
            sJustValues = sJustValues + "," + sFieldValues;

            sFieldValues = "null";

            sFieldNames = sFieldNames + ",UpdatedOn";
            sJustParams = sJustParams + ",UpdatedOn=" + sFieldValues;
            sJustValues = sJustValues + "," + sFieldValues;

            sFieldValues = "0";

            sFieldNames = sFieldNames + ",IsDeleted";
            sJustParams = sJustParams + ",IsDeleted=" + sFieldValues;
            sJustValues = sJustValues + "," + sFieldValues;

            sInsertSql = "InvoiceProcessing";

            // Substring(1) drops each list's leading comma and Substring(5) drops the leading "
            // and ", after which any empty quoted pair '' in the criteria becomes null. For
            // example, " and InvoiceFK = 12 and ActionBy = 7" becomes "InvoiceFK = 12 and ActionBy
            // = 7".
            oReader = await Utils.I(sInsertSql, sFieldNames.Substring(1), sJustValues.Substring(1), sJustParams.Substring(1), sJustFields.Substring(5).Replace("''", "null"));

            return DTO.InvoiceProcessing(oReader);
        }
        
        /// <summary>
        /// Order matters here: validation comes first, then GetCheckedInvoiceProcessing, which
        /// throws when the row is missing or its SysRowVersion differs. Only after that are the
        /// posted values compared with the stored row o.
        /// </summary>
        public static async Task<List<InvoiceProcessing>> InvoiceProcessingEdit(Models.InvoiceProcessing oPosted)
        {
            string sJustFields;
            string sJustParams;
            string sFieldValues;
            string sValueOld;
            string sInsertSql;
            System.Data.SqlClient.SqlDataReader oReader;
            InvoiceProcessing o;

            await BusinessLogic.ValidateBeforePost(oPosted, Utils.CrudAction.Edit);

            sJustFields = "";
            sJustParams = "";
            sFieldValues = "";
            sValueOld = "";

            o = await GetCheckedInvoiceProcessing(oPosted);

            sFieldValues = Utils.valNull(oPosted.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID only forms the criteria and is never compared, so this method cannot change
            // it.
            sJustParams = sJustParams + " and EntryID = " + sFieldValues;

            sFieldValues = Utils.valNull(oPosted.InvoiceFK.ToString(CultureInfo.InvariantCulture), true);
            sValueOld = Utils.valNull(o.InvoiceFK.ToString(CultureInfo.InvariantCulture), true);
            // A column joins the assignment list only when its formatted posted value differs from
            // the formatted stored value, so unchanged columns are not rewritten.
            if (sFieldValues != sValueOld) sJustFields = sJustFields + ",InvoiceFK=" + sFieldValues;
            sFieldValues = Utils.valNull(oPosted.InvoiceProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            sValueOld = Utils.valNull(o.InvoiceProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            if (sFieldValues != sValueOld) sJustFields = sJustFields + ",InvoiceProcessingActionFK=" + sFieldValues;
            sFieldValues = Utils.valNull(oPosted.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            sValueOld = Utils.valNull(o.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            if (sFieldValues != sValueOld) sJustFields = sJustFields + ",ActionBy=" + sFieldValues;
            sFieldValues = Utils.valNull(Utils.ToDateString(oPosted.DateStarted));
            sValueOld = Utils.valNull(Utils.ToDateString(o.DateStarted));
            if (sFieldValues != sValueOld) sJustFields = sJustFields + ",DateStarted=" + sFieldValues;
            sFieldValues = Utils.valNull(Utils.ToDateString(oPosted.DateCompleted));
            sValueOld = Utils.valNull(Utils.ToDateString(o.DateCompleted));
            if (sFieldValues != sValueOld) sJustFields = sJustFields + ",DateCompleted=" + sFieldValues;
            sFieldValues = Utils.valNull(oPosted.Notes);
            sValueOld = Utils.valNull(o.Notes);
            if (sFieldValues != sValueOld) sJustFields = sJustFields + ",Notes=" + sFieldValues;
            sFieldValues = Utils.valNull(oPosted.UpdatedBy.ToString(), true);
            sValueOld = Utils.valNull(o.UpdatedBy.ToString(), true);
            if (sFieldValues != sValueOld) sJustFields = sJustFields + ",UpdatedBy=" + sFieldValues;
            sFieldValues = Utils.valNull(Utils.ToDateString(oPosted.UpdatedOn));
            sValueOld = Utils.valNull(Utils.ToDateString(o.UpdatedOn));
            if (sFieldValues != sValueOld) sJustFields = sJustFields + ",UpdatedOn=" + sFieldValues;
            sFieldValues = Utils.valNull(oPosted.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sValueOld = Utils.valNull(o.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sFieldValues != sValueOld) sJustFields = sJustFields + ",IsDeleted=" + sFieldValues;

            sInsertSql = "InvoiceProcessing";

            // When nothing differs, the method returns null instead of a list and makes no call to
            // Utils.K; callers must handle that.
            if (sJustFields == "") return null;

            // Uses the same trimming as create: the leading comma comes off the assignments, the
            // leading " and " comes off the criteria, and '' is turned into null.
            oReader = await Utils.K(sInsertSql, sJustFields.Substring(1), sJustParams.Substring(5).Replace("''", "null"));

            return DTO.InvoiceProcessing(oReader);
        }

        /// <summary>
        /// Runs the same validation and stored-row check as edit, so a stale SysRowVersion or a
        /// refused ownership check throws before Utils.M is called. The result is the integer
        /// Utils.M returns.
        /// </summary>
        public static async Task<int> InvoiceProcessingDelete(Models.InvoiceProcessing oPosted)
        {
            string sJustFields;
            string sFieldValues;
            string sInsertSql;
            InvoiceProcessing o;

            await BusinessLogic.ValidateBeforePost(oPosted, Utils.CrudAction.Delete);

            sJustFields = "";
            sFieldValues = "";

            // o is not used afterwards; the call matters only for the exceptions it can throw.
            o = await GetCheckedInvoiceProcessing(oPosted);

            sInsertSql = "InvoiceProcessing";

            sFieldValues = oPosted.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sFieldValues)) sFieldValues = "null";
            sJustFields = sJustFields + " and EntryID = " + sFieldValues;

            return await Utils.M(sInsertSql, sJustFields.Substring(5).Replace("''", "null"));
        }
        #endregion
        #region "Common"
        public static async Task<List<InvoiceProcessing>> InvoiceProcessing(int EntryID)
        {
            System.Data.SqlClient.SqlDataReader oReader;
            // The id goes in as the @EntryID parameter rather than being concatenated into the
            // text.
            oReader = await Utils.V("SELECT * FROM InvoiceProcessing WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID));
            return DTO.InvoiceProcessing(oReader);
        }
        /// <summary>
        /// Shared by edit and delete. It loads the stored row and demands exactly one match and an
        /// equal SysRowVersion. When the posted UpdatedBy differs from the stored CreatedBy, it
        /// runs a chain of permission lookups that either return the row early or throw.
        /// </summary>
        private static async Task<InvoiceProcessing> GetCheckedInvoiceProcessing(InvoiceProcessing oPosted)
        {
            List<InvoiceProcessing> oList;
            InvoiceProcessing o;

            oList = await CRUD.InvoiceProcessing(oPosted.EntryID);

            // Zero matches and several matches both count as not found.
            if (oList == null || oList.Count != 1) throw new Exception("The record could not be found.");

            o = oList[0];

            if (o.SysRowVersion != oPosted.SysRowVersion) throw new Exception("The record has been changed in the meantime.");

            // The checks apply only when both ids are present and differ; a record edited by its
            // creator, or with either id null, passes straight through.
            if (oPosted.UpdatedBy != null && o.CreatedBy != null && o.CreatedBy != oPosted.UpdatedBy)
            {
                // Any row from this config query for the posting user allows the change and skips
                // the remaining checks.
                List<Config> oUserRightTypeLst = await DTO.Config("where cfg.configentryid=3 and usr.entryid=" + oPosted.UpdatedBy.Value.ToString() + @"
and (urg.userrightgroupid=4 or urg.userrightgroupid=1) and cast(cfg.consvalue as int)=ldg.mainlistdetailtypeid");

                if (oUserRightTypeLst != null && oUserRightTypeLst.Count > 0)
                {
                    return o;
                }

                // Looks up the current session user for the record's creator by the session's user
                // id and session id, with single quotes in the session id doubled. If no active,
                // undeleted user comes back, no exception is raised and the row is returned.
                List<UserData> oUserLst = await DTO.UserData(@"
where usr.entryid=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + @"
and usr.sessionid='" + Convert.ToString(Utils.GetSessionValue(Sessions.SessionID, "null"))?.Replace("'", "''") + "' and um.minepid=" + o.CreatedBy.Value.ToString() + @"
and mepu.minepidbyuserentryid=" + 1.ToString() + @"
and mehu.healthunitid=" + 1.ToString());

                if (oUserLst != null && oUserLst.Count > 0 && oUserLst[0].IsActive && !oUserLst[0].IsDeleted)
                {
                    // Reads hrvalue for both the updater and the creator ids, but only the first
                    // returned row is examined; no rows, or a value of "0", blocks the change.
                    DataTable oDT = await Utils.GetDTAsync("select ldg.hrvalue from mainlistdetail ldg where ldg.mainlistdetailentryid in (" + oPosted.UpdatedBy.Value.ToString() + "," + o.CreatedBy.Value.ToString() + ")", false, "", "");

                    if (oDT == null || oDT.Rows.Count == 0 || oDT.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception(@"You are trying to post a record that was updated by another person. 
You cannot update it until that person has released it.");
                    }

                    oDT = null;
                }

                oUserRightTypeLst = null;

                oUserLst = null;
            }
            // Reached when no check rejected the change; edit then compares its posted values
            // against this stored row.
            return o;
        }
        #endregion
    }
}
