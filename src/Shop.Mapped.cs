namespace ErpWeb.Services.Models
{
    using System.Linq;
    using ErpWeb.Services.MyCode;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.Mvc;
    using System.Threading.Tasks;
    [Table("tbShop", Schema = "dbo")]
    public partial class Shop
    {
        public Shop() { }
        public static string SysDataSP { private get; set; } = "spWebMobSysData_Shop";
        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [ForeignKey("ChatUserShopOwner")]
        [Display(Name = "Shop Owner")]
        public int ShopOwner { get; set; }
        [DataType(DataType.MultilineText)]
        [MaxLength(500)]
        [Required]
        [Display(Name = "Shop Name")]
        public string ShopName { get; set; }
        [MaxLength(500)]
        [DataType(DataType.Url)]
        [Display(Name = "Url")]
        public string Url { get; set; }
        [DataType(DataType.MultilineText)]
        [MaxLength(800)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Customer")]
        public int? CustomerFK { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; } = false;
        [Display(Name = "Sys Row Version")]
        [HiddenInputAttribute]
        public long SysRowVersion { get; set; } = 0;
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        public string _ModelName { get { return "Shop"; } }
        public string _TableName { get { return "tbShop"; } }
        public string _SelectSQL { get { return "SELECT * FROM [tbShop]"; } }

        /// <summary>
        /// UriParameters() excludes When empty, Unless searching
        /// same as ToString()
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace("&gt;", ">")
                .Replace("&lt;", "<")
                .Replace(";", "");
        }
        /// <summary>
        /// for use in Js/Jquery
        /// </summary>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("&gt;", ">")
                .Replace("&lt;", "<")
                .Replace("&0#39;", "\\'")
                .Replace("&0quot;", "\\\"")
                .Replace(";", "");
        }
        /// <summary>
        /// for use in Js/Jquery
        /// </summary>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
               ";EntryID:" + (this.EntryID < 1 ? ";" : $"{this.EntryID};")
              + (this.ShopOwner >= 1 ? withParents ? $";ShopOwnerName:{this.ChatUserShopOwner.ToStringUrlParameters(withParents)}"
                        : $";ShopOwner:{this.ShopOwner};" : "")
              + (string.IsNullOrEmpty(this.ShopName) ? ";" : $";ShopName:{this.ShopName};")
              + (string.IsNullOrEmpty(this.Url) ? "" : $";Url:{this.Url};")
              + (string.IsNullOrEmpty(this.Notes) ? "" : $";Notes:{this.Notes};")
              + (!this.CustomerFK.HasValue ? "" : withParents ? $";CustomerName:{this.CustomerCustomerFK.ToStringUrlParameters(withParents)}"
                        : $";CustomerFK:{this.CustomerFK};")
              + (!this.CreatedBy.HasValue ? ";" : $";CreatedBy:{this.CreatedBy};")
              + (!this.CreatedOn.HasValue ? ";" : $";CreatedOn:{this.CreatedOn};")
              + (!this.UpdatedBy.HasValue ? ";" : $";UpdatedBy:{this.UpdatedBy};")
              + (!this.UpdatedOn.HasValue ? ";" : $";UpdatedOn:{this.UpdatedOn};")
              + $";IsDeleted:{this.IsDeleted}"
              + $";SysRowVersion:{this.SysRowVersion};"
              + (string.IsNullOrEmpty(this.SysRef) ? "" : $";SysRef:{this.SysRef};")
              + ";";
        }
        /// <summary>
        /// For URLs
        /// UriParameters() excludes When empty, Unless searching
        /// Such as during searches
        /// </summary>
        /// <returns></returns>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace(";", "")
                .Replace("<", "")
                .Replace(">", "");
        }
        /// <summary>
        /// Returns ICollection
        /// </summary>
        /// <returns>ICollection<ShopLocation></returns>
        public virtual async Task<ICollection<ShopLocation>> ShopLocationShopFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = " AND " + sqlFilter;
            return await DTO.ShopLocation(
                "SELECT * FROM [dbo].[tbShopLocation] WHERE ShopFK = " + this.EntryID + sqlFilter + " ");
        }

        private ChatUser _ChatUserShopOwner;
        private Customer _CustomerCustomerFK;

        #if REPEAT // built in Shop.cs
        [InverseProperty("ShopShopOwners")]
        [ForeignKey("ShopOwner")]
        public virtual ChatUser ChatUserShopOwner { get {
                if (ShopOwner >= 1) return _ChatUserShopOwner ?? 
                            (_ChatUserShopOwner = DTO.ChatUser_X(ChatUser.SqlSelect + ShopOwner.ToString()).FirstOrDefault());
                else return null;
            }
        }
        [InverseProperty("ShopCustomerFKs")]
        [ForeignKey("CustomerFK")]
        public virtual Customer CustomerCustomerFK { get {
                if (CustomerFK.HasValue) return _CustomerCustomerFK ?? 
                            (_CustomerCustomerFK = DTO.Customer_X(Customer.SqlSelect + CustomerFK.ToString()).FirstOrDefault());
                else return null;
            }
        }
        #endif


        /// <summary>
        /// Record search with paging. Use 'search' parameter for searching pageNo/pageSize.
        /// </summary>
        /// <param name="search">filters, without WHERE: (FieldName Operator 'DataHere') AND (FieldName... See Search object (AND) comparison</param>
        /// <param name="pageNo">default: 1</param>
        /// <param name="pageSize">default: 25 rows</param>
        /// <returns>SQL String calling the data stored procedure with params included</returns>
        #if REPEAT // built in Shop.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SELECT " + SysDataSP + " ("
              + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + ",'"
              + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + "',"
              + Utils.valNull(search) + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
              + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        /// <summary>
        /// Get First row: Useful for getting row Constraints: Delete:ResultValue = 1
        /// </summary>
        /// <param name="id">the row Number</param>
        /// <param name="search">filters: See method ALL()</param>
        /// <returns>SQL String For DOJii with params included</returns>
        #if REPEAT // built in Shop.cs
        public static string RowFirst(int id, string search = "")
        {
            return "SELECT " + SysDataSP + " ("
              + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + ",'"
              + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + "',"
              + Utils.valNull(search) + ",0," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        /// <summary>
        /// Get Last row: Useful for getting row Constraints: Delete:ResultValue = 1
        /// </summary>
        /// <param name="id">the row Number</param>
        /// <param name="search">filters: See method ALL()</param>
        /// <returns>SQL String For DOJii with params included</returns>
        #if REPEAT // built in Shop.cs
        public static string RowLast(int id, string search = "")
        {
            return "SELECT " + SysDataSP + " ("
             + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + ",'"
             + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + "',"
             + Utils.valNull(search) + ",1," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        /// <summary>
        /// Get Previous row: Useful for getting row Previous to that said.
        /// </summary>
        /// <param name="id">the row Number</param>
        /// <param name="search">filters: See method ALL()</param>
        /// <returns>SQL String For DOJii with params included</returns>
        #if REPEAT // built in Shop.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT " + SysDataSP + " ("
              + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + ",'"
              + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + "',"
              + Utils.valNull(search) + ",2," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        /// <summary>
        /// Get Next row: Useful for Getting row Next to that said.
        /// </summary>
        /// <param name="id">the row Number</param>
        /// <param name="search">filters: See method ALL()</param>
        /// <returns>SQL String For DOJii with params included</returns>
        #if REPEAT // built in Shop.cs
        public static string RowNext(int id, string search = "")
        {
            return "SELECT " + SysDataSP + " ("
              + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + ",'"
              + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + "',"
              + Utils.valNull(search) + ",3," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }
}
