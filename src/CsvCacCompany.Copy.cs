using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using System.Net.Http;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
        /// <summary>
    /// Class that represents the Data Table object - tbCsvCacCompany
    /// </summary>
    [Table("tbCsvCacCompany", Schema = "dbo")]
    public partial class CsvCacCompany
    {

        /// <summary>
        /// Property that represents core table column - EntryID
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// Property that represents core table column - CompanyName
        /// </summary>
        [Required]
        [DataType(DataType.MultilineText)]
        [MaxLength(350)]
        [Display(Name = "Company Name")]
        public string CompanyName { get; set; }

        /// <summary>
        /// Property that represents core table column - RcNo
        /// </summary>
        [Required]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = @"{0:0.}", ApplyFormatInEditMode = true)]
        [Display(Name = "Rc No")]
        public decimal RcNo { get; set; }

        /// <summary>
        /// Property that represents core table column - RegistrationDate
        /// </summary>
        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Registration Date")]
        public DateTime RegistrationDate { get; set; }

        /// <summary>
        /// Property that represents core table column - AddressLocation
        /// </summary>
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Display(Name = "Address Location")]
        public string AddressLocation { get; set; }

        /// <summary>
        /// Property that represents core table column - AddressCity
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Address City")]
        public string AddressCity { get; set; }

        /// <summary>
        /// Property that represents core table column - AddressState
        /// </summary>
        [MaxLength(100)]
        [Display(Name = "Address State")]
        public string AddressState { get; set; }

        /// <summary>
        /// Property that represents core table column - CreatedBy
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Property that represents core table column - CreatedOn
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// Property that represents core table column - UpdatedBy
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        /// <summary>
        /// Property that represents core table column - UpdatedOn
        /// </summary>
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Property that represents core table column - IsDeleted
        /// </summary>
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Property that represents core table column - SysRowVersion
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }


        public string _ModelName
        {
            get { return @"Services.Models.CsvCacCompany"; }
        }

        public string _TableName
        {
            get { return @"tbCsvCacCompany"; }
        }

        public string _SelectSQL
        {
            get { return @"SELECT [EntryID], [CompanyName], [RcNo], [RegistrationDate], [AddressLocation], [AddressCity], [AddressState], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion] FROM [tbCsvCacCompany]"; }
        }

        /// <summary>
        /// Method to return a class instance in json format
        /// </summary>
        /// <returns>string</returns>
        #if REPEAT // built in CsvCacCompany.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("?", "[_that_]").Replace("&", "[_amp_]").Replace(",", "");
        }
        #endif

        /// <summary>
        /// Method to return a class instance in json format
        /// </summary>
        /// <returns>string</returns>
        #if REPEAT // built in CsvCacCompany.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("?", "[_that_]").Replace("&", "[_amp_]").Replace("'", "_161102_").Replace("\"", "_cord_").Replace("\r\n", "");
        }
        #endif

        /// <summary>
        /// Method to return a class instance in url parameters format
        /// </summary>
        /// <returns>string</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                    + (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&")
                        + (string.IsNullOrEmpty(this.CompanyName) ? "" : "CompanyName=" + this.CompanyName + "&")
                        + (this.RcNo < 1 ? "" : "RcNo=" + this.RcNo.ToString() + "&")
                        + "RegistrationDate=" + this.RegistrationDate.ToString() + "&"
                        + (string.IsNullOrEmpty(this.AddressLocation) ? "" : "AddressLocation=" + this.AddressLocation + "&")
                        + (string.IsNullOrEmpty(this.AddressCity) ? "" : "AddressCity=" + this.AddressCity + "&")
                        + (string.IsNullOrEmpty(this.AddressState) ? "" : "AddressState=" + this.AddressState + "&")
                        + (this.CreatedBy == null ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&")
                        + (this.CreatedOn == null ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&")
                        + (this.UpdatedBy == null ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&")
                        + (this.UpdatedOn == null ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&")
                        + (this.IsDeleted == false ? "" : "IsDeleted=" + this.IsDeleted.ToString() + "&")
                        + (this.SysRowVersion == 0 ? "" : "SysRowVersion=" + this.SysRowVersion.ToString() + "&")
                    + "EndOfUrlParameters";
        }

        /// <summary>
        /// Method to return a class instance in url parameters format
        /// </summary>
        /// <returns>string</returns>
        #if REPEAT // built in CsvCacCompany.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("EndOfUrlParameters", "").Replace("&", "");
        }
        #endif

        /// <summary>
        /// Method to construct the sql for getting CsvCacAffiliates (List<CsvCacAffiliates>) that are associated with this instance of CsvCacCompany (via CsvCacCompanyFK)
        /// </summary>
        /// <returns>List<CsvCacAffiliates></returns>
        public virtual async Task<ICollection<CsvCacAffiliates>> CsvCacAffiliatesCsvCacCompanyFKs(String sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
            {
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            }
            return await DTO.CsvCacAffiliates("SELECT * FROM [tbCsvCacAffiliates] WHERE [CsvCacCompanyFK] = " + this.EntryID + 
                    " " + sqlFilter );
        }

        /// <summary>
        /// Property to hold the partial sql text to run the search CRUD stored procedure
        /// </summary>
        public static string SysDataSP { private get; set; } = "SP_CRUD_CsvCacCompany ";


        /// <summary>
        /// Property to hold the sql text to run the ALL/Index CRUD stored procedure
        /// </summary>
        /// <returns>string</returns>
        public static string ALL(String search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                "DECLARE @sysDataStr dbo.SysDataStr " +
                "insert into @sysDataStr exec " + SysDataSP + " " +
                    MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "," +
                    MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) +
                    ", @Operation='ALL', @Search=" + MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Property to hold the sql text to run the RowFirst CRUD stored procedure
        /// </summary>
        /// <returns>string</returns>
        public static string RowFirst(int id, String search = "")
        {
            return "DECLARE @sysDataStr dbo.SysDataStr " +
                "insert into @sysDataStr exec " + SysDataSP + " " +
                    MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "," +
                    MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) +
                    ", @Operation='RowFirst', @Search=" + MyCode.Utils.valNull(search) + ", @Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Property to hold the sql text to run the RowLast CRUD stored procedure
        /// </summary>
        /// <returns>string</returns>
        public static string RowLast(int id, String search = "")
        {
            return "DECLARE @sysDataStr dbo.SysDataStr " +
                "insert into @sysDataStr exec " + SysDataSP + " " +
                    MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "," +
                    MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) +
                    ", @Operation='RowLast', @Search=" + MyCode.Utils.valNull(search) + ", @Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Property to hold the sql text to run the RowPrevious CRUD stored procedure
        /// </summary>
        /// <returns>string</returns>
        public static string RowPrevious(int id, String search = "")
        {
            return "DECLARE @sysDataStr dbo.SysDataStr " +
                "insert into @sysDataStr exec " + SysDataSP + " " +
                    MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "," +
                    MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) +
                    ", @Operation='RowPrevious', @Search=" + MyCode.Utils.valNull(search) + ", @Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Property to hold the sql text to run the RowNext CRUD stored procedure
        /// </summary>
        /// <returns>string</returns>
        public static string RowNext(int id, String search = "")
        {
            return "DECLARE @sysDataStr dbo.SysDataStr " +
                "insert into @sysDataStr exec " + SysDataSP + " " +
                    MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "," +
                    MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) +
                    ", @Operation='RowNext', @Search=" + MyCode.Utils.valNull(search) + ", @Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

    }
}


#pragma warning restore 1591
