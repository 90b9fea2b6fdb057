/*
 * Holds one row of tbPremiumFeature and gives it the same text helpers and stored-procedure
 * command builders as the other table models, using the model name 'PremiumFeature'. It also lists
 * the courier premium charges that point at this feature by running a DTO query filtered on
 * PremiumFeatureFK and an optional caller-supplied condition.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
#pragma warning disable CS1591 // XML Documentation not reqd

namespace ErpWeb.Services.Models
{
    [Table("tbPremiumFeature", Schema = "dbo")]
    public class PremiumFeature
    {
        public int EntryID { get; set; }
        public string PremiumFeatureName { get; set; }
        /// <summary>
        /// Null values are left out of ToStringUrlParameters.
        /// </summary>
        public int? ExcessOver { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Stored procedure name shared by ALL and the Row builders.
        /// </summary>
        private static string SysDataSP = "Sys_Get_TableDataJson";
        public string _ModelName => "PremiumFeature"; //< Model name
        public string _TableName => "tbPremiumFeature"; //< From attribute Table schema
        public const string TABLE = "tbPremiumFeature"; // the table, for CRUD.PremiumFeatures.cs
        public string _SelectSQL => "Select * from tbPremiumFeature"; //< Generic sql
        /// <summary>
        /// Removes "&amp;", "?" and "=", so EntryID 4 named "Express" gives
        /// "EntryID4PremiumFeatureNameExpressIsDeletedFalseSysRowVersion0".
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("&", "").Replace("?", "").Replace("=", ""); }
        public string ToStringJson(bool withParents = true)
        { return ToStringUrlParameters(withParents).Replace("&", "").Replace("?", "").Replace("{,", "{").Replace("\"null\"","null").Replace("\"}{", "\"},{"); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // This model has no foreign keys, so withParents does not change the output, and
            // ToStringJson yields the same pairs as the plain form. EntryID 4 gives
            // "?&EntryID=4&PremiumFeatureName=Express&IsDeleted=False&SysRowVersion=0?".
            return "?"
                + (EntryID < 1 ? "" : "&EntryID=" + EntryID + "")
                + (string.IsNullOrEmpty(PremiumFeatureName) ? "" : "&PremiumFeatureName=" + PremiumFeatureName + "")
                + (ExcessOver == null ? "" : "&ExcessOver=" + ExcessOver + "")
                + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "")
                + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "")
                + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "")
                + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "")
                + "&IsDeleted=" + IsDeleted
                + "&SysRowVersion=" + SysRowVersion
                + "?";
        }

        public string ToStringUrl()
        { //Limited, for Action urls
            return ToStringUrlParameters(false).Replace("&", "").Replace("?", "");
        }

        /// <summary>
        /// The filter is checked by CRUD.IsFilterCondition first, and a rejected filter throws
        /// "Invalid filter". An accepted empty filter adds no clause, while "IsDeleted=0" with
        /// EntryID 4 runs "... WHERE [PremiumFeatureFK]=4 and IsDeleted=0". The body has no await,
        /// so the query runs before the task is returned.
        /// </summary>
        public async virtual Task<ICollection<CourierChargesPremium>> CourierChargesPremiumPremiumFeatureFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.CourierChargesPremium_X("SELECT * FROM tbCourierChargesPremium WHERE [PremiumFeatureFK]=" + EntryID + (sqlFilter == "" ? "" : " and " + sqlFilter));
        }

        /// <summary>
        /// Same command shape as the courier charge model, with 'PremiumFeature' as the model name
        /// and the paging values in the invariant culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + " 0," + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ",'PremiumFeature'," + Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Codes after the 0 page argument are -1 here, 1 for RowLast, 0 for RowPrevious and 2 for
        /// RowNext, followed by the id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP + " 0," + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ",'PremiumFeature'," + Utils.valNull(search) + ",0,-1," + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP + " 0," + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ",'PremiumFeature'," + Utils.valNull(search) + ",0,1," + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP + " 0," + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ",'PremiumFeature'," + Utils.valNull(search) + ",0,0," + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP + " 0," + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ",'PremiumFeature'," + Utils.valNull(search) + ",0,2," + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
