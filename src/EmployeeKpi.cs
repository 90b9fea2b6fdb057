/*
 * Maps one employee KPI target row of dbo.tbEmployeeKpi to an entity with validation and display
 * attributes, and adds helpers around it. Parent records (employee, indicator, frequency,
 * deployment) are loaded on first access through DTO queries, and a parent that is found is kept
 * in a private field for reuse. The ToString family builds a tilde-delimited name=value string
 * from the fields that are set, and can nest each parent's own string in place of its key. Child
 * actual rows come from an async query filtered on this EntryID. The static SQL members build EXEC
 * statements that page or step through rows for the current session user.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Globalization;
using Newtonsoft.Json.Linq;

// Primary Key = EntryID

namespace ErpWeb.Services.Models
{
    [Table("tbEmployeeKpi", Schema = "dbo")]
    public class EmployeeKpi
    {
        #region Entity Properties
        
		/// <summary>
		/// Generated by the database, so it is 0 before insert, and the string helpers leave it out
		/// whenever it is below 1.
		/// </summary>
		[Display(Name = "Id")]
        [Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32 EntryID { get; set; }
					
		/// <summary>
		/// The ForeignKey names the navigation property EmployeeEmployeeFK, which in turn names
		/// this key in its own ForeignKey attribute.
		/// </summary>
		[ForeignKey("EmployeeEmployeeFK")]
		[Required()]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Employee")]
		public Int32 EmployeeFK { get; set; }
					
		/// <summary>
		/// The link to its parent is declared only from the navigation property side, through that
		/// property's ForeignKey attribute.
		/// </summary>
		[Required()]
		[Display(Name = "Key Performance Indicator")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32 KeyPerformanceIndicatorFK { get; set; }
					
		/// <summary>
		/// Required, yet the string helpers treat 0 and negatives as unset and omit them.
		/// </summary>
		[Display(Name = "Target Quantity")]
		[Required()]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32 TargetQuantity { get; set; }
					
		/// <summary>
		/// Nullable, so a target may have no date; when shown it uses a two-digit day, abbreviated
		/// month and four-digit year.
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[Display(Name = "Target Date")]
		[DataType(DataType.Date)]
		public DateTime? TargetDate { get; set; }
					
		[Required()]
		[Display(Name = "Assessment Frequency")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32 AssessmentFrequencyFK { get; set; }
					
		[Display(Name = "Notes")]
		[MaxLength(500)]
		[DataType(DataType.MultilineText)]
		public String Notes { get; set; }
					
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? CreatedBy { get; set; }
					
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn { get; set; }
					
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? UpdatedBy { get; set; }
					
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		public DateTime? UpdatedOn { get; set; }
					
		/// <summary>
		/// Unlike most fields, this is always written into the parameter string, even when false.
		/// </summary>
		[Display(Name = "Deleted?")]
		[Required()]
		public Boolean IsDeleted { get; set; }
					
		[Display(Name = "Sys Row Version")]
		[HiddenInput()]
		public Int64 SysRowVersion { get; set; }
					
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public String SysRef { get; set; }
					
		/// <summary>
		/// Nullable, so its parent lookup tests HasValue rather than &lt; 1, and a stored 0 still
		/// triggers a query.
		/// </summary>
		[Display(Name = "Deployment")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? DeploymentFK { get; set; }
			
		#endregion
        #region Render String

        public string _ModelName => "EmployeeKpi"; //type the name of model
        public string _TableName => "tbEmployeeKpi"; //type the name of database primary table
        /// <summary>
        /// Child queries append a WHERE clause straight after another entity's _SelectSQL, so this
        /// text must not carry its own WHERE or ORDER BY.
        /// </summary>
        public string _SelectSQL => "SELECT * from EmployeeKpi"; //type main SQL select string here

		/// <summary>
		/// Quotes are doubled before double quotes become single quotes, so a " ends as one '. For
		/// example, Notes a'b"c becomes .Notes=a''b'c.
		/// </summary>
		public override string ToString() {	         	
			return ToStringUrlParameters().Replace("'","''").Replace("~",".").Replace("\"","'");
		}

		/// <summary>
		/// Parents are included by default. &amp; is escaped before &lt; and &gt;, so the &amp;lt;
		/// and &amp;gt; it inserts are not escaped a second time.
		/// </summary>
		public string ToStringJson(bool withParents = true) {	         	
			return ToStringUrlParameters(withParents).Replace("'","''").Replace("~",".").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
		}

         /// <summary>
         /// Each set field adds "Name=value~" after a leading ~. For EntryID 7 and EmployeeFK 3
         /// with nothing else set, the result is
         /// ~EntryID=7~EmployeeFK=3~IsDeleted=False~SysRowVersion=0~. With withParents, each key is
         /// replaced by the parent's own string, built recursively, and reading the parent may
         /// query the database. Dates use the current culture's default format.
         /// </summary>
         public string ToStringUrlParameters(bool withParents = false) {
			return $"~" + 
			(EntryID < 1 ? "" : $"EntryID={EntryID}~") + 
			(EmployeeFK < 1 ? "" : !withParents ? $"EmployeeFK={EmployeeFK}~" : $"EmployeeEmployeeFK={EmployeeEmployeeFK.ToStringUrlParameters(withParents)}~") + 
			(KeyPerformanceIndicatorFK < 1 ? "" : !withParents ? $"KeyPerformanceIndicatorFK={KeyPerformanceIndicatorFK}~" : $"KeyPerformanceIndicatorKeyPerformanceIndicatorFK={KeyPerformanceIndicatorKeyPerformanceIndicatorFK.ToStringUrlParameters(withParents)}~") + 
			(TargetQuantity < 1 ? "" : $"TargetQuantity={TargetQuantity}~") + 
			(!TargetDate.HasValue ? "" : $"TargetDate={TargetDate}~") + 
			(AssessmentFrequencyFK < 1 ? "" : !withParents ? $"AssessmentFrequencyFK={AssessmentFrequencyFK}~" : $"FrequencyAssessmentFrequencyFK={FrequencyAssessmentFrequencyFK.ToStringUrlParameters(withParents)}~") + 
			(string.IsNullOrEmpty(Notes) ? "" : $"Notes={Notes}~") + 
			(!CreatedBy.HasValue ? "" : $"CreatedBy={CreatedBy}~") + 
			(!CreatedOn.HasValue ? "" : $"CreatedOn={CreatedOn}~") + 
			(!UpdatedBy.HasValue ? "" : $"UpdatedBy={UpdatedBy}~") + 
			(!UpdatedOn.HasValue ? "" : $"UpdatedOn={UpdatedOn}~") + 
			$"IsDeleted={IsDeleted}~" + 
			$"SysRowVersion={SysRowVersion}~" + 
			(string.IsNullOrEmpty(SysRef) ? "" : $"SysRef={SysRef}~") + 
			(!DeploymentFK.HasValue ? "" : !withParents ? $"DeploymentFK={DeploymentFK}~" : $"DeploymentDeploymentFK={DeploymentDeploymentFK.ToStringUrlParameters(withParents)}~")+
			$"";
         }

		/// <summary>
		/// Removing the tildes runs the fields together, so the example above becomes
		/// EntryID=7EmployeeFK=3IsDeleted=FalseSysRowVersion=0.
		/// </summary>
		public string ToStringUrl() {	         	
			return ToStringUrlParameters().Replace("~","").Replace("\"","'").Replace("~","");
		} 
	 
	    #endregion
        #region Children
        /// <summary>
        /// Not cached, so every call queries again. sqlFilter is appended verbatim after the WHERE
        /// condition, so it must begin with something that can follow it, such as AND or ORDER BY.
        /// </summary>
        public async virtual Task<ICollection<EmployeeKpiActual>> EmployeeKpiActualEmployeeKpiFKs(string sqlFilter = "") {
            ICollection<EmployeeKpiActual> result = await DTO.EmployeeKpiActual($"{new EmployeeKpiActual()._SelectSQL} WHERE EmployeeKpiFK = {EntryID} {sqlFilter}");
            return result;
        }

		#endregion
		#region Parents
		/// <summary>
		/// Filled on first successful lookup. A lookup that finds no row stores null, so the next
		/// access queries again.
		/// </summary>
		private Employee _EmployeeEmployeeFK;
		private KeyPerformanceIndicator _KeyPerformanceIndicatorKeyPerformanceIndicatorFK;
		private Frequency _FrequencyAssessmentFrequencyFK;
		private Deployment _DeploymentDeploymentFK;

		[ForeignKey("EmployeeFK")]
		[InverseProperty("EmployeeKpiEmployeeFKs")]		
		public virtual Employee EmployeeEmployeeFK {
			// Returns null without querying when the key is below 1.
			get { return EmployeeFK < 1 ? null : _EmployeeEmployeeFK ?? (_EmployeeEmployeeFK = DTO.Employee_X($"SELECT * FROM tbEmployee WHERE tbEmployee.EntryID = {EmployeeFK}").FirstOrDefault()); }
		}

		[ForeignKey("KeyPerformanceIndicatorFK")]
		[InverseProperty("EmployeeKpiKeyPerformanceIndicatorFKs")]		
		public virtual KeyPerformanceIndicator KeyPerformanceIndicatorKeyPerformanceIndicatorFK {
			get { return KeyPerformanceIndicatorFK < 1 ? null : _KeyPerformanceIndicatorKeyPerformanceIndicatorFK ?? (_KeyPerformanceIndicatorKeyPerformanceIndicatorFK = DTO.KeyPerformanceIndicator_X($"SELECT * FROM tbKeyPerformanceIndicator WHERE tbKeyPerformanceIndicator.EntryID = {KeyPerformanceIndicatorFK}").FirstOrDefault()); }
		}

		[ForeignKey("AssessmentFrequencyFK")]
		[InverseProperty("EmployeeKpiAssessmentFrequencyFKs")]		
		public virtual Frequency FrequencyAssessmentFrequencyFK {
			get { return AssessmentFrequencyFK < 1 ? null : _FrequencyAssessmentFrequencyFK ?? (_FrequencyAssessmentFrequencyFK = DTO.Frequency_X($"SELECT * FROM tbFrequency WHERE tbFrequency.EntryID = {AssessmentFrequencyFK}").FirstOrDefault()); }
		}

		[ForeignKey("DeploymentFK")]
		[InverseProperty("EmployeeKpiDeploymentFKs")]		
		public virtual Deployment DeploymentDeploymentFK {
			get { return !DeploymentFK.HasValue ? null : _DeploymentDeploymentFK ?? (_DeploymentDeploymentFK = DTO.Deployment_X($"SELECT * FROM tbDeployment WHERE tbDeployment.EntryID = {DeploymentFK}").FirstOrDefault()); }
		}

        #endregion
        #region SQL

        /// <summary>
        /// The setter is public and the getter private, so assigning a new name redirects every
        /// statement built below.
        /// </summary>
        public static string SysDataSP { private get; set; } = "cSv_SysDataALL";//Stored Procedure to return SysData

        /// <summary>
        /// Arguments in order: entity name, session user id (defaulting to "1"), quoted session id
        /// (defaulting to "1"), search passed through valNull, page number and page size.
        /// InvariantCulture keeps the numbers free of group separators.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {//Returns all rows	
            string SQL = $"EXEC {SysDataSP} 'EmployeeKpi', " +
                $"{Utils.GetSessionValue(Sessions.UserEntryID, "1")}, " +
                $"{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, " +
                $"{Utils.valNull(search)}, " +
                $"{pageNo.ToString(CultureInfo.InvariantCulture)}, " +
                $"{pageSize.ToString(CultureInfo.InvariantCulture)}" +
                $"";
            return SQL;
        }

        /// <summary>
        /// Sends the id negated as the fifth argument, so id 12 goes as -12, with no sixth
        /// argument.
        /// </summary>
        public static string RowFirst(int id, string search = "") {//Returns single row for: First	
            string SQL = $"EXEC {SysDataSP} 'EmployeeKpi', " +
                $"{Utils.GetSessionValue(Sessions.UserEntryID, "1")}, " +
                $"{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, " +
                $"{Utils.valNull(search)}, " +
                $"-{id.ToString(CultureInfo.InvariantCulture)}" +
                $"";
            return SQL;
        }

        /// <summary>
        /// Sends the id unchanged with no sixth argument; this sign is the only thing separating it
        /// from RowFirst.
        /// </summary>
        public static string RowLast(int id, string search = "") {//Returns single row for: Last	
            string SQL = $"EXEC {SysDataSP} 'EmployeeKpi', " +
                $"{Utils.GetSessionValue(Sessions.UserEntryID, "1")}, " +
                $"{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, " +
                $"{Utils.valNull(search)}, " +
                $"{id.ToString(CultureInfo.InvariantCulture)}" +
                $"";
            return SQL;
        }

        /// <summary>
        /// Sends the id followed by a sixth argument of -1. RowNext differs only in sending 1.
        /// </summary>
        public static string RowPrevious(int id, string search = "") {//Returns single row for: Previous	
            string SQL = $"EXEC {SysDataSP} 'EmployeeKpi', " +
                $"{Utils.GetSessionValue(Sessions.UserEntryID, "1")}, " +
                $"{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, " +
                $"{Utils.valNull(search)}, " +
                $"{id.ToString(CultureInfo.InvariantCulture)},-1" +
                $"";
            return SQL;
        }

        public static string RowNext(int id, string search = "") {//Returns single row for: Next	
            string SQL = $"EXEC {SysDataSP} 'EmployeeKpi', " +
                $"{Utils.GetSessionValue(Sessions.UserEntryID, "1")}, " +
                $"{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, " +
                $"{Utils.valNull(search)}, " +
                $"{id.ToString(CultureInfo.InvariantCulture)},1" +
                $"";
            return SQL;
        }

        #endregion
    }    
}
