using System;
using Newtonsoft.Json;
using ErpWeb.Services;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Data.Common;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json.Linq;
using Microsoft.CSharp.RuntimeBinder;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TruckRouting_Search
    {
        int? _EntryID_1, _WasteTruckFK_1, _AddressStreetFK_1;
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }
        [Display(Name = "WasteTruckFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WasteTruckFK_1 { get => _WasteTruckFK_1; set => _WasteTruckFK_1 = value; }
        [Display(Name = "AddressStreetFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressStreetFK_1 { get => _AddressStreetFK_1; set => _AddressStreetFK_1 = value; }
        DateTime? _ArrivalDateTime_1, _DepartureDateTime_1;
        [Display(Name = "ArrivalDateTime")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ArrivalDateTime_1 { get => _ArrivalDateTime_1; set => _ArrivalDateTime_1 = value; }
        [Display(Name = "DepartureDateTime")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DepartureDateTime_1 { get => _DepartureDateTime_1; set => _DepartureDateTime_1 = value; }
        int? _DriverFK_1;
        [Display(Name = "DriverFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DriverFK_1 { get => _DriverFK_1; set => _DriverFK_1 = value; }
        int? _EntryID_2, _WasteTruckFK_2, _AddressStreetFK_2;
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }
        [Display(Name = "WasteTruckFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WasteTruckFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? WasteTruckFK_2 { get => _WasteTruckFK_2; set => _WasteTruckFK_2 = value; }
        [Display(Name = "AddressStreetFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressStreetFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? AddressStreetFK_2 { get => _AddressStreetFK_2; set => _AddressStreetFK_2 = value; }
        DateTime? _ArrivalDateTime_2, _DepartureDateTime_2;
        [Display(Name = "ArrivalDateTime")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ArrivalDateTime_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ArrivalDateTime_2 { get => _ArrivalDateTime_2; set => _ArrivalDateTime_2 = value; }
        [Display(Name = "DepartureDateTime")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DepartureDateTime_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DepartureDateTime_2 { get => _DepartureDateTime_2; set => _DepartureDateTime_2 = value; }
        int? _DriverFK_2;
        [Display(Name = "DriverFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DriverFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? DriverFK_2 { get => _DriverFK_2; set => _DriverFK_2 = value; }

        string _SysDataSP = "TruckRouting";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #if REPEAT // built in TruckRouting_Search.cs
        public string Search()
        {
            return " exec " + SysDataSP +
                " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                (WasteTruckFK_1.HasValue ? ", @WasteTruckFK_1=" + Utils.valNull(WasteTruckFK_1.ToString(), true) : "") +
                (WasteTruckFK_2.HasValue ? ", @WasteTruckFK_2=" + Utils.valNull(WasteTruckFK_2.ToString(), true) : "") +
                (AddressStreetFK_1.HasValue ? ", @AddressStreetFK_1=" + Utils.valNull(AddressStreetFK_1.ToString(), true) : "") +
                (AddressStreetFK_2.HasValue ? ", @AddressStreetFK_2=" + Utils.valNull(AddressStreetFK_2.ToString(), true) : "") +
                (ArrivalDateTime_1.HasValue ? ", @ArrivalDateTime_1=" + Utils.valNull(Utils.ToDateString(ArrivalDateTime_1)) : "") +
                (ArrivalDateTime_2.HasValue ? ", @ArrivalDateTime_2=" + Utils.valNull(Utils.ToDateString(ArrivalDateTime_2)) : "") +
                (DepartureDateTime_1.HasValue ? ", @DepartureDateTime_1=" + Utils.valNull(Utils.ToDateString(DepartureDateTime_1)) : "") +
                (DepartureDateTime_2.HasValue ? ", @DepartureDateTime_2=" + Utils.valNull(Utils.ToDateString(DepartureDateTime_2)) : "") +
                (DriverFK_1.HasValue ? ", @DriverFK_1=" + Utils.valNull(DriverFK_1.ToString(), true) : "") +
                (DriverFK_2.HasValue ? ", @DriverFK_2=" + Utils.valNull(DriverFK_2.ToString(), true) : "");
        }
        #endif
    }
}
