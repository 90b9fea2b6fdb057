using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Defines query object for SentChat.
	/// </summary>
	public partial class SentChat_Search
	{
		public SentChat_Search()
		{
		}

		string _SysDataSP = "sp_Data";
		int? _EntryID_1;
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
		public int? EntryID_1
		{
			get { return _EntryID_1; }
			set { _EntryID_1 = value; }
		}

		int? _SenderFK_1;
		[Display(Name = "SenderFK")]
		[RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
		public int? SenderFK_1
		{
			get { return _SenderFK_1; }
			set { _SenderFK_1 = value; }
		}

		DateTime? _TimeSent_1;
		[Display(Name = "TimeSent")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? TimeSent_1
		{
			get { return _TimeSent_1; }
			set { _TimeSent_1 = value; }
		}

		string _ChatMessage_1;
		[Display(Name = "ChatMessage")]
		[MaxLength(4000)]
		public string ChatMessage_1
		{
			get { return _ChatMessage_1; }
			set { _ChatMessage_1 = value; }
		}

		int? _ParentFK_1;
		[Display(Name = "ParentFK")]
		[RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
		public int? ParentFK_1
		{
			get { return _ParentFK_1; }
			set { _ParentFK_1 = value; }
		}

		bool? _IsBroadcast_1;
		[Display(Name = "IsBroadcast")]
		public bool? IsBroadcast_1
		{
			get { return _IsBroadcast_1; }
			set { _IsBroadcast_1 = value; }
		}

		int? _EntryID_2;
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2
		{
			get { return _EntryID_2; }
			set { _EntryID_2 = value; }
		}

		int? _SenderFK_2;
		[Display(Name = "SenderFK")]
		[RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "SenderFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? SenderFK_2
		{
			get { return _SenderFK_2; }
			set { _SenderFK_2 = value; }
		}

		DateTime? _TimeSent_2;
		[Display(Name = "TimeSent")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "TimeSent_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? TimeSent_2
		{
			get { return _TimeSent_2; }
			set { _TimeSent_2 = value; }
		}

		string _ChatMessage_2;
		[Display(Name = "ChatMessage")]
		[MaxLength(4000)]
		public string ChatMessage_2
		{
			get { return _ChatMessage_2; }
			set { _ChatMessage_2 = value; }
		}

		int? _ParentFK_2;
		[Display(Name = "ParentFK")]
		[RegularExpression("^\\d+$", ErrorMessage = @"Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ParentFK_2
		{
			get { return _ParentFK_2; }
			set { _ParentFK_2 = value; }
		}

		bool? _IsBroadcast_2;
		[Display(Name = "IsBroadcast")]
		public bool? IsBroadcast_2
		{
			get { return _IsBroadcast_2; }
			set { _IsBroadcast_2 = value; }
		}

		#if REPEAT // built in SentChat_Search.cs
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif


		public string Search()
		{
			return $@"exec {SysDataSP} 'SearchSentChat'
				, '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}'
				, '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}'"
				+ (!EntryID_1.HasValue ? "" : ",@AttributeID1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
				+ (!EntryID_2.HasValue ? "" : ",@AttributeID2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
				+ (!SenderFK_1.HasValue ? "" : ",@AttributeID3=" + MyCode.Utils.valNull(SenderFK_1.ToString(), true))
				+ (!SenderFK_2.HasValue ? "" : ",@AttributeID4=" + MyCode.Utils.valNull(SenderFK_2.ToString(), true))
				+ (!TimeSent_1.HasValue ? "" : ",@AttributeDate1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TimeSent_1)))
				+ (!TimeSent_2.HasValue ? "" : ",@AttributeDate2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TimeSent_2)))
				+ (!ParentFK_1.HasValue ? "" : ",@AttributeID9=" + MyCode.Utils.valNull(ParentFK_1.ToString(), true))
				+ (!ParentFK_2.HasValue ? "" : ",@AttributeID10=" + MyCode.Utils.valNull(ParentFK_2.ToString(), true))
				+ (!IsBroadcast_1.HasValue ? "" : ",@AttributeID11=" + MyCode.Utils.valNull(IsBroadcast_1.ToString(), true));
		}

	}
}
