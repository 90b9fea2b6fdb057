using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	[Table("tbScheduledTaskHistory", Schema = "dbo")]
	public partial class ScheduledTaskHistory {
		#region Constructor
		public ScheduledTaskHistory() {
			}
		#endregion
		#region Model
		private int _EntryID;
		private int _ScheduledTaskFK;
		private DateTime _Execdate;
		private bool _IsCompletedOk;
		private string _ErrorMessage;
		private int? _CreatedBy;
		private DateTime? _CreatedOn;
		private int? _UpdatedBy;
		private DateTime? _UpdatedOn;
		private bool _IsDeleted;
		private long _SysRowVersion;
		private string _SysRef;

		#if REPEAT // built in Models7_ScheduledTask_ScheduledTaskHistory.cs
		public static string SysDataSP { private get; set; } = "app_Data_ScheduledTaskHistory";
		#endif

		//Primary Key and Link to self
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]
		public int EntryID { get=> _EntryID; set=> _EntryID=value; }

		//Link to parent: ScheduledTask
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		[ForeignKey("ScheduledTaskScheduledTaskFK")]
		[Display(Name = "Scheduled Task")]
		public int ScheduledTaskFK { get => _ScheduledTaskFK; set=> _ScheduledTaskFK=value; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Required]
		[Display(Name = "Execdate")]
		public DateTime Execdate { get => _Execdate; set=> _Execdate=value; }

		[Required]
		[Display(Name = "Completed Ok?")]
		public bool IsCompletedOk { get => _IsCompletedOk; set=> _IsCompletedOk=value; }

		//Multiline entry
		[DataType(DataType.MultilineText)]
		[MaxLength(200)]
		[Display(Name = "Error Message")]
		public string ErrorMessage { get => _ErrorMessage; set=> _ErrorMessage=value; }

		//Standard Columns
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get => _CreatedBy; set=> _CreatedBy=value; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get => _CreatedOn; set=> _CreatedOn=value; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get => _UpdatedBy; set=> _UpdatedBy=value; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get => _UpdatedOn; set=> _UpdatedOn=value; }

		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get => _IsDeleted; set=> _IsDeleted=value; }

		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get => _SysRowVersion; set=> _SysRowVersion=value; }

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get => _SysRef; set=> _SysRef=value; }
		// To Model Members
		#if REPEAT // built in Models7_ScheduledTask_ScheduledTaskHistory.cs
		public string _ModelName { get => "ScheduledTaskHistory"; }
		public string _TableName { get => "tbScheduledTaskHistory"; }
		public string _SelectSQL { get => "SELECT * FROM [dbo].[tbScheduledTaskHistory] WHERE EntryID="; }
		#endif

	
	// ToString
	#if REPEAT // built in Models7_ScheduledTask_ScheduledTaskHistory.cs
	public override string ToString() {
		return this.ToStringUrlParameters(false).Replace("&", "<br>").Replace("=", ": ").Replace("?", "");
		}
	#endif
		// ToStringJson
		#if REPEAT // built in Models7_ScheduledTask_ScheduledTaskHistory.cs
		public string ToStringJson(bool withParents = true) {
				return this.ToStringUrlParameters(withParents).Replace("&", "<br>").Replace("=", ": ").Replace("\"", "“").Replace("/","qslashq").Replace("\\", "qbslashq");
			}
		#endif
		// ToStringUrlParameters
		// This is used to generate urls parameters. This is useful when debugging, since
		// this string can be used directly into the controller function from the browser
		// It is also used when generating Foreign Key urls, which is one level up
		#if REPEAT // built in Models7_ScheduledTask_ScheduledTaskHistory.cs
		public string ToStringUrlParameters(bool withParents = false) {
			string txt = "?" 
			+ ((EntryID<1) ? "" : ("&EntryID="+EntryID.ToString()+"" ))
			+ ((ScheduledTaskFK<1 ) ? "" : (withParents ? "&ScheduledTask="+ScheduledTaskScheduledTaskFK.ToStringUrlParameters(withParents) +"" : "&ScheduledTaskFK="+ScheduledTaskFK.ToString()+"") )
			+ "&Execdate="+Execdate
			+ "&IsCompletedOk="+IsCompletedOk+""
			+ (string.IsNullOrEmpty(ErrorMessage) ? "" : "&ErrorMessage="+ErrorMessage+"") 
			+ (!CreatedBy.HasValue ? "" : "&CreatedBy="+CreatedBy.ToString()+"")
			+ (!CreatedOn.HasValue ? "" : "&CreatedOn="+CreatedOn.ToString()+"")
			+ (!UpdatedBy.HasValue ? "" : "&UpdatedBy="+UpdatedBy.ToString()+"")
			+ (!UpdatedOn.HasValue ? "" : "&UpdatedOn="+UpdatedOn.ToString()+"")
			+ "&IsDeleted="+IsDeleted+""
			+ "&SysRowVersion="+SysRowVersion+""
			+ (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef="+SysRef+"") 
			+ ""; 
			return txt;
			}
		#endif
		// ToStringUrl
		#if REPEAT // built in Models7_ScheduledTask_ScheduledTaskHistory.cs
		public string ToStringUrl() {
			return this.ToStringUrlParameters(false).Replace("?", "").Replace("+", "");
			}
		#endif
		private ScheduledTask _ScheduledTaskScheduledTaskFK;
		[ForeignKey("ScheduledTaskFK")]
		[InverseProperty("ScheduledTaskHistoryScheduledTaskFKs")]
		//Note: This is the navigation property for parent ScheduledTask
		public virtual ScheduledTask ScheduledTaskScheduledTaskFK {
			get {
				if (ScheduledTaskFK >= 1) {
					if (_ScheduledTaskScheduledTaskFK is null) {
						var url = "app_Data_ScheduledTask_X?search=EntryID=" + ScheduledTaskFK.ToString();
						_ScheduledTaskScheduledTaskFK = ErpWeb.Services.Models.DTO.ScheduledTask_X(url).FirstOrDefault();
						}
				return _ScheduledTaskScheduledTaskFK;
					} 
				else { return null; }
				}
			} 
	#endregion

	#region Default Read
		// Default Sql
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			var sql = @"EXEC ["+SysDataSP+'_'+
				@"ALL] "+
				@"@UserFK="+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +
				@",@SessionId="+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID)+
				@",@search="+Utils.valNull(search)+
				@",@pageNo="+pageNo.ToString(CultureInfo.InvariantCulture)+
				@",@pageSize="+pageSize.ToString(CultureInfo.InvariantCulture)+
				"";
			return sql;
			}

		// RowFirst
		public static string RowFirst(int id,string search="") {
			var sql = @"EXEC ["+SysDataSP+'_'+
				@"FIRST] "+
				@"@UserFK="+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +
				@",@SessionId="+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID)+
				@",@search="+Utils.valNull(search)+
				@",@id="+id.ToString(CultureInfo.InvariantCulture)+
				"";
			return sql;
			}
		// RowLast
		public static string RowLast(int id,string search="") {
			var sql = @"EXEC ["+SysDataSP+'_'+
				@"LAST] "+
				@"@UserFK="+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +
				@",@SessionId="+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID)+
				@",@search="+Utils.valNull(search)+
				@",@EntryID="+id.ToString(CultureInfo.InvariantCulture)+
				"";
			return sql;
			}
		// RowPrevious
		public static string RowPrevious(int id,string search="") {
			var sql = @"EXEC ["+SysDataSP+'_'+
				@"PREVIOUS] "+
				@"@UserFK="+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +
				@",@SessionId="+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID)+
				@",@search="+Utils.valNull(search)+
				@",@EntryID="+id.ToString(CultureInfo.InvariantCulture)+
				"";
			return sql;
			}
		// RowNext
		public static string RowNext(int id,string search="") {
			var sql = @"EXEC ["+SysDataSP+'_'+
				@"NEXT] "+
				@"@UserFK="+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +
				@",@SessionId="+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID)+
				@",@search="+Utils.valNull(search)+
				@",@EntryID="+id.ToString(CultureInfo.InvariantCulture)+
				"";
			return sql;
			}
