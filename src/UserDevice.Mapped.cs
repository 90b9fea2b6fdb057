using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
    
namespace ErpWeb.Services.Models{
    [Table("tbUserDevice",Schema="dbo")]
    public partial class UserDevice 
    {
        public UserDevice()
        {
        }
     
        #region Declarations ...
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [Display(Name="Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Required]
        [ForeignKey("CustomerCustomerFK")]
        [Display(Name="Customer")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int CustomerFK { get; set; }

        [Required]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Display(Name="Device ID")]
        public string DeviceID { get; set; }

        [Required]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        [Display(Name="Start Date" )]
        public DateTime StartDate { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
        [Display(Name="End Date" )]
        public DateTime? EndDate { get; set; }

        [Required]
        [MaxLength(50)]
        [Display(Name="Mobile No")]
        public string MobileNo { get; set; }

        [MaxLength(850)]
        [DataType(DataType.MultilineText)]
        [Display(Name="Google Street Name")]
        public string GoogleStreetName { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.000000000000}",ApplyFormatInEditMode=true)]
        [DataType(DataType.Currency)]
        [Display(Name="Lat")]
        public decimal? Lat { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.000000000000}",ApplyFormatInEditMode=true)]
        [DataType(DataType.Currency)]
        [Display(Name="Lng")]
        public decimal? Lng { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}",ApplyFormatInEditMode=true)]
        [DataType(DataType.Currency)]
        [Display(Name="Balance")]
        public decimal? Balance { get; set; }

        [Display(Name="Default Nfc Card")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DefaultNfcCardFK { get; set; }

        [Required]
        [Display(Name="Approved?" )]
        public bool IsApproved { get; set; }

        [Required]
        [Display(Name="Suspended?" )]
        public bool IsSuspended { get; set; }

        [Required]
        [Display(Name="Govt?" )]
        public bool IsGovt { get; set; }

        [Display(Name="Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        [Display(Name="Created On" )]
        public DateTime? CreatedOn { get; set; }

        [Display(Name="Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        [Display(Name="Updated On" )]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name="Deleted?" )]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name="Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name="Sys Ref")]
        public string SysRef { get; set; }

        [MaxLength(50)]
        [Display(Name="Os Version")]
        public string OsVersion { get; set; }

        [Display(Name="Customer Phone")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerPhoneFK { get; set; }

        #if REPEAT // built in UserDevice.cs
        public string _ModelName => @"UserDevice";
        public string _TableName => @"tbUserDevice";
        public string _SelectSQL => @"SELECT * FROM [dbo].[fnUserDevice]() ";
        #endif

        #endregion
        
        #region ToString ...
        
        #if REPEAT // built in UserDevice.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?","").Replace("&","&amp;").Replace("\"","");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?","").Replace("&","&amp;").Replace("'","''").Replace("{","~<").Replace("}",">~");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
             + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "")
             + (CustomerFK < 1 ? "" : withParents ? "&CustomerCustomerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "~" : "&CustomerFK=" + CustomerFK.ToString() + "") 
             + (string.IsNullOrEmpty(DeviceID) ? "" : "&DeviceID=" + DeviceID + "")
             + "&StartDate=" + StartDate
             + "" + (EndDate == null ? "" : "&EndDate=" + EndDate + "")
             + (string.IsNullOrEmpty(MobileNo) ? "" : "&MobileNo=" + MobileNo + "")
             + (string.IsNullOrEmpty(GoogleStreetName) ? "" : "&GoogleStreetName=" + GoogleStreetName + "")
             + (Lat == null ? "" : "&Lat=" + Lat + "")
             + (Lng == null ? "" : "&Lng=" + Lng + "")
             + (Balance == null ? "" : "&Balance=" + Balance + "")
             + (DefaultNfcCardFK == null ? "" : withParents ? "&NfcCardDefaultNfcCardFK=" + NfcCardDefaultNfcCardFK.ToStringUrlParameters(withParents)+ "~" : "&DefaultNfcCardFK=" + DefaultNfcCardFK.ToString() + "")
             + "&IsApproved=" + IsApproved
             + "&IsSuspended=" + IsSuspended
             + "&IsGovt=" + IsGovt
             + "" + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "")
             + "" + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "")
             + "" + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "")
             + "" + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "")
             + "&IsDeleted=" + IsDeleted
             + "&SysRowVersion=" + SysRowVersion
             + "" + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "")
             + (string.IsNullOrEmpty(OsVersion) ? "" : "&OsVersion=" + OsVersion + "")
             + (CustomerPhoneFK == null ? "" : withParents ? "&CustomerPhoneCustomerPhoneFK=" + CustomerPhoneCustomerPhoneFK.ToStringUrlParameters(withParents)+ "~" : "&CustomerPhoneFK=" + CustomerPhoneFK.ToString() + "")
             + "~"
            ;
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?","").Replace("~","").Replace("&","");
        }
        #endif

        #endregion
        
        #region Methods ...
        
        public virtual async Task<ICollection<BalanceCheck>> BalanceCheckUserDeviceFKs(string sqlFilter = "") 
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")){ sqlFilter = " AND " + sqlFilter; }

            return await DTO.BalanceCheck(@"SELECT * FROM [dbo].[fnBalanceCheck]()  WHERE UserDeviceFK = " + EntryID + sqlFilter + @"" );
        }
        public virtual async Task<ICollection<ChatLogin>> ChatLoginUserDeviceFKs(string sqlFilter = "") 
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")){ sqlFilter = " AND " + sqlFilter; }

