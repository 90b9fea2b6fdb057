/*
 * Maps one row of tbBillItemBudget and builds the SQL text used to read such rows. Instance
 * properties hold the column values. The ToString variants all start from ToStringUrlParameters
 * and differ only in the text replacements applied afterwards. The static builders return exec
 * strings for the shared stored procedure named by SysDataSP and leave running them to the caller.
 * A budget row can load its parent BillItem on demand and keep it for later use.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using ErpWeb.Services.MyCode;

    [Table("tbBillItemBudget", Schema = "dbo")]
    public class BillItemBudget
    {
        /// <summary>
        /// Static, so setting SysDataSP changes the procedure for every builder call in the
        /// process; the getter is private, so only this class reads it.
        /// </summary>
        private static string _SysDataSP = "net_spSysData";

        public static string SysDataSP
        {
            private get => _SysDataSP;
            set { _SysDataSP = value; }
        }

        public string _ModelName => "BillItemBudget";
        public string _TableName => "tbBillItemBudget";
        /// <summary>
        /// Base query for the class; the alias matches the model name.
        /// </summary>
        public string _SelectSQL => ""
            + "SELECT BillItemBudget.* "
            + "FROM tbBillItemBudget BillItemBudget ";

        public int EntryID { get; set; } = default(int);
        public int BillItemFK { get; set; } = default(int);
        public short BudgetYear { get; set; } = default(short);
        public byte? BudgetMonth { get; set; } = null;
        public decimal BudgetAmount { get; set; } = default(decimal);
        public decimal? ActualAmount { get; set; } = null;
        public string VarianceNotes { get; set; } = null;
        public int? CreatedBy { get; set; } = null;
        public DateTime? CreatedOn { get; set; } = null;
        public int? UpdatedBy { get; set; } = null;
        public DateTime? UpdatedOn { get; set; } = null;
        public bool IsDeleted { get; set; } = default(bool);
        public long SysRowVersion { get; set; } = default(long);
        public string SysRef { get; set; } = null;

        public override string ToString()
        {
            // Drops the date wrapper text and HTML quote entities without adding JSON escaping, so
            // the result is meant for display.
            return ToStringUrlParameters()
                .Replace("\\/Date(", "")
                .Replace(")\\/", "")
                .Replace("&quot;", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents true, so the parent BillItem is loaded and nested.
            // Backslashes are doubled before <br /> becomes \n, which keeps the added escape from
            // being doubled again.
            return ToStringUrlParameters(withParents)
                .Replace("\\/Date(", "")
                .Replace(")\\/", "")
                .Replace("&quot;", "\"")
                .Replace(@"\", @"\\")
                .Replace("<br />", @"\n");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each column becomes "&Name=value". A value counts as absent and leaves an empty
            // value when an int is below 1, a nullable is null or a string is empty. BillItemFK
            // below 1 drops its whole key. With withParents, the parent's own parameter string
            // replaces the key's value.
            return ""
                + "&EntryID=" + (EntryID < 1 ? "" : EntryID.ToString() + "")
                + (BillItemFK < 1 ? "" : withParents ? "&BillItemFK=" + BillItemBillItemFK.ToStringUrlParameters(withParents) + "" : "&BillItemFK=" + BillItemFK.ToString() + "")
                + "&BudgetYear=" + (BudgetYear < 1 ? "" : BudgetYear.ToString() + "")
                + "&BudgetMonth=" + (BudgetMonth == null ? "" : BudgetMonth.ToString() + "")
                + "&BudgetAmount=" + (BudgetAmount < 1 ? "" : BudgetAmount.ToString() + "")
                + "&ActualAmount=" + (ActualAmount == null ? "" : ActualAmount.ToString() + "")
                + "&VarianceNotes=" + (string.IsNullOrEmpty(VarianceNotes) ? "" : VarianceNotes + "")
                + "&CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString() + "")
                + "&CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString() + "")
                + "&UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString() + "")
                + "&UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString() + "")
                + "&IsDeleted=" + IsDeleted
                + "&SysRowVersion=" + SysRowVersion
                + "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "")
                + "";
        }

        public string ToStringUrl()
        {
            // Deletes every '&', so EntryID 5 and BudgetYear 2024 give "EntryID=5BudgetYear=2024…"
            // with no separators.
            return ToStringUrlParameters()
                .Replace("&", "");
        }

        /// <summary>
        /// A key below 1 returns null with no query. Otherwise the first access queries tbBillItem
        /// by key and caches the row. When no row matches, the cache stays null and the next access
        /// queries again.
        /// </summary>
        [ForeignKey("BillItemFK")]
        [InverseProperty("BillItemBudgetBillItemFKs")]
        public virtual BillItem BillItemBillItemFK => BillItemFK < 1 ? null : BillItemBillItemFK_Obj ?? (BillItemBillItemFK_Obj = ErpWeb.Services.Models.DTO.BillItem_X("SELECT * FROM tbBillItem WHERE EntryID=" + BillItemFK).FirstOrDefault());
        private BillItem BillItemBillItemFK_Obj; // Cache object for property: BillItemBillItemFK


        /// <summary>
        /// User and session ids come from session state, falling back to "0" and "undefined".
        /// Paging numbers use the invariant culture, so no separators depend on the locale.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "undefined") + ", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "undefined") + ", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageFirst=1,@PageFirstID =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "undefined") + ", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageLast=1, @PageLastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The other navigation builders differ only in which flag/id pair they append after the
        /// shared prefix.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "undefined") + ", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PagePrevious=1,@PagePreviousID =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "undefined") + ", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageNext=1, @PageNextID =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
