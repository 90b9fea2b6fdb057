/*
 * Maps a row of tbRewardPoint to an object and builds the text the program sends to the database
 * or shows. Every string form comes from ToStringUrlParameters, which ToString, ToStringJson and
 * ToStringUrl then reshape by string replacement. With parents turned on, the linked CustomerGroup
 * and BillItem are included; they load lazily through DTO queries on first access and are cached
 * per instance. The static methods build Exec commands for the procedure named in the shared
 * SysDataSP, each carrying the session's user and session IDs.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using ErpWeb.Services.MyCode;
    
    
    [Table("tbRewardPoint", Schema = "dbo")]
    public partial class RewardPoint
    {
        public RewardPoint()
        {
        }

    #region Database Fields
    
        public string _ModelName
        {
            get 
            {
                return "Services.Models.RewardPoint";
            }
        }
    
        public string _TableName
        {
            get 
            {
                return "tbRewardPoint";
            }
        }
    
        /// <summary>
        /// Projects every mapped column except SysRef through the alias t, in constructor-argument
        /// order.
        /// </summary>
        public string _SelectSQL
        {
            get 
            {
                return 
                    "Services.Models.RewardPoint(t.EntryID, t.CustomerGroupFK, t.BillItemFK, t.StartAmount, t.EndAmount, t.PointsDue, t.DateStarted, t.DateEnded, t.CreatedBy, t.CreatedOn, t.UpdatedBy, t.UpdatedOn, t.IsDeleted, t.SysRowVersion)";
            }
        }
    
        public override string ToString()
        {
            // Collapses each ", " separator to ",", so "{EntryID=7, EndAmount=, " becomes
            // "{EntryID=7,EndAmount=,".
            return this.ToStringUrlParameters().Replace(", ", ",").Replace("[, ", "[").Replace(" }", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents true, so each parent's own fields are nested in place of its
            // bare key, which triggers the lazy parent loads.
            return this.ToStringUrlParameters(withParents).Replace(", ", ",").Replace("[, ", "[").Replace(" }", "}").Replace("[,", "[").Replace(",,", ",");
        }

        /// <summary>
        /// Leaves out EntryID and both keys when below 1, StartAmount when zero and PointsDue when
        /// below 1. Nullable columns always appear, with an empty value when null. For example,
        /// EntryID 7 with zero keys and a null EndAmount starts "{EntryID=7, EndAmount=,
        /// DateStarted=". An empty SysRef adds an extra ", " before the closing brace.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return  string.Concat(string.Concat("{", this.EntryID < 1 ? "" : $"EntryID={this.EntryID}, "), string.IsNullOrEmpty(this.CustomerGroupFK.ToString()) || this.CustomerGroupFK < 1 ? "" : (withParents ? "CustomerGroupCustomerGroupFK065=" + this.CustomerGroupCustomerGroupFK.ToStringUrlParameters(withParents) + ", " : $"CustomerGroupFK={this.CustomerGroupFK}, "), string.IsNullOrEmpty(this.BillItemFK.ToString()) || this.BillItemFK < 1 ? "" : (withParents ? "BillItemBillItemFK067=" + this.BillItemBillItemFK.ToStringUrlParameters(withParents) + ", " : $"BillItemFK={this.BillItemFK}, "), string.IsNullOrEmpty(this.StartAmount.ToString()) || this.StartAmount == 0 ? "" : $"StartAmount={this.StartAmount}, ", "EndAmount=" + (!this.EndAmount.HasValue ? "" : this.EndAmount.ToString()) + ", ", string.IsNullOrEmpty(this.PointsDue.ToString()) || this.PointsDue < 1 ? "" : $"PointsDue={this.PointsDue}, ", $"DateStarted=" + this.DateStarted.ToString() + ", ", $"DateEnded=" + (!this.DateEnded.HasValue ? "" : this.DateEnded.ToString()) + ", ", "CreatedBy=" + (!this.CreatedBy.HasValue ? "" : this.CreatedBy.ToString()) + ", ", "CreatedOn=" + (!this.CreatedOn.HasValue ? "" : this.CreatedOn.ToString()) + ", ", "UpdatedBy=" + (!this.UpdatedBy.HasValue ? "" : this.UpdatedBy.ToString()) + ", ", "UpdatedOn=" + (!this.UpdatedOn.HasValue ? "" : this.UpdatedOn.ToString()) + ", ", $"IsDeleted=" + this.IsDeleted.ToString() + ", ", $"SysRowVersion={this.SysRowVersion}, ", string.IsNullOrEmpty(this.SysRef) ? ", " : $"[SysRef={ this.SysRef}], ", "}");
        }

        public string ToStringUrl()
        {
            // Uses the no-parent form, strips both braces and removes every ", " separator.
            return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(", ", "");
        }
    #endregion
    #region Parent Records
    
        [ForeignKey("CustomerGroupFK"),InverseProperty("RewardPointCustomerGroupFKs")]
        public virtual CustomerGroup CustomerGroupCustomerGroupFK
        {
            // Returns null without querying when the key is below 1. Otherwise it runs the query
            // once and caches the first row. A lookup that finds no row leaves the field null, so
            // the next access queries again.
            get { return CustomerGroupFK < 1 ? null : customerGroupCustomerGroupFK ?? (customerGroupCustomerGroupFK = DTO.CustomerGroup_X("SELECT * FROM tbCustomerGroup WHERE EntryID =" + CustomerGroupFK).FirstOrDefault()); }
        }
    
        [ForeignKey("BillItemFK"),InverseProperty("RewardPointBillItemFKs")]
        public virtual BillItem BillItemBillItemFK
        {
            get { return BillItemFK < 1 ? null : billItemBillItemFK ?? (billItemBillItemFK = DTO.BillItem_X("SELECT * FROM tbBillItem WHERE EntryID =" + BillItemFK).FirstOrDefault()); }
        }
    #endregion

        /// <summary>
        /// Backing caches for the two parent getters, filled on first access.
        /// </summary>
        private CustomerGroup customerGroupCustomerGroupFK;
        private BillItem billItemBillItemFK;

        /// <summary>
        /// Static, so one assignment changes the procedure used by every later ALL and Row call.
        /// </summary>
        private static string sysDataSP = "Web_Srv_Data";
        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"Exec {RewardPoint.SysDataSP} @EntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID={ Utils.GetSessionValue( Sessions.SessionID, "0")}, @Search={ Utils.valNull(search)}, @PageNo={ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @PageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext build the same prefix as ALL but drop paging.
        /// They differ only in which named parameter carries id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $"Exec {RewardPoint.SysDataSP} @EntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID={ Utils.GetSessionValue( Sessions.SessionID, "0")}, @Search={ Utils.valNull(search)}, @RowFirst={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"Exec {RewardPoint.SysDataSP} @EntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID={ Utils.GetSessionValue( Sessions.SessionID, "0")}, @Search={ Utils.valNull(search)}, @RowLast={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"Exec {RewardPoint.SysDataSP} @EntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID={ Utils.GetSessionValue( Sessions.SessionID, "0")}, @Search={ Utils.valNull(search)}, @RowPrevious={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"Exec {RewardPoint.SysDataSP} @EntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID={ Utils.GetSessionValue( Sessions.SessionID, "0")}, @Search={ Utils.valNull(search)}, @RowNext={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int BillItemFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Values below 1 count as no parent, both in CustomerGroupCustomerGroupFK and in the
        /// string forms; the same holds for BillItemFK.
        /// </summary>
        public int CustomerGroupFK { get; set; }
        public DateTime? DateEnded { get; set; }
        public DateTime DateStarted { get; set; }
        public decimal? EndAmount { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public int PointsDue { get; set; }
        /// <summary>
        /// A zero value is left out of ToStringUrlParameters, unlike the nullable EndAmount.
        /// </summary>
        public decimal StartAmount { get; set; }
        /// <summary>
        /// Not part of _SelectSQL; when non-empty, ToStringUrlParameters wraps it as
        /// "[SysRef=value]".
        /// </summary>
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