            return await DTO.ChatLogin(@"SELECT * FROM [dbo].[fnChatLogin]()  WHERE UserDeviceFK = " + EntryID + sqlFilter + @"" );
        }
        public virtual async Task<ICollection<NfcCard>> NfcCardUserDeviceFKs(string sqlFilter = "") 
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")){ sqlFilter = " AND " + sqlFilter; }

            return await DTO.NfcCard(@"SELECT * FROM [dbo].[fnNfcCard]()  WHERE UserDeviceFK = " + EntryID + sqlFilter + @"" );
        }
        public virtual async Task<ICollection<NfcCollection>> NfcCollectionUserDeviceFKs(string sqlFilter = "") 
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")){ sqlFilter = " AND " + sqlFilter; }

            return await DTO.NfcCollection(@"SELECT * FROM [dbo].[fnNfcCollection]()  WHERE UserDeviceFK = " + EntryID + sqlFilter + @"" );
        }
        public virtual async Task<ICollection<NfcPayment>> NfcPaymentUserDeviceFKs(string sqlFilter = "") 
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")){ sqlFilter = " AND " + sqlFilter; }

            return await DTO.NfcPayment(@"SELECT * FROM [dbo].[fnNfcPayment]()  WHERE UserDeviceFK = " + EntryID + sqlFilter + @"" );
        }
        public virtual async Task<ICollection<StaffAttendance>> StaffAttendanceUserDeviceFKs(string sqlFilter = "") 
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")){ sqlFilter = " AND " + sqlFilter; }

            return await DTO.StaffAttendance(@"SELECT * FROM [dbo].[fnStaffAttendance]()  WHERE UserDeviceFK = " + EntryID + sqlFilter + @"" );
        }
        public virtual async Task<ICollection<UserDeviceApp>> UserDeviceAppUserDeviceFKs(string sqlFilter = "") 
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")){ sqlFilter = " AND " + sqlFilter; }

            return await DTO.UserDeviceApp(@"SELECT * FROM [dbo].[fnUserDeviceApp]()  WHERE UserDeviceFK = " + EntryID + sqlFilter + @"" );
        }
        public virtual async Task<ICollection<UserDeviceMotion>> UserDeviceMotionUserDeviceFKs(string sqlFilter = "") 
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")){ sqlFilter = " AND " + sqlFilter; }

            return await DTO.UserDeviceMotion(@"SELECT * FROM [dbo].[fnUserDeviceMotion]()  WHERE UserDeviceFK = " + EntryID + sqlFilter + @"" );
        }
        public virtual async Task<ICollection<UserDeviceNotice>> UserDeviceNoticeSenderDeviceFKs(string sqlFilter = "") 
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")){ sqlFilter = " AND " + sqlFilter; }

            return await DTO.UserDeviceNotice(@"SELECT * FROM [dbo].[fnUserDeviceNotice]()  WHERE SenderDeviceFK = " + EntryID + sqlFilter + @"" );
        }
        public virtual async Task<ICollection<UserDeviceToken>> UserDeviceTokenUserDeviceFKs(string sqlFilter = "") 
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")){ sqlFilter = " AND " + sqlFilter; }

            return await DTO.UserDeviceToken(@"SELECT * FROM [dbo].[fnUserDeviceToken]()  WHERE UserDeviceFK = " + EntryID + sqlFilter + @"" );
        }
        public virtual async Task<ICollection<Visitor>> VisitorUserDeviceFKs(string sqlFilter = "") 
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")){ sqlFilter = " AND " + sqlFilter; }

            return await DTO.Visitor(@"SELECT * FROM [dbo].[fnVisitor]()  WHERE UserDeviceFK = " + EntryID + sqlFilter + @"" );
        }
        
        #endregion
        
        #region Properties ...

        private Customer _CustomerCustomerFK;
        private NfcCard _NfcCardDefaultNfcCardFK;
        private CustomerPhone _CustomerPhoneCustomerPhoneFK;
        
        #if REPEAT // built in UserDevice.cs
        [InverseProperty("UserDeviceCustomerFKs")]
        [ForeignKey("CustomerFK")]
        public virtual Customer CustomerCustomerFK
        {
            get
            {
                if(CustomerFK >= 1){ return _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X(@"SELECT * FROM [dbo].[fnCustomer]() WHERE EntryID = " + CustomerFK).FirstOrDefault()); }else{ return null; }
            }
        }
        #endif

        #if REPEAT // built in UserDevice.cs
        [InverseProperty("UserDeviceDefaultNfcCardFKs")]
        [ForeignKey("DefaultNfcCardFK")]
        public virtual NfcCard NfcCardDefaultNfcCardFK
        {
            get
            {
                if(DefaultNfcCardFK != null){ return _NfcCardDefaultNfcCardFK ?? (_NfcCardDefaultNfcCardFK = DTO.NfcCard_X(@"SELECT * FROM [dbo].[fnNfcCard]() WHERE EntryID = " + DefaultNfcCardFK).FirstOrDefault()); }else{ return null; }
            }
        }
        #endif

        #if REPEAT // built in UserDevice.cs
        [InverseProperty("UserDeviceCustomerPhoneFKs")]
        [ForeignKey("CustomerPhoneFK")]
        public virtual CustomerPhone CustomerPhoneCustomerPhoneFK
        {
            get
            {
                if(CustomerPhoneFK != null){ return _CustomerPhoneCustomerPhoneFK ?? (_CustomerPhoneCustomerPhoneFK = DTO.CustomerPhone_X(@"SELECT * FROM [dbo].[fnCustomerPhone]() WHERE EntryID = " + CustomerPhoneFK).FirstOrDefault()); }else{ return null; }
            }
        }
        #endif

        #endregion


        #region DTO ...

        public static string SysDataSP {private get; set;} = @"spUserDevice";

        #if REPEAT // built in UserDevice.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"exec "+ SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in UserDevice.cs
        public static string RowFirst(int id, string search = "")
        {
            return @"exec "+ SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @First = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return @"exec "+ SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @Last = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return @"exec "+ SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @Previous = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return @"exec "+ SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @Next = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #endregion
    }
}
