/*
 * Holds range criteria for searching online job items and turns them into one command string. Each
 * criterion has a start property ending in _1 and an end property ending in _2, each over its own
 * private backing field. Data-annotation attributes check the entered values, and GenericCompare
 * on every _2 property except Notes_2 requires it to be at least its _1 partner. Search reads the
 * procedure name from SysDataSP, two session values and each listed criterion that has a value,
 * joining them with text fragments that A.OTWB.B returns for numeric keys. The class-level Bind
 * attribute keeps the MVC model binder from setting SysDataSP from a request, so only code can
 * change it.
 */
using System;
using System.Linq;
using System.Web;
using A;
using ErpWeb.Services;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class OnlineJobItem_Search
	{
		/// <summary>
		/// Backing fields are hidden from debugger variable windows, so each criterion shows up
		/// there once, through its property.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _EntryID_1;
		/// <summary>
		/// Lower bound of the EntryID range. The digits-only pattern rejects a negative start such
		/// as -3, because the text of that value begins with a minus sign. Search adds this bound
		/// whenever it has a value, whether or not EntryID_2 is set.
		/// </summary>
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name="EntryID")]
		public Int32? EntryID_1
		{
			get
			{
				return _EntryID_1;
			}
			set
			{
				_EntryID_1 = value;
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _OnlineJobFK_1;
		/// <summary>
		/// Lower bound for OnlineJobFK. Like the other start properties it is a plain get/set over
		/// its field, with no check against the end value, since that check sits on the _2 side.
		/// </summary>
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name="OnlineJobFK")]
		public Int32? OnlineJobFK_1
		{
			get
			{
				return _OnlineJobFK_1;
			}
			set
			{
				_OnlineJobFK_1 = value;
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _WorkItemFK_1;
		/// <summary>
		/// Lower bound for WorkItemFK. Null leaves the criterion out of the command, while 0
		/// matches the pattern, counts as a value and is sent.
		/// </summary>
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name="WorkItemFK")]
		public Int32? WorkItemFK_1
		{
			get
			{
				return _WorkItemFK_1;
			}
			set
			{
				_WorkItemFK_1 = value;
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _ExpectedDurationHours_1;
		/// <summary>
		/// Lower bound on expected hours. As Int32? it holds whole hours only, and the digits-only
		/// pattern limits it to zero or more.
		/// </summary>
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name="ExpectedDurationHours")]
		public Int32? ExpectedDurationHours_1
		{
			get
			{
				return _ExpectedDurationHours_1;
			}
			set
			{
				_ExpectedDurationHours_1 = value;
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _ActualDurationHours_1;
		/// <summary>
		/// Lower bound on actual hours, paired with ActualDurationHours_2 in the same way as the
		/// expected-hours pair.
		/// </summary>
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name="ActualDurationHours")]
		public Int32? ActualDurationHours_1
		{
			get
			{
				return _ActualDurationHours_1;
			}
			set
			{
				_ActualDurationHours_1 = value;
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Notes_1;
		/// <summary>
		/// Search checks Notes_1 only for null, so any non-null value, even an empty string, adds
		/// its fragment. MaxLength(400) rejects longer text on validation. Unlike the numeric
		/// criteria, it is passed to valNull with false as the second argument.
		/// </summary>
		[System.ComponentModel.DataAnnotations.MaxLength(400)]
		[System.ComponentModel.DataAnnotations.Display(Name="Notes")]
		public string Notes_1
		{
			get
			{
				return _Notes_1;
			}
			set
			{
				_Notes_1 = value;
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _DateStarted_1;
		/// <summary>
		/// Start of the DateStarted range. DataType.Date marks a date-only input, and
		/// ApplyFormatInEditMode makes edit fields use the two-digit day, short month name and
		/// four-digit year pattern as well. Search does not use that pattern; it passes the value
		/// through Utils.ToDateString.
		/// </summary>
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.Display(Name="DateStarted")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? DateStarted_1
		{
			get
			{
				return _DateStarted_1;
			}
			set
			{
				_DateStarted_1 = value;
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _DateCompleted_1;
		/// <summary>
		/// Start of the DateCompleted range. It carries the same date attributes as DateStarted_1,
		/// listed in another order, which does not change their effect.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="DateCompleted")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? DateCompleted_1
		{
			get
			{
				return _DateCompleted_1;
			}
			set
			{
				_DateCompleted_1 = value;
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _ParentFK_1;
		/// <summary>
		/// Lower bound for ParentFK. The ParentFK pair is the last thing Search appends.
		/// </summary>
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name="ParentFK")]
		public Int32? ParentFK_1
		{
			get
			{
				return _ParentFK_1;
			}
			set
			{
				_ParentFK_1 = value;
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _EntryID_2;
		/// <summary>
		/// End of the EntryID range. GenericCompare names EntryID_1 as a string, so a start of 7
		/// with an end of 3 fails with the range message. If EntryID_1 is renamed, that string must
		/// be updated.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Int32? EntryID_2
		{
			get
			{
				return _EntryID_2;
			}
			set
			{
				_EntryID_2 = value;
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _OnlineJobFK_2;
		/// <summary>
		/// The attribute order differs from EntryID_2, but each attribute is checked on its own, so
		/// the order has no effect.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="OnlineJobFK")]
		[GenericCompare(CompareToPropertyName="OnlineJobFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public Int32? OnlineJobFK_2
		{
			get
			{
				return _OnlineJobFK_2;
			}
			set
			{
				_OnlineJobFK_2 = value;
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _WorkItemFK_2;
		/// <summary>
		/// End of the WorkItemFK range. With WorkItemFK_1 at 10 and this at 10, the
		/// GreaterThanOrEqual rule passes, so equal bounds are allowed.
		/// </summary>
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name="WorkItemFK")]
		[GenericCompare(CompareToPropertyName="WorkItemFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Int32? WorkItemFK_2
		{
			get
			{
				return _WorkItemFK_2;
			}
			set
			{
				_WorkItemFK_2 = value;
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _ExpectedDurationHours_2;
		/// <summary>
		/// End of the expected-hours range. Search appends it right after its start value, so the
		/// pair sits together in the command.
		/// </summary>
		[GenericCompare(CompareToPropertyName="ExpectedDurationHours_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name="ExpectedDurationHours")]
		public Int32? ExpectedDurationHours_2
		{
			get
			{
				return _ExpectedDurationHours_2;
			}
			set
			{
				_ExpectedDurationHours_2 = value;
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _ActualDurationHours_2;
		/// <summary>
		/// End of the actual-hours range, checked against ActualDurationHours_1 with the same
		/// GreaterThanOrEqual rule.
		/// </summary>
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name="ActualDurationHours")]
		[GenericCompare(CompareToPropertyName="ActualDurationHours_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Int32? ActualDurationHours_2
		{
			get
			{
				return _ActualDurationHours_2;
			}
			set
			{
				_ActualDurationHours_2 = value;
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Notes_2;
		/// <summary>
		/// Notes_2 has the same 400-character limit as Notes_1 and no GenericCompare attribute.
		/// </summary>
		[System.ComponentModel.DataAnnotations.MaxLength(400)]
		[System.ComponentModel.DataAnnotations.Display(Name="Notes")]
		public string Notes_2
		{
			get
			{
				return _Notes_2;
			}
			set
			{
				_Notes_2 = value;
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _DateStarted_2;
		/// <summary>
		/// End of the DateStarted range. GenericCompare applies GreaterThanOrEqual against
		/// DateStarted_1, so a start and end on the same day pass.
		/// </summary>
		[GenericCompare(CompareToPropertyName="DateStarted_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[System.ComponentModel.DataAnnotations.Display(Name="DateStarted")]
		public DateTime? DateStarted_2
		{
			get
			{
				return _DateStarted_2;
			}
			set
			{
				_DateStarted_2 = value;
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _DateCompleted_2;
		/// <summary>
		/// End of the DateCompleted range, with the same date display format as its start.
		/// </summary>
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[GenericCompare(CompareToPropertyName="DateCompleted_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[System.ComponentModel.DataAnnotations.Display(Name="DateCompleted")]
		public DateTime? DateCompleted_2
		{
			get
			{
				return _DateCompleted_2;
			}
			set
			{
				_DateCompleted_2 = value;
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _ParentFK_2;
		/// <summary>
		/// End of the ParentFK range, checked against ParentFK_1.
		/// </summary>
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="ParentFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.Display(Name="ParentFK")]
		public Int32? ParentFK_2
		{
			get
			{
				return _ParentFK_2;
			}
			set
			{
				_ParentFK_2 = value;
			}
		}

		/// <summary>
		/// The procedure name starts as the text A.OTWB.B returns for its key, and Search puts it
		/// near the head of the command.
		/// </summary>
		private string SysDataSP_Val = global::A.OTWB.B(1334361);
		/// <summary>
		/// the stored procedure to populate the sys data from
		/// </summary>
		public string SysDataSP
		{
			// The getter is private, so only code inside this class, in practice Search, reads the
			// name. Callers can replace it through the public setter, and the class-level Bind
			// exclusion keeps request data from doing so.
			private get
			{
				return SysDataSP_Val;
			}
			set
			{
				SysDataSP_Val = value;
			}
		}

		/// <summary>
		/// Builds the command in a fixed order: a leading fragment, SysDataSP, the user entry ID
		/// and the session ID from the session, then one fragment plus value for each criterion
		/// that has a value, with each start value followed by its end value. Missing criteria add
		/// nothing. For example, with only EntryID_1 = 5 set, the result ends with the EntryID_1
		/// fragment followed by valNull("5", true).
		/// </summary>
		public string Search()
		{
			// Numbers go through ToString and valNull with true, dates through Utils.ToDateString
			// and the one-argument valNull, and Notes_1 through valNull with false. Both session
			// values are read with OTWB.B(1525) as their second argument.
			return
				global::A.OTWB.B(5722) +
				SysDataSP +
				global::A.OTWB.B(16373) +
				MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) +
				global::A.OTWB.B(16392) +
				MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
				((EntryID_1).HasValue ? global::A.OTWB.B(16669) + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
				(EntryID_2.HasValue ? global::A.OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
				(OnlineJobFK_1.HasValue ? global::A.OTWB.B(1334400) + MyCode.Utils.valNull(OnlineJobFK_1.ToString(), true) : "") +
				(OnlineJobFK_2.HasValue ? global::A.OTWB.B(1334439) + MyCode.Utils.valNull(OnlineJobFK_2.ToString(), true) : "") +
				(WorkItemFK_1.HasValue ? global::A.OTWB.B(1334478) + MyCode.Utils.valNull(WorkItemFK_1.ToString(), true) : "") +
				(WorkItemFK_2.HasValue ? global::A.OTWB.B(1334515) + MyCode.Utils.valNull(WorkItemFK_2.ToString(), true) : "") +
				(ExpectedDurationHours_1.HasValue ? global::A.OTWB.B(1334552) + MyCode.Utils.valNull(ExpectedDurationHours_1.ToString(), true) : "") +
				(ExpectedDurationHours_2.HasValue ? global::A.OTWB.B(1334611) + MyCode.Utils.valNull(ExpectedDurationHours_2.ToString(), true) : "") +
				(ActualDurationHours_1.HasValue ? global::A.OTWB.B(1334670) + MyCode.Utils.valNull(ActualDurationHours_1.ToString(), true) : "") +
				(ActualDurationHours_2.HasValue ? global::A.OTWB.B(1334725) + MyCode.Utils.valNull(ActualDurationHours_2.ToString(), true) : "") +
				((Notes_1) != null ? global::A.OTWB.B(17503) + MyCode.Utils.valNull(Notes_1, false) : "") +
				(DateStarted_1.HasValue ? global::A.OTWB.B(178282) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_1)) : "") +
				(DateStarted_2.HasValue ? global::A.OTWB.B(178321) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_2)) : "") +
				(DateCompleted_1.HasValue ? global::A.OTWB.B(192288) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCompleted_1)) : "") +
				(DateCompleted_2.HasValue ? global::A.OTWB.B(192331) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCompleted_2)) : "") +
				(ParentFK_1.HasValue ? global::A.OTWB.B(197817) + MyCode.Utils.valNull(ParentFK_1.ToString(), true) : "") +
				(ParentFK_2.HasValue ? global::A.OTWB.B(197850) + MyCode.Utils.valNull(ParentFK_2.ToString(), true) : "")
			;
		}
	}
}
