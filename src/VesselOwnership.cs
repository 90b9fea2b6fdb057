/*
 * Maps a tbVesselOwnership row that ties a VesselRegisterFK to a CustomerFK with a PercentHolding.
 * It renders the row as URL-style and JSON-style text and loads parent rows lazily by passing EXEC
 * strings to DTO methods. Each parent getter keeps the first row it gets and reuses it.
 * ToStringUrlParameters(true) calls the parents' own ToStringUrlParameters, which triggers those
 * loads. The static builders share one static procedure name, so setting SysDataSP changes every
 * later ALL and Row* call for all instances.
 */
using System.Linq;
using System;
using System.Globalization;
using System.Threading.Tasks;
using System.Collections.Generic; // List, IEnumerable<T>
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbVesselOwnership", Schema = "dbo")]
    public class VesselOwnership
    {
        public VesselOwnership() { }
        /// <summary>
        /// An EntryID below 1 is treated as unset and left out of the URL text.
        /// </summary>
        public int EntryID { get; set; }
        public int VesselRegisterFK { get; set; }
        public int CustomerFK { get; set; }
        /// <summary>
        /// A PercentHolding of zero or less is omitted from the URL text, just like an unset
        /// foreign key.
        /// </summary>
        public int PercentHolding { get; set; }
        public int? VesselOwnershipAppnFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// The field is static, so a single value serves every instance and every static builder.
        /// </summary>
        private static string sysDataSP = "[usp_VesselOwnership_Search]";
        public string _ModelName { get { return "VesselOwnership"; } }
        public string _TableName { get { return "tbVesselOwnership"; } }
        public string _SelectSQL { get { return "[usp_VesselOwnership_Select]"; } }
        /// <summary>
        /// The null markers carry no trailing "&amp;", so removing "=null" leaves bare keys. For
        /// EntryID=5, VesselRegisterFK=3, PercentHolding=50 and everything else empty, the text
        /// becomes
        /// "?EntryID=5&amp;&amp;VesselRegisterFK=3&amp;&amp;PercentHolding=50&amp;&amp;CreatedBy&amp;CreatedOn&amp;UpdatedBy&amp;UpdatedOn&amp;IsDeleted=False&amp;&amp;SysRowVersion=0&amp;&amp;SysRef".
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("?(", "&").Replace("new ", "").Replace("=null", ""); }
        /// <summary>
        /// It defaults to withParents = true, so nested parent text is embedded. Each "new " prefix
        /// is then stripped and "&amp;amp;", "&amp;gt;" and "&amp;lt;" are turned back into plain
        /// characters.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("?(", "&").Replace("new ", "").Replace("&amp;", "&").Replace("&gt;", ">").Replace("&lt;", "<"); }
        /// <summary>
        /// With withParents true, the parent getter must return a row, because its
        /// ToStringUrlParameters is called directly.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "?" +
                (this.EntryID >= 1 ? "EntryID=" + this.EntryID.ToString() + "&" : "") +
                (this.VesselRegisterFK < 1 ? "" : (withParents ? "&VesselRegisterVesselRegisterFK=new " + this.VesselRegisterVesselRegisterFK.ToStringUrlParameters(withParents) + "&" : "&VesselRegisterFK=" + this.VesselRegisterFK.ToString() + "&")) +
                (this.CustomerFK < 1 ? "" : (withParents ? "&CustomerCustomerFK=new " + this.CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" : "&CustomerFK=" + this.CustomerFK.ToString() + "&")) +
                (this.PercentHolding < 1 ? "" : "&PercentHolding=" + this.PercentHolding.ToString() + "&") +
                (!this.VesselOwnershipAppnFK.HasValue ? "" : (withParents ? "&VesselOwnershipAppnVesselOwnershipAppnFK=new " + this.VesselOwnershipAppnVesselOwnershipAppnFK.ToStringUrlParameters(withParents) + "&" : "&VesselOwnershipAppnFK=" + this.VesselOwnershipAppnFK.ToString() + "&")) +
                (!this.CreatedBy.HasValue ? "&CreatedBy=null" : "&CreatedBy=" + this.CreatedBy.ToString() + "&") +
                (!this.CreatedOn.HasValue ? "&CreatedOn=null" : "&CreatedOn=" + this.CreatedOn.ToString() + "&") +
                (!this.UpdatedBy.HasValue ? "&UpdatedBy=null" : "&UpdatedBy=" + this.UpdatedBy.ToString() + "&") +
                (!this.UpdatedOn.HasValue ? "&UpdatedOn=null" : "&UpdatedOn=" + this.UpdatedOn.ToString() + "&") +
                "&IsDeleted=" + this.IsDeleted.ToString() + "&" +
                "&SysRowVersion=" + this.SysRowVersion.ToString() + "&" +
                (string.IsNullOrEmpty(this.SysRef)  ? "&SysRef=null" : "&SysRef=" + this.SysRef + "&") +
                "";
        }
        /// <summary>
        /// Stripping every "?" and "&amp;" runs the pairs together, for example
        /// "EntryID=5VesselRegisterFK=3…".
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&", ""); }
        public virtual async Task<ICollection<VesselOwnershipAttachment>> VesselOwnershipAttachmentVesselOwnershipFKs(string sqlFilter = "") { return DTO.VesselOwnershipAttachment_X("EXEC usp_VesselOwnershipAttachment_Select @VesselOwnershipFK=" + EntryID.ToString()); }
        /// <summary>
        /// This cache stays null until the first successful lookup.
        /// </summary>
        private VesselRegister vesselRegisterVesselRegisterFK;
        [ForeignKey("VesselRegisterFK"), InverseProperty("VesselOwnershipVesselRegisterFKs")]
        public virtual VesselRegister VesselRegisterVesselRegisterFK {
            // A lookup runs only when the foreign key is at least 1 and nothing is cached yet.
            // FirstOrDefault yields null when no row comes back. That null is stored in the cache,
            // so the next access tries the lookup again.
            get { return this.VesselRegisterFK >= 1 && (this.vesselRegisterVesselRegisterFK == null) ? this.vesselRegisterVesselRegisterFK = DTO.VesselRegister_X("EXEC usp_VesselRegister_Select @EntryID=" + this.VesselRegisterFK.ToString()).FirstOrDefault() : this.vesselRegisterVesselRegisterFK; }
        }
        private Customer customerCustomerFK;
        [ForeignKey("CustomerFK"), InverseProperty("VesselOwnershipCustomerFKs")]
        public virtual Customer CustomerCustomerFK {
            get { return this.CustomerFK >= 1 && (this.customerCustomerFK == null) ? this.customerCustomerFK = DTO.Customer_X("EXEC usp_Customer_Select @EntryID=" + this.CustomerFK.ToString()).FirstOrDefault() : this.customerCustomerFK; }
        }
        private VesselOwnershipAppn vesselOwnershipAppnVesselOwnershipAppnFK;
        [ForeignKey("VesselOwnershipAppnFK"), InverseProperty("VesselOwnershipVesselOwnershipAppnFKs")]
        public virtual VesselOwnershipAppn VesselOwnershipAppnVesselOwnershipAppnFK {
            // This test uses HasValue instead of >= 1, so a stored zero or negative key still
            // triggers a lookup.
            get { return this.VesselOwnershipAppnFK.HasValue && (this.vesselOwnershipAppnVesselOwnershipAppnFK == null) ? this.vesselOwnershipAppnVesselOwnershipAppnFK = DTO.VesselOwnershipAppn_X("EXEC usp_VesselOwnershipAppn_Select @EntryID=" + this.VesselOwnershipAppnFK.ToString()).FirstOrDefault() : this.vesselOwnershipAppnVesselOwnershipAppnFK; }
        }
        #region "ALL Query"
        /// <summary>
        /// The getter is private, so only the static builders below read the name.
        /// </summary>
        public static string SysDataSP {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        public static string ALL(string search="", int pageNo=1, int pageSize=25) { return "EXEC " + SysDataSP + " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture); }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext produce identical text for the same id and
        /// search. The method chosen does not change the command.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @id=" + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @id=" + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @id=" + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @id=" + id.ToString(CultureInfo.InvariantCulture); }
        #endregion
    }
}
