/*
 * Reads, updates, deletes and looks up SubscriptionServiceFeatures rows by building SQL text and
 * passing it to Utils.V, Utils.K or Utils.M, then mapping each reader to a list through
 * DTO.SubscriptionServiceFeatures. Update and delete first run BusinessLogic.ValidateBeforePost
 * and then CheckBeforePost. CheckBeforePost reloads the stored row through the EID reader, so a
 * stale SysRowVersion or a failed access check throws before any write. Update sends only the
 * columns whose formatted value differs from the stored row, and returns null when none differ.
 * SelectMAX checks its string arguments before they go into the query text.
 */
using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<SubscriptionServiceFeatures>> SubscriptionServiceFeatures()
        {
            // Unfiltered read: an empty sort expression with the default page number and page size
            // from Utils.
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.SubscriptionServiceFeatures.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SubscriptionServiceFeatures(DR);
        }

        public static async Task<List<SubscriptionServiceFeatures>> SubscriptionServiceFeatures(int EID)
        {
            // EID is formatted with the invariant culture, so a negative id keeps the invariant
            // minus sign whatever the current culture is.
            SqlDataReader DR = await Utils.V(global::A.OTWB.B(1989679) + EID.ToString(CultureInfo.InvariantCulture));
            return DTO.SubscriptionServiceFeatures(DR);
        }

        public static async Task<List<SubscriptionServiceFeatures>> SubscriptionServiceFeatures(string SortExpression, int StartIndex, int MaxRows)
        {
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.SubscriptionServiceFeatures.ALL(SortExpression, StartIndex, MaxRows));
            return DTO.SubscriptionServiceFeatures(DR);
        }

        public static async Task<List<SubscriptionServiceFeatures>> SubscriptionServiceFeatures(string SortExpression, string FieldName, int FieldValue, int StartIndex, int MaxRows)
        {
            // FieldName is placed into the query text as a column name, so it must pass
            // IsColumnName first; FieldValue is an int and is formatted with the invariant
            // culture.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.SubscriptionServiceFeatures.ALL(SortExpression, StartIndex, MaxRows) + global::A.OTWB.B(1493668) + FieldName + global::A.OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.SubscriptionServiceFeatures(DR);
        }

        /// <summary>
        /// Returns the stored copy of the record. It throws when that copy cannot be read as
        /// exactly one row, when its SysRowVersion differs from the caller's because someone saved
        /// after the caller loaded it, or when an editor other than the creator fails the access
        /// checks.
        /// </summary>
        private static async Task<SubscriptionServiceFeatures> CheckBeforePost(SubscriptionServiceFeatures SubscriptionServiceFeatures)
        {
            List<SubscriptionServiceFeatures> List = await CRUD.SubscriptionServiceFeatures(SubscriptionServiceFeatures.EntryID);
            // Zero rows and more than one row for the EntryID both count as a read failure.
            if (List == null || List.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            SubscriptionServiceFeatures Old = List[0];
            if (!(Old.SysRowVersion == SubscriptionServiceFeatures.SysRowVersion)) throw new Exception(global::A.OTWB.B(1492740));
            // The access checks run only when UpdatedBy and CreatedBy are both set and differ, so
            // a creator editing their own row skips them.
            if (SubscriptionServiceFeatures.UpdatedBy.HasValue && Old.CreatedBy.HasValue && Old.CreatedBy.Value != SubscriptionServiceFeatures.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config(global::A.OTWB.B(14533) + SubscriptionServiceFeatures.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any config row found for the updater ends the checks and allows the change.
                if (Configs != null && Configs.Count > 0) return Old;
                List<UserData> Users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + Old.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + "1" + global::A.OTWB.B(16477) + "1");
                // The final check runs only when the session user lookup returns an active,
                // non-deleted user; otherwise the stored row is returned without it.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable DT = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + SubscriptionServiceFeatures.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + Old.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // A null table, no rows, or a first cell equal to the rejecting value all
                    // throw.
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }
            return Old;
        }

        public static async Task<List<SubscriptionServiceFeatures>> SubscriptionServiceFeaturesUpdate(SubscriptionServiceFeatures SubscriptionServiceFeatures)
        {
            // Validation runs before CheckBeforePost, so a rejected record never reaches the
            // version and access checks.
            await BusinessLogic.ValidateBeforePost(SubscriptionServiceFeatures, Utils.CrudAction.Edit);
            string SetStatements = "", WhereStatements = "", NewValue = "", OldValue = "";
            SubscriptionServiceFeatures Old = await CRUD.CheckBeforePost(SubscriptionServiceFeatures);
            // EntryID only feeds the WHERE text and never appears in the SET list.
            NewValue = Utils.valNull(SubscriptionServiceFeatures.EntryID.ToString(CultureInfo.InvariantCulture), true);
            WhereStatements = WhereStatements + global::A.OTWB.B(1492638) + NewValue;
            NewValue = Utils.valNull(SubscriptionServiceFeatures.SubscriptionServiceFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(Old.SubscriptionServiceFK.ToString(CultureInfo.InvariantCulture), true);
            // Each column is compared as valNull-formatted text on both sides. For example, a
            // stored SubscriptionServiceFK of 7 with 9 sent adds a fragment carrying 9, while 7
            // and 7 add nothing.
            if (NewValue != OldValue) SetStatements = SetStatements + global::A.OTWB.B(1988012) + NewValue;
            NewValue = Utils.valNull(SubscriptionServiceFeatures.SubscriptionFeaturesFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(Old.SubscriptionFeaturesFK.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) SetStatements = SetStatements + global::A.OTWB.B(1989323) + NewValue;
            NewValue = Utils.valNull(SubscriptionServiceFeatures.ConfigMinValue);
            OldValue = Utils.valNull(Old.ConfigMinValue);
            if (NewValue != OldValue) SetStatements = SetStatements + global::A.OTWB.B(1989456) + NewValue;
            NewValue = Utils.valNull(SubscriptionServiceFeatures.ConfigMaxValue);
            OldValue = Utils.valNull(Old.ConfigMaxValue);
            if (NewValue != OldValue) SetStatements = SetStatements + global::A.OTWB.B(1989573) + NewValue;
            NewValue = Utils.valNull(SubscriptionServiceFeatures.Notes);
            OldValue = Utils.valNull(Old.Notes);
            if (NewValue != OldValue) SetStatements = SetStatements + global::A.OTWB.B(1493964) + NewValue;
            // For a null UpdatedBy, ToString() gives an empty string, which then goes through
            // valNull on both sides like any other value.
            NewValue = Utils.valNull(SubscriptionServiceFeatures.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(Old.UpdatedBy.ToString(), true);
            if (NewValue != OldValue) SetStatements = SetStatements + global::A.OTWB.B(1492412) + NewValue;
            NewValue = Utils.valNull(Utils.ToDateString(SubscriptionServiceFeatures.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(Old.UpdatedOn));
            if (NewValue != OldValue) SetStatements = SetStatements + global::A.OTWB.B(1492464) + NewValue;
            NewValue = Utils.valNull(SubscriptionServiceFeatures.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(Old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) SetStatements = SetStatements + global::A.OTWB.B(1492516) + NewValue;
            // When no column changed, no UPDATE is sent and callers receive null rather than an
            // empty list.
            if (SetStatements == "") return null;
            // The Substring calls cut the fixed-length lead of the first appended fragment from
            // each string, and both strings then go to Utils.K together with the table identifier.
            SqlDataReader DR = await Utils.K(global::A.OTWB.B(1989612), SetStatements.Substring(2), WhereStatements.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.SubscriptionServiceFeatures(DR);
        }

        public static async Task<int> SubscriptionServiceFeaturesDelete(SubscriptionServiceFeatures SubscriptionServiceFeatures)
        {
            // Delete goes through the same validation and CheckBeforePost as update; here only the
            // exceptions those checks raise matter.
            await BusinessLogic.ValidateBeforePost(SubscriptionServiceFeatures, Utils.CrudAction.Delete);
            string SetStatements = "", EID = "";
            SubscriptionServiceFeatures Old = await CRUD.CheckBeforePost(SubscriptionServiceFeatures);
            EID = SubscriptionServiceFeatures.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EID)) EID = global::A.OTWB.B(1525);
            SetStatements = SetStatements + global::A.OTWB.B(1492638) + EID;
            // Utils.M receives the table identifier and the EntryID condition, and its int result
            // is returned as it is.
            return await Utils.M(global::A.OTWB.B(1989612), SetStatements.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        public static async Task<List<SubscriptionServiceFeatures>> SubscriptionServiceFeaturesSelectMAX(string SubscriptionServiceFK, string SubscriptionFeaturesFK, string ConfigMinValue, string ConfigMaxValue)
        {
            int IntegerTempForParsing;
            // Each FK argument must be the sentinel value, compared in lower case, or an integer.
            // For example, '12' passes while '12x' throws.
            if (SubscriptionServiceFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(SubscriptionServiceFK, out IntegerTempForParsing))
                throw new Exception(global::A.OTWB.B(1988353));
            if (SubscriptionFeaturesFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(SubscriptionFeaturesFK, out IntegerTempForParsing))
                throw new Exception(global::A.OTWB.B(1989821));
            // Config values may be up to 400 characters, so 401 throws; the sentinel passes in any
            // letter case.
            if (ConfigMinValue.ToLower() != global::A.OTWB.B(1525) && ConfigMinValue.Length > 400)
                throw new Exception(global::A.OTWB.B(1989926));
            if (ConfigMaxValue.ToLower() != global::A.OTWB.B(1525) && ConfigMaxValue.Length > 400)
                throw new Exception(global::A.OTWB.B(1990049));
            // The config values go through SingleQuotesExceptNull, while the FKs, already checked
            // as integers or the sentinel, are appended as they are.
            SqlDataReader DR = await Utils.V(global::A.OTWB.B(1990183) + SubscriptionServiceFK + global::A.OTWB.B(1989213) + SubscriptionFeaturesFK + global::A.OTWB.B(1989378) + Utils.SingleQuotesExceptNull(ConfigMinValue) + global::A.OTWB.B(1990353) + Utils.SingleQuotesExceptNull(ConfigMaxValue) + global::A.OTWB.B(1504343));
            return DTO.SubscriptionServiceFeatures(DR);
        }
    }
}
