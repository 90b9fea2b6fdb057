/*
 * Maps one row of the dbo.tbInsurancePlanPremium table to an object used by MVC views, with
 * data-annotation attributes driving validation and display. Plain properties wrap backing fields.
 * Three parent properties load and cache the related company, plan and frequency rows on first
 * read. Two async methods query child brokerage and subscription rows by this row's EntryID.
 * String builders turn the current values into URL-parameter, colon-separated and JSON-like text,
 * optionally nesting parent rows, while static methods assemble EXEC command text from a shared,
 * settable value plus session values.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Binds the class to the table in the dbo schema; the same table name is also returned as
    /// plain text by _TableName.
    /// </summary>
    [Table("tbInsurancePlanPremium", Schema = "dbo")]
    public class InsurancePlanPremium
    {
        /// <summary>
        /// Sets nothing, so every field starts at its type default: EntryID and all keys are 0 and
        /// the nullable audit fields are null, which the string builders below then omit.
        /// </summary>
        public InsurancePlanPremium() {  }



        /// <summary>
        /// Identity key: the database assigns the value on insert, so new rows keep 0 here; the
        /// string builders and child queries read it directly.
        /// </summary>
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// Backing fields are hidden from debugger variable windows, so only the public properties
        /// show when inspecting an instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int _InsuranceCompanyFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int _InsurancePlanFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int _FrequencyFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int _FamilySize;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] decimal _PremiumAmount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] string _SysRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] string _BrandName;

        /// <summary>
        /// ForeignKey here names the navigation property that loads the related company; the other
        /// two keys get their link from the ForeignKey attribute placed on their navigation
        /// properties instead.
        /// </summary>
        [ForeignKey("InsuranceCompanyInsuranceCompanyFK")]
        [Required]
        [Display(Name = "Insurance Company")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int InsuranceCompanyFK
        {
            get { return _InsuranceCompanyFK; }
            set { _InsuranceCompanyFK = value; }
        }

        [Required]
        [Display(Name = "Insurance Plan")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int InsurancePlanFK
        {
            get { return _InsurancePlanFK; }
            set { _InsurancePlanFK = value; }
        }

        [Required]
        [Display(Name = "Frequency")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int FrequencyFK
        {
            get { return _FrequencyFK; }
            set { _FrequencyFK = value; }
        }

        /// <summary>
        /// Values below 1 are left out of the URL-parameter text entirely.
        /// </summary>
        [Required]
        [Display(Name = "Family Size")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int FamilySize
        {
            get { return _FamilySize; }
            set { _FamilySize = value; }
        }

        /// <summary>
        /// Shown with two decimals in both display and edit mode; a value of exactly 0 is omitted
        /// from the URL-parameter text.
        /// </summary>
        [Required]
        [Display(Name = "Premium Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal PremiumAmount
        {
            get { return _PremiumAmount; }
            set { _PremiumAmount = value; }
        }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }

        /// <summary>
        /// Rendered as day, abbreviated month and four-digit year, for example 02-Feb-2026.
        /// </summary>
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn
        {
            get { return _CreatedOn; }
            set { _CreatedOn = value; }
        }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        {
            get { return _UpdatedBy; }
            set { _UpdatedBy = value; }
        }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn
        {
            get { return _UpdatedOn; }
            set { _UpdatedOn = value; }
        }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }

        /// <summary>
        /// Rendered as a hidden field in MVC forms so the value survives a post; unlike most fields
        /// it is always written to the URL-parameter text, even when 0.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion
        {
            get { return _SysRowVersion; }
            set { _SysRowVersion = value; }
        }

        /// <summary>
        /// Limited to 150 characters; null and empty are treated alike and omitted from the
        /// URL-parameter text.
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef
        {
            get { return _SysRef; }
            set { _SysRef = value; }
        }

        [Display(Name = "Brand Name")]
        [MaxLength(150)]
        public string BrandName
        {
            get { return _BrandName; }
            set { _BrandName = value; }
        }
            public string _ModelName { get { return "insurance_plan_premium"; } }
            public string _TableName { get { return "tbInsurancePlanPremium"; } } 
            /// <summary>
            /// Column list without the SELECT keyword, meant to follow one; both dates are
            /// converted with SQL Server style 126 (ISO 8601 text) and aliased back to their own
            /// column names so readers see the same field names.
            /// </summary>
            public string _SelectSQL { get { return " [SysRowVersion], [EntryID], [InsuranceCompanyFK], [InsurancePlanFK], [FrequencyFK],  [FamilySize], [PremiumAmount], [CreatedBy], convert(nvarchar,[CreatedOn],126) as CreatedOn,  [UpdatedBy], convert(nvarchar,[UpdatedOn],126) as UpdatedOn,  [IsDeleted], [SysRef], [BrandName] ";	} }

        /// <summary>
        /// Example: with EntryID 5, InsuranceCompanyFK 2, SysRowVersion 8 and the rest unset, this
        /// gives "EntryID:5,InsuranceCompanyFK:2,IsDeleted:False,SysRowVersion:8," including the
        /// trailing comma.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", ",").Replace("=", ":");
        }
        /// <summary>
        /// Defaults to withParents true, so each set foreign key is expanded into the parent's own
        /// text, which reads the parent navigation properties and may query the database.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Quotes become backticks and each = becomes :' so the same example starts
            // "EntryID:'5,InsuranceCompanyFK:'2,"; the replacements also apply to any nested
            // parent text.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ",").Replace("\"", "`").Replace("'", "`").Replace("=", ":'");
        }
        /// <summary>
        /// Builds "name=value&amp;" pairs after a leading ? in fixed column order; EntryID, keys
        /// and FamilySize below 1, PremiumAmount 0, null nullable fields and null or empty strings
        /// are skipped, while IsDeleted and SysRowVersion are always written, and every pair ends
        /// with &amp;.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // With withParents true and a key of at least 1, the value after the key name is the
            // parent's full parameter string, starting with its own ?, instead of the number.
            return "?" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") + (InsuranceCompanyFK < 1 ? "" : withParents ? "InsuranceCompanyFK=" + InsuranceCompanyInsuranceCompanyFK.ToStringUrlParameters(withParents) + "&" : "InsuranceCompanyFK=" + InsuranceCompanyFK.ToString() + "&") + (InsurancePlanFK < 1 ? "" : withParents ? "InsurancePlanFK=" + InsurancePlanInsurancePlanFK.ToStringUrlParameters(withParents) + "&" : "InsurancePlanFK=" + InsurancePlanFK.ToString() + "&") + (FrequencyFK < 1 ? "" : withParents ? "FrequencyFK=" + FrequencyFrequencyFK.ToStringUrlParameters(withParents) + "&" : "FrequencyFK=" + FrequencyFK.ToString() + "&") + (FamilySize < 1 ? "" : "FamilySize=" + FamilySize.ToString() + "&") + (PremiumAmount == 0 ? "" : "PremiumAmount=" + PremiumAmount.ToString() + "&") + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + "IsDeleted=" + IsDeleted.ToString() + "&" + "SysRowVersion=" + SysRowVersion.ToString() + "&" + (SysRef == null || SysRef == "" ? "" : "SysRef=" + SysRef + "&") + (BrandName == null || BrandName == "" ? "" : "BrandName=" + BrandName + "&") + "";
        }
        /// <summary>
        /// Drops ? and &amp; without any separator, so pairs run together, e.g.
        /// "EntryID=5InsuranceCompanyFK=2IsDeleted=False...".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        }
        #region "ChildPostNav"
        /// <summary>
        /// Returns up to 500 brokerage rows whose InsurancePlanPremiumFK equals this EntryID,
        /// ordered by EntryID, with an optional extra condition.
        /// </summary>
        public virtual async Task<ICollection<InsuranceBrokerage>> InsuranceBrokerageInsurancePlanPremiumFKs(string sqlFilter = "")
        {
            // The filter is checked by CRUD.IsFilterCondition before use; a false result throws a
            // general Exception and no query runs.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // A non-empty filter not already starting with "and" (any case, ignoring surrounding
            // spaces) is prefixed, so "IsDeleted = 0" becomes " and IsDeleted = 0"; an empty or
            // whitespace-only filter is appended unchanged.
            if(sqlFilter.Trim()!="" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " and " + sqlFilter;
            }
            // EntryID is written into the text directly, so on an unsaved instance (EntryID 0) the
            // query looks for children with key 0.
            return await DTO.InsuranceBrokerage("SELECT TOP 500 [SysRowVersion], [EntryID], [InsurancePlanPremiumFK], [InsuranceSubscriptionFK],  [BrandName] FROM tbInsuranceBrokerage WHERE InsurancePlanPremiumFK = " + EntryID + sqlFilter + " Order By EntryID");
        }
        /// <summary>
        /// Same pattern as the brokerage method, returning up to 500 subscription rows of this
        /// premium.
        /// </summary>
        public virtual async Task<ICollection<InsuranceSubscription>> InsuranceSubscriptionInsurancePlanPremiumFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if(sqlFilter.Trim()!="" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " and " + sqlFilter;
            }
            return await DTO.InsuranceSubscription("SELECT TOP 500 [SysRowVersion], [EntryID], [InsurancePlanPremiumFK], [BrokerFK],  [BrandName] FROM tbInsuranceSubscription WHERE InsurancePlanPremiumFK = " + EntryID + sqlFilter + " Order By EntryID");
        }
        #endregion
        #region "ParentPreNav"
        /// <summary>
        /// Loads the company on first read and keeps it in the backing field; a key below 1 returns
        /// null without querying.
        /// </summary>
        [ForeignKey("InsuranceCompanyFK")]
        [InverseProperty("InsurancePlanPremiumInsuranceCompanyFKs")]
        public virtual InsuranceCompany InsuranceCompanyInsuranceCompanyFK
        {
            // Because ?? only loads when the cached field is null, a lookup that found no row is
            // repeated on each read, and a cached parent is kept even if InsuranceCompanyFK is
            // changed afterwards.
            get { return InsuranceCompanyFK >= 1 ? _InsuranceCompanyInsuranceCompanyFK ?? (_InsuranceCompanyInsuranceCompanyFK = DTO.InsuranceCompany_X("SELECT * FROM tbInsuranceCompany WHERE EntryID = " + InsuranceCompanyFK).FirstOrDefault()) : null; }
        }
        InsuranceCompany _InsuranceCompanyInsuranceCompanyFK;

        [ForeignKey("InsurancePlanFK")]
        [InverseProperty("InsurancePlanPremiumInsurancePlanFKs")]
        public virtual InsurancePlan InsurancePlanInsurancePlanFK
        {
            // Same caching rule as the company property, keyed on InsurancePlanFK.
            get { return InsurancePlanFK >= 1 ? _InsurancePlanInsurancePlanFK ?? (_InsurancePlanInsurancePlanFK = DTO.InsurancePlan_X("SELECT * FROM tbInsurancePlan WHERE EntryID = " + InsurancePlanFK).FirstOrDefault()) : null; }
        }
        InsurancePlan _InsurancePlanInsurancePlanFK;

        [ForeignKey("FrequencyFK")]
        [InverseProperty("InsurancePlanPremiumFrequencyFKs")]
        public virtual Frequency FrequencyFrequencyFK
        {
            // Same caching rule, keyed on FrequencyFK; the load is synchronous, unlike the child
            // queries.
            get { return FrequencyFK >= 1 ? _FrequencyFrequencyFK ?? (_FrequencyFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + FrequencyFK).FirstOrDefault()) : null; }
        }
        Frequency _FrequencyFrequencyFK;
        #endregion
        #region "SysData"
        /// <summary>
        /// Static text shared by all instances; it is the starting value returned through
        /// SysDataSP.
        /// </summary>
        static string sys_data_sp = @"SysRowVersion|SysRef|BrandName|SysRowVersion|EntryID|InsuranceCompanyFK|InsurancePlanFK|FrequencyFK|FamilySize|PremiumAmount|CreatedBy|CreatedOn|UpdatedBy|UpdatedOn|IsDeleted
8|C9E88E43808204480684C8A84B0DB6D6|A19B62A8CBB3AAD2821C5E6D3F49C44B|8|7|1537|61|11|200000|405834|2026-02-02T13:14:53.020|||2026-02-02T13:14:53.020|False
8|BFA959B15898E293DA62E19B3A8EB49F|285A7B172926AA74ABC357A4DC63E567|8|6|1536|2|1|120000|1|2026-01-29T16:13:36.517|||2026-01-29T16:13:36.517|False
8|4B181CBAC4966F050ED2BA217F344B78|4E6E39DCD62DCABA42A818880B005AE4|8|5|1535|2|1|100000|1|2026-01-29T16:11:53.857|||2026-01-29T16:11:53.857|False
8|426CAF643C8155ABA0100437C2C35EBE|2C63754A7006E931B5E4E27CB7FCE8D9|8|4|1534|2|1|80000|1|2026-01-29T16:11:23.933|||2026-01-29T16:11:23.933|False
8|FA151515CD03F335EA228F0E193E7342|B69AEB7128C19B4BFA50D304C38B5D7A|8|3|1533|1|1|60000|1|2026-01-29T15:54:08.917|||2026-01-29T15:54:08.917|False
8|53231090BF5A9FF343D9A7B864BE9C94|F3C160DD9D4F2F5BF0C39355C6C56461|8|2|1532|1|1|40000|1|2026-01-29T15:50:58.473|||2026-01-29T15:50:58.473|False
8|8B65326BBB4949A24834E08BE687AE2D|55F273C5DA8E1ADC431DC581EC784A4C|8|1|1531|1|1|20000|1|2026-01-29T15:50:06.637|||2026-01-29T15:50:06.637|False
";
        /// <summary>
        /// Static, so a value set here applies to every instance and every later call; the getter
        /// is private, so only this class reads it.
        /// </summary>
        public static string SysDataSP
        { private get { return sys_data_sp; } set { sys_data_sp = value; } }
        /// <summary>
        /// Builds command text, not a result: the value of SysDataSP follows EXEC, then the session
        /// user and session values, the search text passed through valNull, and the page number and
        /// size, written with the invariant culture so the text does not change with the server's
        /// culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " " + Sessions.UserEntryID.GetSessionValue() + ", " + Sessions.SessionID.GetSessionValue() + ", " + search.valNull() + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same argument order as ALL, but the fixed 2 sits where ALL puts the page number and id
        /// sits where ALL puts the page size.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + Sessions.UserEntryID.GetSessionValue() + ", " + Sessions.SessionID.GetSessionValue() + ", " + search.valNull() + ", 2, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Identical to RowFirst except for the fixed value 3.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + Sessions.UserEntryID.GetSessionValue() + ", " + Sessions.SessionID.GetSessionValue() + ", " + search.valNull() + ", 3, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Identical to RowFirst except for the fixed value 4.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + Sessions.UserEntryID.GetSessionValue() + ", " + Sessions.SessionID.GetSessionValue() + ", " + search.valNull() + ", 4, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Identical to RowFirst except for the fixed value 5.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + Sessions.UserEntryID.GetSessionValue() + ", " + Sessions.SessionID.GetSessionValue() + ", " + search.valNull() + ", 5, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
