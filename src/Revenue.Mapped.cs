using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models {
    #region Model
    [Table("tbRevenue", Schema = "dbo")]
    public partial class Revenue {
        private Department _departmentAgencyCode;
        private GLChart _glChartAccountChartFK;

        public Revenue() {
        }
        #region Model Properties
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }
        [Display(Name = "Revenue Name")]
        [MaxLength(150)]
        [Required]
        public string RevenueName { get; set; }
        [ForeignKey("DepartmentAgencyCode")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Agency Code")]
        public int AgencyCode { get; set; }
        [Display(Name = "Revenue Code")]
        [MaxLength(50)]
        [Required]
        public string RevenueCode { get; set; }
        [Display(Name = "Alt Code")]
        [MaxLength(50)]
        public string AltCode { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Account Chart")]
        public int AccountChartFK { get; set; }
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        public string _ModelName { get { return "Revenue"; } }
        public string _TableName { get { return "tbRevenue"; } }
        public string _SelectSQL { get { return "select * from [dbo].[tbRevenue]"; } }
        #endregion
        #region Virtual Functions
        [ForeignKey("AgencyCode")]
        [InverseProperty("RevenueAgencyCodes")]
        public virtual Department DepartmentAgencyCode { get { return AgencyCode < 1 ? null : _departmentAgencyCode ?? (_departmentAgencyCode = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + AgencyCode.ToString()).FirstOrDefault()); } }
        [ForeignKey("AccountChartFK")]
        [InverseProperty("RevenueAccountChartFKs")]
        public virtual GLChart GLChartAccountChartFK { get { return AccountChartFK < 1 ? null : _glChartAccountChartFK ?? (_glChartAccountChartFK = DTO.GLChart_X("SELECT * FROM tbGLChart WHERE EntryID = " + AccountChartFK.ToString()).FirstOrDefault()); } }
        #endregion
        #region Audit Overrides
        #if REPEAT // built in Revenue.cs
        public override string ToString() { 
            return ToStringUrlParameters(withParents: false).Replace("?", "{").Replace("&", "}").Replace("=", "");  
        }
        #endif

        #if REPEAT // built in Revenue.cs
        public string ToStringJson(Boolean withParents = true) { 
            return ToStringUrlParameters(withParents: withParents).Replace("?", "{").Replace("&", "}").Replace("'", @"\""").Replace("#sngqte#", "'").Replace("#dblqte#", "'"); 
        }
        #endif

        public string ToStringUrlParameters(Boolean withParents = false) { 
            string entryURL = "?";
          	entryURL += EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&";
            entryURL += string.IsNullOrEmpty(RevenueName) ? "" : "RevenueName=" + RevenueName + "&";
            entryURL += AgencyCode < 1 ? "" : withParents ? "DepartmentAgencyCode=" + (DepartmentAgencyCode.ToStringUrlParameters(withParents: withParents)) + "&" : "AgencyCode=" + AgencyCode.ToString() + "&";
            entryURL += string.IsNullOrEmpty(RevenueCode) ? "" : "RevenueCode=" + RevenueCode + "&";
            entryURL += string.IsNullOrEmpty(AltCode) ? "" : "AltCode=" + AltCode + "&";
            entryURL += AccountChartFK < 1 ? "" : withParents ? "GLChartAccountChartFK=" + (GLChartAccountChartFK.ToStringUrlParameters(withParents: withParents)) + "&" : "AccountChartFK=" + AccountChartFK.ToString() + "&";
            entryURL += CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&";
            entryURL += CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&";
            entryURL += UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&";
            entryURL += UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&";
            entryURL += "IsDeleted" + "=" + IsDeleted.ToString() + "&";
            entryURL += "SysRowVersion" + "=" + SysRowVersion.ToString() + "&";
            entryURL += string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&";
            entryURL += "&";
            return entryURL;
        }

        #if REPEAT // built in Revenue.cs
        public string ToStringUrl() { 
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");  
        }
        #endif
        #endregion
        #region Relational SPROCs
        public virtual async Task<ICollection<BankDeposit>> BankDepositRevenueFKs(string sqlFilter = "") {
            var list = await DTO.BankDeposit(@"dbo.BankDeposit_X " + EntryID.ToString() + @", '" + sqlFilter + "'");
            return list;
        }

        public virtual async Task<ICollection<BankDepositBeneficiaries>> BankDepositBeneficiariesRevenueFKs(string sqlFilter = "") {
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("package")) { sqlFilter = "package" + sqlFilter; }
            var list = await DTO.BankDepositBeneficiaries(@"dbo.BankDepositBeneficiaries_X " + EntryID.ToString() + @", '" + sqlFilter + "'");
            return list;
        }

        public virtual async Task<ICollection<BankTransactionBeneficiaries>> BankTransactionBeneficiariesRevenueFKs(string sqlFilter = "") {
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("package")) { sqlFilter = "package" + sqlFilter; }
            var list = await DTO.BankTransactionBeneficiaries(sql: @"dbo.BankTransactionBeneficiaries_X " + EntryID.ToString() + @", '" + sqlFilter + "'");
            return list;
        }

        public virtual async Task<ICollection<BankTransactionBeneficiary>> BankTransactionBeneficiaryRevenueFKs(string sqlFilter = "") {
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("package")) { sqlFilter = "package" + sqlFilter; }
            var list = await DTO.BankTransactionBeneficiary(@"dbo.BankTransactionBeneficiary_X " + EntryID.ToString() + @", '" + sqlFilter + "'");
            return list;
        }

        public virtual async Task<ICollection<BillItem>> BillItemRevenueFKs(string sqlFilter = "") {
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("package")) { sqlFilter = "package" + sqlFilter; }
            var list = await DTO.BillItem(@"dbo.BillItem_X " + EntryID.ToString() + @", '" + sqlFilter + "'");
            return list;
        }

        public virtual async Task<ICollection<CourtFilingType>> CourtFilingTypeRevenueFKs(string sqlFilter = "") {
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("package")) { sqlFilter = "package" + sqlFilter; }
            var list = await DTO.CourtFilingType(sql: @"dbo.CourtFilingType_X " + EntryID.ToString() + @", '" + sqlFilter + "'");
            return list;
        }

        public virtual async Task<ICollection<InspectionTypeFees>> InspectionTypeFeesRevenueFKs(string sqlFilter = "") {
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("package")) { sqlFilter = "package" + sqlFilter; }
            var list = await DTO.InspectionTypeFees(sql: @"dbo.InspectionTypeFees_X " + EntryID.ToString() + @", '" + sqlFilter + "'");
            return list;
        }

        public virtual async Task<ICollection<InvoiceItem>> InvoiceItemRevenueFKs(string sqlFilter = "") {
            var list = await DTO.InvoiceItem(@"dbo.InvoiceItem_X " + EntryID.ToString() + @", '" + sqlFilter + "'");
            return list;
        }

        public virtual async Task<ICollection<LicensedActivityRate>> LicensedActivityRateRevenueFKs(string sqlFilter = "") {
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("package")) { sqlFilter = "package" + sqlFilter; }
            var list = await DTO.LicensedActivityRate(sql: @"dbo.LicensedActivityRate_X " + EntryID.ToString() + @", '" + sqlFilter + "'");
            return list;
        }

        public virtual async Task<ICollection<NuisanceType>> NuisanceTypeRevenueFKs(string sqlFilter = "") {
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("package")) { sqlFilter = "package" + sqlFilter; }
            var list = await DTO.NuisanceType(sql: @"dbo.NuisanceType_X " + EntryID.ToString() + @", '" + sqlFilter + "'");
            return list;
        }

        public virtual async Task<ICollection<RevenueBankAccount>> RevenueBankAccountRevenueFKs(string sqlFilter = "") {
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("package")) { sqlFilter = "package" + sqlFilter; }
            var list = await DTO.RevenueBankAccount(@"dbo.RevenueBankAccount_X " + EntryID.ToString() + @", '" + sqlFilter + "'");
            return list;
        }

        public virtual async Task<ICollection<TaxableItem>> TaxableItemRevenueFKs(string sqlFilter = "") {
            if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("package")) { sqlFilter = "package" + sqlFilter; }
            var list = await DTO.TaxableItem(sql: @"dbo.TaxableItem_X " + EntryID.ToString() + @", '" + sqlFilter + "'");
            return list;
        }
        #endregion
        #region Transport Model Methods
        public static string SysDataSP { private get; set; } = "spRevenue";  
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return "exec " + SysDataSP + " " +
                    Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                    Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                    "'select', null," +
                    Utils.valNull(search) + "," +
                    pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," +
                    pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "") {
            return "exec " + SysDataSP + " " +
                    Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                    Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                    "'rowFirst', null," +
                    Utils.valNull(search) + "," +
                    @"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "") {
            return "exec " + SysDataSP + " " +
                    Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                    Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                    "'rowLast', null," +
                    Utils.valNull(search) + "," +
                    id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "") {
            return "exec " + SysDataSP + " " +
                    Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                    Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                    "'rowPrevious', null," +
                    Utils.valNull(search) + "," +
                    id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "") {
            return "exec " + SysDataSP + " " +
                    Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                    Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                    "'rowNext', null," +
                    Utils.valNull(search) + "," +
                    id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
    }
    #endregion
}
