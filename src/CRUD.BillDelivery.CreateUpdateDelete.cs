/*
 * Creates, updates and deletes BillDelivery rows. All three first call
 * BusinessLogic.ValidateBeforePost. Create builds a column list, a value list, an assignment list
 * and a match condition and passes them to I. Update and delete first pass through
 * GetBillDeliveryForChange. Update then sends only the changed columns to K, and delete sends an
 * EntryID condition to M.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Reloads the row and requires exactly one match and an equal SysRowVersion. When the
        /// editor is not the creator, it also requires either an AllowSelfApproval config row or a
        /// passing feature-right check. It returns the stored row for comparison.
        /// </summary>
        private static async Task<BillDelivery> GetBillDeliveryForChange(BillDelivery billDelivery)
        {
            var output = await BillDelivery(billDelivery.EntryID);
            if (output == null || output.Count != 1) throw new Exception("Data not found.");
            var dtO = output[0];

            if (billDelivery.SysRowVersion != dtO.SysRowVersion) throw new Exception("This record changes since last retrieval. If you still what to this record please retrieve record again.");

            // The check is skipped when either user value is missing or the updater is the
            // creator.
            if (billDelivery.UpdatedBy.HasValue && dtO.CreatedBy.HasValue && dtO.CreatedBy.Value != billDelivery.UpdatedBy.Value)
            {
                // Any AllowSelfApproval row for the updater bypasses the feature-right check.
                var config = (await DTO.Config("Select * from [dbo].[ErpCoreConfig] where Name='AllowSelfApproval' and UserEntryID=" + billDelivery.UpdatedBy.Value.ToString()));
                if (config == null || config.Count == 0)
                {
                    var userdata = (await DTO.UserData("EXEC [dbo].[ErpGeneralGroupsUsers_UserDataGet] @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @CreatedBy=" + dtO.CreatedBy.Value.ToString() + ", @ValidateUserExists=" + 1 + ", @ValidateFeatureRightForUserToCreator=" + 1));
                    // Only an active, non-deleted creator leads to the feature-right query;
                    // otherwise the change goes ahead.
                    if (userdata != null && userdata.Count > 0 && userdata[0].IsActive && !userdata[0].IsDeleted)
                    {
                        var dtFeat = await Utils.GetDTAsync("select dbo.ValidateFeatureRightForUserToCreator(" + billDelivery.UpdatedBy.Value.ToString() + ", " + dtO.CreatedBy.Value.ToString() + ")", false, "", "");
                        // A null table, no rows or a first cell of "0" all refuse the change.
                        if (dtFeat == null || dtFeat.Rows.Count == 0 || dtFeat.Rows[0][0].ToString() == "0") throw new Exception("Feature does not exists to alter record created by other. Please contact Administrator");
                        dtFeat = null;
                    }
                    userdata = null;
                }
                config = null;
            }

            return dtO;
        }

        /// <summary>
        /// s2 collects column names, s1 collects values, s3 collects "column = value" pairs, and s
        /// collects match terms. Only BillHeaderFK and DateDelivered join s, so those two columns
        /// form the condition passed to I.
        /// </summary>
        public static async Task<List<BillDelivery>> BillDelivery(BillDelivery billDelivery)
        {
            await BusinessLogic.ValidateBeforePost(billDelivery, Utils.CrudAction.Create);
            string s1 = "", s2 = "", s = "", s3 = "", s0 = "";
            // Numeric columns use valNull(true); dates and Notes use the default form. Every list
            // entry starts with a separator that is stripped before the call.
            s0 = Convert.ToString(billDelivery.BillHeaderFK, CultureInfo.InvariantCulture).valNull(true);s += " and BillHeaderFK=" + s0;s1 += ", " + s0;s2 += ", BillHeaderFK";s3 += ", BillHeaderFK = " + s0;
            s0 = Utils.ToDateString(billDelivery.DateDelivered).valNull();s += " and DateDelivered=" + s0;s1 += ", " + s0;s2 += ", DateDelivered";s3 += ", DateDelivered = " + s0;
            s0 = Convert.ToString(billDelivery.DeliveredBy, CultureInfo.InvariantCulture).valNull(true);s1 += ", " + s0;s2 += ", DeliveredBy";s3 += ", DeliveredBy = " + s0;
            s0 = billDelivery.ReceivedBy.ToString().valNull(true);s1 += ", " + s0;s2 += ", ReceivedBy";s3 += ", ReceivedBy = " + s0;
            s0 = billDelivery.BillDeliveryTypeFK.ToString().valNull(true);s1 += ", " + s0;s2 += ", BillDeliveryTypeFK";s3 += ", BillDeliveryTypeFK = " + s0;
            s0 = billDelivery.Notes.valNull();s1 += ", " + s0;s2 += ", Notes";s3 += ", Notes = " + s0;
            s0 = billDelivery.CreatedBy.ToString().valNull(true);s1 += ", " + s0;s2 += ", CreatedBy";s3 += ", CreatedBy = " + s0;
            s0 = Utils.ToDateString(billDelivery.CreatedOn).valNull();s1 += ", " + s0;s2 += ", CreatedOn";s3 += ", CreatedOn = " + s0;
            // Whatever the client posts, UpdatedBy and UpdatedOn are always NULL on create and
            // IsDeleted is always 0.
            s0 = "NULL";s1 += ", " + s0;s2 += ", UpdatedBy";s3 += ", UpdatedBy = " + s0;
            s0 = "NULL";s1 += ", " + s0;s2 += ", UpdatedOn";s3 += ", UpdatedOn = " + s0;
            s0 = "0";s1 += ", " + s0;s2 += ", IsDeleted";s3 += ", IsDeleted = " + s0;
            // Substring(2) strips ", " and Substring(5) strips " and ". For example, " and
            // BillHeaderFK=12 and DateDelivered=X" becomes "BillHeaderFK=12 AND DateDelivered=X".
            var dr = await Utils.I("[Bills].[Complaints]", s2.Substring(2), s1.Substring(2), s3.Substring(2), s.Substring(5).Replace(" and ", " AND "));
            return DTO.BillDelivery(dr);
        }

        /// <summary>
        /// Returns null when no compared column differs; otherwise returns the rows from K.
        /// </summary>
        public static async Task<List<BillDelivery>> UpdateBillDelivery(BillDelivery billDelivery)
        {
            await BusinessLogic.ValidateBeforePost(billDelivery, Utils.CrudAction.Edit);
            string s = "", s1 = "";
            // The concurrency and permission checks run before the SET list is built, so a stale
            // or refused edit throws first.
            var dtO = await GetBillDeliveryForChange(billDelivery);
            string s0;
            // EntryID goes only into the condition and is never compared or set.
            s0 = Convert.ToString(billDelivery.EntryID, CultureInfo.InvariantCulture).valNull(true);
            s += " and EntryID=" + s0;
            // Each pair formats the posted value and the stored value the same way, and appends an
            // assignment only when the text differs.
            s0 = Convert.ToString(billDelivery.BillHeaderFK, CultureInfo.InvariantCulture).valNull(true);
            var s00 = Convert.ToString(dtO.BillHeaderFK, CultureInfo.InvariantCulture).valNull(true);
            if (s0 != s00) s1 += ", BillHeaderFK = " + s0;
            s0 = Utils.ToDateString(billDelivery.DateDelivered).valNull();
            s00 = Utils.ToDateString(dtO.DateDelivered).valNull();
            if (s0 != s00) s1 += ", DateDelivered = " + s0;
            s0 = Convert.ToString(billDelivery.DeliveredBy, CultureInfo.InvariantCulture).valNull(true);
            s00 = Convert.ToString(dtO.DeliveredBy, CultureInfo.InvariantCulture).valNull(true);
            if (s0 != s00) s1 += ", DeliveredBy = " + s0;
            s0 = billDelivery.ReceivedBy.ToString().valNull(true);
            s00 = dtO.ReceivedBy.ToString().valNull(true);
            if (s0 != s00) s1 += ", ReceivedBy = " + s0;
            s0 = billDelivery.BillDeliveryTypeFK.ToString().valNull(true);
            s00 = dtO.BillDeliveryTypeFK.ToString().valNull(true);
            if (s0 != s00) s1 += ", BillDeliveryTypeFK = " + s0;
            s0 = billDelivery.Notes.valNull();
            s00 = dtO.Notes.valNull();
            if (s0 != s00) s1 += ", Notes = " + s0;
            // CreatedBy and CreatedOn are not compared, so an update never changes them.
            s0 = billDelivery.UpdatedBy.ToString().valNull(true);
            s00 = dtO.UpdatedBy.ToString().valNull(true);
            if (s0 != s00) s1 += ", UpdatedBy = " + s0;
            s0 = Utils.ToDateString(billDelivery.UpdatedOn).valNull();
            s00 = Utils.ToDateString(dtO.UpdatedOn).valNull();
            if (s0 != s00) s1 += ", UpdatedOn = " + s0;
            s0 = billDelivery.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            s00 = dtO.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (s0 != s00) s1 += ", IsDeleted = " + s0;
            if (s1 == "") return null;
            // The condition becomes "EntryID=n" after the leading " and " is stripped.
            var dr = await Utils.K("[Bills].[Complaints]", s1.Substring(2), s.Substring(5).Replace(" and ", " AND "));
            return DTO.BillDelivery(dr);
        }

        /// <summary>
        /// Returns M's integer result, after the same existence, version and permission checks that
        /// update uses.
        /// </summary>
        public static async Task<int> DeleteBillDelivery(BillDelivery billDelivery)
        {
            await BusinessLogic.ValidateBeforePost(billDelivery, Utils.CrudAction.Delete);
            string subWhere = "", s0;
            var dtO = await GetBillDeliveryForChange(billDelivery);
            s0 = billDelivery.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(s0)) s0 = "NULL";
            subWhere += " and EntryID=" + s0;
            // Substring(5) removes the leading " and ", leaving "EntryID=n" as the condition.
            var r = await Utils.M("[Bills].[Complaints]", subWhere.Substring(5).Replace(" and ", " AND "));
            return r;
        }
    }
}
