using System.Linq;
namespace ErpWeb.Services.Models
{
    // PlotOwnerShipChangeProcessingAction
    
    [System.ComponentModel.DataAnnotations.Schema.Table("tbPlotOwnerShipChangeProcessingAction", Schema = "dbo")]
    public partial class PlotOwnerShipChangeProcessingAction
    {
		public string _ModelName {get{return "PlotOwnerShipChangeProcessingAction";}}

		public string _TableName {get{return "[dbo].[tbPlotOwnerShipChangeProcessingAction]";}}

		public string _SelectSQL {get{return "SELECT * FROM dbo.tbPlotOwnerShipChangeProcessingAction";}}

        #region Constructors:

		public PlotOwnerShipChangeProcessingAction() {}
		
        #endregion Constructors:
    #region Properties:

		#region Ignore Columns:
		#endregion Ignore Columns:

        #endregion Properties:
    #region ToString():

		#region ToString()
		public override string ToString() {
			return ToStringUrlParameters().Replace("\"","").Replace("[{","{").Replace(",","");
		}
		#endregion ToString()

		#region ToStringJson()
		public string ToStringJson(bool withParents = true) {
			return ToStringUrlParameters(withParents).Replace("\"","").Replace("[{","{").Replace("[]","\"\"").Replace("[","\"[").Replace("]","]\"");
		}
		#endregion ToStringJson()

		#region ToStringUrlParameters()

		public string ToStringUrlParameters(bool withParents = false){
			return "{" +
				(EntryID < 1 ? "\"" + "EntryIDlteq\"" : "\"EntryIDlteq"+EntryID+",") +
				(ProcessingActionFK < 1 ? "" : (withParents ? "\"ProcessingActionFK\":"+ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents)+",":"\"ProcessingActionFKlteq"+ProcessingActionFK+",")) +
				(!ParentFK.HasValue ? "" : (withParents ? "\"ParentFK\":"+PlotOwnerShipChangeProcessingActionParentFK.ToStringUrlParameters(withParents)+",":"\"ParentFKlteq"+ParentFK+",")) +
				(ActionBy < 1 ? "" : (withParents ? "\"ActionBy\":"+DepartmentActionBy.ToStringUrlParameters(withParents)+",":"\"ActionBylteq"+ActionBy+",")) +
				(string.IsNullOrEmpty(ActionRequired) ? "\"" + "ActionRequiredlike%\"" : "\"" + "ActionRequired:" + ActionRequired + ",")+
				(this.ExpectedDuration < 1 ? "\"" + "ExpectedDurationlteq\"" : "\"" + "ExpectedDurationlteq:" + this.ExpectedDuration + ",")+
				(DurationUnit < 1 ? "" : (withParents ? "\"DurationUnit\":"+FrequencyDurationUnit.ToStringUrlParameters(withParents)+",":"\"DurationUnitlteq"+DurationUnit+",")) +
				(string.IsNullOrEmpty(SortOrder) ? "\"" + "SortOrderlike%\"" : "\"" + "SortOrderlike%" + SortOrder + ",")+
				"\"" + "IsRequired:"+IsRequired+"," +
				(!CreatedBy.HasValue ? "\"" + "CreatedBylteq\"" : "\"" + "CreatedBylteq:" + CreatedBy + ",")+
				(!CreatedOn.HasValue ? "\"" + "CreatedOnlteq\"" : "\"" + "CreatedOnlteq:" + CreatedOn + ",")+
				(!UpdatedBy.HasValue ? "\"" + "UpdatedBylteq\"" : "\"" + "UpdatedBylteq:" + UpdatedBy + ",")+
				(!UpdatedOn.HasValue ? "\"" + "UpdatedOnlteq\"" : "\"" + "UpdatedOnlteq:" + UpdatedOn + ",")+
				"\"" + "IsDeleted:"+IsDeleted+",\"" +
				"\"" + "SysRowVersionlteq"+SysRowVersion+"," +
				(string.IsNullOrEmpty(SysRef) ? "\"" + "SysReflike%\"" : "\"" + "SysReflike%" + SysRef + ",")+
				"}";
		}
		#endregion ToStringUrlParameters()

