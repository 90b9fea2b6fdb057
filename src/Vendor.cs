namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Net.Mail;
    using System.Runtime.CompilerServices;
    using ErpWeb.Services.MyCode;
    using System.Threading.Tasks;

    #if REPEAT // built in Vendor.Mapped.cs
    [Table("tbVendor", Schema = "dbo")]
    #endif
    public partial class Vendor
    { 
        #if REPEAT // built in Vendor.Mapped.cs
        [Required][Key][Display(Name = "")][DataType(DataTypeExt.PK)][ColumnAttributeDox(Description = "VendorPK database PK field. SlotUnique; part of composite index.  VendorFK database FK field. Key. SlotUnique; part of composite index.  EntryID INT database field. Key; unique; part of composite index. ")] public int EntryID { get; set; }
        [Required()][Display(Name = "Customer")][ForeignKey("Customers")][ColumnAttributeDox(Description = "CustomerFK INT. Required= True; Indexed= True; Foreign Key Lookup: Customer.CustomerBizName;")] public int CustomerFK { get; set; }
        [Required()][Display(Name = "Approving Date")][DataType(DataTypeExt.CreatedDate)][ColumnAttributeDox(Description = "DateApproved Date of Vendor approval by administrator. Required= True; Default = DateTime.Today;")] public System.DateTime DateApproved { get; set; } = DateTime.Parse($"{DateTime.Today.ToString(Utils.DateFormatASPNETMVC)}");
        [Display(Name = "Suspending Date")][DataType(DataTypeExt.UpdatedDate)][ColumnAttributeDox(Description = "DateSuspended DATETIME NULL  Indexed= True.")] public Nullable<System.DateTime> DateSuspended { get; set; }
        [Display(Name = "Created By")][DataType(DataTypeExt.CreatedDate)][ForeignKey("CreatedBy")][ColumnAttributeDox(Description = "CreatedBy INT NULL. Display Name= Created By;")] public Nullable<int> CreatedBy { get; set; }
        [Display(Name = "Created On")][DataType(DataTypeExt.CreatedDate)][ColumnAttributeDox(Description = "Writes the datetime when the record was added. CreatedOn DATETIME NULL.")] public Nullable<System.DateTime> CreatedOn { get; set; }
        [Display(Name = "Updated By")][DataType(DataTypeExt.UpdatedDate)][ForeignKey("UpdatedBy")][ColumnAttributeDox(Description = "UpdatedBy INT NULL. Display Name= Updated By;")] public Nullable<int> UpdatedBy { get; set; }
        [Required()][Display(Name = "Updated On")][DataType(DataTypeExt.UpdatedDate)][ColumnAttributeDox(Description = "Writes the datetime when the record was modified. UpdatedOn DATETIME NULL.")] public Nullable<System.DateTime> UpdatedOn { get; set; }
        [Required()][Display(Name = "Is Deleted")][DataType(DataTypeExt.LabelAlert)][ColumnAttributeDox(Description = "IsDeleted BIT Required= True; Default = False;")] public bool IsDeleted { get; set; } = bool.Parse($"{false}");
        [Required()][Timestamp()][Display(Name = "Row Version")][ColumnAttributeDox(Description = "The record version used for DB checks on locked records. SysRowVersion BIGINT . Key;")] public long SysRowVersion { get; set; }
        [Display(Name = "Reference #")][ColumnAttributeDox(Description = "SysRef NVARCHAR(255) NULL.")] public string SysRef { get; set; }
        #endif

        private Customer CustomerCustomerFKBackingField;
        #if REPEAT // built in Vendor.Mapped.cs
        private static string SysDataSP = "";
        #endif

        public string _ModelName
        {
            get { return "Vendor"; }
        }
        public string _TableName
        {
            get { return "tbVendor"; }
        }
        public string _SelectSQL
        {
            get { return "SELECT  A.* FROM  tbVendor AS A ";
        }
        }
        #if REPEAT // built in Vendor.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "ξ").Replace("?", "ǂ").Replace("\"", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "ξ").Replace("?", "ǂ").Replace("\"", "\\\"").Replace("[", "\\[").Replace("]", "\\]");
        }
        #endif

        #if REPEAT // built in Vendor.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
            "?" +
            (EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&") +
            (CustomerFK < 1 ? "" : withParents ? "CustomerCustomerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" : "CustomerFK=" + CustomerFK.ToString() + "&") +
            "DateApproved=" + DateApproved.ToString() + "&" +
            (DateSuspended == null ? "DateSuspended=&" : "DateSuspended=" + DateSuspended.ToString() + "&") +
            (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
            (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
            (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
            (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
            "IsDeleted=" + IsDeleted.ToString() +
            "&SysRowVersion=" + SysRowVersion.ToString() + "&" +
            (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&") +
            "schemaName=" +
            "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("schemaName=", "").Replace("&", "");
        }
        public async virtual Task<ICollection<VendorCard>> VendorCardVendorFKs(string sqlFilter = "")
        {
            try
            {
                return await DTO.VendorCard_X("    WHERE "+(string.IsNullOrEmpty(sqlFilter) ? "" : sqlFilter + " AND ")+"A.VendorFK = " + EntryID + "");
            } catch (Exception) { return null; }
        }
        #endif

        /// <summary>Gets the Customer that is assigned to this model</summary>
        #if REPEAT // built in Vendor.Mapped.cs
        [InverseProperty("VendorCustomerFKs")][ForeignKey("CustomerFK")]
        public virtual Customer CustomerCustomerFK
        {
            get { return CustomerFK >= 1 ? CustomerCustomerFKBackingField ?? (CustomerCustomerFKBackingField = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + CustomerFK.ToString()).FirstOrDefault()) : null; }
        }
        #endif

        /// <summary>Gets the paged search command for Vendor records</summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC [" + SysDataSP + "_SEARCH]" + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
            ",@Search=N" + Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Gets the search command for the first Vendor record</summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "_SEARCH]" + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
            ",@Search=N" + Utils.valNull(search) + ",@FirstID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Gets the search command for the last Vendor record</summary>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "_SEARCH]" + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
            ",@Search=N" + Utils.valNull(search) + ",@LastID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Gets the search command for the previous Vendor record</summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "_SEARCH]" + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
            ",@Search=N" + Utils.valNull(search) + ",@PreviousID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Gets the search command for the next Vendor record</summary>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "_SEARCH]" + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
            ",@Search=N" + Utils.valNull(search) + ",@NextID=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
