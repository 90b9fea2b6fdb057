/*
 * Maps one row of the dbo.tbBilledPropertyValuation table and builds the T-SQL text that reads it
 * through a single stored procedure. ALL and the four Row methods all start from the same EXEC of
 * SysDataSP, passing the current user and session taken from Utils.GetSessionValue. ALL then adds
 * paging arguments, while each Row method adds one navigation argument that carries a row id.
 * ToStringUrlParameters turns the instance's own values into a query string; it reads no session
 * state and runs no query.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbBilledPropertyValuation", Schema = "dbo")]
    public partial class BilledPropertyValuation
    {
        /// <summary>
        /// Private and static, so every builder in the class names the same procedure. Changing it
        /// redirects ALL and all four Row methods at once.
        /// </summary>
        static String SysDataSP = "sp_tbBilledPropertyValuation_ALL";

        [Key]
        public int EntryID { get; set; }
        public int BilledPropertyFK { get; set; }
        public int PropertyUsageFK { get; set; }
        public decimal RatePerSquareMeterLand { get; set; }
        public decimal RatePerSquareMeterBuilding { get; set; }
        public decimal SquareMeterOccupiedLand { get; set; }
        public decimal? SquareMeterOccupiedBuilding { get; set; }
        public decimal? RevisedAssessedValue { get; set; }
        public DateTime ValuationDate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        public string _ModelName
        {
            get { return "BilledPropertyValuation"; }
        }

        public string _TableName
        {
            get { return "tbBilledPropertyValuation"; }
        }

        /// <summary>
        /// Page values go through InvariantCulture, so a page of 2 and a size of 25 always print as
        /// 2 and 25. The user ID is inserted without quotes, while the session ID goes through
        /// Utils.SingleQuotesExceptNull. For both, 0 is the default given to Utils.GetSessionValue.
        /// </summary>
        public static string ALL(string search = "", int pageNo = Utils.PageNumberDefault, int pageSize = Utils.PageSizeDefault)
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search=" + Utils.valNull(search) + ", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search=" + Utils.valNull(search) + ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search=" + Utils.valNull(search) + ", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search=" + Utils.valNull(search) + ", @RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Unlike ALL, values here use the current culture's ToString, so the decimals and
        /// ValuationDate can print with a decimal comma or a local date pattern. The result keeps
        /// its trailing ampersand.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // A new row with EntryID 0 starts the string with ?EntryID=null&. Nullable fields that
            // are null, and a null or empty SysRef, are left out entirely. The non-nullable fields
            // always appear, with IsDeleted written as True or False.
            return "?"
                   + (EntryID < 1 ? "EntryID=null&" : "EntryID=" + EntryID.ToString() + "&")
                   + "BilledPropertyFK=" + BilledPropertyFK.ToString() + "&"
                   + "PropertyUsageFK=" + PropertyUsageFK.ToString() + "&"
                   + "RatePerSquareMeterLand=" + RatePerSquareMeterLand.ToString() + "&"
                   + "RatePerSquareMeterBuilding=" + RatePerSquareMeterBuilding.ToString() + "&"
                   + "SquareMeterOccupiedLand=" + SquareMeterOccupiedLand.ToString() + "&"
                   + (SquareMeterOccupiedBuilding == null ? "" : "SquareMeterOccupiedBuilding=" + SquareMeterOccupiedBuilding.ToString() + "&")
                   + (RevisedAssessedValue == null ? "" : "RevisedAssessedValue=" + RevisedAssessedValue.ToString() + "&")
                   + "ValuationDate=" + ValuationDate.ToString() + "&"
                   + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                   + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                   + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                   + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                   + "IsDeleted=" + IsDeleted.ToString() + "&"
                   + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                   + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&");
        }
    }
}