#endregion

	#region Default Seach Model
	}
	public partial class ScheduledTaskHistory_Search {
		#region Constructor
		#if REPEAT // built in Models7_ScheduledTask_ScheduledTaskHistory.cs
		public ScheduledTaskHistory_Search() { }
		#endif

		private int? _EntryID_1;
		private int? _ScheduledTaskFK_1;
		private DateTime? _Execdate_1;
		private bool? _IsCompletedOk_1;
		private string _ErrorMessage_1;
		private int? _EntryID_2;
		private int? _ScheduledTaskFK_2;
		private DateTime? _Execdate_2;
		private bool? _IsCompletedOk_2;
		private string _ErrorMessage_2;
		#endregion
		#if REPEAT // built in Models7_ScheduledTask_ScheduledTaskHistory.cs
		public string SysDataSP { private get; set; } = "app_Data_ScheduledTaskHistory";
		#endif
		#region Search Model
//Primary Key, StartEntryID & EndEntryID
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get => _EntryID_1; set=> _EntryID_1=value; }

//Link to parent: ScheduledTask
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ScheduledTaskFK")]
		public int? ScheduledTaskFK_1 { get => _ScheduledTaskFK_1; set=> _ScheduledTaskFK_1=value; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Execdate")]
		public DateTime? Execdate_1 { get => _Execdate_1; set=> _Execdate_1=value; }

		[Display(Name = "IsCompletedOk")]
		public bool? IsCompletedOk_1 { get => _IsCompletedOk_1; set=> _IsCompletedOk_1=value; }

		[MaxLength(200)]
		[Display(Name = "ErrorMessage")]
		public string ErrorMessage_1 { get => _ErrorMessage_1; set => _ErrorMessage_1 = value; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get => _EntryID_2; set=> _EntryID_2=value; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ScheduledTaskFK")]
		[GenericCompare(CompareToPropertyName = "ScheduledTaskFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? ScheduledTaskFK_2 { get => _ScheduledTaskFK_2; set=> _ScheduledTaskFK_2=value; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Execdate")]
		[GenericCompare(CompareToPropertyName = "Execdate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? Execdate_2 { get => _Execdate_2; set=> _Execdate_2=value; }

		[Display(Name = "IsCompletedOk")]
		public bool? IsCompletedOk_2 { get => _IsCompletedOk_2; set=> _IsCompletedOk_2=value; }

		[MaxLength(200)]
		[Display(Name = "ErrorMessage")]
		public string ErrorMessage_2 { get => _ErrorMessage_2; set=> _ErrorMessage_2=value; }
		#endregion
		#region Search URL
		// Search
		public string Search() {
			var sqls = 
				@"EXEC ["+SysDataSP+'_'+
				@"ALL] "+
				@"@UserFK="+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +
				@",@SessionId="+ Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID)+
				(!EntryID_1.HasValue ? "" : "&EntryID="+Utils.valNull(EntryID_1.ToString(), true)+"") +
				(!EntryID_2.HasValue ? "" : "&EntryID_2="+Utils.valNull(EntryID_2.ToString(), true)+"") +
				(!ScheduledTaskFK_1.HasValue ? "" : "&ScheduledTaskFK="+Utils.valNull(ScheduledTaskFK_1.ToString(), true)) +
				(!ScheduledTaskFK_2.HasValue ? "" : "&ScheduledTaskFK_2="+Utils.valNull(ScheduledTaskFK_2.ToString(), true)) +
				(!Execdate_1.HasValue ? "" : "&Execdate="+Utils.valNull(Utils.ToDateString(Execdate_1))) +
				(!Execdate_2.HasValue ? "" : "&Execdate_2="+Utils.valNull(Utils.ToDateString(Execdate_2))) +
				(!IsCompletedOk_1.HasValue ? "" : "&IsCompletedOk="+Utils.valNull(IsCompletedOk_1.ToString(), true)) +
				(ErrorMessage_1 is null ? "" : "&ErrorMessage=" + Utils.valNull(ErrorMessage_1,false))
				;

			return sqls;
			}
		#endregion
		}
		#endregion
		}
