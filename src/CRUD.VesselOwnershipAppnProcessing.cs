/*
 * Creates, edits, deletes and reads VesselOwnershipAppnProcessing rows by building SQL text from
 * the model's fields and passing it to Utils.I, Utils.K, Utils.M or Utils.V. The three write
 * methods share one name and are told apart by their second parameter: none for create, bool for
 * edit, int for delete. Edit and delete first call API, which reloads the stored row by EntryID,
 * requires a matching SysRowVersion and applies the creator and BrandProtectionEdit checks. Edit
 * then compares each field with that stored row, so only changed columns are written. All results
 * come back through DTO.VesselOwnershipAppnProcessing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

using ErpWeb.Services.MyCode;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region VesselOwnershipAppnProcessing

        public static async Task<List<VesselOwnershipAppnProcessing>> VesselOwnershipAppnProcessing(VesselOwnershipAppnProcessing vesselOwnershipAppnProcessing)
        {
            // Validation with CrudAction.Create comes first; if it throws, no SQL text is built
            // and nothing is sent to Utils.I.
            await BusinessLogic.ValidateBeforePost(vesselOwnershipAppnProcessing, Utils.CrudAction.Create);

            // There are four parallel builders. s1 is the ' and '-joined match clause and s2 the
            // comma-joined assignment list. s3 is the column list, and s4 the value list in the
            // same order as s3. Each piece starts with its separator, which the Substring calls
            // strip at the end.
            string s1 = "";
            string s2 = "";
            string s3 = "";
            string s4 = "";
            string val;

            val = "";
            // Numeric keys are formatted with the invariant culture and passed through valNull
            // with true, the form this file uses for every int field.
            val = valNull(vesselOwnershipAppnProcessing.VesselOwnershipAppnFK.ToString(CultureInfo.InvariantCulture), true);
            s1 += " and VesselOwnershipAppnFK = " + val;
            s2 += ", VesselOwnershipAppnFK = " + val;
            s4 += ", " + val;
            s3 += ", VesselOwnershipAppnFK";

            val = "";
            val = valNull(vesselOwnershipAppnProcessing.VesselOwnershipAppnProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            s1 += " and VesselOwnershipAppnProcessingActionFK = " + val;
            s2 += ", VesselOwnershipAppnProcessingActionFK = " + val;
            s4 += ", " + val;
            s3 += ", VesselOwnershipAppnProcessingActionFK";

            val = "";
            val = valNull(vesselOwnershipAppnProcessing.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            s1 += " and ActionBy = " + val;
            s2 += ", ActionBy = " + val;
            s4 += ", " + val;
            s3 += ", ActionBy";

            val = "";
            // DateStarted is the last field added to s1, so the match clause holds exactly
            // VesselOwnershipAppnFK, VesselOwnershipAppnProcessingActionFK, ActionBy and
            // DateStarted.
            val = valNull(vesselOwnershipAppnProcessing.DateStarted.ToDateString());
            s1 += " and DateStarted = " + val;
            s2 += ", DateStarted = " + val;
            s4 += ", " + val;
            s3 += ", DateStarted";

            val = "";
            // From here on, fields go only into the assignment, column and value lists, never into
            // the match clause.
            val = valNull(vesselOwnershipAppnProcessing.DateCompleted.ToDateString());
            s2 += ", DateCompleted = " + val;
            s4 += ", " + val;
            s3 += ", DateCompleted";

            val = "";
            val = valNull(vesselOwnershipAppnProcessing.Notes);
            s2 += ", Notes = " + val;
            s4 += ", " + val;
            s3 += ", Notes";

            val = "";
            // CreatedBy is nullable and uses the default ToString, so a null CreatedBy becomes an
            // empty string before valNull sees it.
            val = valNull(vesselOwnershipAppnProcessing.CreatedBy.ToString(), true);
            s2 += ", CreatedBy = " + val;
            s4 += ", " + val;
            s3 += ", CreatedBy";

            val = "";
            val = valNull(vesselOwnershipAppnProcessing.CreatedOn.ToDateString());
            s2 += ", CreatedOn = " + val;
            s4 += ", " + val;
            s3 += ", CreatedOn";

            val = "";
            // A new row always starts with UpdatedBy and UpdatedOn as SQL NULL and IsDeleted as 0,
            // whatever the incoming object holds.
            val = "NULL";
            s2 += ", UpdatedBy = " + val;
            s4 += ", " + val;
            s3 += ", UpdatedBy";

            val = "";
            val = "NULL";
            s2 += ", UpdatedOn = " + val;
            s4 += ", " + val;
            s3 += ", UpdatedOn";

            val = "";
            val = "0";
            s2 += ", IsDeleted = " + val;
            s4 += ", " + val;
            s3 += ", IsDeleted";

            // Substring(2) strips the leading ', ' from s3, s4 and s2, and Substring(5) strips the
            // leading ' and ' from s1. For example, ' and VesselOwnershipAppnFK = 7 and ...'
            // becomes 'VesselOwnershipAppnFK = 7 and ...'.
            var reader = await Utils.I("VesselOwnershipAppnProcessing", s3.Substring(2), s4.Substring(2), s2.Substring(2), s1.Substring(5).Replace(", Discriminator", ""));
            return DTO.VesselOwnershipAppnProcessing(reader);
        }

        public static async Task<List<VesselOwnershipAppnProcessing>> VesselOwnershipAppnProcessing(VesselOwnershipAppnProcessing vesselOwnershipAppnProcessing, bool Dummy)
        {
            // This overload is chosen by its bool argument; validation with CrudAction.Edit must
            // pass before the stored row is fetched.
            await BusinessLogic.ValidateBeforePost(vesselOwnershipAppnProcessing, Utils.CrudAction.Edit);

            string s1 = "";
            string s2 = "";
            string val;
            string valOld;

            VesselOwnershipAppnProcessing Old;
            // API throws unless exactly one stored row exists with the same SysRowVersion. The
            // stored copy it returns is the baseline for every comparison below.
            var _t = await API(vesselOwnershipAppnProcessing);
            Old = _t;

            val = "";
            valOld = "";
            // EntryID goes only into the match clause; it is never compared or rewritten.
            val = valNull(vesselOwnershipAppnProcessing.EntryID.ToString(CultureInfo.InvariantCulture), true);
            s1 += " and EntryID = " + val;
            val = valNull(vesselOwnershipAppnProcessing.VesselOwnershipAppnFK.ToString(CultureInfo.InvariantCulture), true);
            valOld = valNull(Old.VesselOwnershipAppnFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides are rendered the same way, so a column is written only when its SQL text
            // differs. For example, old FK 5 and new FK 5 add nothing, while new FK 6 appends ',
            // VesselOwnershipAppnFK = ' followed by the rendered 6.
            if (val != valOld) s2 += ", VesselOwnershipAppnFK = " + val;

            val = "";
            valOld = "";
            val = valNull(vesselOwnershipAppnProcessing.VesselOwnershipAppnProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            valOld = valNull(Old.VesselOwnershipAppnProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != valOld) s2 += ", VesselOwnershipAppnProcessingActionFK = " + val;

            val = "";
            valOld = "";
            val = valNull(vesselOwnershipAppnProcessing.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            valOld = valNull(Old.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            if (val != valOld) s2 += ", ActionBy = " + val;

            val = "";
            valOld = "";
            val = valNull(vesselOwnershipAppnProcessing.DateStarted.ToDateString());
            valOld = valNull(Old.DateStarted.ToDateString());
            if (val != valOld) s2 += ", DateStarted = " + val;

            val = "";
            valOld = "";
            val = valNull(vesselOwnershipAppnProcessing.DateCompleted.ToDateString());
            valOld = valNull(Old.DateCompleted.ToDateString());
            if (val != valOld) s2 += ", DateCompleted = " + val;

            val = "";
            valOld = "";
            val = valNull(vesselOwnershipAppnProcessing.Notes);
            valOld = valNull(Old.Notes);
            if (val != valOld) s2 += ", Notes = " + val;

            val = "";
            valOld = "";
            // CreatedBy and CreatedOn are not compared anywhere in this method, so an edit never
            // changes them.
            val = valNull(vesselOwnershipAppnProcessing.UpdatedBy.ToString(), true);
            valOld = valNull(Old.UpdatedBy.ToString(), true);
            if (val != valOld) s2 += ", UpdatedBy = " + val;

            val = "";
            valOld = "";
            val = valNull(vesselOwnershipAppnProcessing.UpdatedOn.ToDateString());
            valOld = valNull(Old.UpdatedOn.ToDateString());
            if (val != valOld) s2 += ", UpdatedOn = " + val;

            val = "";
            valOld = "";
            val = valNull(vesselOwnershipAppnProcessing.IsDeleted.ToString(), true);
            valOld = valNull(Old.IsDeleted.ToString(), true);
            if (val != valOld) s2 += ", IsDeleted = " + val;

            // When no field differs, the method returns null rather than an empty list, so callers
            // must treat null as nothing to save.
            if (s2 == "") return null;

            // Utils.K gets the table name, the assignment list without its leading ', ', and the
            // EntryID clause without its leading ' and '.
            var reader = await Utils.K("VesselOwnershipAppnProcessing", s2.Substring(2), s1.Substring(5).Replace(", Discriminator", ""));
            return DTO.VesselOwnershipAppnProcessing(reader);
        }

        public static async Task<int> VesselOwnershipAppnProcessing(VesselOwnershipAppnProcessing vesselOwnershipAppnProcessing, int Dummy)
        {
            // The int argument selects this delete overload, and validation runs with
            // CrudAction.Delete before anything else.
            await BusinessLogic.ValidateBeforePost(vesselOwnershipAppnProcessing, Utils.CrudAction.Delete);

            string s1 = "";
            string PK = "";
            VesselOwnershipAppnProcessing vvv;
            // Awaiting API here makes a missing row, a stale SysRowVersion or a refused cross-user
            // change throw before Utils.M runs.
            var _t = await API(vesselOwnershipAppnProcessing);
            vvv = _t;

            PK = vesselOwnershipAppnProcessing.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(PK)) PK = "NULL";
            s1 += " and EntryID = " + PK;

            // Deletion is keyed on EntryID alone: the clause ' and EntryID = 42' is passed on as
            // 'EntryID = 42'.
            return await Utils.M("VesselOwnershipAppnProcessing", s1.Substring(5).Replace(", Discriminator", ""));
        }

        /// <summary>
        /// Returns the stored row, not _x, once all checks pass. The exception messages end in .1,
        /// .2 and .3 to show which check failed.
        /// </summary>
        public static async Task<VesselOwnershipAppnProcessing> API(VesselOwnershipAppnProcessing _x)
        {
            List<VesselOwnershipAppnProcessing> vvv;
            VesselOwnershipAppnProcessing vvv1;

            var _t = await CRUD.VesselOwnershipAppnProcessing(_x.EntryID);
            vvv = _t;

            // A null list, zero rows, or more than one row with this EntryID all fail this first
            // check.
            if (!(vvv != null && vvv.Count == 1)) throw new Exception("API.CRUD.VesselOwnershipAppnProcessing.1");
            vvv1 = vvv[0];
            if (!(vvv1.SysRowVersion == _x.SysRowVersion)) throw new Exception("API.CRUD.VesselOwnershipAppnProcessing.2");

            // The ownership checks apply only when an updater is given, a creator is stored, and
            // the two differ. A user editing their own row goes straight to the return.
            if (_x.UpdatedBy != null && vvv1.CreatedBy.HasValue && vvv1.CreatedBy.Value != _x.UpdatedBy)
            {
                List<Config> BrandProtectionEdit;
                List<UserData> vUserData = null;
                // Any Config row named BrandProtectionEdit whose ConfigValue equals the updater's
                // id exempts that updater from the remaining checks.
                var _t1 = await DTO.Config(@" select * from Config with(nolock) where ConfigName = 'BrandProtectionEdit' and ConfigValue = '" + _x.UpdatedBy.Value.ToString() + @"' ");
                BrandProtectionEdit = _t1;

                if (BrandProtectionEdit == null || BrandProtectionEdit.Count == 0)
                {
                    // Looks up the creator within the current session. Missing session values fall
                    // back to the text NULL, and the session id is quoted through
                    // SingleQuotesExceptNull.
                    var _t2 = await DTO.UserData(@" select * from UserData with(nolock)
                                       where UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + @"
                                       and SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + @"
                                       and EntryID = " + vvv1.CreatedBy.Value.ToString() + @"
                                       and CompanyEntryID = " + 1.ToString() + @"
                                       and CustomerEntryID = " + 1.ToString());
                    vUserData = _t2;

                    // Only an active, non-deleted creator triggers the final check; if no such
                    // creator is found in this session's scope, the edit is allowed.
                    if (vUserData != null && vUserData.Count > 0 && vUserData[0].IsActive && !vUserData[0].IsDeleted)
                    {
                        System.Data.DataTable dtChk;
                        // Both ids are non-null inside this branch, so the empty-string fallbacks
                        // are never taken. The scalar returned in column val decides the outcome.
                        var _t3 = await Utils.GetDTAsync(@" select dbo.Numbertolettersv3(dbo.[ApplicationMessageText]('4033',1,1,1,default)," + (_x.UpdatedBy != null ? _x.UpdatedBy.Value.ToString() : "") + ", " + (vvv1.CreatedBy != null ? vvv1.CreatedBy.Value.ToString() : "") + @") val ", false, "", "");
                        dtChk = _t3;

                        // A null table, an empty result, or a first value of "0" refuses the
                        // change with the .3 message.
                        if (dtChk == null || dtChk.Rows.Count == 0 || dtChk.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("API.CRUD.VesselOwnershipAppnProcessing.3");
                        }
                        dtChk = null;
                    }
                }

                BrandProtectionEdit = null;
                vUserData = null;
            }

            return vvv1;
        }

        public static async Task<List<VesselOwnershipAppnProcessing>> VesselOwnershipAppnProcessing()
        {
            // Reads with an empty where string and the Utils default page number and page size
            // passed to ALL.
            var reader = await Utils.V(ErpWeb.Services.Models.VesselOwnershipAppnProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VesselOwnershipAppnProcessing(reader);
        }

        public static async Task<List<VesselOwnershipAppnProcessing>> VesselOwnershipAppnProcessing(int EntryID)
        {
            // This is the exact-key read that API relies on; the result can still hold zero or
            // several rows, and API checks for both.
            var reader = await Utils.V(@"SELECT * FROM dbo.VesselOwnershipAppnProcessing where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselOwnershipAppnProcessing(reader);
        }

        #endregion

    }
}
