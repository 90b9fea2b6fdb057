/*
 * Collects search criteria for vessel records and turns them into the text of a stored-procedure
 * call. Most numeric columns come as a start/end pair (suffix _1 and _2), each validated as digits
 * only, with the end value set up to be compared against its start; the text columns are limited
 * by length. Search starts from the procedure name in SysDataSP, adds the current user and session
 * values, and appends a fragment for each criterion that is set, giving end values a "_To" suffix.
 * MVC model binding fills the properties from the request but is kept away from SysDataSP, which
 * only code can change.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Vessel_Search
    {
        /// <summary>
        /// Procedure name used until code calls the SysDataSP setter; Search reads it at call time,
        /// so a change applies to the next call.
        /// </summary>
        private string _sysDataSp = "sys_IndexSearch";

        /// <summary>
        /// Writable from outside but readable only inside the class, so callers can redirect Search
        /// without being able to see the current name.
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return _sysDataSp;
            }
            // Accepts any string; a null value concatenates in Search as an empty string, leaving
            // "EXEC " followed directly by the user value.
            set
            {
                _sysDataSp = value;
            }
        }

        /// <summary>
        // Search Method Which Combines All Individual Filter Properties And Returns As A SQL Filter String.
        /// </summary>
        public string Search()
        {
            // The command grows piece by piece in sFilter, and each later line appends, so the
            // order of these lines is the order of the arguments in the final text.
            string sFilter = "EXEC ";
            sFilter += SysDataSP;
            // First argument: the user entry ID read from session, with "0" given as the second
            // argument of GetSessionValue. The space before it separates it from the procedure
            // name.
            sFilter += " " + Utils.GetSessionValue(Sessions.UserEntryID, "0");
            // Second piece: a comma, the literal 'CustomerName=' in single quotes, then the
            // session ID value appended directly with nothing in between.
            sFilter += ",'CustomerName='" + Utils.GetSessionValue(Sessions.SessionID, "0");
            // From here on each criterion is appended only when set; a null value skips its line
            // entirely, while 0 is a value and is sent. Start values use the plain column name, so
            // EntryID_1 = 12 adds ",EntryID=" followed by Utils.valNull("12", true).
            sFilter += EntryID_1 == null ? "" : ",EntryID=" + Utils.valNull(EntryID_1.ToString(), true);
            // End values use the column name plus "_To", so a range of 12 to 40 appends the
            // ",EntryID=" fragment and then the ",EntryID_To=" fragment in that order; either may
            // appear alone for an open-ended range.
            sFilter += EntryID_2 == null ? "" : ",EntryID_To=" + Utils.valNull(EntryID_2.ToString(), true);
            sFilter += VesselTypeFK_1 == null ? "" : ",VesselTypeFK=" + Utils.valNull(VesselTypeFK_1.ToString(), true);
            sFilter += VesselTypeFK_2 == null ? "" : ",VesselTypeFK_To=" + Utils.valNull(VesselTypeFK_2.ToString(), true);
            // Text criterion: the check is against null only, so an empty string is still
            // appended, and the value goes to Utils.valNull with false where the numeric criteria
            // pass true.
            sFilter += OriginalName_1 == null ? "" : ",OriginalName=" + Utils.valNull(OriginalName_1, false);
            // DeckCount is a byte, so ToString yields at most three digits, from 0 to 255; a
            // larger number cannot be held in the property and so never reaches this line.
            sFilter += DeckCount_1 == null ? "" : ",DeckCount=" + Utils.valNull(DeckCount_1.ToString(), true);
            sFilter += DeckCount_2 == null ? "" : ",DeckCount_To=" + Utils.valNull(DeckCount_2.ToString(), true);
            sFilter += MastCount_1 == null ? "" : ",MastCount=" + Utils.valNull(MastCount_1.ToString(), true);
            sFilter += MastCount_2 == null ? "" : ",MastCount_To=" + Utils.valNull(MastCount_2.ToString(), true);
            // Tonnage values are int, so ToString gives plain digits with no decimal point or
            // group separator; TonnageGross 500 to 900 adds ",TonnageGross=" and
            // ",TonnageGross_To=" fragments.
            sFilter += TonnageGross_1 == null ? "" : ",TonnageGross=" + Utils.valNull(TonnageGross_1.ToString(), true);
            sFilter += TonnageGross_2 == null ? "" : ",TonnageGross_To=" + Utils.valNull(TonnageGross_2.ToString(), true);
            sFilter += TonnageNet_1 == null ? "" : ",TonnageNet=" + Utils.valNull(TonnageNet_1.ToString(), true);
            sFilter += TonnageNet_2 == null ? "" : ",TonnageNet_To=" + Utils.valNull(TonnageNet_2.ToString(), true);
            sFilter += TonnageRegistered_1 == null ? "" : ",TonnageRegistered=" + Utils.valNull(TonnageRegistered_1.ToString(), true);
            sFilter += TonnageRegistered_2 == null ? "" : ",TonnageRegistered_To=" + Utils.valNull(TonnageRegistered_2.ToString(), true);
            // YearBuilt is a short, so bound values lie between -32768 and 32767, and the
            // digits-only validation excludes the negative ones.
            sFilter += YearBuilt_1 == null ? "" : ",YearBuilt=" + Utils.valNull(YearBuilt_1.ToString(), true);
            sFilter += YearBuilt_2 == null ? "" : ",YearBuilt_To=" + Utils.valNull(YearBuilt_2.ToString(), true);
            sFilter += BuiltBy_1 == null ? "" : ",BuiltBy=" + Utils.valNull(BuiltBy_1.ToString(), true);
            sFilter += BuiltBy_2 == null ? "" : ",BuiltBy_To=" + Utils.valNull(BuiltBy_2.ToString(), true);
            // Length, Breadth and MouldedDepth are whole numbers, so a measurement entered with a
            // fraction cannot be held in these properties and is never sent.
            sFilter += Length_1 == null ? "" : ",Length=" + Utils.valNull(Length_1.ToString(), true);
            sFilter += Length_2 == null ? "" : ",Length_To=" + Utils.valNull(Length_2.ToString(), true);
            sFilter += Breadth_1 == null ? "" : ",Breadth=" + Utils.valNull(Breadth_1.ToString(), true);
            sFilter += Breadth_2 == null ? "" : ",Breadth_To=" + Utils.valNull(Breadth_2.ToString(), true);
            sFilter += MouldedDepth_1 == null ? "" : ",MouldedDepth=" + Utils.valNull(MouldedDepth_1.ToString(), true);
            sFilter += MouldedDepth_2 == null ? "" : ",MouldedDepth_To=" + Utils.valNull(MouldedDepth_2.ToString(), true);
            sFilter += VesselMaterialFK_1 == null ? "" : ",VesselMaterialFK=" + Utils.valNull(VesselMaterialFK_1.ToString(), true);
            sFilter += VesselMaterialFK_2 == null ? "" : ",VesselMaterialFK_To=" + Utils.valNull(VesselMaterialFK_2.ToString(), true);
            // Last criterion and the second text one; it is passed with the false flag like
            // OriginalName_1, and the 50-character MaxLength limits what validation accepts.
            sFilter += VesselId_1 == null ? "" : ",VesselId=" + Utils.valNull(VesselId_1, false);

            // Returns the finished text for the caller to execute. With no criteria set, it holds
            // only EXEC, the procedure name, the user value and the session piece.
            return sFilter;
        }


        /// <summary>
        /// Filter Property On This Searched Column
        /// </summary>

        #region "EntryID_1" 

        private int? _EntryID_1;

        /// <summary>
        /// Start of the EntryID range. The pattern rejects anything but digits, so negative values
        /// fail validation, while null passes and leaves the criterion out of Search.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property On This Searched Column
        /// </summary>

        #region "VesselTypeFK_1" 

        private int? _VesselTypeFK_1;

        /// <summary>
        /// Start of the vessel type key range; giving VesselTypeFK_1 and VesselTypeFK_2 the same
        /// value passes the greater-or-equal check on the end property.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VesselTypeFK")]
        public int? VesselTypeFK_1
        {
            get { return _VesselTypeFK_1; }
            set { _VesselTypeFK_1 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property On This Searched Column
        /// </summary>

        #region "OriginalName_1" 

        private string _OriginalName_1;

        /// <summary>
        /// Free-text start criterion limited to 250 characters by MaxLength; there is no digit
        /// pattern, so any characters are accepted.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "OriginalName")]
        public string OriginalName_1
        {
            get { return _OriginalName_1; }
            set { _OriginalName_1 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property On This Searched Column
        /// </summary>

        #region "DeckCount_1" 

        private byte? _DeckCount_1;

        /// <summary>
        /// Byte-typed start count; the type caps it at 255 and the digit pattern at a minimum of 0,
        /// so the accepted range is 0 to 255.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DeckCount")]
        public byte? DeckCount_1
        {
            get { return _DeckCount_1; }
            set { _DeckCount_1 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property On This Searched Column
        /// </summary>

        #region "MastCount_1" 

        private byte? _MastCount_1;

        /// <summary>
        /// MastCount follows the same byte limits as DeckCount, so values above 255 cannot be
        /// bound.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "MastCount")]
        public byte? MastCount_1
        {
            get { return _MastCount_1; }
            set { _MastCount_1 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property On This Searched Column
        /// </summary>

        #region "TonnageGross_1" 

        private int? _TonnageGross_1;

        /// <summary>
        /// Gross tonnage start; a fractional entry such as 12.5 cannot be held in this int?
        /// property, and a negative one fails the digit pattern.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TonnageGross")]
        public int? TonnageGross_1
        {
            get { return _TonnageGross_1; }
            set { _TonnageGross_1 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property On This Searched Column
        /// </summary>

        #region "TonnageNet_1" 

        private int? _TonnageNet_1;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TonnageNet")]
        public int? TonnageNet_1
        {
            get { return _TonnageNet_1; }
            set { _TonnageNet_1 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property On This Searched Column
        /// </summary>

        #region "TonnageRegistered_1" 

        private int? _TonnageRegistered_1;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TonnageRegistered")]
        public int? TonnageRegistered_1
        {
            get { return _TonnageRegistered_1; }
            set { _TonnageRegistered_1 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property On This Searched Column
        /// </summary>

        #region "YearBuilt_1" 

        private short? _YearBuilt_1;

        /// <summary>
        /// Start year held as a short; Search turns it into its digit string and sends it with the
        /// numeric flag.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "YearBuilt")]
        public short? YearBuilt_1
        {
            get { return _YearBuilt_1; }
            set { _YearBuilt_1 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property On This Searched Column
        /// </summary>

        #region "BuiltBy_1" 

        private int? _BuiltBy_1;

        /// <summary>
        /// BuiltBy is held as an integer, so it is searched as a numeric range like the other keys,
        /// not as text.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BuiltBy")]
        public int? BuiltBy_1
        {
            get { return _BuiltBy_1; }
            set { _BuiltBy_1 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property On This Searched Column
        /// </summary>

        #region "Length_1" 

        private int? _Length_1;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Length")]
        public int? Length_1
        {
            get { return _Length_1; }
            set { _Length_1 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property On This Searched Column
        /// </summary>

        #region "Breadth_1" 

        private int? _Breadth_1;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Breadth")]
        public int? Breadth_1
        {
            get { return _Breadth_1; }
            set { _Breadth_1 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property On This Searched Column
        /// </summary>

        #region "MouldedDepth_1" 

        private int? _MouldedDepth_1;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "MouldedDepth")]
        public int? MouldedDepth_1
        {
            get { return _MouldedDepth_1; }
            set { _MouldedDepth_1 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property On This Searched Column
        /// </summary>

        #region "VesselMaterialFK_1" 

        private int? _VesselMaterialFK_1;

        /// <summary>
        /// Start of the material key range, sent as ",VesselMaterialFK=" when set.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VesselMaterialFK")]
        public int? VesselMaterialFK_1
        {
            get { return _VesselMaterialFK_1; }
            set { _VesselMaterialFK_1 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property On This Searched Column
        /// </summary>

        #region "VesselId_1" 

        private string _VesselId_1;

        /// <summary>
        /// Identifier text, limited to 50 characters; with no digit pattern, letters and symbols
        /// pass validation.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "VesselId")]
        public string VesselId_1
        {
            get { return _VesselId_1; }
            set { _VesselId_1 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property To This Searched Column As A Range
        /// </summary>

        #region "EntryID_2" 

        private int? _EntryID_2;

        /// <summary>
        /// End of the EntryID range. GenericCompare is configured against EntryID_1 with
        /// GreaterThanOrEqual, so a start of 10 with an end of 5 draws the configured message,
        /// while 10 with 10 meets the rule.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property To This Searched Column As A Range
        /// </summary>

        #region "VesselTypeFK_2" 

        private int? _VesselTypeFK_2;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "VesselTypeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "VesselTypeFK")]
        public int? VesselTypeFK_2
        {
            get { return _VesselTypeFK_2; }
            set { _VesselTypeFK_2 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property To This Searched Column As A Range
        /// </summary>

        #region "OriginalName_2" 

        private string _OriginalName_2;

        [MaxLength(250)]
        [Display(Name = "OriginalName")]
        public string OriginalName_2
        {
            get { return _OriginalName_2; }
            set { _OriginalName_2 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property To This Searched Column As A Range
        /// </summary>

        #region "DeckCount_2" 

        private byte? _DeckCount_2;

        /// <summary>
        /// DeckCount end, configured against DeckCount_1; both are bytes, so 2 to 4 meets the rule
        /// and 5 to 4 breaks it.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "DeckCount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DeckCount")]
        public byte? DeckCount_2
        {
            get { return _DeckCount_2; }
            set { _DeckCount_2 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property To This Searched Column As A Range
        /// </summary>

        #region "MastCount_2" 

        private byte? _MastCount_2;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "MastCount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "MastCount")]
        public byte? MastCount_2
        {
            get { return _MastCount_2; }
            set { _MastCount_2 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property To This Searched Column As A Range
        /// </summary>

        #region "TonnageGross_2" 

        private int? _TonnageGross_2;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "TonnageGross_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "TonnageGross")]
        public int? TonnageGross_2
        {
            get { return _TonnageGross_2; }
            set { _TonnageGross_2 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property To This Searched Column As A Range
        /// </summary>

        #region "TonnageNet_2" 

        private int? _TonnageNet_2;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "TonnageNet_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "TonnageNet")]
        public int? TonnageNet_2
        {
            get { return _TonnageNet_2; }
            set { _TonnageNet_2 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property To This Searched Column As A Range
        /// </summary>

        #region "TonnageRegistered_2" 

        private int? _TonnageRegistered_2;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "TonnageRegistered_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "TonnageRegistered")]
        public int? TonnageRegistered_2
        {
            get { return _TonnageRegistered_2; }
            set { _TonnageRegistered_2 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property To This Searched Column As A Range
        /// </summary>

        #region "YearBuilt_2" 

        private short? _YearBuilt_2;

        /// <summary>
        /// YearBuilt end, held as a short like its start, so both sides of the comparison share the
        /// same range of values.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "YearBuilt_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "YearBuilt")]
        public short? YearBuilt_2
        {
            get { return _YearBuilt_2; }
            set { _YearBuilt_2 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property To This Searched Column As A Range
        /// </summary>

        #region "BuiltBy_2" 

        private int? _BuiltBy_2;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "BuiltBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BuiltBy")]
        public int? BuiltBy_2
        {
            get { return _BuiltBy_2; }
            set { _BuiltBy_2 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property To This Searched Column As A Range
        /// </summary>

        #region "Length_2" 

        private int? _Length_2;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "Length_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "Length")]
        public int? Length_2
        {
            get { return _Length_2; }
            set { _Length_2 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property To This Searched Column As A Range
        /// </summary>

        #region "Breadth_2" 

        private int? _Breadth_2;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "Breadth_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "Breadth")]
        public int? Breadth_2
        {
            get { return _Breadth_2; }
            set { _Breadth_2 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property To This Searched Column As A Range
        /// </summary>

        #region "MouldedDepth_2" 

        private int? _MouldedDepth_2;

        /// <summary>
        /// MouldedDepth end; when only this bound is set, Search sends just the ",MouldedDepth_To="
        /// fragment, giving an upper-only limit.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "MouldedDepth_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "MouldedDepth")]
        public int? MouldedDepth_2
        {
            get { return _MouldedDepth_2; }
            set { _MouldedDepth_2 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property To This Searched Column As A Range
        /// </summary>

        #region "VesselMaterialFK_2" 

        private int? _VesselMaterialFK_2;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "VesselMaterialFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "VesselMaterialFK")]
        public int? VesselMaterialFK_2
        {
            get { return _VesselMaterialFK_2; }
            set { _VesselMaterialFK_2 = value; }
        }

        #endregion


        /// <summary>
        /// Filter Property To This Searched Column As A Range
        /// </summary>

        #region "VesselId_2" 

        private string _VesselId_2;

        [MaxLength(50)]
        [Display(Name = "VesselId")]
        public string VesselId_2
        {
            get { return _VesselId_2; }
            set { _VesselId_2 = value; }
        }

        #endregion

    }
}
