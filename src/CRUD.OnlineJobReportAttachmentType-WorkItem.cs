/*
 * Holds the concurrency and permission check for OnlineJobReportAttachmentType, its query
 * overloads, and the insert and update for WorkItem. Static imports of DTO and Utils let V,
 * IsColumnName, IsFilterCondition and SingleQuotesExceptNull be called unqualified. Queries build
 * SELECT text, run it through V and map the reader with DTO. The WorkItem insert builds column,
 * value, assignment and key lists in step for Utils.I. The update reloads the stored row through
 * WorkItemBeforeChange, sends only changed columns to Utils.K and returns null when there are
 * none.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.Models.DTO;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Reloads the row by EntryID and returns the stored copy, not the argument, after three
        /// gates. The row must exist exactly once, its SysRowVersion must match, and a user other
        /// than the creator must be cleared by configuration or by dbo.CanEditUsersRecord.
        /// </summary>
        public async static Task<OnlineJobReportAttachmentType> ConcurrencyCheck(OnlineJobReportAttachmentType OnlineJobReportAttachmentType)
        {
            //Retrive the original for comparison
            List<OnlineJobReportAttachmentType> Li = await CRUD.OnlineJobReportAttachmentType(OnlineJobReportAttachmentType.EntryID);
            // Zero rows and duplicate rows both fail, with a message suggesting another user may
            // have deleted the record.
            if (Li == null || Li.Count != 1)
                throw new Exception("Concurrency Check Failure: Unable to find the original data for concurrency check, another user might have deleted this record. Please reload OnlineJobReportAttachmentType and try the update operation again!");

            // odata is the database copy used for every later comparison.
            OnlineJobReportAttachmentType odata = Li[0];

            //Concurrency Check
            if (odata.SysRowVersion != OnlineJobReportAttachmentType.SysRowVersion)
                throw new Exception("Concurrency Check Failure: This record has since been modified by another user! Please reload OnlineJobReportAttachmentType and try the update operation again!");

            //Block Editing of System Data
            if (OnlineJobReportAttachmentType.UpdatedBy.HasValue && odata.CreatedBy.HasValue && odata.CreatedBy.Value != OnlineJobReportAttachmentType.UpdatedBy.Value)
            {
                // A Config row named OJRAT.System.CanEditUsersRecord whose SettingValue equals the
                // acting user's id exempts that user from the remaining checks.
                List<Config> CF = await DTO.Config(" WHERE SettingName='OJRAT.System.CanEditUsersRecord' AND SettingValue='" + OnlineJobReportAttachmentType.UpdatedBy.Value.ToString() + "' ");
                if (CF == null || CF.Count == 0)
                {
                    // Session ids default to the text null here. The lookup also requires the
                    // creator's role entry to be active and not deleted.
                    List<UserData> UR = await DTO.UserData(" where EmailID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and UserLoginDeviceEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + " and UserRoleEntryID=" + odata.CreatedBy.Value.ToString() + " AND UserRoleIsActive=" + 1.ToString() + " AND UserRoleSysDeleted=" + 0.ToString());
                    // The flags are checked again on the returned object. With no matching user,
                    // the function below is never called and the update proceeds.
                    if (UR != null && UR.Count > 0 && UR[0].IsActive && !UR[0].IsDeleted)
                    {
                        // The scalar function takes the acting user, then the creator. Only the
                        // first cell is read, and null, no rows or "0" deny the edit.
                        DataTable DT = await Utils.GetDTAsync(" Select dbo.CanEditUsersRecord(" + OnlineJobReportAttachmentType.UpdatedBy.Value.ToString() + ", " + odata.CreatedBy.Value.ToString() + ")", false, "", "");
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("You do not have the permission to edit this user record");
                        }
                    }
                }
            }

            // Returns the stored row so callers can compare incoming values against it.
            return odata;
        }

        /// <summary>
        /// A call with no arguments binds here rather than to the defaulted overloads below, giving
        /// the first page at the default size.
        /// </summary>
        public async static Task<List<OnlineJobReportAttachmentType>> OnlineJobReportAttachmentType()
        {
            SqlDataReader s = await V(ErpWeb.Services.Models.OnlineJobReportAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.OnlineJobReportAttachmentType(s);
        }

        public async static Task<List<OnlineJobReportAttachmentType>> OnlineJobReportAttachmentType(int EntryID)
        {
            SqlDataReader s = await V("Select * from OnlineJobReportAttachmentType WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.OnlineJobReportAttachmentType(s);
        }

        /// <summary>
        /// The text null, in any case, selects rows where ConfigValue IS NULL, so "NULL" gives
        /// WHERE ConfigValue IS NULL. Anything else must be at most 150 characters and is quoted by
        /// SingleQuotesExceptNull. A null argument throws at ToLower.
        /// </summary>
        public async static Task<List<OnlineJobReportAttachmentType>> OnlineJobReportAttachmentType(string ConfigValue)
        {
            if (ConfigValue.ToLower() != "null" && ConfigValue.Length > 150)
                throw new Exception("Invalid Selection Criteria");
            SqlDataReader s = await V("Select * from OnlineJobReportAttachmentType WHERE ConfigValue" + (ConfigValue.ToLower() == "null" ? " IS NULL" : "=" + SingleQuotesExceptNull(ConfigValue)));
            return DTO.OnlineJobReportAttachmentType(s);
        }

        /// <summary>
        /// A call with exactly three arguments binds here rather than to the four-parameter
        /// overload, because C# prefers the candidate that needs no defaulted parameters.
        /// </summary>
        public async static Task<List<OnlineJobReportAttachmentType>> OnlineJobReportAttachmentType(string SessionFilter = "", int PageNo = 1, int PageSize = 10)
        {
            SqlDataReader s = await V(ErpWeb.Services.Models.OnlineJobReportAttachmentType.ALL(SessionFilter, PageNo, PageSize));
            return DTO.OnlineJobReportAttachmentType(s);
        }

        public async static Task<List<OnlineJobReportAttachmentType>> OnlineJobReportAttachmentType(string SessionFilter, string FieldName, int FieldValue, int PageNo, int PageSize)
        {
            // FieldName is spliced in as a column, so IsColumnName must approve it. FieldValue is
            // an int written in invariant digits, and the WHERE follows ALL's text directly.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader s = await V(ErpWeb.Services.Models.OnlineJobReportAttachmentType.ALL(SessionFilter, PageNo, PageSize) + " WHERE " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.OnlineJobReportAttachmentType(s);
        }

        public async static Task<List<OnlineJobReportAttachmentType>> OnlineJobReportAttachmentType(string SessionFilter = "", int PageNo = 1, int PageSize = 10, string WhereClause = "")
        {
            // WhereClause is appended verbatim, so it must pass IsFilterCondition.
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            SqlDataReader s = await V(ErpWeb.Services.Models.OnlineJobReportAttachmentType.ALL(SessionFilter, PageNo, PageSize) + WhereClause);
            return DTO.OnlineJobReportAttachmentType(s);
        }

        /// <summary>
        /// Each field adds to four lists in step: strF holds columns, strV values, strFV
        /// assignments and strR the key conditions, which here hold only WorkItemName.
        /// </summary>
        public async static Task<List<WorkItem>> Insert(WorkItem WorkItem)
        {
            //Server Side Validation
            await BusinessLogic.ValidateBeforePost(WorkItem, CrudAction.Create);

            //Save the Data
            string strF = "", strV = "", strFV = "", strR = "";

            string val = "";
            val = Utils.valNull(WorkItem.WorkItemName);
            strR = strR + " AND WorkItemName=" + val;
            strV = strV + ", " + val;
            strF = strF + ", WorkItemName";
            strFV = strFV + ", WorkItemName=" + val;

            // Foreign keys and ids are marked numeric for valNull; the name and the date are not.
            val = Utils.valNull(WorkItem.ParentFK.ToString(), true);
            strV = strV + ", " + val;
            strF = strF + ", ParentFK";
            strFV = strFV + ", ParentFK=" + val;

            val = Utils.valNull(WorkItem.BelongsTo.ToString(), true);
            strV = strV + ", " + val;
            strF = strF + ", BelongsTo";
            strFV = strFV + ", BelongsTo=" + val;

            val = Utils.valNull(WorkItem.CreatedBy.ToString(), true);
            strV = strV + ", " + val;
            strF = strF + ", CreatedBy";
            strFV = strFV + ", CreatedBy=" + val;

            val = Utils.valNull(Utils.ToDateString(WorkItem.CreatedOn));
            strV = strV + ", " + val;
            strF = strF + ", CreatedOn";
            strFV = strFV + ", CreatedOn=" + val;

            // A new item always starts with UpdatedBy and UpdatedOn as SQL null and IsDeleted 0,
            // whatever the argument holds.
            val = "null";
            strV = strV + ", " + val;
            strF = strF + ", UpdatedBy";
            strFV = strFV + ", UpdatedBy=" + val;

            val = "null";
            strV = strV + ", " + val;
            strF = strF + ", UpdatedOn";
            strFV = strFV + ", UpdatedOn=" + val;

            val = "0";
            strV = strV + ", " + val;
            strF = strF + ", IsDeleted";
            strFV = strFV + ", IsDeleted=" + val;

            // Substring(2) drops the first ", " and Substring(5) the first " AND ", so " AND
            // WorkItemName=x" becomes "WorkItemName=x".
            SqlDataReader s = await Utils.I("WorkItem", strF.Substring(2), strV.Substring(2), strFV.Substring(2), strR.Substring(5));
            return DTO.WorkItem(s);

        }
        /// <summary>
        /// Writes only the columns whose valNull text differs from the stored row returned by
        /// WorkItemBeforeChange. CreatedBy and CreatedOn are never part of an update.
        /// </summary>
        public async static Task<List<WorkItem>> Update(WorkItem WorkItem)
        {
            //Server Side Validation
            await BusinessLogic.ValidateBeforePost(WorkItem, CrudAction.Edit);

            //Business Logic + Concurrency Check
            string strV = "", strE = "";
            // Runs before any comparison because old supplies the stored values. An exception here
            // stops the update.
            WorkItem old = await ErpWeb.Services.Models.CRUD.WorkItemBeforeChange(WorkItem);

            //Save the Data
            string val = "";
            // strE becomes the key condition. Below, " AND EntryID=" loses its first five
            // characters, leaving "EntryID=" plus the id text.
            val = Utils.valNull(WorkItem.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strE = strE + " AND EntryID=" + val;

            val = Utils.valNull(WorkItem.WorkItemName);
            string valORG = Utils.valNull(old.WorkItemName);
            // Skipping unchanged fields keeps the SET list minimal, so a rename alone sends just
            // WorkItemName.
            if (val != valORG) strV = strV + ", WorkItemName=" + val;

            val = Utils.valNull(WorkItem.ParentFK.ToString(), true);
            valORG = Utils.valNull(old.ParentFK.ToString(), true);
            if (val != valORG) strV = strV + ", ParentFK=" + val;

            val = Utils.valNull(WorkItem.BelongsTo.ToString(), true);
            valORG = Utils.valNull(old.BelongsTo.ToString(), true);
            if (val != valORG) strV = strV + ", BelongsTo=" + val;

            val = Utils.valNull(WorkItem.UpdatedBy.ToString(), true);
            valORG = Utils.valNull(old.UpdatedBy.ToString(), true);
            if (val != valORG) strV = strV + ", UpdatedBy=" + val;

            val = Utils.valNull(Utils.ToDateString(WorkItem.UpdatedOn));
            valORG = Utils.valNull(Utils.ToDateString(old.UpdatedOn));
            if (val != valORG) strV = strV + ", UpdatedOn=" + val;

            val = Utils.valNull(WorkItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valORG = Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != valORG) strV = strV + ", IsDeleted=" + val;

            //If Dirty Write to the Database
            if (strV == "")
                return null;

            // An empty strV has already returned null, so Utils.K is reached only with at least
            // one assignment. Substring(2) removes that assignment list's first ", ".
            SqlDataReader s = await Utils.K("WorkItem", strV.Substring(2), strE.Substring(5).Replace("''", "'"));
            return DTO.WorkItem(s);

        }
    }
}
