using System.Linq;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    // EF
    // https://www.entityframeworktutorial.net/code-first/configure-property-mappings-in-code-first.aspx
    [Table("tbObjects", Schema = "dbo")]
    public partial class Objects {
        public Objects() {}
        static string _SysDataSP = @"Core.sp_Get_DataObjectObjects";
		
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }
        [Required, MaxLength(250), DataType(DataType.MultilineText)]
        [Display(Name = "Object Name")]
        public string ObjectName { get; set; }
        [MaxLength(250), DataType(DataType.MultilineText)]
        [Display(Name = "Display Name")]
        public string DisplayName { get; set; }
        [MaxLength(5)]
        [Display(Name = "Sort Order")]
        public string SortOrder { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Sec Level")]
        public int? SecLevel { get; set; }
        [Required]
        [Display(Name = "In Admin Menu?")]
        public bool IsInAdminMenu { get; set; }
        [Required]
        [Display(Name = "In User Menu?")]
        public bool IsInUserMenu { get; set; }
        [Required]
        [Display(Name = "In Corporate Menu?")]
        public bool IsInCorporateMenu { get; set; }
        [MaxLength(800), DataType(DataType.MultilineText)]
        [Display(Name = "User Filter")]
        public string UserFilter { get; set; }
        [MaxLength(800), DataType(DataType.MultilineText)]
        [Display(Name = "Admin Filter")]
        public string AdminFilter { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("CategoryCategoryFK")]
        [Display(Name = "Category")]
        public int? CategoryFK { get; set; }//ForeignKeyAttribute
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Coding Started")]
        public DateTime? CodingStarted { get; set; }
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Coding Completed")]
        public DateTime? CodingCompleted { get; set; }
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Sys Last Refresh")]
        public DateTime? SysLastRefresh { get; set; }
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Sys Last Update")]
        public DateTime? SysLastUpdate { get; set; }
        [Required]
        [Display(Name = "Email Notify Employee?")]
        public bool IsEmailNotifyEmployee { get; set; }
        [Required]
        [Display(Name = "Sms Notify Employee?")]
        public bool IsSmsNotifyEmployee { get; set; }
        [Required]
        [Display(Name = "Email Notify Customer?")]
        public bool IsEmailNotifyCustomer { get; set; }
        [Required]
        [Display(Name = "Sms Notify Customer?")]
        public bool IsSmsNotifyCustomer { get; set; }
        [MaxLength(250), DataType(DataType.MultilineText)]
        [Display(Name = "Email Template Employee")]
        public string EmailTemplateEmployee { get; set; }
        [MaxLength(250), DataType(DataType.MultilineText)]
        [Display(Name = "Email Template Customer")]
        public string EmailTemplateCustomer { get; set; }
        [MaxLength(250), DataType(DataType.MultilineText)]
        [Display(Name = "Sms Template Employee")]
        public string SmsTemplateEmployee { get; set; }
        [MaxLength(250), DataType(DataType.MultilineText)]
        [Display(Name = "Sms Template Customer")]
        public string SmsTemplateCustomer { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Sms Delay Minutes")]
        public int? SmsDelayMinutes { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Email Delay Minutes")]
        public int? EmailDelayMinutes { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Dashboard Delay Minutes")]
        public int? DashboardDelayMinutes { get; set; }
        [MaxLength(450), DataType(DataType.MultilineText)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        [Required]
        [Display(Name = "Allow Admin")]
        public bool AllowAdmin { get; set; }
        [Required]
        [Display(Name = "Allow Acl")]
        public bool AllowAcl { get; set; }
        [Required]
        [Display(Name = "Allow Public")]
        public bool AllowPublic { get; set; }
        [Required]
        [Display(Name = "Allow None")]
        public bool AllowNone { get; set; }
        [Required]
        [Display(Name = "Data Change Request Required?")]
        public bool IsDataChangeRequestRequired { get; set; }
        [Required]
        [Display(Name = "Allow Employee")]
        public bool AllowEmployee { get; set; }
        [Required]
        [Display(Name = "Allow Customer")]
        public bool AllowCustomer { get; set; }
        [Required]
        [Display(Name = "Will Insert")]
        public bool WillInsert { get; set; }
        [Required]
        [Display(Name = "Will Update")]
        public bool WillUpdate { get; set; }
        [Required]
        [Display(Name = "Will Delete")]
        public bool WillDelete { get; set; }
        [Required]
        [Display(Name = "Will Upsert")]
        public bool WillUpsert { get; set; }
        [Required]
        [Display(Name = "Will Exec")]
        public bool WillExec { get; set; }
        [Required]
        [Display(Name = "Inconsistent?")]
        public bool IsInconsistent { get; set; }
        [MaxLength(500), DataType(DataType.MultilineText)]
        [Display(Name = "Display Fields")]
        public string DisplayFields { get; set; }
        [MaxLength(1000), DataType(DataType.MultilineText)]
        [Display(Name = "sql Action")]
        public string sqlAction { get; set; }
        [Required]
        [Display(Name = "Report Menu?")]
        public bool IsReportMenu { get; set; }
        [MaxLength(250), DataType(DataType.MultilineText)]
        [Display(Name = "Sys Data S Proc")]
        public string SysDataSProc { get; set; }
        [MaxLength(250), DataType(DataType.MultilineText)]
        [Display(Name = "Controller")]
        public string Controller { get; set; }
        [MaxLength(250), DataType(DataType.MultilineText)]
        [Display(Name = "View Object")]
        public string ViewObject { get; set; }
        [MaxLength(250), DataType(DataType.Url)]
        [Display(Name = "Url")]
        public string Url { get; set; }
        [MaxLength(250), DataType(DataType.MultilineText)]
        [Display(Name = "Icon Path")]
        public string IconPath { get; set; }
        [MaxLength(250), DataType(DataType.MultilineText)]
        [Display(Name = "Icon Path2")]
        public string IconPath2 { get; set; }
        [Required]
        [Display(Name = "Multiple Update Allowed?")]
        public bool IsMultipleUpdateAllowed { get; set; }
        #region static and partials
        public string _ModelName { get { return "Objects"; } }
        public string _TableName { get { return "tbObjects"; } }
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbObjects] WHERE (EntryID='$EntryID') "; } }
        #if REPEAT // built in Objects.cs
        public override string ToString() { return ToStringUrlParameters().Replace("AND","&").Replace("?","").Replace("'",""); }
        #endif

        /// ToStringJson use at client side
        #if REPEAT // built in Objects.cs
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("AND", "&").Replace("?", "").Replace("'","\"").Replace("\"\"","").Replace("=\"=","\"="); }// double quotes can mess up ms sql insert if one comes between two words
        #endif

        #if REPEAT // built in Objects.cs
        public string ToStringUrlParameters(bool withParents = false) { return "?"
/*EntryID*/+ (EntryID < 1 ? "" : "EntryID='" + EntryID + "' ")
/*ObjectName*/+ (String.IsNullOrEmpty(ObjectName)  ? "": "AND ObjectName='"+ObjectName+"' ")
/*DisplayName*/+ (String.IsNullOrEmpty(DisplayName)  ? "": "AND DisplayName='"+DisplayName+"' ")
/*SortOrder*/+ (String.IsNullOrEmpty(SortOrder)  ? "": "AND SortOrder='"+SortOrder+"' ")
/*SecLevel*/+ (!SecLevel.HasValue ? "" :"AND SecLevel="+ SecLevel + " ")
/*IsInAdminMenu*/+"AND IsInAdminMenu="+IsInAdminMenu
/*IsInUserMenu*/+"AND IsInUserMenu="+IsInUserMenu
/*IsInCorporateMenu*/+"AND IsInCorporateMenu="+IsInCorporateMenu+" "
/*UserFilter*/+ (String.IsNullOrEmpty(UserFilter)  ? "": "AND UserFilter='"+UserFilter+"' ")
/*AdminFilter*/+ (String.IsNullOrEmpty(AdminFilter)  ? "": "AND AdminFilter='"+AdminFilter+"' ")
/*CategoryFK*/+ (!CategoryFK.HasValue  ? "": withParents ? "AND CategoryFK LIKE '%,"+ CategoryCategoryFK.ToStringUrlParameters(withParents)+",%' "  : "AND CategoryFK="+ CategoryFK + " ")
/*CodingStarted*/+ (!CodingStarted.HasValue ? "" :"AND CodingStarted='"+ CodingStarted + "' ")
/*CodingCompleted*/+ (!CodingCompleted.HasValue ? "" :"AND CodingCompleted='"+ CodingCompleted + "' ")
/*SysLastRefresh*/+ (!SysLastRefresh.HasValue ? "" :"AND SysLastRefresh='"+ SysLastRefresh + "' ")
/*SysLastUpdate*/+ (!SysLastUpdate.HasValue ? "" :"AND SysLastUpdate='"+ SysLastUpdate + "' ")
/*IsEmailNotifyEmployee*/+"AND IsEmailNotifyEmployee="+IsEmailNotifyEmployee
/*IsSmsNotifyEmployee*/+"AND IsSmsNotifyEmployee="+IsSmsNotifyEmployee
/*IsEmailNotifyCustomer*/+"AND IsEmailNotifyCustomer="+IsEmailNotifyCustomer
/*IsSmsNotifyCustomer*/+"AND IsSmsNotifyCustomer="+IsSmsNotifyCustomer+" "
/*EmailTemplateEmployee*/+ (String.IsNullOrEmpty(EmailTemplateEmployee)  ? "": "AND EmailTemplateEmployee='"+EmailTemplateEmployee+"' ")
/*EmailTemplateCustomer*/+ (String.IsNullOrEmpty(EmailTemplateCustomer)  ? "": "AND EmailTemplateCustomer='"+EmailTemplateCustomer+"' ")
/*SmsTemplateEmployee*/+ (String.IsNullOrEmpty(SmsTemplateEmployee)  ? "": "AND SmsTemplateEmployee='"+SmsTemplateEmployee+"' ")
/*SmsTemplateCustomer*/+ (String.IsNullOrEmpty(SmsTemplateCustomer)  ? "": "AND SmsTemplateCustomer='"+SmsTemplateCustomer+"' ")
/*SmsDelayMinutes*/+ (!SmsDelayMinutes.HasValue ? "" :"AND SmsDelayMinutes="+ SmsDelayMinutes + " ")
/*EmailDelayMinutes*/+ (!EmailDelayMinutes.HasValue ? "" :"AND EmailDelayMinutes="+ EmailDelayMinutes + " ")
/*DashboardDelayMinutes*/+ (!DashboardDelayMinutes.HasValue ? "" :"AND DashboardDelayMinutes="+ DashboardDelayMinutes + " ")
/*Notes*/+ (String.IsNullOrEmpty(Notes)  ? "": "AND Notes='"+Notes+"' ")
/*CreatedBy*/+ (!CreatedBy.HasValue ? "" :"AND CreatedBy="+ CreatedBy + " ")
/*CreatedOn*/+ (!CreatedOn.HasValue ? "" :"AND CreatedOn='"+ CreatedOn + "' ")
/*UpdatedBy*/+ (!UpdatedBy.HasValue ? "" :"AND UpdatedBy="+ UpdatedBy + " ")
/*UpdatedOn*/+ (!UpdatedOn.HasValue ? "" :"AND UpdatedOn='"+ UpdatedOn + "' ")
/*IsDeleted*/+"AND IsDeleted="+IsDeleted
/*SysRowVersion*/+"AND SysRowVersion="+SysRowVersion+" "
/*SysRef*/+ (String.IsNullOrEmpty(SysRef)  ? "": "AND SysRef='"+SysRef+"' ")
/*AllowAdmin*/+"AND AllowAdmin="+AllowAdmin
/*AllowAcl*/+"AND AllowAcl="+AllowAcl
/*AllowPublic*/+"AND AllowPublic="+AllowPublic
/*AllowNone*/+"AND AllowNone="+AllowNone
/*IsDataChangeRequestRequired*/+"AND IsDataChangeRequestRequired="+IsDataChangeRequestRequired
/*AllowEmployee*/+"AND AllowEmployee="+AllowEmployee
/*AllowCustomer*/+"AND AllowCustomer="+AllowCustomer
/*WillInsert*/+"AND WillInsert="+WillInsert
/*WillUpdate*/+"AND WillUpdate="+WillUpdate
/*WillDelete*/+"AND WillDelete="+WillDelete
/*WillUpsert*/+"AND WillUpsert="+WillUpsert
/*WillExec*/+"AND WillExec="+WillExec
/*IsInconsistent*/+"AND IsInconsistent="+IsInconsistent+" "
/*DisplayFields*/+ (String.IsNullOrEmpty(DisplayFields)  ? "": "AND DisplayFields='"+DisplayFields+"' ")
/*sqlAction*/+ (String.IsNullOrEmpty(sqlAction)  ? "": "AND sqlAction='"+sqlAction+"' ")
/*IsReportMenu*/+"AND IsReportMenu="+IsReportMenu+" "
/*SysDataSProc*/+ (String.IsNullOrEmpty(SysDataSProc)  ? "": "AND SysDataSProc='"+SysDataSProc+"' ")
/*Controller*/+ (String.IsNullOrEmpty(Controller)  ? "": "AND Controller='"+Controller+"' ")
/*ViewObject*/+ (String.IsNullOrEmpty(ViewObject)  ? "": "AND ViewObject='"+ViewObject+"' ")
/*Url*/+ (String.IsNullOrEmpty(Url)  ? "": "AND Url='"+Url+"' ")
/*IconPath*/+ (String.IsNullOrEmpty(IconPath)  ? "": "AND IconPath='"+IconPath+"' ")
/*IconPath2*/+ (String.IsNullOrEmpty(IconPath2)  ? "": "AND IconPath2='"+IconPath2+"' ")
/*IsMultipleUpdateAllowed*/+"AND IsMultipleUpdateAllowed="+IsMultipleUpdateAllowed
;}
        #endif

        #if REPEAT // built in Objects.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("AND", "").Replace("'", "");
        }
        #endif

        #region Objects Relation

        #if REPEAT // built in Objects.cs
        public virtual async Task<ICollection<ApplicationItem>> ApplicationItemObjectsFKs(string sqlFilter = "") { if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); } return await DTO.ApplicationItem("SELECT * FROM [dbo].[tbApplicationItem] " + " WHERE(ObjectFK = '" + this.EntryID + "')  " + sqlFilter + " ;"); }
        #endif

        #if REPEAT // built in Objects.cs
        public virtual async Task<ICollection<BankReconcilingItems>> BankReconcilingItemsObjectsFKs(string sqlFilter = "") { if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); } return await DTO.BankReconcilingItems("SELECT * FROM [dbo].[tbBankReconcilingItems] " + " WHERE(BankTransactionFK = '" + this.EntryID + "')  " + sqlFilter + " ;"); }
        #endif

        #if REPEAT // built in Objects.cs
        public virtual async Task<ICollection<BankTransactionObject>> BankTransactionObjectObjectsFKs(string sqlFilter = "") { if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); } return await DTO.BankTransactionObject("SELECT * FROM [dbo].[tbBankTransactionObject] " + " WHERE(ObjectFK = '" + this.EntryID + "')  " + sqlFilter + " ;"); }
        #endif

        #if REPEAT // built in Objects.cs
        public virtual async Task<ICollection<BillDetails>> BillDetailsObjectsFKs(string sqlFilter = "") { if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); } return await DTO.BillDetails("SELECT * FROM [dbo].[tbBillDetails] " + " WHERE(Description = '" + this.EntryID + "')  " + sqlFilter + " ;"); }
        #endif

        #if REPEAT // built in Objects.cs
        public virtual async Task<ICollection<BroadcastObjects>> BroadcastObjectsObjectsFKs(string sqlFilter = "") { if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); } return await DTO.BroadcastObjects("SELECT * FROM [dbo].[tbBroadcastObjects] " + " WHERE(ObjectFK = '" + this.EntryID + "')  " + sqlFilter + " ;"); }
        #endif

        #if REPEAT // built in Objects.cs
        public virtual async Task<ICollection<DataChangeRequest>> DataChangeRequestObjectsFKs(string sqlFilter = "") { if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); } return await DTO.DataChangeRequest("SELECT * FROM [dbo].[tbDataChangeRequest] " + " WHERE(ObjectFK = '" + this.EntryID + "')  " + sqlFilter + " ;"); }
        #endif

        #if REPEAT // built in Objects.cs
        public virtual async Task<ICollection<ExpectedDeposit>> ExpectedDepositObjectsFKs(string sqlFilter = "") { if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); } return await DTO.ExpectedDeposit("SELECT * FROM [dbo].[tbExpectedDeposit] " + " WHERE(ObjectFK = '" + this.EntryID + "')  " + sqlFilter + " ;"); }
        #endif

        #if REPEAT // built in Objects.cs
        public virtual async Task<ICollection<IceCheck>> IceCheckObjectsFKs(string sqlFilter = "") { if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); } return await DTO.IceCheck("SELECT * FROM [dbo].[tbIceCheck] " + " WHERE(ObjectFK = '" + this.EntryID + "')  " + sqlFilter + " ;"); }
        #endif

        #if REPEAT // built in Objects.cs
        public virtual async Task<ICollection<IcePayment>> IcePaymentObjectsFKs(string sqlFilter = "") { if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); } return await DTO.IcePayment("SELECT * FROM [dbo].[tbIcePayment] " + " WHERE(ObjectFK = '" + this.EntryID + "')  " + sqlFilter + " ;"); }
        #endif

        #if REPEAT // built in Objects.cs
        public virtual async Task<ICollection<ObjectMenu>> ObjectMenuObjectsFKs(string sqlFilter = "") { if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); } return await DTO.ObjectMenu("SELECT * FROM [dbo].[tbObjectMenu] " + " WHERE(ObjectFK = '" + this.EntryID + "')  " + sqlFilter + " ;"); }
        #endif

        #if REPEAT // built in Objects.cs
        public virtual async Task<ICollection<ObjectRole>> ObjectRoleObjectsFKs(string sqlFilter = "") { if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); } return await DTO.ObjectRole("SELECT * FROM [dbo].[tbObjectRole] " + " WHERE(ObjectFK = '" + this.EntryID + "')  " + sqlFilter + " ;"); }
        #endif

        #if REPEAT // built in Objects.cs
        public virtual async Task<ICollection<ObjectsLinks>> ObjectsLinksObjectsFKs(string sqlFilter = "") { if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); } return await DTO.ObjectsLinks("SELECT * FROM [dbo].[tbObjectsLinks] " + " WHERE(ObjectFK = '" + this.EntryID + "')  " + sqlFilter + " ;"); }
        #endif

        #if REPEAT // built in Objects.cs
        public virtual async Task<ICollection<ObjectsMenu>> ObjectsMenuObjectsFKs(string sqlFilter = "") { if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); } return await DTO.ObjectsMenu("SELECT * FROM [dbo].[tbObjectsMenu] " + " WHERE(ObjectFK = '" + this.EntryID + "')  " + sqlFilter + " ;"); }
        #endif

        #if REPEAT // built in Objects.cs
        public virtual async Task<ICollection<SelectionRows>> SelectionRowsObjectsFKs(string sqlFilter = "") { if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); } return await DTO.SelectionRows("SELECT * FROM [dbo].[tbSelectionRows] " + " WHERE(ObjectFK = '" + this.EntryID + "')  " + sqlFilter + " ;"); }
        #endif

        #if REPEAT // built in Objects.cs
        public virtual async Task<ICollection<WsSynenexUploadPmtSchHdr>> WsSynenexUploadPmtSchHdrObjectsFKs(string sqlFilter = "") { if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); } return await DTO.WsSynenexUploadPmtSchHdr("SELECT * FROM [dbo].[tbWsSynenexUploadPmtSchHdr] " + " WHERE(ObjectFK = '" + this.EntryID + "')  " + sqlFilter + " ;"); }
        #endif

        #if REPEAT // built in Objects.cs
        public virtual async Task<ICollection<WsSynenexUploadPmtSchIn>> WsSynenexUploadPmtSchInObjectsFKs(string sqlFilter = "") { if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); } return await DTO.WsSynenexUploadPmtSchIn("SELECT * FROM [dbo].[tbWsSynenexUploadPmtSchIn] " + " WHERE(ObjectFK = '" + this.EntryID + "')  " + sqlFilter + " ;"); }
        #endif


        #endregion

        #region FK Relation

        /// This FK references the primary key in category table
        /// Each Objects record must have a reference to a single parent in category table so use virtual property with singular name. 
        /// Use the ForeignKey Data Annotation in the Database for database level FK preventing deletes to parent table if child exist in this table.
        #if REPEAT // built in Objects.cs
        [ForeignKey("CategoryFK"), InverseProperty("ObjectsCategoryFKs")]
        public virtual Category CategoryCategoryFK { get { return CategoryFK == null ?null: _Category ?? (_Category = DTO.Category_X("SELECT * FROM [dbo].[tbCategory] WHERE EntryID = " + this.CategoryFK.ToString()).FirstOrDefault()); } }
        #endif

        Category _Category;
        #endregion

        #region Sql Stored Procedures

        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary> Get All Call This Function To Query StoreProcedures</summary>
        #if REPEAT // built in Objects.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "Exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

        /// <summary> Get Entry id all Others after result will be formated as prev< id >next </summary>
        #if REPEAT // built in Objects.cs
        public static string RowFirst(int id, string search = "") { return "Exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

        /// <summary> Get Entry id all Others after result will be formated as prev< id >next </summary>
        #if REPEAT // built in Objects.cs
        public static string RowLast(int id, string search = "") { return "Exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + Utils.valNull(search) + ", 0 ," + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

        /// <summary> Get Entry id all Others after result will be formated as prev< id >next </summary>
        #if REPEAT // built in Objects.cs
        public static string RowPrevious(int id, string search = "") { return "Exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + Utils.valNull(search) + ", -" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

        /// <summary> Get Entry id all Others after result will be formated as prev< id >next </summary>
        #if REPEAT // built in Objects.cs
        public static string RowNext(int id, string search = "") { return "Exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

        #endregion
        #endregion
    }
}
