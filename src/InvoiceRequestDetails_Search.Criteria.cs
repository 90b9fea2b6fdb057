using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
/// <summary>
/// SysDataSP is excluded from binding so request data can never set the procedure name. Only the
/// field initializer or server code assigning the setter decides it.
/// </summary>
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class InvoiceRequestDetails_Search {
public InvoiceRequestDetails_Search(){
}
[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? EntryID_1{ get;set; }
[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[System.ComponentModel.DataAnnotations.Display(Name = "InvoiceRequestFK")]
public int? InvoiceRequestFK_1{ get;set; }
[System.ComponentModel.DataAnnotations.Display(Name = "InvoiceItemFK")]
[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? InvoiceItemFK_1{ get;set; }
/// <summary>
/// No pattern here, unlike the integer fields, so negative and fractional prices are accepted.
/// Values always show with two decimals, even in edit mode.
/// </summary>
[System.ComponentModel.DataAnnotations.Display(Name = "UnitPrice")]
[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
[System.ComponentModel.DataAnnotations.DataType(DataType.Currency)]
public decimal? UnitPrice_1{ get;set; }
[System.ComponentModel.DataAnnotations.Display(Name = "Quantity")]
[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? Quantity_1{ get;set; }
[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[System.ComponentModel.DataAnnotations.Display(Name = "UnitsOfMeasureFK")]
public int? UnitsOfMeasureFK_1{ get;set; }
/// <summary>
/// Each *_2 field is the upper bound of the matching *_1 field and must be greater than or equal to
/// it.
/// </summary>
[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? EntryID_2{ get;set; }
[System.ComponentModel.DataAnnotations.Display(Name = "InvoiceRequestFK")]
[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "InvoiceRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? InvoiceRequestFK_2{ get;set; }
[System.ComponentModel.DataAnnotations.Display(Name = "InvoiceItemFK")]
[GenericCompare(CompareToPropertyName = "InvoiceItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? InvoiceItemFK_2{ get;set; }
[System.ComponentModel.DataAnnotations.DataType(DataType.Currency)]
[System.ComponentModel.DataAnnotations.Display(Name = "UnitPrice")]
[GenericCompare(CompareToPropertyName = "UnitPrice_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
public decimal? UnitPrice_2{ get;set; }
[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[System.ComponentModel.DataAnnotations.Display(Name = "Quantity")]
[GenericCompare(CompareToPropertyName = "Quantity_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? Quantity_2{ get;set; }
[GenericCompare(CompareToPropertyName = "UnitsOfMeasureFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
[System.ComponentModel.DataAnnotations.Display(Name = "UnitsOfMeasureFK")]
[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? UnitsOfMeasureFK_2{ get;set; }
string _SysDataSP = A.OTWB.B(455405);
/// <summary>
/// The getter is private, so outside code can replace the procedure name but cannot read it back.
/// </summary>
public string SysDataSP{ private get { return _SysDataSP; }set { _SysDataSP=value; } }
/// <summary>
/// The current user and session values always come first, whatever filters are given. After them,
/// each bound is appended only when it has a value, in a fixed order of start then end for each
/// field. For example, EntryID_1 = 5 with EntryID_2 null adds only the EntryID start fragment
/// followed by "5".
/// </summary>
#if REPEAT // built in InvoiceRequestDetails_Search.cs
public string Search(){ return A.OTWB.B(5722)+SysDataSP+A.OTWB.B(16373) +Utils.GetSessionValue(Sessions.UserEntryID,A.OTWB.B(1525))+A.OTWB.B(16392)+Utils.GetSessionValue(Sessions.SessionID,A.OTWB.B(1525)) + (!EntryID_1.HasValue ? "" : A.OTWB.B(16669)+Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : A.OTWB.B(16700)+Utils.valNull(EntryID_2.ToString(), true)) + (!InvoiceRequestFK_1.HasValue ? "" : A.OTWB.B(22282)+Utils.valNull(InvoiceRequestFK_1.ToString(), true)) + (!InvoiceRequestFK_2.HasValue ? "" : A.OTWB.B(22331)+Utils.valNull(InvoiceRequestFK_2.ToString(), true)) + (!InvoiceItemFK_1.HasValue ? "" : A.OTWB.B(229505)+Utils.valNull(InvoiceItemFK_1.ToString(), true)) + (!InvoiceItemFK_2.HasValue ? "" : A.OTWB.B(229548)+Utils.valNull(InvoiceItemFK_2.ToString(), true)) + (!UnitPrice_1.HasValue ? "" : A.OTWB.B(451694)+Utils.valNull(UnitPrice_1.ToString(), true)) + (!UnitPrice_2.HasValue ? "" : A.OTWB.B(451729)+Utils.valNull(UnitPrice_2.ToString(), true)) + (!Quantity_1.HasValue ? "" : A.OTWB.B(280628)+Utils.valNull(Quantity_1.ToString(), true)) + (!Quantity_2.HasValue ? "" : A.OTWB.B(280661)+Utils.valNull(Quantity_2.ToString(), true)) + (!UnitsOfMeasureFK_1.HasValue ? "" : A.OTWB.B(280694)+Utils.valNull(UnitsOfMeasureFK_1.ToString(), true)) + (!UnitsOfMeasureFK_2.HasValue ? "" : A.OTWB.B(280743)+Utils.valNull(UnitsOfMeasureFK_2.ToString(), true));
}
#endif
}
}
