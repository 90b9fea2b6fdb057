/*
 * Holds the read overloads for attachment types, the insert for feedback detail rows, the record
 * check shared by attachment-type edits and deletes, and a lookup by description. Reads join the
 * ALL text or an EntryID condition with optional extras and map the reader through DTO. The record
 * check first requires exactly one stored row with the same SysRowVersion. Then, when the updater
 * is not the creator, it consults Config, UserData and a permission count before letting the edit
 * through.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //------------------------------------------------------------------------------ Visitor Feedback Attachment Type ------------------------------------------------------------------
        public static async Task<List<VisitorFeedbackAttachmentType>> VisitorFeedbackAttachmentType() => DTO.VisitorFeedbackAttachmentType(await Utils.V(ErpWeb.Services.Models.VisitorFeedbackAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        /// <summary>
        /// EntryID is an int, so only digits and a sign can reach the condition. This overload
        /// supplies the single-row lookup used by the record check below.
        /// </summary>
        public static async Task<List<VisitorFeedbackAttachmentType>> VisitorFeedbackAttachmentType(int EntryID) => DTO.VisitorFeedbackAttachmentType(await Utils.V("SELECT * FROM VisitorFeedbackAttachmentType WHERE EntryID=" + EntryID.ToString()));
        public static async Task<List<VisitorFeedbackAttachmentType>> VisitorFeedbackAttachmentType(string SqlWhere, int pageIndex, int pageSize) => DTO.VisitorFeedbackAttachmentType(await Utils.V(ErpWeb.Services.Models.VisitorFeedbackAttachmentType.ALL(SqlWhere, pageIndex, pageSize)));
        /// <summary>
        /// SqlExtra and ExtraValue are joined with single spaces. For example, "AND IsRequired ="
        /// and 1 append " AND IsRequired = 1" to the ALL text.
        /// </summary>
        public static async Task<List<VisitorFeedbackAttachmentType>> VisitorFeedbackAttachmentType(string SqlWhere, string SqlExtra, int ExtraValue, int pageIndex, int pageSize) => DTO.VisitorFeedbackAttachmentType(await Utils.V(ErpWeb.Services.Models.VisitorFeedbackAttachmentType.ALL(SqlWhere, pageIndex, pageSize) + " " + SqlExtra + " " + ExtraValue.ToString()));
        /// <summary>
        /// The throw expression is evaluated while the argument is built, so an invalid SqlAppend
        /// fails before V is called.
        /// </summary>
        public static async Task<List<VisitorFeedbackAttachmentType>> VisitorFeedbackAttachmentType(string SqlWhere, int pageIndex, int pageSize, string SqlAppend) => DTO.VisitorFeedbackAttachmentType(await Utils.V(ErpWeb.Services.Models.VisitorFeedbackAttachmentType.ALL(SqlWhere, pageIndex, pageSize) + (IsFilterCondition(SqlAppend) ? SqlAppend : throw new Exception("Invalid filter"))));

        //------------------------------------------------------------------------------ Visitor Feedback Details ------------------------------------------------------------------
        public static async Task<List<VisitorFeedbackDetails>> VisitorFeedbackDetails(VisitorFeedbackDetails VisitorFeedbackDetails)
        {
            // Columns, ColumnValues and ColumnValuesEdit list every column, while ColumnEdits
            // holds only the two foreign keys. All four start with a separator that is cut off at
            // the end.
            string Columns = "";
            string ColumnValues = "";
            string ColumnValue = "";
            string ColumnValuesEdit = "";
            string ColumnEdits = "";

            await BusinessLogic.ValidateBeforePost(VisitorFeedbackDetails, Utils.CrudAction.Create);

            ColumnValue = "";
            ColumnValue = Utils.valNull(VisitorFeedbackDetails.VisitorFeedbackFK.ToString(), true);
            // VisitorFeedbackFK and FeedbackItemFK are the only columns added to ColumnEdits, so
            // this pair alone forms the condition passed to I.
            ColumnEdits = ColumnEdits + " AND VisitorFeedbackFK=" + ColumnValue;
            ColumnValuesEdit = ColumnValuesEdit + ", VisitorFeedbackFK=" + ColumnValue;
            Columns = Columns + ", VisitorFeedbackFK";
            ColumnValues = ColumnValues + ", " + ColumnValue;

            ColumnValue = Utils.valNull(VisitorFeedbackDetails.FeedbackItemFK.ToString(), true);
            ColumnEdits = ColumnEdits + " AND FeedbackItemFK=" + ColumnValue;
            ColumnValuesEdit = ColumnValuesEdit + ", FeedbackItemFK=" + ColumnValue;
            Columns = Columns + ", FeedbackItemFK";
            ColumnValues = ColumnValues + ", " + ColumnValue;

            ColumnValue = Utils.valNull(VisitorFeedbackDetails.Rating.ToString(), true);
            ColumnValuesEdit = ColumnValuesEdit + ", Rating=" + ColumnValue;
            Columns = Columns + ", Rating";
            ColumnValues = ColumnValues + ", " + ColumnValue;

            ColumnValue = Utils.valNull(VisitorFeedbackDetails.Notes);
            ColumnValuesEdit = ColumnValuesEdit + ", Notes=" + ColumnValue;
            Columns = Columns + ", Notes";
            ColumnValues = ColumnValues + ", " + ColumnValue;
            
            ColumnValue = Utils.valNull(VisitorFeedbackDetails.CreatedBy.ToString(), true);
            ColumnValuesEdit = ColumnValuesEdit + ", CreatedBy=" + ColumnValue;
            Columns = Columns + ", CreatedBy";
            ColumnValues = ColumnValues + ", " + ColumnValue;
            
            ColumnValue = Utils.valNull(Utils.ToDateString(VisitorFeedbackDetails.CreatedOn));
            ColumnValuesEdit = ColumnValuesEdit + ", CreatedOn=" + ColumnValue;
            Columns = Columns + ", CreatedOn";
            ColumnValues = ColumnValues + ", " + ColumnValue;
            
            // A new detail row always gets null UpdatedBy and UpdatedOn and an empty-string
            // SysRowVersion, whatever the model holds.
            ColumnValue = "NULL";
            ColumnValuesEdit = ColumnValuesEdit + ", UpdatedBy=" + ColumnValue;
            Columns = Columns + ", UpdatedBy";
            ColumnValues = ColumnValues + ", " + ColumnValue;
            
            ColumnValue = "NULL";
            ColumnValuesEdit = ColumnValuesEdit + ", UpdatedOn=" + ColumnValue;
            Columns = Columns + ", UpdatedOn";
            ColumnValues = ColumnValues + ", " + ColumnValue;
            
            ColumnValue = "''";
            ColumnValuesEdit = ColumnValuesEdit + ", SysRowVersion=" + ColumnValue;
            Columns = Columns + ", SysRowVersion";
            ColumnValues = ColumnValues + ", " + ColumnValue;
            
            // Example: with keys <a> and <b>, ColumnEdits " AND VisitorFeedbackFK=<a> AND
            // FeedbackItemFK=<b>" loses its first five characters and becomes
            // "VisitorFeedbackFK=<a> AND FeedbackItemFK=<b>". The three lists lose their leading
            // ", ".
            return DTO.VisitorFeedbackDetails(await Utils.I("VisitorFeedbackDetails", Columns.Substring(2), ColumnValues.Substring(2), ColumnValuesEdit.Substring(2), ColumnEdits.Substring(5).Replace("''", "NULL")));
        }
        public static async Task<VisitorFeedbackAttachmentType> VisitorFeedbackAttachmentType(VisitorFeedbackAttachmentType _VisitorFeedbackAttachmentType)
        {
            // Anything other than exactly one row for the EntryID throws. So does a SysRowVersion
            // that differs from the caller's copy, which stops an edit based on stale data.
            List<VisitorFeedbackAttachmentType> DTOs = await CRUD.VisitorFeedbackAttachmentType(_VisitorFeedbackAttachmentType.EntryID);
            if (DTOs == null || DTOs.Count != 1) throw new Exception("DTOs == null || DTOs.Count != 1");
            VisitorFeedbackAttachmentType VisitorFeedbackAttachmentType = DTOs[0];
            if (VisitorFeedbackAttachmentType.SysRowVersion != _VisitorFeedbackAttachmentType.SysRowVersion) throw new Exception("Record has changed already!");


            // The ownership checks run only when UpdatedBy and the stored CreatedBy are both set
            // and differ; otherwise the stored row is returned at once.
            if (_VisitorFeedbackAttachmentType.UpdatedBy != null && VisitorFeedbackAttachmentType.CreatedBy != null && VisitorFeedbackAttachmentType.CreatedBy != _VisitorFeedbackAttachmentType.UpdatedBy)
            {
                // Any Config row for the updating user's id ends the check and returns the stored
                // row without the permission queries.
                List<Config> dtosConfig = await DTO.Config("SELECT* FROM Config WHERE EntryId = " + _VisitorFeedbackAttachmentType.UpdatedBy.Value.ToString());
                if (dtosConfig != null && dtosConfig.Count > 0)
                {
                    return VisitorFeedbackAttachmentType;
                }
                else
                {
                    // The session's user id and session id default to "-1" when absent. The query
                    // looks for a matching UserData row that holds the listed view and edit
                    // permissions.
                    List<UserData> UserDatadtos = await DTO.UserData(@"SELECT * FROM UserData  WHERE EntryId =" + Utils.GetSessionValue(Sessions.UserEntryID,"-1") + @"  AND SessionId='" + Utils.GetSessionValue(Sessions.SessionID,"-1") + @"' 
                        AND  ( ModuleDesc IN (SELECT ModuleDesc FROM UserProfilePermission WHERE UserProfileFK=9 AND ModuleDesc!='CanEditAll' AND ModuleDesc!='CanEditAndApproveAll' AND ModuleDesc!='CanViewAll' AND ModuleDescCanView= 1 AND ModuleDescCanEdit=1)
                        OR ( ModuleDesc IN (SELECT ModuleDesc FROM UserProfilePermission WHERE UserProfileFK=9 AND (ModuleDesc= 'CanViewAll' OR  ModuleDesc= 'CanEditAll' OR  ModuleDesc= 'CanEditAndApproveAll') AND ModuleDescCanView= 1) AND " + VisitorFeedbackAttachmentType.CreatedBy.Value.ToString() + @"!=  " + 1.ToString() + @")
                        ) AND 1=" + 1.ToString());
                    // If no such row comes back, or the first one is inactive or deleted, no
                    // exception is raised and the stored row is returned.
                    if (UserDatadtos != null && UserDatadtos.Count > 0 && UserDatadtos[0].IsActive == true && UserDatadtos[0].IsDeleted == false)
                    {
                        DataTable dt = await Utils.GetDTAsync("SELECT COUNT(*) FROM UserData  WHERE ModuleDesc in (SELECT ModuleDesc FROM UserProfilePermission WHERE UserProfileFK=(SELECT UserProfileFK FROM Employer WHERE EntryId=" + _VisitorFeedbackAttachmentType.UpdatedBy.Value.ToString() + @") 
                            AND ModuleDescCanEdit =1 AND ModuleDesc LIKE '%Factory%') AND EntryId=" + VisitorFeedbackAttachmentType.CreatedBy.Value.ToString() + @"", false, "", "");

                        // A null table, no rows or a count of "0" means no UserData row for the
                        // creator carries an editable '%Factory%' module of the updater's profile.
                        // In that case the edit is refused.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Record is not editable because it belongs to other user!");
                        }
                        else
                        {
                            dt = null;
                        }
                    }
                    dtosConfig = null;
                    UserDatadtos = null;
                }
            }
            return VisitorFeedbackAttachmentType;
        }
        public static async Task<List<VisitorFeedbackAttachmentType>> IsTitleUnique(string Description)
        {
            // Returns the matching rows rather than a flag, so an empty list means no row has this
            // Description. The word "null" in any case searches for IS NULL; other values longer
            // than 150 characters throw.
            if (Description.ToLower() != "null" && Description.Length > 150) throw new Exception("Description Length Should Be Less Than 50");
            var reader = await Utils.V("SELECT Description FROM VisitorFeedbackAttachmentType WHERE Description" + (Description.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(Description)));
            List<VisitorFeedbackAttachmentType> dtos = DTO.VisitorFeedbackAttachmentType(reader);
            return dtos;
        }
    }
}
