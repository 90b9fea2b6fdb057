using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Database Table Columns:
    /// EntryID, GarvaliaDeviceFK, ContactName, EmailAddress, Phone, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted,
    /// </summary>

    [Table("tbGarvaliaContact", Schema = "dbo")]
    public partial class GarvaliaContact
    {

        // DTO Custom : Relationship Properties: Start
        private GarvaliaDevice _GarvaliaDeviceGarvaliaDeviceFK;

        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Display(Name = "Garvalia Device")]
        [ForeignKey("GarvaliaDeviceGarvaliaDeviceFK")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int GarvaliaDeviceFK { get; set; }

        [Display(Name = "Contact Name")]
        [Required]
        [MaxLength(150)]
        public string ContactName { get; set; }

        [Display(Name = "Email Address")]
        [EmailAddress(ErrorMessage = "Invalid Email Address")]
        [DataType(DataType.EmailAddress)]
        [MaxLength(150)]
        public string EmailAddress { get; set; }

        [Display(Name = "Phone")]
        [Required]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal Phone { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput]
        public Int64 SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        // DTO Standard Development Code Extension: Fields
        public string _ModelName         { get { return "GarvaliaContact"; } }
        public string _TableName         { get { return "tbGarvaliaContact"; } }
        public string _SelectSQL         { get { return "Select * from tbGarvaliaContact"; } }
        public override string ToString()
        {
            string Js = ToStringUrlParameters(false).Replace(@"""", @"\""").Replace("&", @""",""").Replace("=", "");
            return Js;
        }
        public string ToStringJson(bool withParents = true)
        {
            string Js = ToStringUrlParameters(withParents).Replace(@"""", @"\""").Replace("&", @""",""").Replace("=", @""":""").Replace(@"{", @"").Replace(@"}", @"");
            return Js;
        }
        #if REPEAT // built in GarvaliaContact.g.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            string Url =
                @"{" +
                (EntryID < 1 ? @"""id"":null" : @"""id"":""" + EntryID.ToString() + @"""") +
                (GarvaliaDeviceFK < 1 ? "" : withParents ? @""",""tbGarvaliaDevice"":" + GarvaliaDeviceGarvaliaDeviceFK.ToStringUrlParameters(withParents) : @""",""GarvaliaDevice"":""" + GarvaliaDeviceFK.ToString() + @"""") +
                (string.IsNullOrEmpty(ContactName) ? "" : @""",""ContactName"":""" + ContactName + @"""") +
                (string.IsNullOrEmpty(EmailAddress) ? "" : @""",""EmailAddress"":""" + EmailAddress + @"""") +
                (Phone < 1 ? "" : @""",""Phone"":""" + Phone.ToString() + @"""") +
                (!CreatedBy.HasValue ? "" : @""",""CreatedBy"":""" + CreatedBy.ToString() + @"""") +
                (!CreatedOn.HasValue ? "" : @""",""CreatedOn"":""" + CreatedOn.ToString() + @"""") +
                (!UpdatedBy.HasValue ? "" : @""",""UpdatedBy"":""" + UpdatedBy.ToString() + @"""") +
                (!UpdatedOn.HasValue ? "" : @""",""UpdatedOn"":""" + UpdatedOn.ToString() + @"""") +
                ("," + @"""IsDeleted"":""" + IsDeleted.ToString() + @"""") +
                ("," + @"""SysRowVersion"":""" + SysRowVersion.ToString() + @"""") +
                (string.IsNullOrEmpty(SysRef) ? "" : @""",""SysRef"":""" + SysRef + @"""") +
                @"}";
            return Url;
        }
        #endif
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("{", "")
                .Replace("}", "")
                .Replace(@"""", "");
        }
        // DTO Custom : Relationship Properties: Get, Start
        #if REPEAT // built in GarvaliaContact.g.cs
        [ForeignKey("GarvaliaDeviceFK")]
        [InverseProperty("GarvaliaContactGarvaliaDeviceFKs")]
        public virtual GarvaliaDevice GarvaliaDeviceGarvaliaDeviceFK
        {
            get {
                return GarvaliaDeviceFK < 1 ? null : _GarvaliaDeviceGarvaliaDeviceFK ?? (_GarvaliaDeviceGarvaliaDeviceFK = DTO.GarvaliaDevice_X("SELECT * FROM tbGarvaliaDevice WHERE EntryID = " + GarvaliaDeviceFK.ToString()).FirstOrDefault());
            }
        }
        #endif
        // DTO Custom : Relationship Properties: Get, End
        private static string _SysDataSP = "dboSys.spSysData ";
public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
// DTO Custom : Basic Data Retrieval Methods : Start
public static string ALL
(
    string search = ""
    ,int pageNo=1
    ,int pageSize=25
) { return "EXEC " + SysDataSP + " N'., GarvaliaContact/ALL', " + Utils.GetSessionValue(Sessions.UserEntryID)+ ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+ ", " + Utils.valNull(search)+ ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture); }
        public static string RowFirst
        (
            int id
            ,string search = ""
        ) { return "EXEC " + SysDataSP + " N'., GarvaliaContact/ROWFIRST', " + Utils.GetSessionValue(Sessions.UserEntryID)+ ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+ ", " + Utils.valNull(search)+ ", " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast
        (
            int id
            ,string search = ""
        ) { return "EXEC " + SysDataSP + " N'., GarvaliaContact/ROWLAST', " + Utils.GetSessionValue(Sessions.UserEntryID)+ ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+ ", " + Utils.valNull(search)+ ", " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious
        (
            int id
            ,string search = ""
        ) { return "EXEC " + SysDataSP + " N'., GarvaliaContact/ROWPREVIOUS', " + Utils.GetSessionValue(Sessions.UserEntryID)+ ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+ ", " + Utils.valNull(search)+ ", " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext
        (
            int id
            ,string search = ""
        ) { return "EXEC " + SysDataSP + " N'., GarvaliaContact/ROWNEXT', " + Utils.GetSessionValue(Sessions.UserEntryID)+ ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+ ", " + Utils.valNull(search)+ ", " + id.ToString(CultureInfo.InvariantCulture); }
// DTO Custom : Basic Data Retrieval Methods : End
    }

    /// <summary>
    /// Database Table Columns:
    /// EntryID, GarvaliaDeviceFK, ContactName, EmailAddress, Phone, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted,
    /// </summary>

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class GarvaliaContact_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "GarvaliaDeviceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? GarvaliaDeviceFK_1 { get; set; }
        [Display(Name = "ContactName")]
        [MaxLength(150)]
        public string ContactName_1 { get; set; }
        [Display(Name = "EmailAddress")]
        [MaxLength(150)]
        public string EmailAddress_1 { get; set; }
        [Display(Name = "Phone")]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? Phone_1 { get; set; }
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "GarvaliaDeviceFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "GarvaliaDeviceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? GarvaliaDeviceFK_2 { get; set; }
        [Display(Name = "ContactName")]
        [MaxLength(150)]
        public string ContactName_2 { get; set; }
        [Display(Name = "EmailAddress")]
        [MaxLength(150)]
        public string EmailAddress_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "Phone_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "Phone")]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? Phone_2 { get; set; }
        private string _SysDataSP = "dboSys.spSysData ";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            return "EXEC " + SysDataSP + " N'., GarvaliaContact/SEARCH', " + Utils.GetSessionValue(Sessions.UserEntryID)+ ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+ (!EntryID_1.HasValue ? "" : ", @PRM_EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))+ (!EntryID_2.HasValue ? "" : ", @PRM_EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))+ (!GarvaliaDeviceFK_1.HasValue ? "" : ", @PRM_GarvaliaDeviceFK_1=" + Utils.valNull(GarvaliaDeviceFK_1.ToString(), true))+ (!GarvaliaDeviceFK_2.HasValue ? "" : ", @PRM_GarvaliaDeviceFK_2=" + Utils.valNull(GarvaliaDeviceFK_2.ToString(), true))+ (ContactName_1 == null ? "" : ", @PRM_ContactName_1=" + Utils.valNull(ContactName_1, false))+ (EmailAddress_1 == null ? "" : ", @PRM_EmailAddress_1=" + Utils.valNull(EmailAddress_1, false))+ (!Phone_1.HasValue ? "" : ", @PRM_Phone_1=" + Utils.valNull(Phone_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))+ (!Phone_2.HasValue ? "" : ", @PRM_Phone_2=" + Utils.valNull(Phone_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)); // SQL Procedure Call DTO
        }
    }
}
