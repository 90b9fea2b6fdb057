/*
 * Maps one insurance-company row to a database table and builds the SQL text and query-string
 * forms used to read and show it. Instance properties hold the row's columns. The string builders
 * all start from ToStringUrlParameters and rewrite its output into URL, JSON-like or display form.
 * Static methods compose EXEC calls to the procedure named by SysDataSP, taking tenant and session
 * values from the current session, for paging and first/last/previous/next navigation. Child
 * collections and the parent Department are fetched by queries keyed on EntryID and DepartmentFK,
 * so those keys must be set before calling them.
 */
using System.Linq;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.Net.Http;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbInsuranceCompany", Schema = "dbo")]
    public partial class InsuranceCompany
    {
		public InsuranceCompany()
        {
        }

		
		/// <summary>
		/// Identity key assigned by the database. ToStringUrlParameters leaves it out while it is
		/// below 1, as on a new unsaved row.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID {get; set;}
		[Display(Name = "Insurance Company Name")]
		[DataType(DataType.MultilineText)]
		[MaxLength(250)]
		[Required]
		public string InsuranceCompanyName {get; set;}
		/// <summary>
		/// Links to DepartmentDepartmentFK. Values below 1 make that property return null and keep
		/// the parent out of the string builders.
		/// </summary>
		[Required]
		[Display(Name = "Department")]
		[ForeignKey("DepartmentDepartmentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int DepartmentFK {get; set;}
		[Display(Name = "Description")]
		[DataType(DataType.MultilineText)]
		[MaxLength(500)]
		public string Description {get; set;}
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy {get; set;}
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn {get; set;}
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy {get; set;}
		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn {get; set;}
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted {get; set;}
		/// <summary>
		/// Hidden in forms. It is one of the two fields that ToStringUrlParameters always writes,
		/// even when zero.
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion {get; set;}
		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef {get; set;}

        /// <summary>
        /// The getter is private, so only this class can read the procedure name. Assigning it
        /// sends every later ALL and Row* call to that procedure.
        /// </summary>
        public static string SysDataSP { private get; set; } = "sp_InsuranceCompany_SysData";
        public string _ModelName { get { return "InsuranceCompany"; } }
        public string _TableName { get { return "tbInsuranceCompany"; } }
        /// <summary>
        /// Reads from a different source than _TableName, so list queries get columns beyond this
        /// table's.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM uvw_tbInsuranceCompany_Department "; } }
        public override string ToString()
        {
            // Braces become %7B and %7D and semicolons are removed, but the "%ann" marker stays.
            // For example, "{EntryID=5;IsDeleted=False;SysRowVersion=3;%ann}" becomes
            // "%7BEntryID=5IsDeleted=FalseSysRowVersion=3%ann%7D".
            return ToStringUrlParameters().Replace("{","%7B").Replace("}", "%7D").Replace(";", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Turns pairs into quoted key/value text. "=" becomes "':'", ";" becomes "','" and
            // "%an" becomes "&", so the trailing "%ann}" ends as "&n%7D". Any "=" or ";" inside a
            // value is rewritten the same way.
            return ToStringUrlParameters(withParents).Replace("{", "%7B").Replace("}", "%7D").Replace("=", "':'").Replace(";", "','").Replace("%an", "&");
        }
        /// <summary>
        /// Writes only the fields that are set, each as Name=value followed by a semicolon, then
        /// the "%ann" marker. IsDeleted appears as True or False, and the dates use the current
        /// culture's default format. With withParents, the Department is written in place of
        /// DepartmentFK through its own ToStringUrlParameters. Reading DepartmentDepartmentFK for
        /// that may run a query.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
                return "" +
                "{" +
                (EntryID < 1 ? "" : $"EntryID={EntryID};") +
                (String.IsNullOrEmpty(InsuranceCompanyName) ? "" : $"InsuranceCompanyName={InsuranceCompanyName};") +
                        (DepartmentFK < 1 ? "" : (withParents ? "DepartmentDepartmentFK=" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + ";" : $"DepartmentFK={DepartmentFK};")) +
                (String.IsNullOrEmpty(Description) ? "" : $"Description={Description};") +
                (CreatedBy == null ? "" : $"CreatedBy={CreatedBy};") +
                (CreatedOn == null ? "" : $"CreatedOn={CreatedOn};") +
                (UpdatedBy == null ? "" : $"UpdatedBy={UpdatedBy};") +
                (UpdatedOn == null ? "" : $"UpdatedOn={UpdatedOn};") +
                $"{($"IsDeleted")}={IsDeleted};" +
                $"{($"SysRowVersion")}={SysRowVersion};" +
                (String.IsNullOrEmpty(SysRef) ? "" : $"SysRef={SysRef};") +
                "%ann" +
                "}";

        }
        public string ToStringUrl()
        {
                // Drops every "{", every "%ann}" and every ";". Nested parent output loses its
                // markers too, and the pairs end up joined with no separator.
                return ToStringUrlParameters(false).Replace("{", "").Replace("%ann" + "}", "").Replace(";", "");

        }
        /// <summary>
        /// Returns SQL text and does not run it. The tenant comes from the session's UserEntryID
        /// and the session ID from Sessions.SessionID. The invariant culture keeps page numbers
        /// free of group separators, so 1000 stays "1000".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + InsuranceCompany.SysDataSP + " " +
                "@_tenantFk=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                "@_sessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," +
                "@_search=" + MyCode.Utils.valNull(search) + "," +
                "@_pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "," +
                "@_pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

		
		/// <summary>
		/// The filter must pass CRUD.IsFilterCondition, or an "Invalid filter" exception is thrown.
		/// A filter that does not start with "and " (any case, after trimming) gets " AND " put in
		/// front, so "IsDeleted=0" becomes " AND IsDeleted=0". An empty filter adds no condition.
		/// Rows come back ordered by EntryID.
		/// </summary>
		public virtual async Task<ICollection<InsuranceCompanyAttachment>> InsuranceCompanyAttachmentInsuranceCompanyFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
                sqlFilter = " AND " + sqlFilter;
            }

			var InsuranceCompanyAttachmentInsuranceCompanyFKs = await DTO.InsuranceCompanyAttachment(@"SELECT * FROM tbInsuranceCompanyAttachment WHERE InsuranceCompanyFK=" + this.EntryID.ToString() + sqlFilter + " ORDER BY EntryID");
            return InsuranceCompanyAttachmentInsuranceCompanyFKs;
		}
		
		/// <summary>
		/// Works like the attachment query: filter check, " AND " prefix, then rows of
		/// tbInsuranceCompanyManager whose InsuranceCompanyFK equals this EntryID.
		/// </summary>
		public virtual async Task<ICollection<InsuranceCompanyManager>> InsuranceCompanyManagerInsuranceCompanyFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
                sqlFilter = " AND " + sqlFilter;
            }

			var InsuranceCompanyManagerInsuranceCompanyFKs = await DTO.InsuranceCompanyManager(@"SELECT * FROM tbInsuranceCompanyManager WHERE InsuranceCompanyFK=" + this.EntryID.ToString() + sqlFilter + " ORDER BY EntryID");
            return InsuranceCompanyManagerInsuranceCompanyFKs;
		}
		
		/// <summary>
		/// Same filter handling, reading tbInsuranceCompanyRating rows for this EntryID.
		/// </summary>
		public virtual async Task<ICollection<InsuranceCompanyRating>> InsuranceCompanyRatingInsuranceCompanyFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
                sqlFilter = " AND " + sqlFilter;
            }

			var InsuranceCompanyRatingInsuranceCompanyFKs = await DTO.InsuranceCompanyRating(@"SELECT * FROM tbInsuranceCompanyRating WHERE InsuranceCompanyFK=" + this.EntryID.ToString() + sqlFilter + " ORDER BY EntryID");
            return InsuranceCompanyRatingInsuranceCompanyFKs;
		}
		
		/// <summary>
		/// Same filter handling, reading tbInsurancePlanBenefits rows for this EntryID.
		/// </summary>
		public virtual async Task<ICollection<InsurancePlanBenefits>> InsurancePlanBenefitsInsuranceCompanyFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
                sqlFilter = " AND " + sqlFilter;
            }

			var InsurancePlanBenefitsInsuranceCompanyFKs = await DTO.InsurancePlanBenefits(@"SELECT * FROM tbInsurancePlanBenefits WHERE InsuranceCompanyFK=" + this.EntryID.ToString() + sqlFilter + " ORDER BY EntryID");
            return InsurancePlanBenefitsInsuranceCompanyFKs;
		}
		
		/// <summary>
		/// Same filter handling, reading tbInsurancePlanPremium rows for this EntryID.
		/// </summary>
		public virtual async Task<ICollection<InsurancePlanPremium>> InsurancePlanPremiumInsuranceCompanyFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
                sqlFilter = " AND " + sqlFilter;
            }

			var InsurancePlanPremiumInsuranceCompanyFKs = await DTO.InsurancePlanPremium(@"SELECT * FROM tbInsurancePlanPremium WHERE InsuranceCompanyFK=" + this.EntryID.ToString() + sqlFilter + " ORDER BY EntryID");
            return InsurancePlanPremiumInsuranceCompanyFKs;
		}
		

		[ForeignKey("DepartmentFK")]
        [InverseProperty("InsuranceCompanyDepartmentFKs")]
		public virtual Department DepartmentDepartmentFK
        {
            // Loaded lazily and synchronously. The first read with DepartmentFK at 1 or above runs
            // the query and keeps the first row. A null result is not stored, so the next read
            // queries again. A stored Department stays in place even if DepartmentFK changes
            // later.
            get
            {
                if (DepartmentFK >= 1)
                {
                    return _DepartmentDepartmentFK ?? (_DepartmentDepartmentFK = DTO.Department_X(@"SELECT * FROM tbDepartment WHERE EntryID=" + this.DepartmentFK.ToString()).FirstOrDefault());
                }
                return null;
            }
        }
		/// <summary>
		/// Cache behind DepartmentDepartmentFK, and the only place that property stores its result.
		/// </summary>
		private Department _DepartmentDepartmentFK;
        
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + InsuranceCompany.SysDataSP + " " +
                "@_tenantFk=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                "@_sessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," +
                "@_search=" + MyCode.Utils.valNull(search)  +",@_firstRecord=" + id.ToString(CultureInfo.InvariantCulture);
        }
        
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + InsuranceCompany.SysDataSP + " " +
                "@_tenantFk=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                "@_sessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," +
                "@_search=" + MyCode.Utils.valNull(search)  +",@_lastRecord=" + id.ToString(CultureInfo.InvariantCulture);
        }
        
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + InsuranceCompany.SysDataSP + " " +
                "@_tenantFk=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                "@_sessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," +
                "@_search=" + MyCode.Utils.valNull(search)  +",@_prevRecord=" + id.ToString(CultureInfo.InvariantCulture);
        }
        
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + InsuranceCompany.SysDataSP + " " +
                "@_tenantFk=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                "@_sessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," +
                "@_search=" + MyCode.Utils.valNull(search)  +",@_nextRecord=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// These properties from here on have no validation or display attributes. None of the
        /// string builders above writes them.
        /// </summary>
        public int? AddressFK { get; set; }
        public string CompanyName { get; set; }
        public string Email { get; set; }
        public string GroupName { get; set; }
        public int Id { get; set; }
        public int? InsuranceClassFK { get; set; }
        public int? InsuranceGroupFK { get; set; }
        public int? MobileContactCountryRegionFK { get; set; }
        public string Remarks { get; set; }
        public int? MobileContactNo { get; set; }
        public string PhoneNo { get; set; }
    }
}
