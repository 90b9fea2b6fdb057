using System;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class EmployeeQueries_Search
	{
		public EmployeeQueries_Search()
		{
		}

		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }
		[System.ComponentModel.DataAnnotations.Display(Name = "EmployeeQueriedFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EmployeeQueriedFK_1
		{
			get;set;
		}
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "QueriedByFK")]
		public int? QueriedByFK_1 { get; set; }
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[System.ComponentModel.DataAnnotations.Display(Name = "QueriedOn")]
		public DateTime? QueriedOn_1 { get; set; }
		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		[System.ComponentModel.DataAnnotations.Display(Name = "QueySubject")]
		public string QueySubject_1 { get; set; }
		[System.ComponentModel.DataAnnotations.MaxLength(2000)]
		[System.ComponentModel.DataAnnotations.Display(Name = "QueryNotes")]
		public string QueryNotes_1 { get; set; }

		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }
		[GenericCompare(CompareToPropertyName = "EmployeeQueriedFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.Display(Name = "EmployeeQueriedFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EmployeeQueriedFK_2
		{
			get;set;
		}
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "QueriedByFK")]
		[GenericCompare(CompareToPropertyName = "QueriedByFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? QueriedByFK_2 { get; set; }
		[GenericCompare(CompareToPropertyName = "QueriedOn_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[System.ComponentModel.DataAnnotations.Display(Name = "QueriedOn")]
		public DateTime? QueriedOn_2 { get; set; }
		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		[System.ComponentModel.DataAnnotations.Display(Name = "QueySubject")]
		public string QueySubject_2 { get; set; }
		[System.ComponentModel.DataAnnotations.MaxLength(2000)]
		[System.ComponentModel.DataAnnotations.Display(Name = "QueryNotes")]
		public string QueryNotes_2 { get; set; }

public string SysDataSP { private get; set; } = "ds.EmployeeQueries_Search_SelectDS";

#if REPEAT // built in EmployeeQueries_Search.cs
public string Search() 
{
return "exec "+ SysDataSP +" @SessionUserFK="+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +", @SessionFK=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")  + (EntryID_1.HasValue ? ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(),  true) : "") + (EntryID_2.HasValue ? ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(),  true) : "") + (EmployeeQueriedFK_1.HasValue ? ", @EmployeeQueriedFK_1=" + MyCode.Utils.valNull(EmployeeQueriedFK_1.ToString(), true) : "") + (EmployeeQueriedFK_2.HasValue ? ", @EmployeeQueriedFK_2=" + MyCode.Utils.valNull(EmployeeQueriedFK_2.ToString(), true) : "") + (QueriedByFK_1.HasValue ? ", @QueriedByFK_1=" + MyCode.Utils.valNull(QueriedByFK_1.ToString(), true) : "") + (QueriedByFK_2.HasValue ? ", @QueriedByFK_2=" + MyCode.Utils.valNull(QueriedByFK_2.ToString(), true) : "") + (QueriedOn_1.HasValue ? ", @QueriedOn_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(QueriedOn_1)) : "") + (QueriedOn_2.HasValue ? ", @QueriedOn_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(QueriedOn_2)) : "") + (QueySubject_1 != null ? ", @QueySubject_1=" + MyCode.Utils.valNull(QueySubject_1, false) : "") ;
}
#endif
}
}
