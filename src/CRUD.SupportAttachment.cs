/*
 * Reads, edits and deletes SupportAttachment rows by assembling SQL from OTWB.B text pieces and
 * caller values, sending it through V, K or M, and mapping results with DTO.SupportAttachment.
 * Edit and Delete both validate first and then call CheckEditAccess. That check reloads the stored
 * row, compares SysRowVersion and, when editor and creator differ, runs config, user-data and
 * database checks. Edit compares each field's before and after text and sends only the changed
 * ones; an edit with no differences returns null without touching the database.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Web.UI;
using System.Data;
using System.Globalization;
using A;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// CRUD = Create, Retrieve, Update, Delete
    /// </summary>
    public partial class CRUD
    {
        public async static Task<List<SupportAttachment>> SupportAttachment(int EntryID)
        {
            // The EntryID is appended in invariant-culture form after a fixed OTWB.B prefix.
            SqlDataReader R = await V(OTWB.B(2863921) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.SupportAttachment(R);
        }

        public static async Task<List<SupportAttachment>> SupportAttachmentFirstPage()
        {
            // Always page 1 with 25 rows and no filter.
            SqlDataReader R = await V(ErpWeb.Services.Models.SupportAttachment.ALL("",1,25));
            return DTO.SupportAttachment(R);
        }

        public static async Task<List<SupportAttachment>> SupportAttachmentPageByID(string SO, string ID, int SessionID, int ORS, int MR)
        {
            // ID must pass IsFilterCondition before it is inserted between two OTWB.B fragments,
            // followed by the session number.
            if (!IsFilterCondition(ID)) throw new Exception("Invalid filter");
            SqlDataReader R = await V(ErpWeb.Services.Models.SupportAttachment.ALL(SO, ORS, MR) + OTWB.B(1493668) + ID + OTWB.B(1493675) + SessionID.ToString(CultureInfo.InvariantCulture));
            return DTO.SupportAttachment(R);
        }

        public async static Task<List<SupportAttachment>> SupportAttachmentByKey(string SupportFK, string Filename)
        {
            //validate
            if (SupportFK.ToLower() != OTWB.B(1525))
            { int i; if (!int.TryParse(SupportFK, out i)) throw new Exception(OTWB.B(2491896)); }
            // Each key is either the OTWB.B(1525) marker in lowercase or validated. SupportFK must
            // parse as int, and Filename must be at most 250 characters.
            if (Filename.ToLower() != OTWB.B(1525))
            {
                if (Filename.Length > 250) throw new Exception(OTWB.B(1510688));
            }

            //fetch
            SqlDataReader R = await V(OTWB.B(2864042)
                + SupportFK + OTWB.B(1510186)
                + SingleQuotesExceptNull(Filename));
            return DTO.SupportAttachment(R);
        }

        public async static Task<List<SupportAttachment>> SupportAttachmentPageWhere(string SO, int ORS, int MR, string HC)
        {
            // HC must pass IsFilterCondition; it is then appended after the ALL text built from
            // SO, ORS and MR.
            if (!IsFilterCondition(HC)) throw new Exception("Invalid filter");
            SqlDataReader R = await V(ErpWeb.Services.Models.SupportAttachment.ALL(SO, ORS, MR) + HC);
            return DTO.SupportAttachment(R);
        }

        public async static Task<List<SupportAttachment>> Edit(SupportAttachment RT)
        {
            await BusinessLogic.ValidateBeforePost(RT, CrudAction.Edit);

            string Modifications = "";
            string sqlAudit = "";
            string valueAFTER = "";
            string valueBEFORE = "";

            // CheckEditAccess throws on a missing row, a version mismatch or denied access, so
            // nothing below runs in those cases; PreviousData is the stored copy.
            SupportAttachment PreviousData = await CheckEditAccess(RT);


            // The key fragment is built from EntryID alone and later identifies the row for K.
            valueAFTER = valNull(RT.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlAudit += OTWB.B(1492638) + valueAFTER;

            // Both sides go through valNull with the same arguments, so they are compared as the
            // same text form. An unchanged FileSize of 1024 gives equal text and adds nothing.
            valueAFTER = valNull(RT.SupportFK.ToString(CultureInfo.InvariantCulture), true);
            valueBEFORE = valNull(PreviousData.SupportFK.ToString(CultureInfo.InvariantCulture), true);
            if (valueAFTER != valueBEFORE) { Modifications += OTWB.B(2112644) + valueAFTER; }

            valueAFTER = valNull(RT.Filename);
            valueBEFORE = valNull(PreviousData.Filename);
            if (valueAFTER != valueBEFORE) { Modifications += OTWB.B(1510240) + valueAFTER; }

            valueAFTER = valNull(RT.FileSize.ToString(), true);
            valueBEFORE = valNull(PreviousData.FileSize.ToString(), true);
            if (valueAFTER != valueBEFORE) { Modifications += OTWB.B(1510288) + valueAFTER; }

            valueAFTER = valNull(RT.MimeType);
            valueBEFORE = valNull(PreviousData.MimeType);
            if (valueAFTER != valueBEFORE) { Modifications += OTWB.B(1510336) + valueAFTER; }

            valueAFTER = valNull(RT.Notes);
            valueBEFORE = valNull(PreviousData.Notes);
            if (valueAFTER != valueBEFORE) { Modifications += OTWB.B(1493964) + valueAFTER; }

            valueAFTER = valNull(RT.AttachmentType.ToString(), true);
            valueBEFORE = valNull(PreviousData.AttachmentType.ToString(), true);
            if (valueAFTER != valueBEFORE) { Modifications += OTWB.B(1510396) + valueAFTER; }

            // CreatedBy and CreatedOn are not among the compared fields, so Edit never changes
            // them.
            valueAFTER = valNull(RT.UpdatedBy.ToString(), true);
            valueBEFORE = valNull(PreviousData.UpdatedBy.ToString(), true);
            if (valueAFTER != valueBEFORE) { Modifications += OTWB.B(1492412) + valueAFTER; }

            valueAFTER = valNull(ToDateString(RT.UpdatedOn));
            valueBEFORE = valNull(ToDateString(PreviousData.UpdatedOn));
            if (valueAFTER != valueBEFORE) { Modifications += OTWB.B(1492464) + valueAFTER; }

            valueAFTER = valNull(RT.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valueBEFORE = valNull(PreviousData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (valueAFTER != valueBEFORE) { Modifications += OTWB.B(1492516) + valueAFTER; }


            // With no differences, null is returned without a database call.
            if (Modifications == "") return null;
            // Substring(2) cuts the first two characters from the change list and Substring(5) the
            // first five from the key fragment before both go to K.
            SqlDataReader R = await Utils.K(OTWB.B(2863874),
                Modifications.Substring(2),
                sqlAudit.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.SupportAttachment(R);
        }




        /// <summary>
        /// Validates, passes CheckEditAccess, then passes a key fragment built from EntryID to M
        /// and returns its int result.
        /// </summary>
        public async static Task<int> Delete(SupportAttachment RT)
        {
            await BusinessLogic.ValidateBeforePost(RT, CrudAction.Delete);

            string sqlAudit = "";
            string valueBEFORE = "";

            SupportAttachment PreviousData = await CheckEditAccess(RT);

            valueBEFORE = RT.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(valueBEFORE)) { valueBEFORE = OTWB.B(1525); }
            sqlAudit += OTWB.B(1492638) + valueBEFORE;

            return await Utils.M(OTWB.B(2863874), sqlAudit.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        }


        public static async Task<List<SupportAttachment>> SupportAttachmentPage(string SO, int ORS, int MR)
        {
            SqlDataReader R = await V(ErpWeb.Services.Models.SupportAttachment.ALL(SO, ORS, MR));
            return DTO.SupportAttachment(R);
        }

        /// <summary>
        /// Returns the stored row for _.EntryID if exactly one exists and its SysRowVersion matches
        /// the caller's; otherwise it throws.
        /// </summary>
        public static async Task<SupportAttachment> CheckEditAccess(SupportAttachment _)
        {
            List<SupportAttachment> Existing = await SupportAttachment(_.EntryID);
            if (Existing == null || Existing.Count != 1) throw new Exception(OTWB.B(1492669));
            SupportAttachment RT = Existing[0];

            if (RT.SysRowVersion != _.SysRowVersion) throw new Exception(OTWB.B(1492740));

            // Further checks run only when updater and creator are both set and differ; any Config
            // row returned grants access at once.
            if (_.UpdatedBy.HasValue && RT.CreatedBy.HasValue && RT.CreatedBy.Value != _.UpdatedBy.Value)
            {
                List<Config> Settings = await DTO.Config(OTWB.B(14533) + _.UpdatedBy.Value.ToString() + OTWB.B(14705));
                if (Settings != null && Settings.Count > 0) return RT;
                List<UserData> _Data = await DTO.UserData(OTWB.B(393123)
                    + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392)
                    + GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186)
                    + RT.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                // When the first user-data row is present, active and not deleted, the database
                // query decides; otherwise the method falls through and returns RT.
                if (_Data != null && _Data.Count > 0 && _Data[0].IsActive && !_Data[0].IsDeleted)
                {
                    DataTable Access = await GetDTAsync(OTWB.B(1492892)
                        + _.UpdatedBy.Value.ToString() + OTWB.B(2226)
                        + RT.CreatedBy.Value.ToString() + OTWB.B(1492969));
                    // No table, no rows, or a first cell equal to OTWB.B(1534) throws.
                    if (Access == null || Access.Rows.Count == 0 || Access.Rows[0][0].ToString() == OTWB.B(1534)) throw new Exception(OTWB.B(1492988));
                    Access = null;
                }

            }
            return RT;
        }
    }
}
