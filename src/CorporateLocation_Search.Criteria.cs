/*
 * Holds corporate-location search criteria as pairs of nullable filters, where each _1 property is
 * a start or single value and the matching _2 property is an end, and turns them into one string
 * through Search. MVC model binding fills the properties from a request, but not SysDataSP.
 * Data-annotation attributes then check digits-only IDs, maximum text lengths and end-versus-start
 * ranges. Search reads SysDataSP, two session values and the filter properties in a fixed order
 * and joins them with pieces from A.OTWB.B calls. It stores nothing between calls.
 */
using System;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CorporateLocation_Search
    {
        /// <summary>
        /// Initialised from A.OTWB.B(347800), and read only by Search, which places it right after
        /// the opening piece. The class-level Bind(Exclude = "SysDataSP") stops MVC model binding
        /// from assigning it from request data, so only code calling the public setter can replace
        /// it. The private getter means no code outside this class can read it back.
        /// </summary>
        private string _SysDataSP = A.OTWB.B(347800);

        /// <summary>
        /// Leaves every filter null and SysDataSP at its field default. Search on a fresh instance
        /// therefore emits only the opening piece, SysDataSP, the two session values and the shared
        /// A.OTWB.B(15157) piece in each filter slot. MVC's default model binder needs this
        /// parameterless constructor to create the instance before filling properties.
        /// </summary>
        public CorporateLocation_Search()
        {

        }

        /// <summary>
        /// Builds the result in one expression and changes no state, so repeated calls with
        /// unchanged properties and session values return the same string. Pieces follow a fixed
        /// order: opening piece, SysDataSP, user entry ID, session ID, then the filters, with each
        /// pair's start before its end. Reordering terms here changes the string every caller
        /// receives.
        /// </summary>
        public string Search()
        {
            // Each filter slot is either-or. A null property appends the shared A.OTWB.B(15157)
            // piece, while a set property appends its own A.OTWB.B piece followed by the value
            // passed through MyCode.Utils.valNull. For example, with EntryID_1 = 42 and EntryID_2
            // null, the segment is A.OTWB.B(16669) + valNull("42") followed by A.OTWB.B(15157).
            // Booleans use ToString, so true becomes "True". Dates go through
            // MyCode.Utils.ToDateString first, and string filters pass false as valNull's second
            // argument. Both session reads pass A.OTWB.B(1525) as GetSessionValue's second
            // argument.
            return A.OTWB.B(5722) + SysDataSP
                    + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
            + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
            + (EntryID_1 == null ? A.OTWB.B(15157) : A.OTWB.B(16669) + MyCode.Utils.valNull(EntryID_1.ToString())) // Integer
            + (EntryID_2 == null ? A.OTWB.B(15157) : A.OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString())) // Integer
            + (CorporateFK_1 == null ? A.OTWB.B(15157) : A.OTWB.B(340485) + MyCode.Utils.valNull(CorporateFK_1.ToString())) //Integer
            + (CorporateFK_2 == null ? A.OTWB.B(15157) : A.OTWB.B(340524) + MyCode.Utils.valNull(CorporateFK_2.ToString())) //Integer
            + (AddressLocationFK_1 == null ? A.OTWB.B(15157) : A.OTWB.B(243792) + MyCode.Utils.valNull(AddressLocationFK_1.ToString())) //Integer
            + (AddressLocationFK_2 == null ? A.OTWB.B(15157) : A.OTWB.B(243843) + MyCode.Utils.valNull(AddressLocationFK_2.ToString())) //Integer
            + (DateOccupied_1 == null ? A.OTWB.B(15157) : A.OTWB.B(347847) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateOccupied_1))) //DateTime
            + (DateOccupied_2 == null ? A.OTWB.B(15157) : A.OTWB.B(347888) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateOccupied_2))) //DateTime
            + (DateVacated_1 == null ? A.OTWB.B(15157) : A.OTWB.B(347929) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateVacated_1))) //DateTime
            + (DateVacated_2 == null ? A.OTWB.B(15157) : A.OTWB.B(347968) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateVacated_2))) //DateTime
            + (IsHeadOffice_1 == null ? A.OTWB.B(15157) : A.OTWB.B(348007) + MyCode.Utils.valNull(IsHeadOffice_1.ToString())) //Boolean
            + (IsRegionalOffice_1 == null ? A.OTWB.B(15157) : A.OTWB.B(348048) + MyCode.Utils.valNull(IsRegionalOffice_1.ToString())) //Boolean
            + (IsRegisteredOffice_1 == null ? A.OTWB.B(15157) : A.OTWB.B(348097) + MyCode.Utils.valNull(IsRegisteredOffice_1.ToString())) //Boolean
            + (LandlordFK_1 == null ? A.OTWB.B(15157) : A.OTWB.B(348150) + MyCode.Utils.valNull(LandlordFK_1.ToString())) //Integer
            + (LandlordFK_2 == null ? A.OTWB.B(15157) : A.OTWB.B(348187) + MyCode.Utils.valNull(LandlordFK_2.ToString())) //Integer
            + (LastInspectionFK_1 == null ? A.OTWB.B(15157) : A.OTWB.B(348224) + MyCode.Utils.valNull(LastInspectionFK_1.ToString())) //Integer
            + (LastInspectionFK_2 == null ? A.OTWB.B(15157) : A.OTWB.B(348273) + MyCode.Utils.valNull(LastInspectionFK_2.ToString())) //Integer
            + (Notes_1 == null ? A.OTWB.B(15157) : A.OTWB.B(17503) + MyCode.Utils.valNull(Notes_1, false)) // String
            + (LocationName_1 == null ? A.OTWB.B(15157) : A.OTWB.B(240496) + MyCode.Utils.valNull(LocationName_1, false)) // String
            + (AddressVerified_1 == null ? A.OTWB.B(15157) : A.OTWB.B(348322) + MyCode.Utils.valNull(AddressVerified_1.ToString())) //Boolean
            + (VerifiedBy_1 == null ? A.OTWB.B(15157) : A.OTWB.B(348369) + MyCode.Utils.valNull(VerifiedBy_1.ToString())) //Integer
            + (VerifiedBy_2 == null ? A.OTWB.B(15157) : A.OTWB.B(348406) + MyCode.Utils.valNull(VerifiedBy_2.ToString())) //Integer
            + (AdjoiningStreets_1 == null ? A.OTWB.B(15157) : A.OTWB.B(348443) + MyCode.Utils.valNull(AdjoiningStreets_1, false)); // String
        }

        //STARTPROPS

        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }


        /// <summary>
        /// DebuggerBrowsable Never hides this backing field in debugger variable windows, so only
        /// the EntryID_1 property appears there. Each backing field below carries the same
        /// attribute, which keeps every value from showing twice.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        /// <summary>
        /// The pattern ^\d+$ accepts digits only, so a negative ID such as -3 fails validation.
        /// RegularExpressionAttribute treats null and empty as valid, so a blank entry passes and
        /// leaves the filter null for Search.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }




        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CorporateFK_1;
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "CorporateFK")]

        public int? CorporateFK_1 { get { return _CorporateFK_1; } set { _CorporateFK_1 = value; } }




        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _AddressLocationFK_1;
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressLocationFK")]

        public int? AddressLocationFK_1 { get { return _AddressLocationFK_1; } set { _AddressLocationFK_1 = value; } }




        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _DateOccupied_1;
        /// <summary>
        /// The format shows the day, abbreviated month name and four-digit year joined by hyphens.
        /// ApplyFormatInEditMode makes edit boxes use the same shape, and DataType.Date marks the
        /// value as a date without a time part for editor templates. Search ignores this format and
        /// converts the value with MyCode.Utils.ToDateString instead.
        /// </summary>
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "DateOccupied")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]

        public DateTime? DateOccupied_1 { get { return _DateOccupied_1; } set { _DateOccupied_1 = value; } }




        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _DateVacated_1;
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "DateVacated")]

        public DateTime? DateVacated_1 { get { return _DateVacated_1; } set { _DateVacated_1 = value; } }




        /// <summary>
        /// Nullable so the filter can stay unset. Null adds the shared A.OTWB.B(15157) piece in
        /// Search, while true or false adds A.OTWB.B(348007) followed by "True" or "False". No
        /// regex or compare rule applies to boolean filters.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsHeadOffice_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "IsHeadOffice")]

        public bool? IsHeadOffice_1 { get { return _IsHeadOffice_1; } set { _IsHeadOffice_1 = value; } }




        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsRegionalOffice_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "IsRegionalOffice")]

        public bool? IsRegionalOffice_1 { get { return _IsRegionalOffice_1; } set { _IsRegionalOffice_1 = value; } }




        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsRegisteredOffice_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "IsRegisteredOffice")]

        public bool? IsRegisteredOffice_1 { get { return _IsRegisteredOffice_1; } set { _IsRegisteredOffice_1 = value; } }




        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _LandlordFK_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "LandlordFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? LandlordFK_1 { get { return _LandlordFK_1; } set { _LandlordFK_1 = value; } }




        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _LastInspectionFK_1;
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "LastInspectionFK")]

        public int? LastInspectionFK_1 { get { return _LastInspectionFK_1; } set { _LastInspectionFK_1 = value; } }




        /// <summary>
        /// MaxLength(400) fails validation for longer text. With MVC's default binding an empty
        /// text box arrives as null, so Search takes the null branch for it rather than passing an
        /// empty string to valNull.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(400)]

        public string Notes_1 { get { return _Notes_1; } set { _Notes_1 = value; } }




        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _LocationName_1;
        /// <summary>
        /// Location names are capped at 150 characters, a lower limit than the 400 used for Notes
        /// and AdjoiningStreets.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "LocationName")]

        public string LocationName_1 { get { return _LocationName_1; } set { _LocationName_1 = value; } }




        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _AddressVerified_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressVerified")]

        public bool? AddressVerified_1 { get { return _AddressVerified_1; } set { _AddressVerified_1 = value; } }




        /// <summary>
        /// An integer filter placed among the text and boolean fields. Search appends it with
        /// ToString like the other IDs, and the regex limits it to non-negative whole numbers.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _VerifiedBy_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "VerifiedBy")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? VerifiedBy_1 { get { return _VerifiedBy_1; } set { _VerifiedBy_1 = value; } }




        /// <summary>
        /// AdjoiningStreets_1 supplies the final term of Search's expression, so a filter added
        /// after it must go before the closing semicolon there.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _AdjoiningStreets_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "AdjoiningStreets")]
        [System.ComponentModel.DataAnnotations.MaxLength(400)]

        public string AdjoiningStreets_1 { get { return _AdjoiningStreets_1; } set { _AdjoiningStreets_1 = value; } }




        /// <summary>
        /// GenericCompareAttribute links this end value to EntryID_1 with the GreaterThanOrEqual
        /// operator. Its message describes refusing an end below the start, such as 5 after 10,
        /// while 10 and 10 meet the operator. Both ends share the display name EntryID, so labels
        /// and messages cannot tell them apart by name.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [GenericCompareAttribute(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }




        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CorporateFK_2;
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(CompareToPropertyName = "CorporateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "CorporateFK")]

        public int? CorporateFK_2 { get { return _CorporateFK_2; } set { _CorporateFK_2 = value; } }




        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _AddressLocationFK_2;
        [GenericCompareAttribute(CompareToPropertyName = "AddressLocationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressLocationFK")]

        public int? AddressLocationFK_2 { get { return _AddressLocationFK_2; } set { _AddressLocationFK_2 = value; } }




        /// <summary>
        /// The same GreaterThanOrEqual rule is applied to dates, so an end equal to the start meets
        /// the operator and a single-day range is possible.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _DateOccupied_2;
        [GenericCompareAttribute(CompareToPropertyName = "DateOccupied_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "DateOccupied")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]

        public DateTime? DateOccupied_2 { get { return _DateOccupied_2; } set { _DateOccupied_2 = value; } }




        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _DateVacated_2;
        [GenericCompareAttribute(CompareToPropertyName = "DateVacated_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "DateVacated")]

        public DateTime? DateVacated_2 { get { return _DateVacated_2; } set { _DateVacated_2 = value; } }




        /// <summary>
        /// Boolean end values carry only a Display name and no compare rule, so any pairing of
        /// start and end passes validation.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsHeadOffice_2;
        [System.ComponentModel.DataAnnotations.Display(Name = "IsHeadOffice")]

        public bool? IsHeadOffice_2 { get { return _IsHeadOffice_2; } set { _IsHeadOffice_2 = value; } }




        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsRegionalOffice_2;
        [System.ComponentModel.DataAnnotations.Display(Name = "IsRegionalOffice")]

        public bool? IsRegionalOffice_2 { get { return _IsRegionalOffice_2; } set { _IsRegionalOffice_2 = value; } }




        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsRegisteredOffice_2;
        [System.ComponentModel.DataAnnotations.Display(Name = "IsRegisteredOffice")]

        public bool? IsRegisteredOffice_2 { get { return _IsRegisteredOffice_2; } set { _IsRegisteredOffice_2 = value; } }




        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _LandlordFK_2;
        [GenericCompareAttribute(CompareToPropertyName = "LandlordFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "LandlordFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? LandlordFK_2 { get { return _LandlordFK_2; } set { _LandlordFK_2 = value; } }




        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _LastInspectionFK_2;
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(CompareToPropertyName = "LastInspectionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "LastInspectionFK")]

        public int? LastInspectionFK_2 { get { return _LastInspectionFK_2; } set { _LastInspectionFK_2 = value; } }




        /// <summary>
        /// Repeats the 400-character limit of Notes_1. Text filters have no compare rule between
        /// their ends.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes_2;
        [System.ComponentModel.DataAnnotations.MaxLength(400)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]

        public string Notes_2 { get { return _Notes_2; } set { _Notes_2 = value; } }




        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _LocationName_2;
        [System.ComponentModel.DataAnnotations.Display(Name = "LocationName")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]

        public string LocationName_2 { get { return _LocationName_2; } set { _LocationName_2 = value; } }




        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _AddressVerified_2;
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressVerified")]

        public bool? AddressVerified_2 { get { return _AddressVerified_2; } set { _AddressVerified_2 = value; } }




        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _VerifiedBy_2;
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "VerifiedBy")]
        [GenericCompareAttribute(CompareToPropertyName = "VerifiedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]

        public int? VerifiedBy_2 { get { return _VerifiedBy_2; } set { _VerifiedBy_2 = value; } }




        /// <summary>
        /// Shares the 400-character limit of AdjoiningStreets_1 and the display name
        /// AdjoiningStreets.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _AdjoiningStreets_2;
        [System.ComponentModel.DataAnnotations.Display(Name = "AdjoiningStreets")]
        [System.ComponentModel.DataAnnotations.MaxLength(400)]

        public string AdjoiningStreets_2 { get { return _AdjoiningStreets_2; } set { _AdjoiningStreets_2 = value; } }






        //ENDPROPS
    }
}
