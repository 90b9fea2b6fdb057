/*
 * Reads GalriniaClient rows through Utils.V and maps each reader with DTO.GalriniaClient. Some
 * overloads first pass caller text through IsFilterCondition. D and U first await
 * BusinessLogic.ValidateBeforePost, then this class's ValidateBeforePost. That method loads the
 * stored row by EntryID, requires exactly one match with an equal SysRowVersion, and may run a
 * config, session and role check when the editor differs from the creator. U compares six fields
 * against that stored copy and sends only the ones that differ.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region User Data
        public static async Task<List<GalriniaClient>> GalriniaClient()
        {
            List<GalriniaClient> Data = new List<GalriniaClient>();
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.GalriniaClient.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            Data = DTO.GalriniaClient(dr);
            return Data;
        }
        public static async Task<List<GalriniaClient>> GalriniaClient(int EntryID)
        {
            List<GalriniaClient> Data = new List<GalriniaClient>();
            // EntryID is formatted with invariant culture and appended after
            // global::A.OTWB.B(2330759).
            SqlDataReader dr = await Utils.V(global::A.OTWB.B(2330759) + EntryID.ToString(CultureInfo.InvariantCulture));
            Data = DTO.GalriniaClient(dr);
            return Data;
        }
        public static async Task<List<GalriniaClient>> GalriniaClient(string Query)
        {
            // IsFilterCondition runs before the length test. After it, Query must be at most 250
            // characters unless its lowercase form equals global::A.OTWB.B(1525). For example, 250
            // characters pass and 251 throw. Query then follows "WHERE " as given.
            if (!IsFilterCondition(Query)) throw new Exception("Invalid filter");
            List<GalriniaClient> Data = new List<GalriniaClient>();
            if (Query.ToLower() != global::A.OTWB.B(1525) && Query.Length > 250)
            {
                throw new Exception(global::A.OTWB.B(2330818));
            }
            SqlDataReader dr = await Utils.V(@"SELECT * FROM GalriniaClient WHERE " + Query);
            Data = DTO.GalriniaClient(dr);
            return Data;
        }
        public static async Task<List<GalriniaClient>> GalriniaClient(string Query, int PageNumber, int PageSize)
        {
            List<GalriniaClient> Data = new List<GalriniaClient>();
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.GalriniaClient.ALL(Query, PageNumber, PageSize));
            Data = DTO.GalriniaClient(dr);
            return Data;
        }
        public static async Task<List<GalriniaClient>> GalriniaClient(string Query, string OrderBy, int Offset, int PageNumber, int PageSize)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            List<GalriniaClient> Data = new List<GalriniaClient>();
            // Only OrderBy goes through IsFilterCondition. Offset is an int formatted with
            // invariant culture. OrderBy and Offset are spliced between the
            // global::A.OTWB.B(1493668) and B(1493675) pieces after the ALL text.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.GalriniaClient.ALL(Query, PageNumber, PageSize) + global::A.OTWB.B(1493668) + OrderBy + global::A.OTWB.B(1493675) + Offset.ToString(CultureInfo.InvariantCulture));
            Data = DTO.GalriniaClient(dr);
            return Data;
        }
        public static async Task<List<GalriniaClient>> UsersData(string Query, int PageNumber, int PageSize, string OrderBy)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            List<GalriniaClient> Data = new List<GalriniaClient>();
            // OrderBy is appended directly after the ALL text, with no separator added.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.GalriniaClient.ALL(Query, PageNumber, PageSize) + OrderBy);
            Data = DTO.GalriniaClient(dr);
            return Data;
        }
        #endregion
        #region Crud
        public static async Task<int> D(GalriniaClient GalriniaClient)
        {
            await BusinessLogic.ValidateBeforePost(GalriniaClient, Utils.CrudAction.Delete);
            string StrQry = @"";
            string EntryID = @"";
            // Any exception from either validation stops the delete before Utils.M runs. This
            // includes a missing row, a version mismatch and a denied role.
            GalriniaClient PreviousGalriniaClient = await ValidateBeforePost(GalriniaClient);
            EntryID = GalriniaClient.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) { EntryID = global::A.OTWB.B(1525); }
            StrQry = StrQry + global::A.OTWB.B(1492638) + EntryID;
            // Substring(5) drops the first five characters of the key text. Every "EntryID " is
            // then prefixed to "GalriniaClient.EntryID ". The same key text shape is used in U.
            return await Utils.M(global::A.OTWB.B(2330728), StrQry.Substring(5).Replace(@"EntryID ", @"GalriniaClient.EntryID "));
        }
        public static async Task<List<GalriniaClient>> U(GalriniaClient GalriniaClient)
        {
            await BusinessLogic.ValidateBeforePost(GalriniaClient, Utils.CrudAction.Edit);
            string StrPram = "";
            string UpdatedBy = "";
            string LastSecuredBy = "";
            string StrQry = "";
            GalriniaClient PreviousGalriniaClient = await ValidateBeforePost(GalriniaClient);
            // UpdatedBy first holds the EntryID key and is then reused for each new value.
            // LastSecuredBy holds the matching stored value.
            UpdatedBy = valNull(GalriniaClient.EntryID.ToString(CultureInfo.InvariantCulture), true);
            StrQry = StrQry + global::A.OTWB.B(1492638) + UpdatedBy;
            LastSecuredBy = valNull(PreviousGalriniaClient.MainEmailAddress);
            UpdatedBy = valNull(GalriniaClient.MainEmailAddress);
            if (LastSecuredBy != UpdatedBy)
                StrPram += @", MainEmailAddress = " + UpdatedBy;
            LastSecuredBy = valNull(PreviousGalriniaClient.OtherEmails);
            UpdatedBy = valNull(GalriniaClient.OtherEmails);
            if (LastSecuredBy != UpdatedBy)
                StrPram += @", OtherEmails = " + UpdatedBy;
            LastSecuredBy = valNull(PreviousGalriniaClient.PhoneNumbers);
            UpdatedBy = valNull(GalriniaClient.PhoneNumbers);
            if (LastSecuredBy != UpdatedBy)
                StrPram += @", PhoneNumbers = " + UpdatedBy;
            LastSecuredBy = valNull(PreviousGalriniaClient.UpdatedBy.ToString(), true);
            UpdatedBy = valNull(GalriniaClient.UpdatedBy.ToString(), true);
            if (LastSecuredBy != UpdatedBy)
                StrPram += @", UpdatedBy = " + UpdatedBy;
            LastSecuredBy = valNull(ToDateString(PreviousGalriniaClient.UpdatedOn));
            UpdatedBy = valNull(ToDateString(GalriniaClient.UpdatedOn));
            if (LastSecuredBy != UpdatedBy)
                StrPram += @", UpdatedOn = " + UpdatedBy;
            LastSecuredBy = valNull(PreviousGalriniaClient.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            UpdatedBy = valNull(GalriniaClient.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (LastSecuredBy != UpdatedBy)
                StrPram += @", IsDeleted = " + UpdatedBy;
            // For example, if only PhoneNumbers differs, StrPram is ", PhoneNumbers = " plus the
            // value, and Substring(2) strips the leading ", ". With no difference, nothing runs
            // and null is returned.
            if (StrPram != "")
            {
                SqlDataReader dr = await Utils.K(global::A.OTWB.B(2330728), StrPram.Substring(2), StrQry.Substring(5).Replace(@"EntryID ", @"GalriniaClient.EntryID "));
                return DTO.GalriniaClient(dr);
            }
            return null;
        }
        #endregion
        #region Additional methods
        public static async Task<GalriniaClient> ValidateBeforePost(GalriniaClient GalriniaClient)
        {
            // No match and several matches both throw.
            List<GalriniaClient> GalriniaClientList = await CRUD.GalriniaClient(GalriniaClient.EntryID);
            if (GalriniaClientList == null || GalriniaClientList.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            GalriniaClient PreviousVersion = GalriniaClientList[0];
            // Any difference in SysRowVersion means the stored row changed after the caller read
            // it, so the edit is rejected.
            if (GalriniaClient.SysRowVersion != PreviousVersion.SysRowVersion)
                throw new Exception("The current version on DB is different from the one you are trying to update! Please resubmit a request with the latest data");

            // This runs only when both ids are set and differ. Otherwise the stored row is
            // returned straight away.
            if (GalriniaClient.UpdatedBy != null && PreviousVersion.CreatedBy != null && PreviousVersion.CreatedBy != GalriniaClient.UpdatedBy)
            {
                List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) + GalriniaClient.UpdatedBy.ToString() + global::A.OTWB.B(14705));
                // A non-empty config result returns the stored row and skips the role check.
                if (configs != null && configs.Count > 0)
                    return PreviousVersion;
                // Both session values fall back to global::A.OTWB.B(1525) when missing.
                List<UserData> userData = await DTO.UserData(global::A.OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + PreviousVersion.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                //Examples of data Access restricting using UserData
                if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                {
                    // The role query runs only for an active, non-deleted user row; without one,
                    // the check passes. No table, no rows, or a first cell equal to
                    // global::A.OTWB.B(1534) all throw.
                    DataTable dt = await GetDTAsync(global::A.OTWB.B(1492892) + GalriniaClient.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + PreviousVersion.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, @"", @"");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                    dt = null;
                }
                configs = null;
                userData = null;
            }
            // The returned row is the baseline that U compares against.
            return PreviousVersion;
        }
        #endregion
    }
}
