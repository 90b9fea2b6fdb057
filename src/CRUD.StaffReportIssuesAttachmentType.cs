/*
 * Reads, creates, updates and deletes StaffReportIssuesAttachmentType rows, with every SQL
 * fragment and message taken from OTWB.B calls. The read overloads pass text to Utils.V and map
 * the reader through DTO.StaffReportIssuesAttachmentType. Update and Delete first call
 * GetOriginal, which reloads the row through the EntryID overload and rejects a changed row
 * version. When someone other than the creator acts, GetOriginal also runs Config, UserData and
 * rights lookups. Create grows parallel strings and passes them to Utils.I; Update sends only
 * changed fields to Utils.K; Delete passes its EntryID text to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data;
using System.Globalization;
using A;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // READ COLLECTION
        public static async Task<List<StaffReportIssuesAttachmentType>> StaffReportIssuesAttachmentType(string filterExpression, int pageNumber, int rowsPerPage)
        {
            // The filter, page number and rows per page go straight to ALL in that order.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.StaffReportIssuesAttachmentType.ALL(filterExpression, pageNumber, rowsPerPage));
            return DTO.StaffReportIssuesAttachmentType(dr);
        }
        public static async Task<List<StaffReportIssuesAttachmentType>> StaffReportIssuesAttachmentType()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.StaffReportIssuesAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.StaffReportIssuesAttachmentType(dr);
        }
        public static async Task<List<StaffReportIssuesAttachmentType>> StaffReportIssuesAttachmentType(int EntryID)
        {
            // The invariant-culture EntryID is appended to the OTWB.B(1947445) text. GetOriginal
            // relies on this overload.
            SqlDataReader dr = await Utils.V(OTWB.B(1947445) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.StaffReportIssuesAttachmentType(dr);
        }
        public static async Task<List<StaffReportIssuesAttachmentType>> StaffReportIssuesAttachmentType(string StaffReportIssuesAttachmentTypeName)
        {
            // The 150-character limit applies unless the lower-cased name equals OTWB.B(1525). A
            // longer name throws with the OTWB.B(1947548) text.
            if (StaffReportIssuesAttachmentTypeName.ToLower() != OTWB.B(1525))
            {
                if (StaffReportIssuesAttachmentTypeName.Length > 150)
                {
                    throw new Exception(OTWB.B(1947548));
                }
            }
            // The name goes through Utils.SingleQuotesExceptNull before being appended.
            SqlDataReader dr = await Utils.V(OTWB.B(1947714) + Utils.SingleQuotesExceptNull(StaffReportIssuesAttachmentTypeName));
            return DTO.StaffReportIssuesAttachmentType(dr);
        }
   
        // CREATE
        public static async Task<List<StaffReportIssuesAttachmentType>> Create(StaffReportIssuesAttachmentType obj)
        {
            // Create validation runs before any text is built.
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);

            // query collects column fragments, val the values, and msg fragment-plus-value pairs.
            // col receives only the name, which is the single field in the match text.
            string query = "", col = "", val = "", msg = "",
                StaffReportIssuesAttachmentTypeName = "", IsRequired = "", CreatedBy = "", CreatedOn = "", UpdatedBy = "", UpdatedOn = "", IsDeleted = "";

            StaffReportIssuesAttachmentTypeName = Utils.valNull(obj.StaffReportIssuesAttachmentTypeName);
            col += OTWB.B(1947127) + StaffReportIssuesAttachmentTypeName;
            val += OTWB.B(2226) + StaffReportIssuesAttachmentTypeName;
            query += OTWB.B(1947214);
            msg += OTWB.B(1947289) + StaffReportIssuesAttachmentTypeName;

            // Numeric and flag fields pass true to Utils.valNull; text and dates do not.
            IsRequired = Utils.valNull(obj.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            val += OTWB.B(2226) + IsRequired;
            query += OTWB.B(1511118);
            msg += OTWB.B(1511143) + IsRequired;

            CreatedBy = Utils.valNull(obj.CreatedBy.ToString(), true);
            val += OTWB.B(2226) + CreatedBy;
            query += OTWB.B(1492285);
            msg += OTWB.B(1492308) + CreatedBy;

            CreatedOn = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            val += OTWB.B(2226) + CreatedOn;
            query += OTWB.B(1492337);
            msg += OTWB.B(1492360) + CreatedOn;

            // On create, UpdatedBy and UpdatedOn take the OTWB.B(1525) value and IsDeleted takes
            // OTWB.B(1534), whatever the object holds.
            UpdatedBy = OTWB.B(1525);
            val += OTWB.B(2226) + UpdatedBy;
            query += OTWB.B(1492389);
            msg += OTWB.B(1492412) + UpdatedBy;

            UpdatedOn = OTWB.B(1525);
            val += OTWB.B(2226) + UpdatedOn;
            query += OTWB.B(1492441);
            msg += OTWB.B(1492464) + UpdatedOn;

            IsDeleted = OTWB.B(1534);
            val += OTWB.B(2226) + IsDeleted;
            query += OTWB.B(1492493);
            msg += OTWB.B(1492516) + IsDeleted;

            // Substring(2) and Substring(5) drop the leading separator of each accumulated string,
            // so every fragment is built with its separator in front. The Replace applies only to
            // col.
            var dr = await Utils.I(OTWB.B(1947370), query.Substring(2), val.Substring(2), msg.Substring(2), col.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.StaffReportIssuesAttachmentType(dr);
        }
        // UPDATE
        public static async Task<List<StaffReportIssuesAttachmentType>> Update(StaffReportIssuesAttachmentType objNEW)
        {
            // Edit validation runs before GetOriginal, so an object that fails validation never
            // triggers the lookups.
            await BusinessLogic.ValidateBeforePost(objNEW, Utils.CrudAction.Edit);
            string query = "", msg = "", EntryID = "", StaffReportIssuesAttachmentTypeName = "", IsRequired = "", UpdatedBy = "", UpdatedOn = "", IsDeleted = "";
            // GetOriginal throws on a missing row, a version mismatch or a failed rights check, so
            // nothing below runs in those cases.
            StaffReportIssuesAttachmentType objORG = await CRUD.GetOriginal(objNEW);
            // EntryID goes only into msg, which becomes the condition passed to Utils.K. It is
            // never compared or changed.
            EntryID = Utils.valNull(objNEW.EntryID.ToString(CultureInfo.InvariantCulture), true);
            msg = msg + OTWB.B(1492638) + EntryID;
            StaffReportIssuesAttachmentTypeName = Utils.valNull(objNEW.StaffReportIssuesAttachmentTypeName);

            IsRequired = Utils.valNull(objNEW.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            UpdatedBy = Utils.valNull(objNEW.UpdatedBy.ToString(), true);
            UpdatedOn = Utils.valNull(Utils.ToDateString(objNEW.UpdatedOn));
            IsDeleted = Utils.valNull(objNEW.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            // Each new value is formatted the same way as the stored one and added only when the
            // text differs. For example, an unchanged IsRequired adds nothing.
            if (StaffReportIssuesAttachmentTypeName != Utils.valNull(objORG.StaffReportIssuesAttachmentTypeName))
                query += OTWB.B(1947289) + StaffReportIssuesAttachmentTypeName;
            if (IsRequired != Utils.valNull(objORG.IsRequired.ToString(CultureInfo.InvariantCulture), true))
                query += OTWB.B(1511143) + IsRequired;
            if (UpdatedBy != Utils.valNull(objORG.UpdatedBy.ToString(), true))
                query += OTWB.B(1492412) + UpdatedBy;
            if (UpdatedOn != Utils.valNull(Utils.ToDateString(objORG.UpdatedOn)))
                query += OTWB.B(1492464) + UpdatedOn;
            if (IsDeleted != Utils.valNull(objORG.IsDeleted.ToString(CultureInfo.InvariantCulture), true))
                query += OTWB.B(1492516) + IsDeleted;
            // If nothing differs, Utils.K is never called and the result is null.
            if (query == "")
                return null;

            var dr = await Utils.K(OTWB.B(1947370), query.Substring(2), msg.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.StaffReportIssuesAttachmentType(dr);
        }
        // DELETE
        public static async Task<int> Delete(StaffReportIssuesAttachmentType objNEW)
        {
            // Delete validation runs first; GetOriginal then applies the version and rights checks
            // before any text is built.
            await BusinessLogic.ValidateBeforePost(objNEW, Utils.CrudAction.Delete);
            string query = "", id = "";
            StaffReportIssuesAttachmentType objORG = await CRUD.GetOriginal(objNEW);
            id = objNEW.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(id))
            {
                id = OTWB.B(1525);
            }
            query += OTWB.B(1492638) + id;
            // The int result of Utils.M is passed back as is.
            return await Utils.M(OTWB.B(1947370), query.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        }
        // MISC SUPPORT FUNCTION.
        private static async Task<StaffReportIssuesAttachmentType> GetOriginal(StaffReportIssuesAttachmentType objNEW)
        {
            // Reloads through the int overload. Exactly one row is required, otherwise the
            // OTWB.B(1492669) text is thrown.
            List<StaffReportIssuesAttachmentType> lstORG = await CRUD.StaffReportIssuesAttachmentType(objNEW.EntryID);

            if (lstORG == null || lstORG.Count != 1) throw new Exception(OTWB.B(1492669));

            StaffReportIssuesAttachmentType objORG = lstORG[0];

            // A differing SysRowVersion means the row changed after the caller read it, and the
            // call throws.
            if (objORG.SysRowVersion != objNEW.SysRowVersion) throw new Exception(OTWB.B(1492740));
            // The checks run only when UpdatedBy and CreatedBy are both set and differ. For
            // example, creator 2 edited by user 2 skips them.
            if (objNEW.UpdatedBy != null && objORG.CreatedBy != null && (objORG.CreatedBy.Value != objNEW.UpdatedBy.Value))
            {
                List<Config> systemConfig = await DTO.Config(OTWB.B(14533) + objNEW.UpdatedBy.Value.ToString() + OTWB.B(14705));

                // A Config match for the updater ends the checks early and returns the stored row.
                if (systemConfig != null && systemConfig.Count > 0) return objORG;

                // The session user and session ID, defaulting to OTWB.B(1525), are combined with
                // the creator into the UserData lookup.
                List<UserData> lstuserData = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + objORG.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());

                // Without an active, undeleted user, the rights query is skipped and the stored
                // row is returned.
                if (lstuserData != null && lstuserData.Count > 0 && lstuserData[0].IsActive && !lstuserData[0].IsDeleted)
                {
                    DataTable dtSM = await Utils.GetDTAsync(OTWB.B(1492892) + objNEW.UpdatedBy.Value.ToString() + OTWB.B(2226) + objORG.CreatedBy.Value + OTWB.B(1492969), false);
                    // No table, no rows, or a first cell equal to OTWB.B(1534) throws; otherwise
                    // the stored row is returned.
                    if (dtSM == null || dtSM.Rows.Count == 0 || dtSM.Rows[0][0].ToString() == OTWB.B(1534))
                    {
                        throw new Exception(OTWB.B(1492988));
                    }
                    dtSM = null;
                }
                lstuserData = null;
                systemConfig = null;
            }
            return objORG;
        }

    }
}
