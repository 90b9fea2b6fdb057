/*
 * Holds the filter form for prepaid parking records and turns it into a single string for a
 * search. Each searchable column has a pair of nullable properties, a start bound ending in _1 and
 * an end bound ending in _2, each backed by its own private field. MVC model binding fills these
 * from the request, and the data annotations drive validation and display. The end bound of each
 * pair carries a GenericCompare against its start bound with the greater-than-or-equal operator.
 * Search then reads SysDataSP, two session values and every bound that is not null, and joins them
 * in a fixed order into the returned string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using System.Reflection.Emit;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.WebPages;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so a posted form field of that name cannot replace it; it
    /// keeps its field initializer unless server code sets the property.
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public class PrepaidParking_Search
    {
#line hidden
        /// <summary>
        /// Start bounds, one per column. A null value means that start bound was left empty, and
        /// Search then adds nothing for it.
        /// </summary>
        private int? entryId1=null;
        private int? parkingId1=null;
        private int? prepaidParkingZoneFk1=null;
        private int? prepaidDurationFk1=null;
        private DateTime? endDate1=null;
        /// <summary>
        /// The phone bounds are int?, so a number above 2147483647 cannot be held in them.
        /// </summary>
        private int? authorisedPhone1=null;
        private decimal? faceValue1=null;
        private decimal? discountedValue1=null;
        private int? currencyFk1=null;
        private int? billDetailsFk1=null;
        private int? postingChartFaceValueFk1=null;
        private int? postingChartDiscountedValueFk1=null;
        /// <summary>
        /// End bounds, matched one-to-one with the start bounds above; the same null rule applies.
        /// </summary>
        private int? entryId2=null;
        private int? parkingId2=null;
        private int? prepaidParkingZoneFk2=null;
        private int? prepaidDurationFk2=null;
        private DateTime? endDate2=null;
        private int? authorisedPhone2=null;
        private decimal? faceValue2=null;
        private decimal? discountedValue2=null;
        private int? currencyFk2=null;
        private int? billDetailsFk2=null;
        private int? postingChartFaceValueFk2=null;
        private int? postingChartDiscountedValueFk2=null;
        /// <summary>
        /// Initialised from A.OTWB.B(880090). Search places this value directly after the piece
        /// from A.OTWB.B(5722) at the start of its result.
        /// </summary>
        private string sysDataSP=global::A.OTWB.B(880090);
#line default
#line hidden
        /// <summary>
        /// The pattern allows digits only, so a negative number such as -5 fails validation while 0
        /// or 42 passes; an empty value is not checked by the pattern. The same rule recurs on
        /// every integer bound.
        /// </summary>
        [Display(Name="EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? EntryID_1{get {return this.entryId1;}set {this.entryId1 = value;}}

#line default
#line hidden
        [Display(Name="ParkingID")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? ParkingID_1{get {return this.parkingId1;}set {this.parkingId1 = value;}}

#line default
#line hidden
        [Display(Name="PrepaidParkingZoneFK")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? PrepaidParkingZoneFK_1{get {return this.prepaidParkingZoneFk1;}set {this.prepaidParkingZoneFk1 = value;}}

#line default
#line hidden
        [Display(Name="PrepaidDurationFK")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? PrepaidDurationFK_1{get {return this.prepaidDurationFk1;}set {this.prepaidDurationFk1 = value;}}

#line default
#line hidden
        /// <summary>
        /// Dates are shown and edited as a two-digit day, a three-letter month and a four-digit
        /// year. Search does not use this format; it passes the value through Utils.ToDateString
        /// instead.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",  ApplyFormatInEditMode = true)]
        [Display(Name="EndDate")]
        public DateTime? EndDate_1{get {return this.endDate1;}set {this.endDate1 = value;}}

#line default
#line hidden
        [Display(Name="AuthorisedPhone")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? AuthorisedPhone_1{get {return this.authorisedPhone1;}set {this.authorisedPhone1 = value;}}

#line default
#line hidden
        /// <summary>
        /// Amounts show with exactly two decimals in both display and edit mode, so 12.5 appears as
        /// 12.50 and 3.456 as 3.46. Unlike the integer bounds, no digits-only pattern applies, so a
        /// decimal point is accepted.
        /// </summary>
        [Display(Name="FaceValue")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.00}",  ApplyFormatInEditMode = true)]
        public decimal? FaceValue_1{get {return this.faceValue1;}set {this.faceValue1 = value;}}

#line default
#line hidden
        [Display(Name="DiscountedValue")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.00}",  ApplyFormatInEditMode = true)]
        public decimal? DiscountedValue_1{get {return this.discountedValue1;}set {this.discountedValue1 = value;}}

#line default
#line hidden
        [Display(Name="CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? CurrencyFK_1{get {return this.currencyFk1;}set {this.currencyFk1 = value;}}

#line default
#line hidden
        [Display(Name="BillDetailsFK")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? BillDetailsFK_1{get {return this.billDetailsFk1;}set {this.billDetailsFk1 = value;}}

#line default
#line hidden
        [Display(Name="PostingChartFaceValueFK")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? PostingChartFaceValueFK_1{get {return this.postingChartFaceValueFk1;}set {this.postingChartFaceValueFk1 = value;}}

#line default
#line hidden
        [Display(Name="PostingChartDiscountedValueFK")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? PostingChartDiscountedValueFK_1{get {return this.postingChartDiscountedValueFk1;}set {this.postingChartDiscountedValueFk1 = value;}}

#line default
#line hidden
        /// <summary>
        /// Configured to compare against EntryID_1 with greater-than-or-equal, with the message
        /// naming the end value as too small. Each _2 property below pairs with its _1 twin in the
        /// same way.
        /// </summary>
        [Display(Name="EntryID")]
        [GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? EntryID_2{get {return this.entryId2;}set {this.entryId2 = value;}}

#line default
#line hidden
        [Display(Name="ParkingID")]
        [GenericCompare(CompareToPropertyName="ParkingID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? ParkingID_2{get {return this.parkingId2;}set {this.parkingId2 = value;}}

#line default
#line hidden
        [Display(Name="PrepaidParkingZoneFK")]
        [GenericCompare(CompareToPropertyName="PrepaidParkingZoneFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? PrepaidParkingZoneFK_2{get {return this.prepaidParkingZoneFk2;}set {this.prepaidParkingZoneFk2 = value;}}

#line default
#line hidden
        [Display(Name="PrepaidDurationFK")]
        [GenericCompare(CompareToPropertyName="PrepaidDurationFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? PrepaidDurationFK_2{get {return this.prepaidDurationFk2;}set {this.prepaidDurationFk2 = value;}}

#line default
#line hidden
        /// <summary>
        /// The date pair uses the same comparison setup, so the configured rule is that the end
        /// date is not before the start date.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",  ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName="EndDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name="EndDate")]
        public DateTime? EndDate_2{get {return this.endDate2;}set {this.endDate2 = value;}}

#line default
#line hidden
        [Display(Name="AuthorisedPhone")]
        [GenericCompare(CompareToPropertyName="AuthorisedPhone_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? AuthorisedPhone_2{get {return this.authorisedPhone2;}set {this.authorisedPhone2 = value;}}

#line default
#line hidden
        /// <summary>
        /// Decimal end bound set up against FaceValue_1; under the configured rule a start of 10.00
        /// with an end of 9.99 breaks the pairing.
        /// </summary>
        [Display(Name="FaceValue")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.00}",  ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName="FaceValue_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? FaceValue_2{get {return this.faceValue2;}set {this.faceValue2 = value;}}

#line default
#line hidden
        [Display(Name="DiscountedValue")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.00}",  ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName="DiscountedValue_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? DiscountedValue_2{get {return this.discountedValue2;}set {this.discountedValue2 = value;}}

#line default
#line hidden
        [Display(Name="CurrencyFK")]
        [GenericCompare(CompareToPropertyName="CurrencyFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? CurrencyFK_2{get {return this.currencyFk2;}set {this.currencyFk2 = value;}}

#line default
#line hidden
        [Display(Name="BillDetailsFK")]
        [GenericCompare(CompareToPropertyName="BillDetailsFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? BillDetailsFK_2{get {return this.billDetailsFk2;}set {this.billDetailsFk2 = value;}}

#line default
#line hidden
        /// <summary>
        /// Here the digits-only pattern is listed before the comparison. Attribute order does not
        /// change which checks are attached.
        /// </summary>
        [Display(Name="PostingChartFaceValueFK")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="PostingChartFaceValueFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PostingChartFaceValueFK_2{get {return this.postingChartFaceValueFk2;}set {this.postingChartFaceValueFk2 = value;}}

#line default
#line hidden
        [Display(Name="PostingChartDiscountedValueFK")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="PostingChartDiscountedValueFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PostingChartDiscountedValueFK_2{get {return this.postingChartDiscountedValueFk2;}set {this.postingChartDiscountedValueFk2 = value;}}

#line default
#line hidden
        /// <summary>
        /// The getter is private, so other code can write SysDataSP but only this class can read
        /// it, which it does in Search.
        /// </summary>
        public string SysDataSP{private get {return this.sysDataSP;}set {this.sysDataSP = value;}}

#line default
#line hidden
        /// <summary>
        /// Builds the result by concatenation. It begins with the piece from A.OTWB.B(5722), then
        /// SysDataSP, then the session's UserEntryID and SessionID, each read with A.OTWB.B(1525)
        /// as a second argument, and then one segment per non-null bound. A null bound contributes
        /// an empty string, so only filled bounds appear. For example, with only ParkingID_1 = 7
        /// set, the tail holds just the ParkingID_1 segment built from "7".
        /// </summary>
        public string Search()
        {
#line 36 ".\\Models\\PrepaidParking_Search.tt"
// Bounds are appended in the declared column order, with the start bound before the end bound for
// each column. Numeric bounds go through ToString and then Utils.valNull with true; the two date
// bounds go through Utils.ToDateString and then Utils.valNull without that flag. Each segment's
// leading piece comes from its own A.OTWB.B call, so adding a column means adding a pair of
// segments here as well as the properties and fields.
return  global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + (EntryID_1==null?"": global::A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2==null?"": global::A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) + (ParkingID_1==null?"": global::A.OTWB.B(880131) + Utils.valNull(ParkingID_1.ToString(), true)) + (ParkingID_2==null?"": global::A.OTWB.B(880166) + Utils.valNull(ParkingID_2.ToString(), true)) + (PrepaidParkingZoneFK_1==null?"": global::A.OTWB.B(878299) + Utils.valNull(PrepaidParkingZoneFK_1.ToString(), true)) + (PrepaidParkingZoneFK_2==null?"": global::A.OTWB.B(878356) + Utils.valNull(PrepaidParkingZoneFK_2.ToString(), true)) + (PrepaidDurationFK_1==null?"": global::A.OTWB.B(878794) + Utils.valNull(PrepaidDurationFK_1.ToString(), true)) + (PrepaidDurationFK_2==null?"": global::A.OTWB.B(878845) + Utils.valNull(PrepaidDurationFK_2.ToString(), true)) + (EndDate_1==null?"": global::A.OTWB.B(195176) + Utils.valNull(Utils.ToDateString(EndDate_1))) + (EndDate_2==null?"": global::A.OTWB.B(195207) + Utils.valNull(Utils.ToDateString(EndDate_2))) + (AuthorisedPhone_1==null?"": global::A.OTWB.B(880201) + Utils.valNull(AuthorisedPhone_1.ToString(), true)) + (AuthorisedPhone_2==null?"": global::A.OTWB.B(880248) + Utils.valNull(AuthorisedPhone_2.ToString(), true)) + (FaceValue_1==null?"": global::A.OTWB.B(880295) + Utils.valNull(FaceValue_1.ToString(), true)) + (FaceValue_2==null?"": global::A.OTWB.B(880330) + Utils.valNull(FaceValue_2.ToString(), true)) + (DiscountedValue_1==null?"": global::A.OTWB.B(880365) + Utils.valNull(DiscountedValue_1.ToString(), true)) + (DiscountedValue_2==null?"": global::A.OTWB.B(880412) + Utils.valNull(DiscountedValue_2.ToString(), true)) + (CurrencyFK_1==null?"": global::A.OTWB.B(190519) + Utils.valNull(CurrencyFK_1.ToString(), true)) + (CurrencyFK_2==null?"": global::A.OTWB.B(190556) + Utils.valNull(CurrencyFK_2.ToString(), true)) + (BillDetailsFK_1==null?"": global::A.OTWB.B(229645) + Utils.valNull(BillDetailsFK_1.ToString(), true)) + (BillDetailsFK_2==null?"": global::A.OTWB.B(229688) + Utils.valNull(BillDetailsFK_2.ToString(), true)) + (PostingChartFaceValueFK_1==null?"": global::A.OTWB.B(880459) + Utils.valNull(PostingChartFaceValueFK_1.ToString(), true)) + (PostingChartFaceValueFK_2==null?"": global::A.OTWB.B(880522) + Utils.valNull(PostingChartFaceValueFK_2.ToString(), true)) + (PostingChartDiscountedValueFK_1==null?"": global::A.OTWB.B(880585) + Utils.valNull(PostingChartDiscountedValueFK_1.ToString(), true)) + (PostingChartDiscountedValueFK_2==null?"": global::A.OTWB.B(880660) + Utils.valNull(PostingChartDiscountedValueFK_2.ToString(), true));
#line default
 }
	}
}
