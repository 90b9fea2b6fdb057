/*
 * Reads JobApplicantAttachmentType rows, and reads, checks, inserts, updates and deletes
 * JobOpening rows, building SQL text that goes to Utils.V, Utils.I, Utils.K or Utils.M.
 * JobOpening(JobOpening model) is the guard: it reloads the row, requires one match and an equal
 * SysRowVersion, and runs config, user and access queries when the editor is not the creator.
 * JobOpeningUpdate and JobOpeningDelete validate, then call that guard before writing.
 * JobOpeningInsert and JobOpeningUpdate build their column lists one field at a time in a fixed
 * order.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<JobApplicantAttachmentType>> JobApplicantAttachmentType(string ID, string OrderBy, int Take, int CompanyID, int UserID)
        {
            // OrderBy must pass IsFilterCondition before it is spliced into the query; Take
            // follows in invariant format.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader dr = null;
            dr = await Utils.V(ErpWeb.Services.Models.JobApplicantAttachmentType.ALL(ID, CompanyID, UserID) + global::A.OTWB.B(1493668) + OrderBy + global::A.OTWB.B(1493675) + Take.ToString(CultureInfo.InvariantCulture));
            return DTO.JobApplicantAttachmentType(dr);
        }
        public static async Task<List<JobApplicantAttachmentType>> JobApplicantAttachmentType(string ID, int CompanyID, int UserID, string Where)
        {
            if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
            SqlDataReader dr = null;
            // Where is appended unchanged after the base query once IsFilterCondition accepts it.
            dr = await Utils.V(ErpWeb.Services.Models.JobApplicantAttachmentType.ALL(ID, CompanyID, UserID) + Where);
            return DTO.JobApplicantAttachmentType(dr);
        }

        public static async Task<List<JobOpening>> JobOpening(int ID)
        {
            SqlDataReader dr = null;
            // The id sits between two OTWB.B pieces; invariant formatting keeps its text
            // independent of culture.
            dr = await Utils.V(global::A.OTWB.B(2717610) + ID.ToString(CultureInfo.InvariantCulture) + global::A.OTWB.B(2717619));
            return DTO.JobOpening(dr);
        }
        private static async Task<List<JobOpening>> JobOpeningAll()
        {
            SqlDataReader dr = null;
            dr = await Utils.V(ErpWeb.Services.Models.JobOpening.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.JobOpening(dr);
        }
        /// <summary>
        /// Returns the stored row or throws; it writes nothing and ignores the model's field values
        /// apart from the id, row version and user ids.
        /// </summary>
        public static async Task<JobOpening> JobOpening(JobOpening model)
        {
            List<JobOpening> list;
            list = await CRUD.JobOpening(model.EntryID);
            // No match or several matches throw, and so does a SysRowVersion mismatch below.
            if (list == null || list.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            JobOpening JobOpening;
            JobOpening = list[0];
            if (JobOpening.SysRowVersion !=
            model.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            // Both nullable ids are known to be non-null here, so != compares their values; equal
            // ids skip every permission query.
            if (model.UpdatedBy != null && JobOpening.CreatedBy != null && model.UpdatedBy !=
            JobOpening.CreatedBy)
            {
                {
                    List<Config> Config = null;
                    Config = await DTO.Config(global::A.OTWB.B(14533) + model.UpdatedBy.Value + global::A.OTWB.B(14705));
                    // Any config row for the editor returns the stored row at once, bypassing the
                    // user and access checks.
                    if (Config != null && Config.Count > 0)
                    {
                        return JobOpening;
                    } }
                // If the user lookup finds no active, undeleted row, no access query runs and the
                // stored row is returned; otherwise a first cell equal to the OTWB.B(1534) text,
                // or an empty result, throws.
                List<UserData> UserData; UserData = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + JobOpening.CreatedBy.Value + global::A.OTWB.B(16452) +
                1 + global::A.OTWB.B(16477) + 1); if (UserData != null && UserData.Count > 0 &&
                UserData[0].IsActive &&
                !UserData[0].IsDeleted)
                { DataTable dts = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + model.UpdatedBy.Value + global::A.OTWB.B(2226) + JobOpening.CreatedBy.Value + global::A.OTWB.B(1492969), false, "", ""); if (dts == null || dts.Rows.Count == 0 ||
                      dts.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                      { throw new Exception(global::A.OTWB.B(1492988)); } dts = null; }
            }
            return JobOpening;
        }
        public static async Task<List<JobOpening>> JobOpeningInsert(JobOpening model)
        {
            string W = ""; string Where = "";
            string FN = ""; string FV = "";
            string V;
            // Validation runs before any string is built, so a rejected model never reaches
            // Utils.I.
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Create);
            W = "";
            Where = "";
            FN = "";
            FV = "";
            V = "";
            // JobName is the only field also appended to Where, so it alone forms the condition
            // passed last to Utils.I.
            FN = Utils.valNull(model.JobName);
            Where += global::A.OTWB.B(2714294) + FN;
            FV += global::A.OTWB.B(2226) + FN; W += global::A.OTWB.B(2714325);
            V += global::A.OTWB.B(2714344) + FN;
            FN = Utils.valNull(model.Summary);

            FV += global::A.OTWB.B(2226) + FN; W += global::A.OTWB.B(2613399);
            V += global::A.OTWB.B(2613418) + FN;
            FN = Utils.valNull(model.Description);

            FV += global::A.OTWB.B(2226) + FN; W += global::A.OTWB.B(1954303);
            V += global::A.OTWB.B(1954330) + FN;
            FN = Utils.valNull(model.Location);

            FV += global::A.OTWB.B(2226) + FN; W += global::A.OTWB.B(1522204);
            V += global::A.OTWB.B(1522225) + FN;
            FN = Utils.valNull(model.CreatedBy.ToString(), true);

            FV += global::A.OTWB.B(2226) + FN; W += global::A.OTWB.B(1492285);
            V += global::A.OTWB.B(1492308) + FN;
            FN = Utils.valNull(Utils.ToDateString(model.CreatedOn));

            FV += global::A.OTWB.B(2226) + FN; W += global::A.OTWB.B(1492337);
            V += global::A.OTWB.B(1492360) + FN;
            // The last three columns take fixed values; the model's UpdatedBy, UpdatedOn and
            // IsDeleted are ignored on insert.
            FN = global::A.OTWB.B(1525);

            FV += global::A.OTWB.B(2226) + FN; W += global::A.OTWB.B(1492389);
            V += global::A.OTWB.B(1492412) + FN;
            FN = global::A.OTWB.B(1525);

            FV += global::A.OTWB.B(2226) + FN; W += global::A.OTWB.B(1492441);
            V += global::A.OTWB.B(1492464) + FN;
            FN = global::A.OTWB.B(1534);

            FV += global::A.OTWB.B(2226) + FN; W += global::A.OTWB.B(1492493);
            V += global::A.OTWB.B(1492516) + FN;
            SqlDataReader dr = null;

            // W, FV and V lose a 2-character prefix and Where loses 5; these offsets must match
            // the prefix that each first append adds.
            dr = await Utils.I(global::A.OTWB.B(2716744),
                 W.Substring(2),
                 FV.Substring(2),
                 V.Substring(2),
                 Where.Substring(5)
                 .Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.JobOpening(dr);
        }
        /// <summary>
        /// Returns null when no compared field differs from the stored row, in which case Utils.K
        /// is never called.
        /// </summary>
        public static async Task<List<JobOpening>> JobOpeningUpdate(JobOpening model)
        {
            string W = "";
            string FN = "";
            string Where = "";
            string FV = "";
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Edit);
            W = "";
            FN = "";
            Where = "";
            FV = "";
            // Throws on a missing row, a stale version or denied access before any SET text is
            // built.
            JobOpening oFRM = await CRUD.JobOpening(model);
            JobOpening oDB = oFRM; oFRM = null;
            FV = Utils.valNull(model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The key condition comes from the model's EntryID; Substring(5) later removes the
            // prefix added here.
            Where += global::A.OTWB.B(1492638) + FV; FN = Utils.valNull(model.JobName);

            string DBFN = Utils.valNull(oDB.JobName);
            // Each line compares, appends a changed column, and then loads the next field's new
            // value, so reordering these chained statements would compare the wrong pairs.
            if (FN != DBFN) W = W + global::A.OTWB.B(2714344) + FN; FN = Utils.valNull(model.Summary);

            DBFN = Utils.valNull(oDB.Summary);
            if (FN != DBFN) W = W + global::A.OTWB.B(2613418) + FN; FN = Utils.valNull(model.Description);

            DBFN = Utils.valNull(oDB.Description);
            if (FN != DBFN) W = W + global::A.OTWB.B(1954330) + FN; FN = Utils.valNull(model.Location);

            DBFN = Utils.valNull(oDB.Location);
            // Only UpdatedBy and UpdatedOn are compared among the audit fields, so CreatedBy and
            // CreatedOn are never changed here.
            if (FN != DBFN) W = W + global::A.OTWB.B(1522225) + FN; FN = Utils.valNull(model.UpdatedBy.ToString(), true);

            DBFN = Utils.valNull(oDB.UpdatedBy.ToString(), true);
            if (FN != DBFN) W = W + global::A.OTWB.B(1492412) + FN; FN = Utils.valNull(Utils.ToDateString(model.UpdatedOn));

            DBFN = Utils.valNull(Utils.ToDateString(oDB.UpdatedOn));
            if (FN != DBFN) W = W + global::A.OTWB.B(1492464) + FN; FN = Utils.valNull(model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            DBFN = Utils.valNull(oDB.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (FN != DBFN) W = W + global::A.OTWB.B(1492516) + FN;
            if (W == "") return null;
            SqlDataReader dr = null;
            dr =
            await Utils.K(global::A.OTWB.B(2716744),
            W.Substring(2),
            Where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.JobOpening(dr);
        }
        /// <summary>
        /// Validates, runs the guard and then deletes by EntryID, returning the integer from
        /// Utils.M; a failed check throws before the delete.
        /// </summary>
        public static async Task<int> JobOpeningDelete(JobOpening model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Delete);
            string Where = ""; JobOpening oFRM = await CRUD.JobOpening(model); JobOpening oDB = oFRM; oFRM = null; string V = model.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(V)) { V = global::A.OTWB.B(1525); } Where += global::A.OTWB.B(1492638) + V; return await Utils.M(global::A.OTWB.B(2716744), Where.Substring(5)
                 .Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
    }
}
