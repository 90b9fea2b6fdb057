/*
 * Holds the filter form for shipment searches and turns it into the text of a stored-procedure
 * call. Each column has a _1 and a _2 property. Data annotations check the values after model
 * binding, and GenericCompare ties each numeric or date _2 to its _1. Search then reads the bound
 * values and appends one named argument for each filled one. SysDataSP is excluded from binding
 * and has a private getter, so posted form data cannot change the procedure name and only Search
 * reads it.
 */
using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Shipment_Search
    {
        /// <summary>
        /// The digits-only pattern also rejects negative IDs: -3 fails while 0 and 42 pass. An
        /// empty field is not checked by RegularExpression, so it stays null and valid.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ContainerTypeFK")]
        public Nullable<int> ContainerTypeFK_1 { get; set; }

        /// <summary>
        /// OriginPort and DestinationPort are separate filters, so filling both start bounds adds
        /// two independent arguments to the call.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "OriginPort")]
        public Nullable<int> OriginPort_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DestinationPort")]
        public Nullable<int> DestinationPort_1 { get; set; }

        /// <summary>
        /// The dd-MMM-yyyy format is also used in the edit box. Under an English culture, the fifth
        /// of March shows as 05-Mar followed by the four-digit year.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "ShipmentDate")]
        public Nullable<System.DateTime> ShipmentDate_1 { get; set; }

        /// <summary>
        /// Only the date part is displayed, but the property holds a full DateTime. Search passes
        /// the whole value to Utils.ToDateString, which decides what text reaches the procedure.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "ArrivalDate")]
        public Nullable<System.DateTime> ArrivalDate_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "ClearanceDate")]
        public Nullable<System.DateTime> ClearanceDate_1 { get; set; }

        /// <summary>
        /// Carrier, Shipper, Assignee, Owner, ClearingAgent and NotifyParty are all bound as int?
        /// keys, so the form must supply an ID number, not a name.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Carrier")]
        public Nullable<int> Carrier_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CarriageModeFK")]
        public Nullable<int> CarriageModeFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Shipper")]
        public Nullable<int> Shipper_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Assignee")]
        public Nullable<int> Assignee_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Owner")]
        public Nullable<int> Owner_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ClearingAgent")]
        public Nullable<int> ClearingAgent_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "NotifyParty")]
        public Nullable<int> NotifyParty_1 { get; set; }

        /// <summary>
        /// Free text capped at 150 characters by MaxLength. It has no pattern, so any characters
        /// pass validation. Search passes it to valNull with false, while the numeric bounds pass
        /// true.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "FormM")]
        public string FormM_1 { get; set; }

        /// <summary>
        /// The 0.00 format applies in edit mode too, so 12.5 shows as 12.50 and 3 as 3.00. There is
        /// no digits-only pattern here, so a decimal point is accepted.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "ShipmentValue")]
        public Nullable<decimal> ShipmentValue_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public Nullable<int> CurrencyFK_1 { get; set; }

        /// <summary>
        /// GenericCompare names EntryID_1 as a string literal, so renaming the start property
        /// without updating this text breaks the comparison. The same holds for every _2 property
        /// below that carries GenericCompare.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ContainerTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ContainerTypeFK")]
        public Nullable<int> ContainerTypeFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "OriginPort_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "OriginPort")]
        public Nullable<int> OriginPort_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DestinationPort_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DestinationPort")]
        public Nullable<int> DestinationPort_2 { get; set; }

        /// <summary>
        /// DataType.Date sits beside DisplayFormat on this end bound, as on ShipmentDate_1, so both
        /// ends of the range use the same date editor and format.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "ShipmentDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ShipmentDate")]
        public Nullable<System.DateTime> ShipmentDate_2 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "ArrivalDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ArrivalDate")]
        public Nullable<System.DateTime> ArrivalDate_2 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "ClearanceDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ClearanceDate")]
        public Nullable<System.DateTime> ClearanceDate_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Carrier_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "Carrier")]
        public Nullable<int> Carrier_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CarriageModeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CarriageModeFK")]
        public Nullable<int> CarriageModeFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Shipper_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "Shipper")]
        public Nullable<int> Shipper_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Assignee_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "Assignee")]
        public Nullable<int> Assignee_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Owner_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "Owner")]
        public Nullable<int> Owner_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ClearingAgent_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ClearingAgent")]
        public Nullable<int> ClearingAgent_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NotifyParty_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "NotifyParty")]
        public Nullable<int> NotifyParty_2 { get; set; }

        /// <summary>
        /// Has the same 150-character cap as FormM_1. Unlike the other _2 properties, it has no
        /// GenericCompare, so no ordering is checked between the two text bounds.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "FormM")]
        public string FormM_2 { get; set; }

        /// <summary>
        /// Uses the same two-decimal edit format as ShipmentValue_1, so both bounds show 12.50 for
        /// 12.5. GenericCompare checks it against ShipmentValue_1 as the end of the range.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ShipmentValue_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ShipmentValue")]
        public Nullable<decimal> ShipmentValue_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CurrencyFK")]
        public Nullable<int> CurrencyFK_2 { get; set; }

        /// <summary>
        /// This is the default procedure name. Code can still assign another through the public
        /// setter, but only code inside this class can read it back.
        /// </summary>
        public string SysDataSP { private get; set; } = "Shipment_SearchSP";

        public string Search()
        {
            // Take EntryID_1 = 5 with ShipmentDate_2 set. The text gains ", @EntryID_1  = " plus
            // valNull of "5" with true, then ", @ShipmentDate_2  = " plus valNull of
            // ToDateString's result, in the order written below. Date bounds call valNull without
            // the flag. The trailing ", " after the user ID and the leading space of " @SessionID"
            // leave two spaces between them. ShipmentValue uses the invariant culture, so 1234.5
            // is written with a dot even where the current culture uses a comma.
            var output =

            "exec " + SysDataSP + " @EntryUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
            " @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +

             (EntryID_1.HasValue ? ", @EntryID_1  = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? ", @EntryID_2  = " + Utils.valNull(EntryID_2.ToString(), true) : "") +
                (ContainerTypeFK_1.HasValue ? ", @ContainerTypeFK_1  = " + Utils.valNull(ContainerTypeFK_1.ToString(), true) : "") +
                (ContainerTypeFK_2.HasValue ? ", @ContainerTypeFK_2  = " + Utils.valNull(ContainerTypeFK_2.ToString(), true) : "") +
                (OriginPort_1.HasValue ? ", @OriginPort_1  = " + Utils.valNull(OriginPort_1.ToString(), true) : "") +
                (OriginPort_2.HasValue ? ", @OriginPort_2  = " + Utils.valNull(OriginPort_2.ToString(), true) : "") +
                (DestinationPort_1.HasValue ? ", @DestinationPort_1  = " + Utils.valNull(DestinationPort_1.ToString(), true) : "") +
                (DestinationPort_2.HasValue ? ", @DestinationPort_2  = " + Utils.valNull(DestinationPort_2.ToString(), true) : "") +
                (ShipmentDate_1.HasValue ? ", @ShipmentDate_1  = " + Utils.valNull(Utils.ToDateString(ShipmentDate_1)) : "") +
                (ShipmentDate_2.HasValue ? ", @ShipmentDate_2  = " + Utils.valNull(Utils.ToDateString(ShipmentDate_2)) : "") +
                (ArrivalDate_1.HasValue ? ", @ArrivalDate_1  = " + Utils.valNull(Utils.ToDateString(ArrivalDate_1)) : "") +
                (ArrivalDate_2.HasValue ? ", @ArrivalDate_2  = " + Utils.valNull(Utils.ToDateString(ArrivalDate_2)) : "") +
                (ClearanceDate_1.HasValue ? ", @ClearanceDate_1  = " + Utils.valNull(Utils.ToDateString(ClearanceDate_1)) : "") +
                (ClearanceDate_2.HasValue ? ", @ClearanceDate_2  = " + Utils.valNull(Utils.ToDateString(ClearanceDate_2)) : "") +
                (Carrier_1.HasValue ? ", @Carrier_1  = " + Utils.valNull(Carrier_1.ToString(), true) : "") +
                (Carrier_2.HasValue ? ", @Carrier_2  = " + Utils.valNull(Carrier_2.ToString(), true) : "") +
                (CarriageModeFK_1.HasValue ? ", @CarriageModeFK_1  = " + Utils.valNull(CarriageModeFK_1.ToString(), true) : "") +
                (CarriageModeFK_2.HasValue ? ", @CarriageModeFK_2  = " + Utils.valNull(CarriageModeFK_2.ToString(), true) : "") +
                (Shipper_1.HasValue ? ", @Shipper_1  = " + Utils.valNull(Shipper_1.ToString(), true) : "") +
                (Shipper_2.HasValue ? ", @Shipper_2  = " + Utils.valNull(Shipper_2.ToString(), true) : "") +
                (Assignee_1.HasValue ? ", @Assignee_1  = " + Utils.valNull(Assignee_1.ToString(), true) : "") +
                (Assignee_2.HasValue ? ", @Assignee_2  = " + Utils.valNull(Assignee_2.ToString(), true) : "") +
                (Owner_1.HasValue ? ", @Owner_1  = " + Utils.valNull(Owner_1.ToString(), true) : "") +
                (Owner_2.HasValue ? ", @Owner_2  = " + Utils.valNull(Owner_2.ToString(), true) : "") +
                (ClearingAgent_1.HasValue ? ", @ClearingAgent_1  = " + Utils.valNull(ClearingAgent_1.ToString(), true) : "") +
                (ClearingAgent_2.HasValue ? ", @ClearingAgent_2  = " + Utils.valNull(ClearingAgent_2.ToString(), true) : "") +
                (NotifyParty_1.HasValue ? ", @NotifyParty_1  = " + Utils.valNull(NotifyParty_1.ToString(), true) : "") +
                (NotifyParty_2.HasValue ? ", @NotifyParty_2  = " + Utils.valNull(NotifyParty_2.ToString(), true) : "") +
                ((FormM_1 != null) ? ", @FormM_1  = " + Utils.valNull(FormM_1, false) : "") +
                (ShipmentValue_1.HasValue ? ", @ShipmentValue_1  = " + Utils.valNull(ShipmentValue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                (ShipmentValue_2.HasValue ? ", @ShipmentValue_2  = " + Utils.valNull(ShipmentValue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                (CurrencyFK_1.HasValue ? ", @CurrencyFK_1  = " + Utils.valNull(CurrencyFK_1.ToString(), true) : "") +
                (CurrencyFK_2.HasValue ? ", @CurrencyFK_2  = " + Utils.valNull(CurrencyFK_2.ToString(), true) : "");

            // output is a single string with every value already embedded in it. No separate
            // parameter object is built or returned.
            return output;
        }

    }
}
