namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Threading.Tasks;
    using System.Data.SqlClient;
    using System.Web.Mvc;
    using ErpWeb.Services.MyCode;
    using System.Globalization;

    [Table("tbShopLocation", Schema = "dbo")]
    public partial class ShopLocation 
    {
        private Shop _ShopShopFK;
        private CourierAddress _CourierAddressShopAddress;
        private ChatUser _ChatUserShopManager;
        private NqrIssued _NqrIssuedNqrIssuedFK;

        public ShopLocation()
        {
        }


        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
        public int EntryID { get; set; }

		[Display(Name = "Shop")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
        [ForeignKey("ShopShopFK")]
        public int ShopFK { get; set; }
		
        [Display(Name = "Location Name")]
		[MaxLength(150)]
        public string LocationName { get; set; }

		[Display(Name = "Shop Address")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> ShopAddress { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Shop Manager")]
        public Nullable<int> ShopManager { get; set; }

		[Display(Name = "Nqr Issued")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> NqrIssuedFK { get; set; }

		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
        public Nullable<System.DateTime> CreatedOn { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
        public Nullable<int> UpdatedBy { get; set; }

		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> UpdatedOn { get; set; }

		[Required]
		[Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

		[Display(Name = "Sys Row Version")]
		[HiddenInput]
        public long SysRowVersion { get; set; }

		[MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        public string _ModelName
        {
            get
            {
                return "shop location";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbShopLocation";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT  EntryID , ShopFK , LocationName , ShopAddress , ShopManager , NqrIssuedFK , CreatedBy , CreatedOn , UpdatedBy , UpdatedOn , IsDeleted , SysRowVersion , SysRef , _ModelName , _TableName , _SelectSQL , _ModelTemplateCode , _ControlTemplateCode FROM         tbShopLocation";
            }
        }

        #if REPEAT // built in ShopLocation.cs
        public override string ToString() => ToStringUrlParameters().Replace("?","{").Replace("&","}").Replace("=",":");
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("?","{").Replace("&","}").Replace("\"", "\\\"").Replace("'", "\"").Replace("\t", "    ");
        public string ToStringUrlParameters(bool withParents = false) => "?"
                  + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&")
                  + (ShopFK < 1 ? "" :
                     (withParents ? "ShopShopFK=" + ShopShopFK.ToStringUrlParameters(withParents) + "&" : "ShopFK=" + ShopFK + "&"))
                  + (string.IsNullOrEmpty(LocationName) ? "" : "LocationName=" + LocationName + "&")
                  + (!ShopAddress.HasValue ? "" :
                     (withParents ? "CourierAddressShopAddress=" + CourierAddressShopAddress.ToStringUrlParameters(withParents) + "&" : "ShopAddress=" + ShopAddress + "&"))
                  + (!ShopManager.HasValue ? "" :
                     (withParents ? "ChatUserShopManager=" + ChatUserShopManager.ToStringUrlParameters(withParents) + "&" : "ShopManager=" + ShopManager + "&"))
                  + (!NqrIssuedFK.HasValue ? "" :
                     (withParents ? "NqrIssuedNqrIssuedFK=" + NqrIssuedNqrIssuedFK.ToStringUrlParameters(withParents) + "&" : "NqrIssuedFK=" + NqrIssuedFK + "&"))
                  + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&")
                  + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&")
                  + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&")
                  + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&")
                  + "IsDeleted=" + IsDeleted + "&"
                  + "SysRowVersion=" + SysRowVersion + "&"
                  + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                  + "&";
        #endif

        #if REPEAT // built in ShopLocation.cs
        public string ToStringUrl() => ToStringUrlParameters().Replace("?","").Replace("&","");
        #endif


        #region IEnumerable-Parents

        [InverseProperty("ShopLocationShopFKs")]
        [ForeignKey("ShopFK")]
        public virtual Shop ShopShopFK // single record
        {
            get
            {
                return ShopFK < 1
                    ? null
                    : _ShopShopFK ?? (_ShopShopFK = DTO.Shop_X("SELECT * FROM tbShop WHERE EntryID = " + ShopFK).FirstOrDefault());
            }
        }

        [InverseProperty("ShopLocationShopAddresss")]
        [ForeignKey("ShopAddress")]
        public virtual CourierAddress CourierAddressShopAddress // single record
        {
            get
            {
                return !ShopAddress.HasValue
                    ? null
                    : _CourierAddressShopAddress ?? (_CourierAddressShopAddress = DTO.CourierAddress_X("SELECT * FROM tbCourierAddress WHERE EntryID = " + ShopAddress).FirstOrDefault());
            }
        }

        [InverseProperty("ShopLocationShopManagers")]
        [ForeignKey("ShopManager")]
        public virtual ChatUser ChatUserShopManager // single record
        {
            get
            {
                return !ShopManager.HasValue
                    ? null
                    : _ChatUserShopManager ?? (_ChatUserShopManager = DTO.ChatUser_X("SELECT * FROM tbChatUser WHERE EntryID = " + ShopManager).FirstOrDefault());
            }
        }

        [InverseProperty("ShopLocationNqrIssuedFKs")]
        [ForeignKey("NqrIssuedFK")]
        public virtual NqrIssued NqrIssuedNqrIssuedFK // single record
        {
            get
            {
                return !NqrIssuedFK.HasValue
                    ? null
                    : _NqrIssuedNqrIssuedFK ?? (_NqrIssuedNqrIssuedFK = DTO.NqrIssued_X("SELECT * FROM tbNqrIssued WHERE EntryID = " + NqrIssuedFK).FirstOrDefault());
            }
        }

    
        #endregion

        #region IEnumerable-Children
        public async virtual Task<ICollection<ShopAttendant>> ShopAttendantShopLocationFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + sqlFilter;
            }

            var _ShopAttendantShopFKs = await DTO.ShopAttendant(
                                                @"SELECT * FROM tbShopAttendant WHERE ShopLocationFK = " + this.EntryID + sqlFilter + ";");
            return _ShopAttendantShopFKs;
        }

        public async virtual Task<ICollection<ShopEmail>> ShopEmailShopLocationFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + sqlFilter;
            }

            var _ShopEmailShopFKs = await DTO.ShopEmail(
                                                @"SELECT * FROM tbShopEmail WHERE ShopLocationFK = " + this.EntryID + sqlFilter + ";");
            return _ShopEmailShopFKs;
        }

        public async virtual Task<ICollection<ShopLocationAttachment>> ShopLocationAttachmentShopLocationFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + sqlFilter;
            }

            var _ShopLocationAttachmentShopFKs = await DTO.ShopLocationAttachment(
                                                @"SELECT * FROM tbShopLocationAttachment WHERE ShopLocationFK = " + this.EntryID + sqlFilter + ";");
            return _ShopLocationAttachmentShopFKs;
        }

        public async virtual Task<ICollection<ShopPhone>> ShopPhoneShopLocationFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + sqlFilter;
            }

            var _ShopPhoneShopFKs = await DTO.ShopPhone(
                                                @"SELECT * FROM tbShopPhone WHERE ShopLocationFK = " + this.EntryID + sqlFilter + ";");
            return _ShopPhoneShopFKs;
        }

        public async virtual Task<ICollection<SparepartPrice>> SparepartPriceSellerFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + sqlFilter;
            }

            var _SparepartPriceSellerFKs = await DTO.SparepartPrice(
                                                @"SELECT * FROM tbSparepartPrice WHERE SellerFK = " + this.EntryID + sqlFilter);
            return _SparepartPriceSellerFKs;
        }

        public async virtual Task<ICollection<SparepartTrans>> SparepartTransSellerFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + sqlFilter;
            }

            var _SparepartTransSellerFKs = await DTO.SparepartTrans(
                                                @"SELECT * FROM tbSparepartTrans WHERE SellerFK = " + this.EntryID + sqlFilter + ";");
            return _SparepartTransSellerFKs;
        }


        #endregion

        public static string SysDataSP { private get; set; } = "cs_tbShopLocation_a1";

        #if REPEAT // built in ShopLocation.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "EXEC " + SysDataSP + " "
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
            + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
            + "'All'" + ","
            + MyCode.Utils.valNull(search) + ","
            + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ","
            + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in ShopLocation.cs
        public static string RowFirst(int id, string search = "") => "EXEC " + SysDataSP + " "
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
            + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
            + "'RowFirst'" + ","
            + MyCode.Utils.valNull(search) + "," +
            id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in ShopLocation.cs
        public static string RowLast(int id, string search = "") => "EXEC " + SysDataSP + " "
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
            + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
            + "'RowLast'" + ","
            + MyCode.Utils.valNull(search) + ","
            + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in ShopLocation.cs
        public static string RowPrevious(int id, string search = "") => "EXEC " + SysDataSP + " "
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
            + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
            + "'RowPrevious'" + ","
            + MyCode.Utils.valNull(search) + ","
            + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in ShopLocation.cs
        public static string RowNext(int id, string search = "") => "EXEC " + SysDataSP + " "
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
            + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
            + "'RowNext'" + ","
            + MyCode.Utils.valNull(search) + ","
            + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endif
    }
}
