namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.Web.Mvc;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;


    /// <summary>
    /// Model TaxAuditTeamAgent mapped TO table [dbo].[tbTaxAuditTeamAgent]
    /// </summary>
    [Table("tbTaxAuditTeamAgent", Schema = "dbo")]
    public partial class TaxAuditTeamAgent
    {
        private TaxAudit taxAuditTaxAuditFK;

        private LicensedCustomer licensedCustomerAgent;

        /// <summary>
        /// Constructor function for initialization
        /// </summary>
        public TaxAuditTeamAgent()
        {
        }

        private static string sysDataSP = "erp_sTaxAuditTeamAgent";

        /// <summary>
        /// Gets or sets Id
        /// Found In: [tbTaxAuditTeamAgent]
        /// When set , also sets: 
        ///     which return parent type(s) as property(ies): 
        ///     TaxAgentRatingTaxAuditTeamAgentFK, which is a collection of type TaxAgentRating
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// Gets or sets TaxAuditFK
        /// Found In: [tbTaxAuditTeamAgent]
        /// When set, also sets:
        /// TaxAuditTaxAuditFK, which is of type TaxAudit
        /// </summary>
        [ForeignKey("TaxAuditTaxAuditFK")]
        [Required]
        [Display(Name = "Tax Audit")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int TaxAuditFK { get; set; }

        /// <summary>
        /// Gets or sets Agent
        /// Found In: [tbTaxAuditTeamAgent]
        /// When set, also sets:
        /// LicensedCustomerAgent, which is of type LicensedCustomer
        /// </summary>
        [Required]
        [Display(Name = "Agent")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int Agent { get; set; }

        /// <summary>
        /// Gets or sets DateStarted
        /// Found In: [tbTaxAuditTeamAgent]
        /// </summary>
        [Display(Name = "Date Started")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateStarted { get; set; }

        /// <summary>
        /// Gets or sets DateEnded
        /// Found In: [tbTaxAuditTeamAgent]
        /// </summary>
        [Display(Name = "Date Ended")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateEnded { get; set; }

        /// <summary>
        /// Gets or sets IsTeamLeader
        /// Found In: [tbTaxAuditTeamAgent]
        /// </summary>
        [Required]
        [Display(Name = "Team Leader?")]
        public bool IsTeamLeader { get; set; }

        /// <summary>
        /// Gets or sets CreatedBy
        /// Found In: [tbTaxAuditTeamAgent]
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets CreatedOn
        /// Found In: [tbTaxAuditTeamAgent]
        /// </summary>
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets UpdatedBy
        /// Found In: [tbTaxAuditTeamAgent]
        /// </summary>
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        /// <summary>
        /// Gets or sets UpdatedOn
        /// Found In: [tbTaxAuditTeamAgent]
        /// </summary>
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Gets or sets IsDeleted
        /// Found In: [tbTaxAuditTeamAgent]
        /// </summary>
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets SysRowVersion
        /// Found In: [tbTaxAuditTeamAgent]
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// Gets or sets SysRef
        /// Found In: [tbTaxAuditTeamAgent]
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        public string _ModelName { get { return "TaxAuditTeamAgent"; } }

        public string _TableName { get { return "[dbo].[tbTaxAuditTeamAgent]"; } }

        public string _SelectSQL
        {
            get
            {
                return @"SELECT [dbo].[tbTaxAuditTeamAgent].[EntryID]
                                ,[dbo].[tbTaxAuditTeamAgent].[TaxAuditFK]
                                ,[dbo].[tbTaxAuditTeamAgent].[Agent]
                                ,[dbo].[tbTaxAuditTeamAgent].[DateStarted]
                                ,[dbo].[tbTaxAuditTeamAgent].[DateEnded]
                                ,[dbo].[tbTaxAuditTeamAgent].[IsTeamLeader]
                                ,[dbo].[tbTaxAuditTeamAgent].[CreatedBy]
                                ,[dbo].[tbTaxAuditTeamAgent].[CreatedOn]
                                ,[dbo].[tbTaxAuditTeamAgent].[UpdatedBy]
                                ,[dbo].[tbTaxAuditTeamAgent].[UpdatedOn]
                                ,[dbo].[tbTaxAuditTeamAgent].[IsDeleted]
                                ,[dbo].[tbTaxAuditTeamAgent].[SysRowVersion]
                                ,[dbo].[tbTaxAuditTeamAgent].[SysRef] FROM [dbo].[tbTaxAuditTeamAgent]";
            }
        }

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("\"", "'").Replace("parent", "").Replace(",", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("\"", "'").Replace("parent", "").Replace(",}", "}").Replace("{'children':{", "").Replace("}}}", "}}");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +
                // Primary Key
                    "\"EntryID\":" + (this.EntryID < 1 ? "0" : this.EntryID.ToString()) + "," +
                // Parents
                    (this.TaxAuditFK < 1 ? "" : withParents ? "\"TaxAuditTaxAuditFK\":" + this.TaxAuditTaxAuditFK.ToStringUrlParameters(withParents) + "," : "parentTaxAuditFK:" + this.TaxAuditFK.ToString() + ",") +
                    (this.Agent < 1 ? "" : withParents ? "\"LicensedCustomerAgent\":" + this.LicensedCustomerAgent.ToStringUrlParameters(withParents) + "," : "parentAgent:" + this.Agent.ToString() + ",") +
                // Data Propertys
                    (!this.DateStarted.HasValue ? "\"DateStarted\":null" : "\"DateStarted\":\"" + this.DateStarted.ToString() + "\"") + "," +
                    (!this.DateEnded.HasValue ? "\"DateEnded\":null" : "\"DateEnded\":\"" + this.DateEnded.ToString() + "\"") + "," +
                    "\"IsTeamLeader\":" + this.IsTeamLeader.ToString().ToLower() + "," +
                    (!this.CreatedBy.HasValue ? "\"CreatedBy\":null" : "\"CreatedBy\":" + this.CreatedBy.ToString() + "") + "," +
                    (!this.CreatedOn.HasValue ? "\"CreatedOn\":null" : "\"CreatedOn\":\"" + this.CreatedOn.ToString() + "\"") + "," +
                    (!this.UpdatedBy.HasValue ? "\"UpdatedBy\":null" : "\"UpdatedBy\":" + this.UpdatedBy.ToString() + "") + "," +
                    (!this.UpdatedOn.HasValue ? "\"UpdatedOn\":null" : "\"UpdatedOn\":\"" + this.UpdatedOn.ToString() + "\"") + "," +
                    "\"IsDeleted\":" + this.IsDeleted.ToString().ToLower() + "," +
                    "\"SysRowVersion\":" + this.SysRowVersion.ToString() + "" +
                    (string.IsNullOrEmpty(this.SysRef) ? ",\"SysRef\":null" : ",\"SysRef\":\"" + this.SysRef + "\"") +
                "}";
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(",", "");
        }

        /// <summary>
        /// Gets TaxAgentRatingTaxAuditTeamAgentFKs
        /// Found In [dbo].[tbTaxAuditTeamAgent]
        /// </summary>
        public virtual async Task<ICollection<TaxAgentRating>> TaxAgentRatingTaxAuditTeamAgentFKs(string sqlFilter = "")
        {
            // Lazy Loading                 
            return (DTO.TaxAgentRating_X(String.IsNullOrEmpty(sqlFilter) ? " AND child.[DateEnded]<getdate()" : sqlFilter));            
        }

        /// <summary>
        /// Gets TaxAuditTaxAuditFK
        /// Found In [dbo].[tbTaxAuditTeamAgent]
        /// </summary>
        [ForeignKey("TaxAuditFK")]
        [InverseProperty("TaxAuditTeamAgentTaxAuditFKs")]
        public virtual TaxAudit TaxAuditTaxAuditFK
        {
            get
            {
                // Get Parent Class using Parent EntryID , LazyLoading
                return this.TaxAuditFK < 1 ? null : this.taxAuditTaxAuditFK ?? (this.taxAuditTaxAuditFK = DTO.TaxAudit_X("SELECT * FROM tbTaxAudit WHERE EntryID = " + this.TaxAuditFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Gets LicensedCustomerAgent
        /// Found In [dbo].[tbTaxAuditTeamAgent]
        /// </summary>
        [ForeignKey("Agent")]
        [InverseProperty("TaxAuditTeamAgentAgents")]
        public virtual LicensedCustomer LicensedCustomerAgent
        {
            get
            {
                // Get Parent Class using Parent EntryID , LazyLoading
                return this.Agent < 1 ? null : this.licensedCustomerAgent ?? (this.licensedCustomerAgent = DTO.LicensedCustomer_X("SELECT * FROM tbLicensedCustomer WHERE EntryID = " + this.Agent.ToString()).FirstOrDefault());
            }
        }

        public static string SysDataSP
        {
            private get
            {
                return sysDataSP;
            }
            set
            {
                sysDataSP = value;
            }
        }

        #if REPEAT // built in TaxAuditTeamAgent_List.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "{\"SP\":\"" + SysDataSP + "\"" +
                    ",\"UserEntryID\":" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "" +
                    ",\"SessionID\":" + Utils.GetSessionValue(Sessions.SessionID, "0") + "" +
                    ",\"Search\":\"" + Utils.valNull(search) + "\"" +
                    ",\"PageNo\":" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" +
                    ",\"Limit\":" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TaxAuditTeamAgent_List.cs
        public static string RowFirst(int id, string search = "")
        {
            return "{\"SP\":\"" + SysDataSP + "\"" +
                    ",\"UserEntryID\":" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "" +
                    ",\"SessionID\":" + Utils.GetSessionValue(Sessions.SessionID, "0") + "" +
                    ",\"Search\":\"" + Utils.valNull(search) + "\"" +
                    ",\"EntryID\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TaxAuditTeamAgent_List.cs
        public static string RowLast(int id, string search = "")
        {
            return "{\"SP\":\"" + SysDataSP + "\"" +
                    ",\"UserEntryID\":" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "" +
                    ",\"SessionID\":" + Utils.GetSessionValue(Sessions.SessionID, "0") + "" +
                    ",\"Search\":\"" + Utils.valNull(search) + "\"" +
                    ",\"EntryID\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TaxAuditTeamAgent_List.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "{\"SP\":\"" + SysDataSP + "\"" +
                    ",\"UserEntryID\":" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "" +
                    ",\"SessionID\":" + Utils.GetSessionValue(Sessions.SessionID, "0") + "" +
                    ",\"Search\":\"" + Utils.valNull(search) + "\"" +
                    ",\"EntryID\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TaxAuditTeamAgent_List.cs
        public static string RowNext(int id, string search = "")
        {
            return "{\"SP\":\"" + SysDataSP + "\"" +
                    ",\"UserEntryID\":" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "" +
                    ",\"SessionID\":" + Utils.GetSessionValue(Sessions.SessionID, "0") + "" +
                    ",\"Search\":\"" + Utils.valNull(search) + "\"" +
                    ",\"EntryID\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }
}
