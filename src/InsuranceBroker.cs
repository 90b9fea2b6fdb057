/*
 * Maps rows of the dbo.tbInsuranceBroker table to objects with validation and display attributes,
 * and builds text and SQL around them. ToStringUrlParameters assembles a brace-wrapped list of
 * quoted name=value pairs joined by ampersands, which ToString, ToStringJson and ToStringUrl
 * reshape by plain character replacement. Three async loaders fetch child rows whose
 * InsuranceBrokerFK equals this EntryID, and DepartmentDepartmentFK loads and caches the parent
 * department on first read. Static builders return EXEC command strings for one paged select
 * procedure, all sharing one static SysDataSP prefix.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web.Mvc;
    using ErpWeb.Services.MyCode;
    using System.Globalization;

    [Table("tbInsuranceBroker", Schema = "dbo")]
    public partial class InsuranceBroker
    {
        /// <summary>
        /// The database assigns this value; any value below 1 is treated as unsaved, so
        /// ToStringUrlParameters writes null for it.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        public int EntryID { get; set; }

        [DataType(DataType.MultilineText)]
        [Display(Name = "Insurance Broker Name")]
        [Required]
        [MaxLength(250)]
        public string InsuranceBrokerName { get; set; }

        /// <summary>
        /// A value below 1 means no department: the navigation property returns null without
        /// querying, and the serializers leave the field out entirely instead of writing null.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Department")]
        [ForeignKey("DepartmentDepartmentFK")]
        [Required]
        public int DepartmentFK { get; set; }

        [Display(Name = "Description")]
        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        public string Description { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Serialized as the text True or False, which ToStringJson turns into bare JSON booleans.
        /// </summary>
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Always written as a quoted number, even when zero, because it does not go through
        /// UrlField.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string _ModelName
        {
            get { return "InsuranceBroker"; }
        }

        public string _TableName
        {
            get { return "tbInsuranceBroker"; }
        }

        public string _SelectSQL
        {
            get { return "SELECT * FROM [dbo].[tbInsuranceBroker]"; }
        }

        /// <summary>
        /// Example: EntryID 5 and name Acme give {EntryID: 5, InsuranceBrokerName: Acme, ...};
        /// ampersands and equals signs inside values are rewritten the same way.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&", ", ").Replace("=", ": ").Replace("\"", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Example: {"EntryID":"5","InsuranceBrokerName":"Acme",...,"IsDeleted":false,...}; any
            // field whose whole value is True or False also loses its quotes.
            return ToStringUrlParameters(withParents).Replace("&", ",").Replace("=", ":")
                        .Replace(":\"True\"", ":true").Replace(":\"False\"", ":false");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            string department = "";
            if (this.DepartmentFK >= 1)
            {
                // With parents, the department's own serialized text is nested under its own key,
                // which reads the navigation property and may run a query.
                department = withParents
                    ? "&\"DepartmentDepartmentFK\"=" + this.DepartmentDepartmentFK.ToStringUrlParameters(withParents)
                    : UrlField("DepartmentFK", this.DepartmentFK.ToString());
            }

            // Every later field starts with the ampersand supplied by UrlField or the literal, so
            // EntryID must stay first to avoid a leading separator.
            return "{"
                + (this.EntryID < 1 ? "\"EntryID\"=null" : "\"EntryID\"=\"" + this.EntryID + "\"")
                + UrlField("InsuranceBrokerName", this.InsuranceBrokerName)
                + department
                + UrlField("Description", this.Description)
                + UrlField("CreatedBy", this.CreatedBy.HasValue ? this.CreatedBy.ToString() : null)
                + UrlField("CreatedOn", this.CreatedOn.HasValue ? this.CreatedOn.ToString() : null)
                + UrlField("UpdatedBy", this.UpdatedBy.HasValue ? this.UpdatedBy.ToString() : null)
                + UrlField("UpdatedOn", this.UpdatedOn.HasValue ? this.UpdatedOn.ToString() : null)
                + "&\"IsDeleted\"=\"" + this.IsDeleted + "\""
                + "&\"SysRowVersion\"=\"" + this.SysRowVersion + "\""
                + UrlField("SysRef", this.SysRef)
                + "}";
        }

        /// <summary>
        /// Null and empty strings both become a bare null, so an empty Description and a missing
        /// one serialize the same; UrlField("SysRef", "") gives &amp;"SysRef"=null.
        /// </summary>
        private static string UrlField(string name, string value)
        {
            return string.IsNullOrEmpty(value)
                ? "&\"" + name + "\"=null"
                : "&\"" + name + "\"=\"" + value + "\"";
        }

        public string ToStringUrl()
        {
            // Example: {"EntryID"="5"&"InsuranceBrokerName"="Acme"...} becomes
            // EntryID=5&InsuranceBrokerName=Acme&...
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("\"", "");
        }
        
        public virtual async System.Threading.Tasks.Task<ICollection<InsuranceBrokerage>>
                    InsuranceBrokerageInsuranceBrokerFKs(string sqlFilter="")
        {
            // A null filter throws on Trim; an empty or blank one adds nothing. Otherwise a
            // leading where in any case is cut by dropping five characters and the rest is
            // wrapped: " WHERE Active=1 " becomes " AND ( Active=1)", giving ...WHERE
            // InsuranceBrokerFK=7 AND ( Active=1).
            if (sqlFilter.Trim() != "")
            {
                sqlFilter = sqlFilter.Trim();
                if (sqlFilter.ToLower().StartsWith("where")) sqlFilter = sqlFilter.Substring(5);
                sqlFilter = " AND (" + sqlFilter + ")";
            }
            return await DTO.InsuranceBrokerage(
                        $"SELECT * FROM tbInsuranceBrokerage WHERE InsuranceBrokerFK={this.EntryID}{sqlFilter}"
                        );
        }
        
        public virtual async System.Threading.Tasks.Task<ICollection<InsuranceBrokerManager>>
                    InsuranceBrokerManagerInsuranceBrokerFKs(string sqlFilter="")
        {
            // Same filter handling as the brokerage loader, applied to tbInsuranceBrokerManager.
            if (sqlFilter.Trim() != "")
            {
                sqlFilter = sqlFilter.Trim();
                if (sqlFilter.ToLower().StartsWith("where")) sqlFilter = sqlFilter.Substring(5);
                sqlFilter = " AND (" + sqlFilter + ")";
            }
            return await DTO.InsuranceBrokerManager(
                        $"SELECT * FROM tbInsuranceBrokerManager WHERE InsuranceBrokerFK={this.EntryID}{sqlFilter}"
                        );
        }
        
        public virtual async System.Threading.Tasks.Task<ICollection<InsuranceSubscription>>
                    InsuranceSubscriptionInsuranceBrokerFKs(string sqlFilter="")
        {
            // Same filter handling again, applied to tbInsuranceSubscription.
            if (sqlFilter.Trim() != "")
            {
                sqlFilter = sqlFilter.Trim();
                if (sqlFilter.ToLower().StartsWith("where")) sqlFilter = sqlFilter.Substring(5);
                sqlFilter = " AND (" + sqlFilter + ")";
            }
            return await DTO.InsuranceSubscription(
                        $"SELECT * FROM tbInsuranceSubscription WHERE InsuranceBrokerFK={this.EntryID}{sqlFilter}"
                        );
        }
        
        [InverseProperty("InsuranceBrokerDepartmentFKs")]
        [ForeignKey("DepartmentFK")]
        public virtual Department DepartmentDepartmentFK
        {
            get
            {
                // Returning early keeps an unset key from issuing a lookup for EntryID 0 or below.
                if (this.DepartmentFK < 1) return null;
                // The first result is cached and kept even if DepartmentFK changes later; when no
                // row matches, FirstOrDefault leaves the cache null, so every later read queries
                // again.
                if (_DepartmentDepartmentFK == null)
                    _DepartmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID=" + this.DepartmentFK).FirstOrDefault();
                return _DepartmentDepartmentFK;
            }
        }
        /// <summary>
        /// Backing cache for DepartmentDepartmentFK, filled only by its getter.
        /// </summary>
        protected Department _DepartmentDepartmentFK;

        // ---------------------------------------------------------
        // DEFAULT Stored Procedure.
        // USE CASE: Additional filter by (Session) User ID and (Session) ID
        private static string _SysDataSP = Sessions.DefaultSysDataSP;
        /// <summary>
        /// Static, so setting it changes the prefix for every instance and every command builder
        /// below; it starts from Sessions.DefaultSysDataSP and can be set but not read from
        /// outside.
        /// </summary>
        public static string SysDataSP  {
            set { _SysDataSP = value;	}
            private get { return _SysDataSP; }
        }

        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }
        
        // SP method for: ALL
        public static string ALL(string search="", int pageNo = 1, int pageSize = 25)
        {
            // Example with an empty search, page 2 and size 25: the command ends ,@DataFilter = ''
            // ,@DataPageNo = 2 ,@DataPageSize = 25. The invariant culture keeps the numbers as
            // plain digits.
            return $@"EXEC {SysDataSP} P_Execute_TPA_procInsuranceBroker_SELECT" +
                        $" @UpdatedBy = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}" +
                        $" ,@SessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}" +
                        $" ,@DataFilter = '{SqlText(search)}'" +
                        $" ,@DataPageNo = {pageNo.ToString(CultureInfo.InvariantCulture)}" +
                        $" ,@DataPageSize = {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        // SP method for: First record
        public static string RowFirst(int id,string search="")
        {
            // Same session and filter arguments as ALL, but the id goes to @DataFirstRowOfPageNo
            // instead of the paging parameters.
            return $@"EXEC {SysDataSP} P_Execute_TPA_procInsuranceBroker_SELECT" +
                        $" @UpdatedBy = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}" +
                        $" ,@SessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}" +
                        $" ,@DataFilter = '{SqlText(search)}'" +
                        $" ,@DataFirstRowOfPageNo = {id.ToString(CultureInfo.InvariantCulture)}";
        }
        // SP method for: Last record
        public static string RowLast(int id,string search="")
        {
            // Same command as RowFirst, with the id sent as @DataLastRowOfPageNo.
            return $@"EXEC {SysDataSP} P_Execute_TPA_procInsuranceBroker_SELECT" +
                        $" @UpdatedBy = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}" +
                        $" ,@SessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}" +
                        $" ,@DataFilter = '{SqlText(search)}'" +
                        $" ,@DataLastRowOfPageNo = {id.ToString(CultureInfo.InvariantCulture)}";
        }
        // SP method for: Get previous record
        public static string RowPrevious(int id,string search="")
        {
            // Same command, with the id sent as @PreviousRowOfEntryID, so the caller passes the
            // current EntryID.
            return $@"EXEC {SysDataSP} P_Execute_TPA_procInsuranceBroker_SELECT" +
                        $" @UpdatedBy = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}" +
                        $" ,@SessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}" +
                        $" ,@DataFilter = '{SqlText(search)}'" +
                        $" ,@PreviousRowOfEntryID = {id.ToString(CultureInfo.InvariantCulture)}";
        }
        // SP method for: Get next record
        public static string RowNext(int id,string search="")
        {
            // Same command, with the id sent as @NextRowOfEntryID; only that parameter name
            // differs from RowPrevious.
            return $@"EXEC {SysDataSP} P_Execute_TPA_procInsuranceBroker_SELECT" +
                        $" @UpdatedBy = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}" +
                        $" ,@SessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}" +
                        $" ,@DataFilter = '{SqlText(search)}'" +
                        $" ,@NextRowOfEntryID = {id.ToString(CultureInfo.InvariantCulture)}";
        }
    }
}