		#region ToStringUrl()
		public string ToStringUrl() {
			return
				ToStringUrlParameters().Replace("{","").Replace("}","").Replace(",","");
		}
		#endregion ToStringUrl()
        #endregion ToString():

        #region Methods:
			#region Nav_PlotOwnerShipChangeProcessingAction_PlotOwnerShipChangeProcessings:
		/// <summary>
		/// A collection of PlotOwnerShipChangeProcessing that are returned by navigation property PlotOwnerShipChangeProcessingAction.PlotOwnerShipChangeProcessingPlotOwnerShipChangeProcessingActionFKs (PlotOwnerShipChangeProcessing.PlotOwnerShipChangeProcessingActionFK-&gt;PlotOwnerShipChangeProcessingAction.EntryID).
		/// </summary>
		/// <param name="sqlFilter">A filter for Code SQL fragment. Example: DepartmentName='Human Resources'</param>
		/// <returns>System.Collections.Generic.ICollection&lt;PlotOwnerShipChangeProcessing&gt;</returns>
		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PlotOwnerShipChangeProcessing>> PlotOwnerShipChangeProcessingPlotOwnerShipChangeProcessingActionFKs(string sqlFilter = "")
		{
			return DTO.PlotOwnerShipChangeProcessing_X("ProcessingActionFKlteq" + EntryID + sqlFilter);
		}
		#endregion Nav_PlotOwnerShipChangeProcessingAction_PlotOwnerShipChangeProcessings

		#region Nav_PlotOwnerShipChangeProcessingAction_PlotOwnerShipChangeProcessingActions:
		/// <summary>
		/// A collection of PlotOwnerShipChangeProcessingAction that are returned by navigation property PlotOwnerShipChangeProcessingAction.PlotOwnerShipChangeProcessingActionParentFKs (PlotOwnerShipChangeProcessingAction.ParentFK-&gt;PlotOwnerShipChangeProcessingAction.EntryID).
		/// </summary>
		/// <param name="sqlFilter">A filter for Code SQL fragment. Example: DepartmentName='Human Resources'</param>
		/// <returns>System.Collections.Generic.ICollection&lt;PlotOwnerShipChangeProcessingAction&gt;</returns>
		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PlotOwnerShipChangeProcessingAction>> PlotOwnerShipChangeProcessingActionParentFKs(string sqlFilter = "")
		{
			return DTO.PlotOwnerShipChangeProcessingAction_X("ParentFKlteq" + EntryID + sqlFilter);
		}
		#endregion Nav_PlotOwnerShipChangeProcessingAction_PlotOwnerShipChangeProcessingActions
        #endregion Methods:

        #region Navigation Properties:
		#region PlotOwnerShipChangeProcessingActionProcessingActionFK:
		/// <summary>
		/// A ProcessingAction related to property ProcessingActionFK.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("ProcessingActionFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("PlotOwnerShipChangeProcessingActionProcessingActionFKs")]
		public virtual ProcessingAction ProcessingActionProcessingActionFK
		{
			get
			{
				if (ProcessingActionFK < 1)
				{
					return null;
				}	
				return _processingactionProcessingActionFK ?? (_processingactionProcessingActionFK = 
					DTO.ProcessingAction_X("SELECT * FROM tbProcessingAction WHERE EntryID = " + this.ProcessingActionFK).FirstOrDefault());
			}
		}
	ProcessingAction _processingactionProcessingActionFK;



		#endregion PlotOwnerShipChangeProcessingActionProcessingActionFK


		#region PlotOwnerShipChangeProcessingActionParentFK:

