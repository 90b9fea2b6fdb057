using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class MeetingResource_Search {
        
        private string sysDataSP;
        
        public MeetingResource_Search() {
        }
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public System.Nullable<int> EntryID_1 { get; set; }
        
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "MeetingFK")]
        public System.Nullable<int> MeetingFK_1 { get; set; }
        
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "ResourceTypeFK")]
        public System.Nullable<int> ResourceTypeFK_1 { get; set; }
        
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Quantity")]
        public System.Nullable<short> Quantity_1 { get; set; }
        
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "UnitsOfMeasureFK")]
        public System.Nullable<int> UnitsOfMeasureFK_1 { get; set; }
        
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "PriorReservationHours")]
        public System.Nullable<byte> PriorReservationHours_1 { get; set; }
        
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "PriorArrivalHours")]
        public System.Nullable<byte> PriorArrivalHours_1 { get; set; }
        
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "ProvidedBy")]
        public System.Nullable<int> ProvidedBy_1 { get; set; }
        
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public System.Nullable<int> EntryID_2 { get; set; }
        
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="MeetingFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "MeetingFK")]
        public System.Nullable<int> MeetingFK_2 { get; set; }
        
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="ResourceTypeFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "ResourceTypeFK")]
        public System.Nullable<int> ResourceTypeFK_2 { get; set; }
        
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="Quantity_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Quantity")]
        public System.Nullable<short> Quantity_2 { get; set; }
        
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="UnitsOfMeasureFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "UnitsOfMeasureFK")]
        public System.Nullable<int> UnitsOfMeasureFK_2 { get; set; }
        
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="PriorReservationHours_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "PriorReservationHours")]
        public System.Nullable<byte> PriorReservationHours_2 { get; set; }
        
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="PriorArrivalHours_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "PriorArrivalHours")]
        public System.Nullable<byte> PriorArrivalHours_2 { get; set; }
        
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="ProvidedBy_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "ProvidedBy")]
        public System.Nullable<int> ProvidedBy_2 { get; set; }
        
        public string SysDataSP {
            private get {
                            return sysDataSP;
                        }
            set {
                            if (string.IsNullOrEmpty(value) || System.Text.RegularExpressions.Regex.IsMatch(value, "^[\\w\\.\\[\\]]+$")) {
                                sysDataSP = value;
                            }
                        }
        }
        
        #if REPEAT // built in MeetingResource_Search.cs
        public string Search() {
            string sql = string.Concat(new string[] {"EXEC ", this.SysDataSP, " @UserEntryID=", Utils.GetSessionValue(Sessions.UserEntryID, "NULL"), ", @SessionID=", Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")), (this.EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true) : ""), (this.EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true) : ""), (this.MeetingFK_1.HasValue ? ", @MeetingFK_1=" + Utils.valNull(this.MeetingFK_1.ToString(), true) : ""), (this.MeetingFK_2.HasValue ? ", @MeetingFK_2=" + Utils.valNull(this.MeetingFK_2.ToString(), true) : ""), (this.ResourceTypeFK_1.HasValue ? ", @ResourceTypeFK_1=" + Utils.valNull(this.ResourceTypeFK_1.ToString(), true) : ""), (this.ResourceTypeFK_2.HasValue ? ", @ResourceTypeFK_2=" + Utils.valNull(this.ResourceTypeFK_2.ToString(), true) : ""), (this.Quantity_1.HasValue ? ", @Quantity_1=" + Utils.valNull(this.Quantity_1.ToString(), true) : ""), (this.Quantity_2.HasValue ? ", @Quantity_2=" + Utils.valNull(this.Quantity_2.ToString(), true) : ""), (this.UnitsOfMeasureFK_1.HasValue ? ", @UnitsOfMeasureFK_1=" + Utils.valNull(this.UnitsOfMeasureFK_1.ToString(), true) : ""), (this.UnitsOfMeasureFK_2.HasValue ? ", @UnitsOfMeasureFK_2=" + Utils.valNull(this.UnitsOfMeasureFK_2.ToString(), true) : ""), (this.PriorReservationHours_1.HasValue ? ", @PriorReservationHours_1=" + Utils.valNull(this.PriorReservationHours_1.ToString(), true) : ""), (this.PriorReservationHours_2.HasValue ? ", @PriorReservationHours_2=" + Utils.valNull(this.PriorReservationHours_2.ToString(), true) : ""), (this.PriorArrivalHours_1.HasValue ? ", @PriorArrivalHours_1=" + Utils.valNull(this.PriorArrivalHours_1.ToString(), true) : ""), (this.PriorArrivalHours_2.HasValue ? ", @PriorArrivalHours_2=" + Utils.valNull(this.PriorArrivalHours_2.ToString(), true) : ""), (this.ProvidedBy_1.HasValue ? ", @ProvidedBy_1=" + Utils.valNull(this.ProvidedBy_1.ToString(), true) : ""), (this.ProvidedBy_2.HasValue ? ", @ProvidedBy_2=" + Utils.valNull(this.ProvidedBy_2.ToString(), true) : "")});
            return sql;
        }
        #endif
    }
}
