/*
 * Reads SupportKb records, creates SupportKbAttachment rows and checks whether a member may update
 * a SupportKb. Reads pass SQL text or procedure calls to Utils.V and map the result with
 * DTO.SupportKb, after checking incoming filter or ordering text with IsFilterCondition or a
 * length limit. MemberUpdate loads the stored record through SupportKb(int) and compares row
 * versions. For a different updater it also consults Config, UserData and ApprovalLog before
 * returning the record. Create builds column, value, SET and match fragments together and trims
 * their leading separators before Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Web.Mvc;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{

    public partial class CRUD
    {
        public static async Task<List<SupportKb>> SupportKb()
        {
            // Default page with an empty filter, PageNumberDefault and PageSizeDefault.
            return DTO.SupportKb(await Utils.V(ErpWeb.Services.Models.SupportKb.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        ///<summary>Create SupportKbAttachment</summary>
        public static async Task<List<SupportKbAttachment>> Create(SupportKbAttachment r)
        {
            await BusinessLogic.ValidateBeforePost(r, Utils.CrudAction.Create);
            // sqlCommaColumns holds column names, sqlCommaOnEntity the values, sqlCommaColumnsNew
            // the SET pairs and sqlCommaColumnsEqual the AND match on SupportKbFK and Filename.
            string sqlCommaColumns = "", sqlCommaColumnsEqual = "", s = "", sqlCommaOnEntity = "", sqlCommaColumnsNew = "";
            s = Utils.valNull(r.SupportKbFK.ToString(CultureInfo.InvariantCulture), true);
            sqlCommaColumns += ",SupportKbFK";
            sqlCommaColumnsEqual += " AND SupportKbFK = " + s;
            sqlCommaOnEntity += "," + s;
            // The first SET pair starts with a space rather than a comma, so Substring(1) later
            // removes that space.
            sqlCommaColumnsNew += " SupportKbFK = " + s;
            s = Utils.valNull(r.Filename);
            sqlCommaColumns += ",Filename";
            sqlCommaColumnsEqual += " AND Filename = " + s;
            sqlCommaOnEntity += "," + s;
            sqlCommaColumnsNew += ",Filename = " + s;
            s = Utils.valNull(r.FileSize.ToString(), true);
            sqlCommaColumns += ",FileSize";
            sqlCommaOnEntity += "," + s;
            sqlCommaColumnsNew += ",FileSize = " + s;
            s = Utils.valNull(r.MimeType);
            sqlCommaColumns += ",MimeType";
            sqlCommaOnEntity += "," + s;
            sqlCommaColumnsNew += ",MimeType = " + s;
            s = Utils.valNull(r.Notes);
            sqlCommaColumns += ",Notes";
            sqlCommaOnEntity += "," + s;
            sqlCommaColumnsNew += ",Notes = " + s;
            s = Utils.valNull(r.AttachmentType.ToString(), true);
            sqlCommaColumns += ",AttachmentType";
            sqlCommaOnEntity += "," + s;
            sqlCommaColumnsNew += ",AttachmentType = " + s;
            s = Utils.valNull(r.CreatedBy.ToString(), true);
            sqlCommaColumns += ",CreatedBy";
            sqlCommaOnEntity += "," + s;
            sqlCommaColumnsNew += ",CreatedBy = " + s;
            s = Utils.valNull(Utils.ToDateString(r.CreatedOn));
            sqlCommaColumns += ",CreatedOn";
            sqlCommaOnEntity += "," + s;
            sqlCommaColumnsNew += ",CreatedOn = " + s;
            // UpdatedBy, UpdatedOn and SessionID always start as null on insert.
            s = "null";
            sqlCommaColumns += ",UpdatedBy";
            sqlCommaOnEntity += "," + s;
            sqlCommaColumnsNew += ",UpdatedBy = " + s;
            s = "null";
            sqlCommaColumns += ",UpdatedOn";
            sqlCommaOnEntity += "," + s;
            sqlCommaColumnsNew += ",UpdatedOn = " + s;
            s = "null";
            sqlCommaColumns += ",SessionID";
            sqlCommaOnEntity += "," + s;
            sqlCommaColumnsNew += ",SessionID = " + s;

            // Substring(1) drops the leading comma from the lists; Substring(5) drops " AND " from
            // the match, whose commas are then replaced with ",=,".
            List<SupportKbAttachment> o = DTO.SupportKbAttachment(await Utils.I("SupportKbAttachment",
            sqlCommaColumns.Substring(1),
            sqlCommaOnEntity.Substring(1),
            sqlCommaColumnsNew.Substring(1),
            sqlCommaColumnsEqual.Substring(5).Replace(",", ",=,")));
            return o;
        }

        ///<summary>Checks that the logged-in member may update this SupportKb and returns the stored record.</summary>
        public static async Task<SupportKb> MemberUpdate(SupportKb data)
        {
            // Exactly one stored record is required; a null list, zero rows or several rows throw.
            List<SupportKb> vl = await CRUD.SupportKb(data.EntryID);
            if (vl == null || vl.Count != 1)
                throw new Exception("How could it be that the member logged in but the company cannot be retrieved?");

            SupportKb vl_0 = vl[0];

            // A caller whose SysRowVersion differs from the stored one is rejected.
            if (vl_0.SysRowVersion != data.SysRowVersion)
                throw new Exception("Record version mismatched. This record has been changed by another user.");

            // The checks below run only when both IDs are set and differ.
            if (data.UpdatedBy.HasValue && vl_0.CreatedBy.HasValue && vl_0.CreatedBy.Value != data.UpdatedBy.Value)
            {
                // Any Config row returned grants access at once; TOP 1 with ORDER BY UpdatedOn
                // DESC picks the most recently updated one.
                List<Config> config = await DTO.Config("SELECT TOP 1 * FROM Config WHERE Label = 'Approver_Employee_' + " + data.UpdatedBy.Value.ToString() + @" ORDER BY UpdatedOn DESC");
                if (config != null && config.Count > 0)
                {
                    return vl_0;
                }
                // Matches the session's user and session ID, the creator as Entry_AccountID, and
                // IsActive 1 with IsDeleted 0; a missing session value becomes the text null.
                List<UserData> userdata = await DTO.UserData("SELECT DISTINCT * FROM UserData WHERE Entry_UserID = "
                    + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + " AND SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                    + " AND Entry_AccountID = " + vl_0.CreatedBy.Value.ToString()
                    + " AND IsActive = " + 1.ToString() + @" AND IsDeleted = " + 0.ToString());

                // The ApprovalLog lookup runs only when an active, undeleted row comes back;
                // otherwise the stored record is returned.
                if (userdata != null && userdata.Count > 0 && userdata[0].IsActive == true && userdata[0].IsDeleted == false)
                {
                    // Takes the newest ApprovalLog entry for table SupportKb whose UpdatedBy value
                    // is the updater and whose AccountUUID is the creator.
                    DataTable userCreator = await Utils.GetDTAsync(" SELECT TOP 1 AppliedByUUID FROM [dbo].[ApprovalLog] "
                        + " WHERE TableNameInvolved = 'SupportKb' AND TableColumnValue = " + data.UpdatedBy.Value.ToString() + " AND TableColumnNameInvolved = 'UpdatedBy' AND AccountUUID = " + vl_0.CreatedBy.Value.ToString()
                        + " ORDER BY CreatedOn DESC ");
                    // A missing table, no rows, a database NULL, or the text "null" in the first
                    // cell all reject the update.
                    if (userCreator == null || userCreator.Rows.Count == 0 || userCreator.Rows[0].IsNull(0) || userCreator.Rows[0][0].ToString() == "null")
                    {
                        throw new Exception("Member not found in this Company (CreatedBy, UpdatedBy) mismatched");
                    }
                }
            }
            return vl_0;
        }

        public static async Task<List<SupportKb>> SupportKb(int entryID)
        {
            // Calls sp_SupportKb_SELECT with the EntryID in invariant-culture form.
            SqlDataReader o = (await Utils.V("EXEC sp_SupportKb_SELECT @__EntryID__ = " + entryID.ToString(CultureInfo.InvariantCulture)));
            return DTO.SupportKb(o);
        }

        public static async Task<List<SupportKb>> SupportKb(string whereClause)
        {
            // Text longer than 800 characters is rejected unless its lowercase form is "null"; the
            // text is then passed through SingleQuotesExceptNull.
            if (whereClause.ToLower() != "null" && whereClause.Length > 800)
            {
                throw new Exception("Filter is too long");
            }
            SqlDataReader o = (await Utils.V(@"SP_SupportKb_SELECT " + Utils.SingleQuotesExceptNull(whereClause)));
            return DTO.SupportKb(o);
        }

        public static async Task<List<SupportKb>> SupportKb(string whereClause, int pageNumber, int pageSize)
        {
            SqlDataReader o = (await Utils.V(ErpWeb.Services.Models.SupportKb.ALL(whereClause, pageNumber, pageSize)));
            return DTO.SupportKb(o);
        }

        public static async Task<List<SupportKb>> SupportKb(string whereClause, int pageNumber, int pageSize, string orderBy)
        {
            // orderBy must pass IsFilterCondition and is appended directly after the ALL text.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader o = (await Utils.V(ErpWeb.Services.Models.SupportKb.ALL(whereClause, pageNumber, pageSize) + orderBy));
            return DTO.SupportKb(o);
        }

        public static async Task<List<SupportKb>> SupportKb(string whereClause, string orderBy, int groupBy, int pageNumber, int pageSize)
        {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            // Appends " ORDER BY " plus orderBy, then " GROUP BY " plus the groupBy number. For
            // example, orderBy Title with groupBy 2 ends the query with "ORDER BY Title GROUP BY
            // 2".
            SqlDataReader o = (await Utils.V(ErpWeb.Services.Models.SupportKb.ALL(whereClause, pageNumber, pageSize) + " ORDER BY " + orderBy + " GROUP BY " + groupBy.ToString(CultureInfo.InvariantCulture)));
            return DTO.SupportKb(o);
        }

    }
}
