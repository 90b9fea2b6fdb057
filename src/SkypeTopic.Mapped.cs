using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
	[Table("tbSkypeTopic", Schema="dbo")]
	public partial class SkypeTopic
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int EntryID_BackingField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string TopicName_BackingField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int StartedBy_BackingField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime DateStarted_BackingField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int ConversationsID_BackingField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool IsExternal_BackingField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> CreatedBy_BackingField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<DateTime> CreatedOn_BackingField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> UpdatedBy_BackingField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<DateTime> UpdatedOn_BackingField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool IsDeleted_BackingField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long SysRowVersion_BackingField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string SysRef_BackingField;
		private SkypeUser SkypeUserStartedBy_NavigationField;
		public SkypeTopic()
		{
		}
		
		private static string SysDataSP_FieldValue = global::A.OTWB.B(592938);
		
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]
		public int EntryID
		{
			get => EntryID_BackingField;
			set => EntryID_BackingField = value;
		}
		
		[Display(Name="Topic Name")]
		[DataType(DataType.MultilineText)]
		[MaxLength(250)]
		[Required]
		public string TopicName
		{
			get => TopicName_BackingField;
			set => TopicName_BackingField = value;
		}
		
		[Display(Name="Started By")]
		[Required]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[ForeignKey("SkypeUserStartedBy")]
		public int StartedBy
		{
			get => StartedBy_BackingField;
			set => StartedBy_BackingField = value;
		}
		
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
		[Display(Name="Date Started")]
		[Required]
		public DateTime DateStarted
		{
			get => DateStarted_BackingField;
			set => DateStarted_BackingField = value;
		}
		
		[Display(Name="Conversations ID")]
		[Required]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int ConversationsID
		{
			get => ConversationsID_BackingField;
			set => ConversationsID_BackingField = value;
		}
		
		[Required]
		[Display(Name="External?")]
		public bool IsExternal
		{
			get => IsExternal_BackingField;
			set => IsExternal_BackingField = value;
		}
		
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="Created By")]
		public Nullable<int> CreatedBy
		{
			get => CreatedBy_BackingField;
			set => CreatedBy_BackingField = value;
		}
		
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
		[Display(Name="Created On")]
		public Nullable<DateTime> CreatedOn
		{
			get => CreatedOn_BackingField;
			set => CreatedOn_BackingField = value;
		}
		
		[Display(Name="Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public Nullable<int> UpdatedBy
		{
			get => UpdatedBy_BackingField;
			set => UpdatedBy_BackingField = value;
		}
		
		[Display(Name="Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public Nullable<DateTime> UpdatedOn
		{
			get => UpdatedOn_BackingField;
			set => UpdatedOn_BackingField = value;
		}
		
		[Required]
		[Display(Name="Deleted?")]
		public bool IsDeleted
		{
			get => IsDeleted_BackingField;
			set => IsDeleted_BackingField = value;
		}
		
		[HiddenInput]
		[Display(Name="Sys Row Version")]
		public long SysRowVersion
		{
			get => SysRowVersion_BackingField;
			set => SysRowVersion_BackingField = value;
		}
		
		[Display(Name="Sys Ref")]
		[MaxLength(150)]
		public string SysRef
		{
			get => SysRef_BackingField;
			set => SysRef_BackingField = value;
		}
		public string _ModelName
		{
			get
			{
				return global::A.OTWB.B(592656);
			}
		}
		
		public string _TableName
		{
			get
			{
				return global::A.OTWB.B(592677);
			}
		}
		
		public string _SelectSQL
		{
			get
			{
				return global::A.OTWB.B(592702);
			}
		}
		#if REPEAT // built in SkypeTopic.cs
		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), "");
		}
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			return global::A.OTWB.B(8419) + ((EntryID < 1 == true ? global::A.OTWB.B(15109) : global::A.OTWB.B(15084) + EntryID.ToString() + global::A.OTWB.B(6461))) + ((string.IsNullOrEmpty(TopicName) == true ? global::A.OTWB.B(357366) : global::A.OTWB.B(357337) + TopicName + global::A.OTWB.B(6461))) + ((StartedBy >= 1 == true ? ((withParents == false ? global::A.OTWB.B(592765) + StartedBy.ToString() + global::A.OTWB.B(6461) : global::A.OTWB.B(592794) + SkypeUserStartedBy.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607))) : "")) + global::A.OTWB.B(177704) + DateStarted.ToString() + global::A.OTWB.B(6461) + ((ConversationsID < 1 == true ? global::A.OTWB.B(592864) : global::A.OTWB.B(592823) + ConversationsID.ToString() + global::A.OTWB.B(6461))) + global::A.OTWB.B(592907) + IsExternal.ToString() + global::A.OTWB.B(6461) + ((!CreatedBy.HasValue == true ? global::A.OTWB.B(15897) : global::A.OTWB.B(15868) + CreatedBy.ToString() + global::A.OTWB.B(6461))) + ((!CreatedOn.HasValue == true ? global::A.OTWB.B(15957) : global::A.OTWB.B(15928) + CreatedOn.ToString() + global::A.OTWB.B(6461))) + ((!UpdatedBy.HasValue == true ? global::A.OTWB.B(16017) : global::A.OTWB.B(15988) + UpdatedBy.ToString() + global::A.OTWB.B(6461))) + ((!UpdatedOn.HasValue == true ? global::A.OTWB.B(16077) : global::A.OTWB.B(16048) + UpdatedOn.ToString() + global::A.OTWB.B(6461))) + global::A.OTWB.B(16108) + IsDeleted.ToString() + global::A.OTWB.B(16137) + SysRowVersion.ToString() + global::A.OTWB.B(6461) + ((string.IsNullOrEmpty(SysRef) == true ? global::A.OTWB.B(16199) : global::A.OTWB.B(16176) + SysRef + global::A.OTWB.B(6461))) + global::A.OTWB.B(16224);
		}
		#endif

		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), "");
		}
		public virtual async Task<ICollection<SkypeMessage>> SkypeMessageSkypeTopicFKs(string sqlFilter = "")
		{
			string str = this.EntryID == 0 ? "" : global::A.OTWB.B(234757) + this.EntryID.ToString();
			if ((sqlFilter != null) && sqlFilter.Trim().Length > 0)
			{
				str = str + global::A.OTWB.B(3375) + (sqlFilter.StartsWith(global::A.OTWB.B(5710)) == true ? (sqlFilter.ToLower().Trim().StartsWith(global::A.OTWB.B(4944)) == true ? sqlFilter.Trim().Substring(6) : sqlFilter) : (sqlFilter.ToLower().Trim().StartsWith(global::A.OTWB.B(4944)) == true ? sqlFilter.Trim().Substring(6) : sqlFilter));
			}
			List<SkypeMessage> _result;
			if (this.EntryID > 0)
			{
				_result = await Task.Run(new Func<List<SkypeMessage>>(() => DTO.SkypeMessage_X(str)).RetryIfExceptionAsync(1000, 5));
			}
			else
			{
				_result = new List<SkypeMessage>();
			}
			List<SkypeMessage> _result2 = _result;
			return _result2;
		}
		
		public virtual async Task<ICollection<SkypeParticipants>> SkypeParticipantsSkypeTopicFKs(string sqlFilter = "")
		{
			string str = this.EntryID == 0 ? "" : global::A.OTWB.B(234777) + this.EntryID.ToString();
			if ((sqlFilter != null) && sqlFilter.Trim().Length > 0)
			{
				str = str + global::A.OTWB.B(3375) + (sqlFilter.StartsWith(global::A.OTWB.B(5710)) == true ? (sqlFilter.ToLower().Trim().StartsWith(global::A.OTWB.B(4944)) == true ? sqlFilter.Trim().Substring(6) : sqlFilter) : (sqlFilter.ToLower().Trim().StartsWith(global::A.OTWB.B(4944)) == true ? sqlFilter.Trim().Substring(6) : sqlFilter));
			}
			List<SkypeParticipants> _result;
			if (this.EntryID > 0)
			{
				_result = await Task.Run(new Func<List<SkypeParticipants>>(() => DTO.SkypeParticipants_X(str)).RetryIfExceptionAsync(1000, 5));
			}
			else
			{
				_result = new List<SkypeParticipants>();
			}
			List<SkypeParticipants> _result2 = _result;
			return _result2;
		}
		[InverseProperty("SkypeTopicStartedBys")]
		[ForeignKey("StartedBy")]
		public virtual SkypeUser SkypeUserStartedBy
		{
			get
			{
				SkypeUser skypeUser;
				if (StartedBy >= 1)
				{
					skypeUser = SkypeUserStartedBy_NavigationField ?? (SkypeUserStartedBy_NavigationField = DTO.SkypeUser_X(global::A.OTWB.B(591780) + StartedBy.ToString())[(0)]);
				}
				else
				{
					skypeUser = null;
				}
				return skypeUser;
			}
		}
		public static string SysDataSP
		{
			private get
			{
				return SysDataSP_FieldValue;
			}
			set
			{
				SysDataSP_FieldValue = value;
			}
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class SkypeTopic_Search
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> EntryID_1_BackingField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string TopicName_1_BackingField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> StartedBy_1_BackingField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<DateTime> DateStarted_1_BackingField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> ConversationsID_1_BackingField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<bool> IsExternal_1_BackingField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> EntryID_2_BackingField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string TopicName_2_BackingField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> StartedBy_2_BackingField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<DateTime> DateStarted_2_BackingField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> ConversationsID_2_BackingField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<bool> IsExternal_2_BackingField;
		private string SysDataSP_FieldValue = global::A.OTWB.B(592938);
		public SkypeTopic_Search()
		{
		}

		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="EntryID")]
		public Nullable<int> EntryID_1
		{
			get => EntryID_1_BackingField;
			set => EntryID_1_BackingField = value;
		}
		
		[Display(Name="TopicName")]
		[MaxLength(250)]
		public string TopicName_1
		{
			get => TopicName_1_BackingField;
			set => TopicName_1_BackingField = value;
		}
		
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="StartedBy")]
		public Nullable<int> StartedBy_1
		{
			get => StartedBy_1_BackingField;
			set => StartedBy_1_BackingField = value;
		}
		
		[DataType(DataType.Date)]
		[Display(Name="DateStarted")]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public Nullable<DateTime> DateStarted_1
		{
			get => DateStarted_1_BackingField;
			set => DateStarted_1_BackingField = value;
		}
		
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="ConversationsID")]
		public Nullable<int> ConversationsID_1
		{
			get => ConversationsID_1_BackingField;
			set => ConversationsID_1_BackingField = value;
		}
		
		[Display(Name="IsExternal")]
		public Nullable<bool> IsExternal_1
		{
			get => IsExternal_1_BackingField;
			set => IsExternal_1_BackingField = value;
		}
		
		[Display(Name="EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(ErrorMessage="End value must be greater than or equal to start value", CompareToPropertyName="EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> EntryID_2
		{
			get => EntryID_2_BackingField;
			set => EntryID_2_BackingField = value;
		}
		
		[MaxLength(250)]
		[Display(Name="TopicName")]
		public string TopicName_2
		{
			get => TopicName_2_BackingField;
			set => TopicName_2_BackingField = value;
		}
		
		[GenericCompare(ErrorMessage="End value must be greater than or equal to start value", CompareToPropertyName="StartedBy_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="StartedBy")]
		public Nullable<int> StartedBy_2
		{
			get => StartedBy_2_BackingField;
			set => StartedBy_2_BackingField = value;
		}
		
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
		[GenericCompare(ErrorMessage="End value must be greater than or equal to start value", CompareToPropertyName="DateStarted_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name="DateStarted")]
		public Nullable<DateTime> DateStarted_2
		{
			get => DateStarted_2_BackingField;
			set => DateStarted_2_BackingField = value;
		}
		
		[Display(Name="ConversationsID")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(ErrorMessage="End value must be greater than or equal to start value", CompareToPropertyName="ConversationsID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> ConversationsID_2
		{
			get => ConversationsID_2_BackingField;
			set => ConversationsID_2_BackingField = value;
		}
		
		[Display(Name="IsExternal")]
		public Nullable<bool> IsExternal_2
		{
			get => IsExternal_2_BackingField;
			set => IsExternal_2_BackingField = value;
		}
		public string SysDataSP
		{
			private get
			{
				return SysDataSP_FieldValue;
			}
			set
			{
				SysDataSP_FieldValue = value;
			}
		}
		#if REPEAT // built in SkypeTopic_Search.cs
		public string Search()
		{
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + ((EntryID_1.HasValue == true ? global::A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")) + ((!EntryID_2.HasValue == true ? "" : global::A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))) + ((TopicName_1 == null == true ? "" : global::A.OTWB.B(357793) + ErpWeb.Services.MyCode.Utils.valNull(TopicName_1, false))) + ((!StartedBy_1.HasValue == true ? "" : global::A.OTWB.B(592971) + ErpWeb.Services.MyCode.Utils.valNull(StartedBy_1.ToString(), true))) + ((!StartedBy_2.HasValue == true ? "" : global::A.OTWB.B(593006) + ErpWeb.Services.MyCode.Utils.valNull(StartedBy_2.ToString(), true))) + ((!DateStarted_1.HasValue == true ? "" : global::A.OTWB.B(178282) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1)))) + ((!DateStarted_2.HasValue == true ? "" : global::A.OTWB.B(178321) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2)))) + ((!ConversationsID_1.HasValue == true ? "" : global::A.OTWB.B(593041) + ErpWeb.Services.MyCode.Utils.valNull(ConversationsID_1.ToString(), true))) + ((!ConversationsID_2.HasValue == true ? "" : global::A.OTWB.B(593088) + ErpWeb.Services.MyCode.Utils.valNull(ConversationsID_2.ToString(), true))) + ((!IsExternal_1.HasValue == true ? "" : global::A.OTWB.B(593135) + ErpWeb.Services.MyCode.Utils.valNull(IsExternal_1.ToString(), true)));
		}
		#endif
	}
}
