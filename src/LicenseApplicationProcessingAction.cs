using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel;
using System.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbLicenseApplicationProcessingAction", Schema =  "dbo")]
	public partial class LicenseApplicationProcessingAction
	{
		static string S_ = "Api_Query_LicenseApplicationProcessingAction";

		public int EntryID { get; set; }
		public int ProcessingActionFK { get; set; }
		public int? ParentFK { get; set; }
		public int ActionBy { get; set; }
		public string ActionRequired { get; set; }
		public int ExpectedDuration { get; set; }
		public int DurationUnit { get; set; }
		public string SortOrder { get; set; }
		public bool IsRequired { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }

		public string _ModelName {
			get { return "LicenseApplicationProcessingAction"; }
		}

		public string _TableName {
			get { return "tbLicenseApplicationProcessingAction"; }
		}

		public string _SelectSQL {
			get { return "SELECT EntryID,ProcessingActionFK,ParentFK,ActionBy,ActionRequired,ExpectedDuration,DurationUnit,SortOrder,IsRequired,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef FROM [" + _TableName + "]"; }
		}

		/// <summary>Override ToString to produce a jSON string of the entity</summary>
		/// Produces Parameter Array for Query string in aJax call
		/// <returns>Returns a jSON string, using colon and comma, in double quotes, with pointy brackets for overrides</returns> 
		/// EntityName {Column1:FieldValue1,Column2:FieldValue2,Column3:FieldValue3, . . . }
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("=false","=0").Replace("=true","=1").Replace("?","");
		}

		/// <summary>Converts this to a json string optionally including parents</summary>
		/// EntityName {Column1:{<Description - Expand column1 foreign key to another jSon string>},Column2:FieldValue2,Column3:FieldValue3, . . . }
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("=false","=0").Replace("=true","=1").Replace("=","%22:%22").Replace("&","%22,%22").Replace("%22%22","%22");
		}

		/// <summary>Converts this to a Url Parameter string</summary>
		/// &Column1=FieldValue1&Column2=FieldValue2&Column3=FieldValue3
		public string ToStringUrlParameters(bool withParents = false)
		{
			return
				"?"
				+ (EntryID < 1 	? "EntryID=" : "EntryID=" + EntryID.ToString()+"") 
				+ (ProcessingActionFK < 1 	? "" : !withParents ? "&ProcessingActionFK=" + ProcessingActionFK.ToString()+"" : "&ProcessingActionFK=" + ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "")
				+ (!ParentFK.HasValue 	? "" : !withParents ? "&ParentFK=" + ParentFK.ToString()+"" : "&ParentFK=" + LicenseApplicationProcessingActionParentFK.ToStringUrlParameters(withParents) + "")
				+ (ActionBy < 1 	? "" : !withParents ? "&ActionBy=" + ActionBy.ToString()+"" : "&ActionBy=" + DepartmentActionBy.ToStringUrlParameters(withParents) + "")
				+ (string.IsNullOrEmpty(ActionRequired) 	? "&ActionRequired=" : "&ActionRequired=" + ActionRequired + "")
				+ (ExpectedDuration < 1 	? "&ExpectedDuration=" : "&ExpectedDuration=" + ExpectedDuration.ToString()+"")
				+ (DurationUnit < 1 	? "" : !withParents ? "&DurationUnit=" + DurationUnit.ToString()+"" : "&DurationUnit=" + FrequencyDurationUnit.ToStringUrlParameters(withParents) + "")
				+ (string.IsNullOrEmpty(SortOrder) 	? "&SortOrder=" : "&SortOrder=" + SortOrder + "")
				+ "&IsRequired=" 		+ IsRequired
				+ (!CreatedBy.HasValue 	? "&CreatedBy=" : "&CreatedBy=" + CreatedBy+"")
				+ (!CreatedOn.HasValue 	? "&CreatedOn=" : "&CreatedOn=" + CreatedOn+"")
				+ (!UpdatedBy.HasValue 	? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy+"")
				+ (!UpdatedOn.HasValue 	? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn+"")
				+ "&IsDeleted=" 		+ IsDeleted
				+ "&SysRowVersion=" 			+ SysRowVersion
				+ ( string.IsNullOrEmpty(SysRef)  ? "&SysRef=" : "&SysRef=" + SysRef + "");
		}

		/// <summary>Converts to a url parameters.</summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?","").Replace("&","");
		}
		/// <summary>Accessor for child items LicenseApplicationProcessingActionFK in LicenseApplicationProcessingActionFK</summary>
		/// <returns>Returns a list of LicenseApplicationProcessingActionFK related to 'this' by LicenseApplicationProcessingActionFK</returns> 
		public virtual  async System.Threading.Tasks.Task<ICollection<LicenseApplicationProcessing>> LicenseApplicationProcessingLicenseApplicationProcessingActionFKs(string sqlFilter = "")
		{
			var result = await DTO.LicenseApplicationProcessing("SELECT * FROM LicenseApplicationProcessing WHERE LicenseApplicationProcessingActionFK = " + EntryID.ToString() + "\n" + sqlFilter);
			return (from data in result orderby data.LicenseApplicationProcessingActionFK select data).ToList();
		}
		/// <summary>Accessor for child items LicenseApplicationProcessingActionParentFK in LicenseApplicationProcessingActionParentFK</summary>
		/// <returns>Returns a list of LicenseApplicationProcessingActionParentFK related to 'this' by LicenseApplicationProcessingActionParentFK</returns> 
		public virtual  async System.Threading.Tasks.Task<ICollection<LicenseApplicationProcessingAction>> LicenseApplicationProcessingActionParentFKs(string sqlFilter = "")
		{
			var result = DTO.LicenseApplicationProcessingAction_X("SELECT * FROM tbLicenseApplicationProcessingAction WHERE " + nameof(ParentFK) + " = " + EntryID.ToString() + "\n" + sqlFilter);
			return (from data in result orderby data.SortOrder select data).ToList();
		}

		ProcessingAction extended_ProcessingActionProcessingActionFK;
		/// <summary>Accessor for parent item ProcessingActionFK ProcessingActionProcessingActionFK</summary>
		/// <returns>Returns the parent related to 'this' by ProcessingActionFK ProcessingActionProcessingActionFK</returns> 
		[ForeignKey("ProcessingActionFK")]
		[InverseProperty("LicenseApplicationProcessingActionProcessingActionFKs")]
		public virtual ProcessingAction ProcessingActionProcessingActionFK
		{
			get
			{
				if (ProcessingActionFK < 1)
					return null;
				if (extended_ProcessingActionProcessingActionFK == null)
					extended_ProcessingActionProcessingActionFK = DTO.ProcessingAction_X("SELECT * FROM tbProcessingAction WHERE EntryID = " + ProcessingActionFK.ToString()).FirstOrDefault();
				return extended_ProcessingActionProcessingActionFK;
			}
		}

		LicenseApplicationProcessingAction extended_LicenseApplicationProcessingActionParentFK;
		/// <summary>Accessor for parent item LicenseApplicationProcessingActionParentFK ParentFK</summary>
		/// <returns>Returns the parent related to 'this' by ParentFK LicenseApplicationProcessingActionParentFK</returns> 
		[ForeignKey("ParentFK")]
		[InverseProperty("LicenseApplicationProcessingActionParentFKs")]
		public virtual LicenseApplicationProcessingAction LicenseApplicationProcessingActionParentFK
		{
			get
			{
				if (ParentFK == null)
					return null;
				if (extended_LicenseApplicationProcessingActionParentFK == null)
					extended_LicenseApplicationProcessingActionParentFK = DTO.LicenseApplicationProcessingAction_X("SELECT * FROM tbLicenseApplicationProcessingAction WHERE EntryID = " + ParentFK.ToString()).FirstOrDefault();
				return extended_LicenseApplicationProcessingActionParentFK;
			}
		}

		Department extended_DepartmentActionBy;
		/// <summary>Accessor for parent item ActionBy DepartmentActionBy</summary>
		/// <returns>Returns the parent related to 'this' by ActionBy DepartmentActionBy</returns> 
		[ForeignKey("ActionBy")]
		[InverseProperty("LicenseApplicationProcessingActionActionBys")]
		public virtual Department DepartmentActionBy
		{
			get
			{
				if (ActionBy < 1)
					return null;
				if (extended_DepartmentActionBy == null)
					extended_DepartmentActionBy = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + ActionBy.ToString()).FirstOrDefault();
				return extended_DepartmentActionBy;
			}
		}

		Frequency extended_FrequencyDurationUnit;
		/// <summary>Accessor for parent item DurationUnit FrequencyDurationUnit</summary>
		/// <returns>Returns the parent related to 'this' by DurationUnit FrequencyDurationUnit</returns> 
		[ForeignKey("DurationUnit")]
		[InverseProperty("LicenseApplicationProcessingActionDurationUnits")]
		public virtual Frequency FrequencyDurationUnit
		{
			get
			{
				if (DurationUnit < 1)
					return null;
				if (extended_FrequencyDurationUnit == null)
					extended_FrequencyDurationUnit = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + DurationUnit.ToString()).FirstOrDefault();
				return extended_FrequencyDurationUnit;
			}
		}

		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "[sp_Query] '" + SysDataSP 
			+ "', '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) 
			+ "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) 
			+ "', " + MyCode.Utils.valNull(search) 
			+ ", " +  pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
			+ ", " +  pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return "[sp_Query] '" + SysDataSP 
			+ "', '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) 
			+ "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) 
			+ "', " + MyCode.Utils.valNull(search) 
			+ ", 0, 1,"  +  id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowLast(int id, string search = "")
		{
			return "[sp_Query] '" + SysDataSP 
			+ "', '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) 
			+ "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) 
			+ "', " + MyCode.Utils.valNull(search) 
			+ ", 0, -1,"  +  id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "[sp_Query] '" + SysDataSP 
			+ "', '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) 
			+ "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) 
			+ "', " + MyCode.Utils.valNull(search) 
			+ ", 0, -2,"  +  id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
 
		public static string RowNext(int id, string search = "")
		{
			return "[sp_Query] '" + SysDataSP 
			+ "', '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) 
			+ "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) 
			+ "', " + MyCode.Utils.valNull(search) 
			+ ", 0, +2,"  +  id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
		// Columns read by BusinessLogic.LegalProceeding-LicenseApplicationOfficers.cs that no file declared.
		public int OfficerFK { get; set; }
		public DateTime EntryDateTime { get; set; }
		public string ActionDescription { get; set; }
	}

	public partial class LicenseApplicationProcessingAction_Search
	{
		string S_ = "Api_Query_LicenseApplicationProcessingAction";

		#if REPEAT // built in LicenseApplicationProcessingAction_Search.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		#endif

		#if REPEAT // built in LicenseApplicationProcessingAction_Search.cs
		public int? ProcessingActionFK_1 { get; set; }
		public int? ProcessingActionFK_2 { get; set; }
		#endif

		#if REPEAT // built in LicenseApplicationProcessingAction_Search.cs
		public int? ParentFK_1 { get; set; }
		public int? ParentFK_2 { get; set; }
		#endif

		#if REPEAT // built in LicenseApplicationProcessingAction_Search.cs
		public int? ActionBy_1 { get; set; }
		public int? ActionBy_2 { get; set; }
		#endif

		#if REPEAT // built in LicenseApplicationProcessingAction_Search.cs
		public string ActionRequired_1 { get; set; }
		#endif

		#if REPEAT // built in LicenseApplicationProcessingAction_Search.cs
		public int? ExpectedDuration_1 { get; set; }
		public int? ExpectedDuration_2 { get; set; }
		#endif

		#if REPEAT // built in LicenseApplicationProcessingAction_Search.cs
		public int? DurationUnit_1 { get; set; }
		public int? DurationUnit_2 { get; set; }
		#endif

		#if REPEAT // built in LicenseApplicationProcessingAction_Search.cs
		public string SortOrder_1 { get; set; }
		#endif

		#if REPEAT // built in LicenseApplicationProcessingAction_Search.cs
		public bool? IsRequired_1 { get; set; }
		#endif
		public LicenseApplicationProcessingAction_Search()
		{}
		public string Search()
		{
			return "[sp_Query] '" + SysDataSP 
			+ "', '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) 
			+ "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) 
			+ "', '"
			+ (!EntryID_1.HasValue 					? "" : "&EntryID_1="+ MyCode.Utils.valNull(EntryID_1.ToString(), true))
			+ (!EntryID_2.HasValue 					? "" : "&EntryID_2="+ MyCode.Utils.valNull(EntryID_2.ToString(), true))
			+ (!ProcessingActionFK_1.HasValue 					? "" : "&ProcessingActionFK_1="+ MyCode.Utils.valNull(ProcessingActionFK_1.ToString(), true))
			+ (!ProcessingActionFK_2.HasValue 					? "" : "&ProcessingActionFK_2="+ MyCode.Utils.valNull(ProcessingActionFK_2.ToString(), true))
			+ (!ParentFK_1.HasValue 					? "" : "&ParentFK_1="+ MyCode.Utils.valNull(ParentFK_1.ToString(), true))
			+ (!ParentFK_2.HasValue 					? "" : "&ParentFK_2="+ MyCode.Utils.valNull(ParentFK_2.ToString(), true))
			+ (!ActionBy_1.HasValue 					? "" : "&ActionBy_1="+ MyCode.Utils.valNull(ActionBy_1.ToString(), true))
			+ (!ActionBy_2.HasValue 					? "" : "&ActionBy_2="+ MyCode.Utils.valNull(ActionBy_2.ToString(), true))
			+ (ActionRequired_1 == null 					? "" : "&ActionRequired_1="+ MyCode.Utils.valNull(ActionRequired_1, false).Replace("'", "''"))
			+ (!ExpectedDuration_1.HasValue 					? "" : "&ExpectedDuration_1="+ MyCode.Utils.valNull(ExpectedDuration_1.ToString(), true))
			+ (!ExpectedDuration_2.HasValue 					? "" : "&ExpectedDuration_2="+ MyCode.Utils.valNull(ExpectedDuration_2.ToString(), true))
			+ (!DurationUnit_1.HasValue 					? "" : "&DurationUnit_1="+ MyCode.Utils.valNull(DurationUnit_1.ToString(), true))
			+ (!DurationUnit_2.HasValue 					? "" : "&DurationUnit_2="+ MyCode.Utils.valNull(DurationUnit_2.ToString(), true))
			+ (SortOrder_1 == null 					? "" : "&SortOrder_1="+ MyCode.Utils.valNull(SortOrder_1, false).Replace("'", "''"))
			+ (!IsRequired_1.HasValue 					? "" : "&IsRequired_1="+ MyCode.Utils.valNull(IsRequired_1.ToString(), true))
			+ "'";
		}
	}
}