		/// <summary>
		/// A PlotOwnerShipChangeProcessingAction related to property ParentFK.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("PlotOwnerShipChangeProcessingActionParentFKs")]
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("ParentFK")]
		public virtual PlotOwnerShipChangeProcessingAction PlotOwnerShipChangeProcessingActionParentFK
		{
			get
			{
				if (! ParentFK.HasValue)
				{
					return null;
				}	
				return _plotownershipchangeprocessingactionParentFK ?? (_plotownershipchangeprocessingactionParentFK = 
					DTO.PlotOwnerShipChangeProcessingAction_X("SELECT * FROM tbPlotOwnerShipChangeProcessingAction WHERE EntryID = " + this.ParentFK).FirstOrDefault());
			}
		}
	PlotOwnerShipChangeProcessingAction _plotownershipchangeprocessingactionParentFK;



		#endregion PlotOwnerShipChangeProcessingActionParentFK


		#region PlotOwnerShipChangeProcessingActionActionBy:

		/// <summary>
		/// A Department related to property ActionBy.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("PlotOwnerShipChangeProcessingActionActionBys")]
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("ActionBy")]
		public virtual Department DepartmentActionBy
		{
			get
			{
				if (ActionBy < 1)
				{
					return null;
				}	
				return _departmentActionBy ?? (_departmentActionBy = 
					DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + this.ActionBy).FirstOrDefault());
			}
		}
	Department _departmentActionBy;



		#endregion PlotOwnerShipChangeProcessingActionActionBy


		#region PlotOwnerShipChangeProcessingActionDurationUnit:

		/// <summary>
		/// A Frequency related to property DurationUnit.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("PlotOwnerShipChangeProcessingActionDurationUnits")]
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("DurationUnit")]
		public virtual Frequency FrequencyDurationUnit
		{
			get
			{
				if (DurationUnit < 1)
				{
					return null;
				}	
				return _frequencyDurationUnit ?? (_frequencyDurationUnit = 
					DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + this.DurationUnit).FirstOrDefault());
			}
		}
	Frequency _frequencyDurationUnit;



		#endregion PlotOwnerShipChangeProcessingActionDurationUnit



        #endregion Navigation Properties:
        #region Static List methods for PlotOwnerShipChangeProcessingAction:
		public static string SysDataSP {private get; set;} = "usp_data_access";

		public static string ALL(string search = "",int pageNo = 1, int pageSize = 25)
		{
			return
				"Exec " + SysDataSP + " @jsonFilter='{ \"EntryID\":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +", \"SessionID\":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) +", \"FilterSearchText\":\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(search) + "\", \"PageNo\": " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", \"PageSize\":" +  pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
		}

		public  static string RowFirst(int id, string search = "")
		{
			return
				"Exec " + SysDataSP + " @jsonFilter='{ \"EntryID\":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +", \"SessionID\":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) +", \"FilterSearchText\":\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(search) + "\", \"PageNo\": 1, \"PageSize\":1, \"Mode\":\"RowFirst\", \"ID\":"+id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
		}
		public  static string RowLast(int id, string search = "")
		{
			return
				"Exec " + SysDataSP + " @jsonFilter='{ \"EntryID\":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +", \"SessionID\":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) +", \"FilterSearchText\":\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(search) + "\", \"PageNo\": 1, \"PageSize\":1, \"Mode\":\"RowLast\", \"ID\":"+id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
		}
		public  static string RowPrevious(int id, string search = "")
		{
			return
				"Exec " + SysDataSP + " @jsonFilter='{ \"EntryID\":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +", \"SessionID\":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) +", \"FilterSearchText\":\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(search) + "\", \"PageNo\": 1, \"PageSize\":1, \"Mode\":\"RowPrevious\", \"ID\":"+id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
		}
		public  static string RowNext(int id, string search = "")
		{
			return
				"Exec " + SysDataSP + " @jsonFilter='{ \"EntryID\":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +", \"SessionID\":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) +", \"FilterSearchText\":\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(search) + "\", \"PageNo\": 1, \"PageSize\":1, \"Mode\":\"RowNext\", \"ID\":"+id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
		}
        #endregion Static List methods for PlotOwnerShipChangeProcessingAction:
    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public int ActionBy { get; set; }
    	public string ActionRequired { get; set; }
    	public int? CreatedBy { get; set; }
    	public System.DateTime? CreatedOn { get; set; }
    	public int DurationUnit { get; set; }
    	public int EntryID { get; set; }
    	public int ExpectedDuration { get; set; }
    	public bool IsDeleted { get; set; }
    	public bool IsRequired { get; set; }
    	public int? ParentFK { get; set; }
    	public int ProcessingActionFK { get; set; }
    	public string SortOrder { get; set; }
    	public string SysRef { get; set; }
    	public long SysRowVersion { get; set; }
    	public int? UpdatedBy { get; set; }
    	public System.DateTime? UpdatedOn { get; set; }
    }
    #region Class PlotOwnerShipChangeProcessingAction_Search:
	
	public partial class PlotOwnerShipChangeProcessingAction_Search
    {
        #region Properties:
		#endregion Properties:

		#if REPEAT // built in PlotOwnerShipChangeProcessingAction.Search.cs
		public string SysDataSP {private get; set;} = ""+"usp_data_access";
		public string Search()
		{
			return
			"Exec " + SysDataSP +" @jsonFilter='{ \"EntryID\":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +", \"SessionID\":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) +
				(EntryID_1 == null ? "" : ", \"EntryIDgteq\":" +  ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true))+
				(EntryID_2 == null ? "" : ", \"EntryIDlteq\":" +  ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true))+
				(ProcessingActionFK_1 == null ? "" : ", \"ProcessingActionFKgteq\":" +  ErpWeb.Services.MyCode.Utils.valNull(ProcessingActionFK_1.ToString(),true))+
				(ProcessingActionFK_2 == null ? "" : ", \"ProcessingActionFKlteq\":" +  ErpWeb.Services.MyCode.Utils.valNull(ProcessingActionFK_2.ToString(),true))+
				(ParentFK_1 == null ? "" : ", \"ParentFKgteq\":" +  ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(),true))+
				(ParentFK_2 == null ? "" : ", \"ParentFKlteq\":" +  ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(),true))+
				(ActionBy_1 == null ? "" : ", \"ActionBygteq\":" +  ErpWeb.Services.MyCode.Utils.valNull(ActionBy_1.ToString(),true))+
				(ActionBy_2 == null ? "" : ", \"ActionBylteq\":" +  ErpWeb.Services.MyCode.Utils.valNull(ActionBy_2.ToString(),true))+
				(ActionRequired_1 == null ? "" : ", \"ActionRequiredlike%\":\"" +  ErpWeb.Services.MyCode.Utils.ReplaceQuote(ActionRequired_1) + "\"")+
				(ExpectedDuration_1 == null ? "" : ", \"ExpectedDurationgteq\":" +  ErpWeb.Services.MyCode.Utils.valNull(ExpectedDuration_1.ToString(),true))+
				(ExpectedDuration_2 == null ? "" : ", \"ExpectedDurationlteq\":" +  ErpWeb.Services.MyCode.Utils.valNull(ExpectedDuration_2.ToString(),true))+
				(DurationUnit_1 == null ? "" : ", \"DurationUnitgteq\":" +  ErpWeb.Services.MyCode.Utils.valNull(DurationUnit_1.ToString(),true))+
				(DurationUnit_2 == null ? "" : ", \"DurationUnitlteq\":" +  ErpWeb.Services.MyCode.Utils.valNull(DurationUnit_2.ToString(),true))+
				(SortOrder_1 == null ? "" : ", \"SortOrderlike%\":\"" +  ErpWeb.Services.MyCode.Utils.ReplaceQuote(SortOrder_1) + "\"")+
				(IsRequired_1 == null ? "" : ", \"IsRequired:\":" +  ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(),true)) + "}'";
        }
		#endif
    }
	#endregion Class PlotOwnerShipChangeProcessingAction_Search:
}
