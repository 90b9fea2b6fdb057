/*
 * Maps one row of tbApplicantCounsel, which links a case applicant to a counsel held as a
 * LicensedCustomer key, and carries the validation and display attributes that MVC forms use for
 * it. All text forms of a row come from one '&'-delimited key='value' string, which ToString,
 * ToStringJson and ToStringUrl reshape by plain text replacement. Parent rows are loaded lazily
 * through DTO queries on first access and cached in private fields, while child collections are
 * queried on every call by filtering on EntryID. Static helpers build exec statements for the
 * shared stored procedure held in SysDataSP, passing the session user and a JSON request for
 * paging or row-to-row navigation.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics.CodeAnalysis;
    using System.Web.Mvc;
    using ErpWeb.Services.MyCode;
    
    
    #pragma warning disable 1591

    /// <summary>
    /// Explicit table and schema mapping, so the class name does not have to match the table name.
    /// </summary>
    [Table("tbApplicantCounsel", Schema = "dbo")]
    public class ApplicantCounsel
    {
        public ApplicantCounsel()
        {
        }
        /// <summary>
        /// Id
        /// </summary>
        [Display(Name = @"Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// The ForeignKey attribute points at the CaseApplicantCaseApplicantFK navigation property,
        /// which is resolved by its own getter below rather than loaded up front.
        /// </summary>
        [Display(Name = @"Case Applicant")]
        [ForeignKey(@"CaseApplicantCaseApplicantFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Required]
        public int CaseApplicantFK { get; set; } // CaseApplicantFK

        [Display(Name = @"Counsel")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Required]
        public int CounselFK { get; set; } // CounselFK

        /// <summary>
        /// Dates are shown as day, short month name and four-digit year, and the same format is
        /// applied in edit fields because ApplyFormatInEditMode is true.
        /// </summary>
        [Display(Name = @"Date Started")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        public System.DateTime DateStarted { get; set; } // DateStarted

        [Display(Name = @"Date Stopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? DateStopped { get; set; } // DateStopped

        [Display(Name = @"Lead Counsel?")]
        [Required]
        public bool IsLeadCounsel { get; set; } // IsLeadCounsel

        [Display(Name = @"Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public int? CreatedBy { get; set; } // CreatedBy

        [Display(Name = @"Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? CreatedOn { get; set; } // CreatedOn

        [Display(Name = @"Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public int? UpdatedBy { get; set; } // UpdatedBy

        [Display(Name = @"Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? UpdatedOn { get; set; } // UpdatedOn

        [Display(Name = @"Deleted?")]
        [Required]
        public bool IsDeleted { get; set; } // IsDeleted

        /// <summary>
        /// Hidden in generated forms but still posted back, so the value round-trips with the row.
        /// </summary>
        [Display(Name = @"Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; } // SysRowVersion

        [Display(Name = @"Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; } // SysRef

        [Display(Name = @"Estimated Legal Fees")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = @"{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? EstimatedLegalFees { get; set; } // EstimatedLegalFees

        public string _ModelName { get { return "ApplicantCounsel"; } }
        public string _TableName { get { return "tbApplicantCounsel"; } }
        public string _SelectSQL { get { return "exec z_.spAr_ApplicantCounsel_Select @_ID"; } }

        public override string ToString()
        {
            // Uses the form without parents and removes every '&' separator after turning "set"
            // into "let", so pairs run straight together, e.g.
            // "_PrimaryKey='5'CaseApplicantFK='3'...".
            return ToStringUrlParameters(withParents: false).Replace(@"@_URL=",@"").Replace(@"set",@"let").Replace(@"&",@"");
        }

        public string ToStringJson(bool withParents = true)
        {
            // The order matters: existing "set" text becomes "let" before '&' becomes "set", so
            // "set" in the output only ever marks a separator; quotes then become "$#39" and pipes
            // become "apipe". Parents are included by default, unlike ToStringUrlParameters.
            return ToStringUrlParameters(withParents).Replace(@"@_URL=",@"").Replace(@"set",@"let").Replace(@"&",@"set").Replace(@"'",@"$#39").Replace(@"|",@"apipe");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field becomes "key='value'&", and an extra '&' is added at both ends. An
            // EntryID below 1 gives "_PrimaryKey=null", a foreign key below 1 leaves its pair out
            // entirely, and null nullables or an empty SysRef give "key=null". With withParents
            // set, the parent's own parameter string is nested after "@_URL=" inside the quotes.
            // Dates and decimals use their default culture-dependent formatting.
            return "&"
                + (EntryID < 1 ? "_PrimaryKey=null&" : "_PrimaryKey='" + EntryID + "'&")
                + (CaseApplicantFK < 1 ? "" : (withParents ? "CaseApplicantFK=@_URL='" + CaseApplicantCaseApplicantFK.ToStringUrlParameters(withParents) + "'&" : "CaseApplicantFK='" + CaseApplicantFK + "'&"))
                + (CounselFK < 1 ? "" : (withParents ? "CounselFK=@_URL='" + LicensedCustomerCounselFK.ToStringUrlParameters(withParents) + "'&" : "CounselFK='" + CounselFK + "'&"))
                + "DateStarted='" + DateStarted + "'&" + (!DateStopped.HasValue ? "DateStopped=null&" : "DateStopped='" + DateStopped + "'&") + "IsLeadCounsel='" + IsLeadCounsel + "'&" + (!CreatedBy.HasValue ? "CreatedBy=null&" : "CreatedBy='" + CreatedBy + "'&") + (!CreatedOn.HasValue ? "CreatedOn=null&" : "CreatedOn='" + CreatedOn + "'&") + (!UpdatedBy.HasValue ? "UpdatedBy=null&" : "UpdatedBy='" + UpdatedBy + "'&") + (!UpdatedOn.HasValue ? "UpdatedOn=null&" : "UpdatedOn='" + UpdatedOn + "'&") + "IsDeleted='" + IsDeleted + "'&SysRowVersion='" + SysRowVersion + "'&" + (string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : "SysRef='" + SysRef + "'&") + (!EstimatedLegalFees.HasValue ? "EstimatedLegalFees=null&" : "EstimatedLegalFees='" + EstimatedLegalFees + "'&")
                + "&";
        }

        public string ToStringUrl()
        {
            // Strips the "@_URL=" markers, every '&' and every quote, leaving bare key=value text
            // with no separators.
            return ToStringUrlParameters(withParents: false).Replace(@"@_URL=",@"").Replace(@"&",@"").Replace(@"'",@"");
        }

        /// <summary>
        /// Cache for the CaseApplicantCaseApplicantFK getter; once it is filled, changing
        /// CaseApplicantFK does not clear it.
        /// </summary>
        private CaseApplicant _CaseApplicantCaseApplicantFK;
        /// <summary>
        /// Cache for the LicensedCustomerCounselFK getter, with the same rule as the field above.
        /// </summary>
        private LicensedCustomer _LicensedCustomerCounselFK;

        /// <summary>
        /// ApplicantCounselLegalFees
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<ErpWeb.Services.Models.ApplicantCounselLegalFees>> ApplicantCounselLegalFeesApplicantCounselFKs(string sqlFilter = "")
        {
          // Appends the caller's sqlFilter after the EntryID condition, so any filter must begin
          // with its own connective such as "AND ...". The query runs again on every call, because
          // nothing is cached.
          return DTO.ApplicantCounselLegalFees_X((@"AND [tbApplicantCounselLegalFees].[ApplicantCounselFK] = " + EntryID) + sqlFilter);
        }

        /// <summary>
        /// CaseApplicant
        /// </summary>
        [ForeignKey("CaseApplicantFK")]
        [InverseProperty("ApplicantCounselCaseApplicantFKs")]
        public virtual CaseApplicant CaseApplicantCaseApplicantFK
        {
          get
            {
              // A key below 1 returns null without running a query. Otherwise the first matching
              // row is cached; if no row matches, the cache stays null and the query runs again on
              // the next access.
              return CaseApplicantFK < 1 ? null : _CaseApplicantCaseApplicantFK ?? (_CaseApplicantCaseApplicantFK = DTO.CaseApplicant_X("SELECT * FROM tbCaseApplicant WHERE EntryID = " + CaseApplicantFK).FirstOrDefault());
            }
        }

        /// <summary>
        /// CaseFiling
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<ErpWeb.Services.Models.CaseFiling>> CaseFilingFiledByApplicantFKs(string sqlFilter = "")
        {
          // Selects filings whose FiledByApplicantCounselFK equals this EntryID; sqlFilter is
          // appended unchanged, as in the legal-fees method.
          return DTO.CaseFiling_X((@"AND [tbCaseFiling].[FiledByApplicantCounselFK] = " + EntryID) + sqlFilter);
        }

        /// <summary>
        /// LicensedCustomer
        /// </summary>
        [ForeignKey("CounselFK")]
        [InverseProperty("ApplicantCounselCounselFKs")]
        public virtual LicensedCustomer LicensedCustomerCounselFK
        {
          get
            {
              // Works like the case applicant getter: no query for a key below 1, and only a found
              // row is cached.
              return CounselFK < 1 ? null : _LicensedCustomerCounselFK ?? (_LicensedCustomerCounselFK = DTO.LicensedCustomer_X("SELECT * FROM tbLicensedCustomer WHERE EntryID = " + CounselFK).FirstOrDefault());
            }
        }

        // sp
        private static string _SysDataSP = @"z_.spXcms_TableData_X";
        /// <summary>
        /// Static, so a new value redirects the five builders below for every instance; only the
        /// setter is public.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public static string ALL(string search = @"", int pageNo = 1, int pageSize = 25)
        {
          return @"exec " + SysDataSP + @" @DataRequestParams='{""User"":{""UserEntryID"": " + Utils.GetSessionValue(Sessions.UserEntryID, @"-1")
            + @",""SessionID"": """ + Utils.GetSessionValue(Sessions.SessionID, @"-1")
            + @"""},""Request"":{""Search"": """ + Utils.ReplaceQuote(search) + @""", ""PageNo"": " + @"" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", ""PageSize"": " + @"" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"}}'";
        }

        /// <summary>
        /// Same envelope as ALL, but the Request asks through GetFirstEntryID instead of paging,
        /// with id and the quote-processed search.
        /// </summary>
        public static string RowFirst(int id, string search = @"")
        {
          return @"exec " + SysDataSP + @" @DataRequestParams='{""User"":{""UserEntryID"": " + Utils.GetSessionValue(Sessions.UserEntryID, @"-1")
            + @",""SessionID"": """ + Utils.GetSessionValue(Sessions.SessionID, @"-1")
            + @"""},""Request"":{""Search"": """ + Utils.ReplaceQuote(search) + @""", ""GetFirstEntryID"": " + @"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"}}'";
        }

        /// <summary>
        /// Same envelope, with the id sent as GetLastEntryID.
        /// </summary>
        public static string RowLast(int id, string search = @"")
        {
          return @"exec " + SysDataSP + @" @DataRequestParams='{""User"":{""UserEntryID"": " + Utils.GetSessionValue(Sessions.UserEntryID, @"-1")
            + @",""SessionID"": """ + Utils.GetSessionValue(Sessions.SessionID, @"-1")
            + @"""},""Request"":{""Search"": """ + Utils.ReplaceQuote(search) + @""", ""GetLastEntryID"": " + @"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"}}'";
        }

        /// <summary>
        /// Same envelope, with the id sent as GetPrevEntryID.
        /// </summary>
        public static string RowPrevious(int id, string search = @"")
        {
          return @"exec " + SysDataSP + @" @DataRequestParams='{""User"":{""UserEntryID"": " + Utils.GetSessionValue(Sessions.UserEntryID, @"-1")
            + @",""SessionID"": """ + Utils.GetSessionValue(Sessions.SessionID, @"-1")
            + @"""},""Request"":{""Search"": """ + Utils.ReplaceQuote(search) + @""", ""GetPrevEntryID"": " + @"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"}}'";
        }

        /// <summary>
        /// Same envelope, with the id sent as GetNextEntryID.
        /// </summary>
        public static string RowNext(int id, string search = @"")
        {
          return @"exec " + SysDataSP + @" @DataRequestParams='{""User"":{""UserEntryID"": " + Utils.GetSessionValue(Sessions.UserEntryID, @"-1")
            + @",""SessionID"": """ + Utils.GetSessionValue(Sessions.SessionID, @"-1")
            + @"""},""Request"":{""Search"": """ + Utils.ReplaceQuote(search) + @""", ""GetNextEntryID"": " + @"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"}}'";
        }

    }

    #pragma warning restore 1591
}
