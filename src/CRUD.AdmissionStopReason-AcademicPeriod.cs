/*
 * Creates AdmissionStopReason rows and handles AcademicPeriod writes and reads for the partial
 * CRUD class. CREATE(AdmissionStopReason) builds column, value, assignment and key strings and
 * passes them to Utils.I. CREATE(AcademicPeriod) validates with CrudAction.Delete and runs
 * AcademicPeriodForUpdate for the row-version and ownership checks. It then passes the entry ID to
 * Utils.M with spAcademicPeriod. The AcademicPeriod read overloads build query text for Utils.V
 * and map the reader with DTO.AcademicPeriod.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Security.Cryptography.X509Certificates;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ErpWeb.Services.Models
{
    public partial class CRUD     
    {

        #region AdmissionStopReason

        //Create
        public static async Task<List<AdmissionStopReason>> CREATE(AdmissionStopReason obj)
        {
            // Validation runs before any text is built, so a failure stops the method before
            // Utils.I is called.
            await BusinessLogic.ValidateBeforePost(obj,Utils.CrudAction.Create);

            // fnames collects column names, fvalues the values and fparameters Column=value pairs.
            // fnames_parameters_only gets only the ReasonName value, the single field passed as
            // the fifth argument to Utils.I.
            string fnames = "";
            string fnames_parameters_only = "";
            string sfvalue = "";
            string fvalues = "";
            string fparameters = "";

            sfvalue = Utils.valNull(obj.ReasonName);
            fnames_parameters_only = fnames_parameters_only + @"+','+" + sfvalue;
            fvalues = fvalues + @", " + sfvalue;
            fnames += @", ReasonName";
            fparameters = fparameters + @", ReasonName=" + sfvalue;


            // CreatedBy and CreatedOn come from obj. They go into the column, value and assignment
            // lists but not into fnames_parameters_only.
            sfvalue = Utils.valNull(obj.CreatedBy.ToString(),true);
            fvalues = fvalues + @", " + sfvalue;
            fnames += @", CreatedBy";
            fparameters = fparameters + @", CreatedBy=" + sfvalue;


            sfvalue = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            fvalues = fvalues + @", " + sfvalue;
            fnames += @", CreatedOn";
            fparameters = fparameters + @", CreatedOn=" + sfvalue;


            // UpdatedBy and UpdatedOn are always sent as '' and TouchedOn as GETDATE(). Any values
            // the caller sets for them are not used on create.
            sfvalue = "''";
            fvalues = fvalues + @", " + sfvalue;
            fnames += @", UpdatedBy";
            fparameters = fparameters + @", UpdatedBy=" + sfvalue;


            sfvalue = "''";
            fvalues = fvalues + @", " + sfvalue;
            fnames += @", UpdatedOn";
            fparameters = fparameters + @", UpdatedOn=" + sfvalue;


            sfvalue = "GETDATE()";
            fvalues = fvalues + @", " + sfvalue;
            fnames += @", TouchedOn";
            fparameters = fparameters + @", TouchedOn=" + sfvalue;

            // Each list starts with its separator, so Substring(2) strips ", " and Substring(5)
            // strips "+','+". For example, fnames becomes "ReasonName, CreatedBy, CreatedOn,
            // UpdatedBy, UpdatedOn, TouchedOn", and the fifth argument becomes the ReasonName
            // value alone. Replace then turns any "+NULL" into "+''".
            SqlDataReader reader = await Utils.I("AdmissionStopReason",fnames.Substring(2), fvalues.Substring(2), fparameters.Substring(2), fnames_parameters_only.Substring(5).Replace(@"+NULL", @"+''"));


            return DTO.AdmissionStopReason(reader);
        }

        #endregion

        #region AcademicPeriod

        //Create
        public static async Task<int> CREATE(AcademicPeriod obj)
        {
            // Validated with CrudAction.Delete. AcademicPeriodForUpdate then throws on a missing
            // row, a stale SysRowVersion or a refused cross-user edit, before Utils.M is reached.
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

            string fvalues = "";
            string EntryID = "";

            AcademicPeriod rec = await AcademicPeriodForUpdate(obj);


            EntryID = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID))
                EntryID = "''";
            // For EntryID 7, fvalues is "+','+7". Substring(5) leaves "7", the text passed with
            // spAcademicPeriod.
            fvalues = fvalues + @"+','+" + EntryID;

            // The int from Utils.M is returned unchanged.
            int nResult = await Utils.M("spAcademicPeriod", fvalues.Substring(5).Replace(@"+NULL", @"+''"));


            return nResult;
        }

        //single reads
        public static async Task<AcademicPeriod> AcademicPeriodForUpdate(AcademicPeriod obj)
        {
            // Reads through AcademicPeriod(int) with the entry ID and requires exactly one row
            // back. Otherwise it throws.
            List<AcademicPeriod> recs = await AcademicPeriod(obj.EntryID);
            if (recs == null || recs.Count != 1)
                throw new Exception("Invalid Academic Period Entry ID.");

            AcademicPeriod rec = recs[0];
            // The stored and client SysRowVersion must match. Otherwise the caller is told to
            // refresh and try again.
            if (!(rec.SysRowVersion == obj.SysRowVersion))
                throw new Exception("The Academic Period just got updated by someone else, please refresh the form and try again.");

            // The cross-user checks run only when both IDs are set and differ. Otherwise rec is
            // returned directly.
            if (obj.UpdatedBy!=null && rec.CreatedBy!=null && rec.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                //check auth  
                List<Config> cfgs = await DTO.Config("select * from app.Config where ItemCode like '*CAN_POST_FOR_OTHERS:" + obj.UpdatedBy.Value.ToString() + "//*'");
                // A Config row whose ItemCode matches the CAN_POST_FOR_OTHERS pattern for the
                // editor ends the checks and allows the edit.
                if (cfgs != null && cfgs.Count > 0)
                    return rec;

                // Looks up the session user through Utils.GetSessionValue ('' when absent). The
                // record's creator must also appear as active and not deleted in the join.
                List<UserData> uds = await DTO.UserData("SELECT MEM.FullName-MEM.UserName as Identifier FROM VWC0891EE0 AS ORG WITH (READUNCOMMITTED) INNER JOIN dbo.VWC64712D1 AS MEM WITH (READUNCOMMITTED) ON ORG.EntryID = MEM.BranchID AND MEM.UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID, "''") + @" AND MEM.SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "''") + @" INNER JOIN dbo.VWC64712D1 AS MEM_0 WITH (READUNCOMMITTED) ON ORG.ACSP = 0 AND MEM_0.UserEntryID = " + rec.CreatedBy.Value.ToString() + @" AND MEM_0.IsActive = 1 AND MEM_0.IsDeleted = 0 /*THE ACCESS FOR READ:*/WHERE (MEM_0.IsActive = 1 AND MEM_0.IsDeleted = 0) AND " + 1.ToString() + @" = 1 AND " + 1.ToString() + @" = 1"
               );
                // Only an active, undeleted first user row leads on to ALLOW_CROSS_POLLINATION.
                // Otherwise rec is returned without that call.
                if (uds != null && uds.Count > 0 && uds[0].IsActive && !uds[0].IsDeleted)
                {
                    // The editor goes in as @UserID and the creator as @RecordOwnerId.
                    DataTable t = await Utils.GetDTAsync("ALLOW_CROSS_POLLINATION @UserID=" + obj.UpdatedBy.Value.ToString() + @",@RecordOwnerId=" + rec.CreatedBy.Value.ToString() + @" ", false, "", "");

                    // The comparison with FALSE is exact and case-sensitive. A null table or no
                    // rows also block the edit.
                    if (t == null || t.Rows.Count == 0 || t.Rows[0][0].ToString() == "FALSE")
                        throw new Exception("Cannot Edit this record as it belongs to another user, please get authorization first (app.Config).");
                    t = null;
                }
                cfgs = null;
                uds = null;
            }
            return rec;

        }

        //rows
        public static async Task<List<AcademicPeriod>> AcademicPeriod()
        {
            // An empty filter with the default page number and page size from Utils.
            SqlDataReader reader = await Utils.V(Models.AcademicPeriod.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AcademicPeriod(reader);
        }
        //rows
        public static async Task<List<AcademicPeriod>> AcademicPeriod(int PageIndex)
        {
            // The int is sent as @PageIndex to the paged ALL text, formatted with the invariant
            // culture.
            SqlDataReader reader = await Utils.V("AcademicPeriod.ALL AcademicPeriod.ALL_Paged @PageIndex=" + PageIndex.ToString(CultureInfo.InvariantCulture));
            return DTO.AcademicPeriod(reader);
        }
        //rows
        public static async Task<List<AcademicPeriod>> AcademicPeriod(string qsLikeFilter)
        {
            // A value longer than 250 characters throws: 251 characters fail while 250 pass. A
            // null value throws at ToLower.
            if (qsLikeFilter.ToLower() != "''" && qsLikeFilter.Length > 250)
                throw new Exception("Like value length limit (250 chars) exceeded for the like filter value.");

            SqlDataReader reader = await Utils.V("AcademicPeriod.LIKE AcademicPeriod.LIKE_WithBasicTextFilter @Field='', @Value=" + Utils.SingleQuotesExceptNull(qsLikeFilter));
            return DTO.AcademicPeriod(reader);
        }

        //rows
        public static async Task<List<AcademicPeriod>> AcademicPeriod(string qsLikeFilter, int PageIndex, int PageSize)
        {
            SqlDataReader reader = await Utils.V(Models.AcademicPeriod.ALL(qsLikeFilter, PageIndex, PageSize));
            return DTO.AcademicPeriod(reader);
        }

        //rows
        public static async Task<List<AcademicPeriod>> AcademicPeriod(string qsLikeFilter, int PageIndex, int PageSize, string qsFilter )
        {
            // qsFilter is appended directly after the paged ALL text, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(qsFilter)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Models.AcademicPeriod.ALL(qsLikeFilter, PageIndex, PageSize) + qsFilter);
            return DTO.AcademicPeriod(reader);
        }

        //rows
        public static async Task<List<AcademicPeriod>> AcademicPeriod(string qsLikeFilter, string qsLikeField, int IsBitWiseFilterTrueForINclude0ForNotInclude, int PageIndex, int PageSize )
        {
            // Strips every character other than letters, digits, underscore, dot and square
            // brackets, so "[Period Name]!" becomes "[PeriodName]". A null value becomes an empty
            // string.
            qsLikeField = Regex.Replace(qsLikeField ?? "", @"[^\w\.\[\]]", "");

            // The int is compared with ISNULL(IsDeleted,0), so 0 keeps rows not flagged deleted
            // and 1 keeps flagged ones. Rows where the named field is NULL pass either way.
            SqlDataReader reader = await Utils.V(Models.AcademicPeriod.ALL(qsLikeFilter, PageIndex, PageSize) +  @" /* ACCESS FOR B15CBFF9-B3A5-4969-ADDE-B3E879FDEF51 @ READ: 
*/ WHERE " + qsLikeField + @" IS NULL OR ISNULL(IsDeleted,0)=" + IsBitWiseFilterTrueForINclude0ForNotInclude.ToString(CultureInfo.InvariantCulture));
            return DTO.AcademicPeriod(reader);
        }
 

        #endregion
    }
}
