/*
 * Holds the start and end values of a search form over PDF field records and turns the filled-in
 * ones into a stored procedure call. Each searchable column has a pair of properties: suffix _1
 * holds the start or single value and _2 holds the end of a range. Data annotations check them
 * when MVC binds the form: digits-only patterns on integers, length caps on strings, and a
 * GenericCompare on each numeric _2 property against its _1 partner. Search then reads the
 * properties and session values and concatenates an EXEC statement, adding a named parameter only
 * for values that were set. The procedure name comes from SysDataSP, which model binding cannot
 * set, and QuoteProcedureName bracket-quotes it before use.
 */
using System.Globalization;
namespace ErpWeb.Services.Models
{
    using System;
    using System.Web;
    using ErpWeb.Services.MyCode;
    using System.ComponentModel.DataAnnotations;
    /// <summary>
    /// The Bind exclusion keeps MVC model binding from filling SysDataSP from posted form or query
    /// values, so a request cannot change which procedure Search names; only code that sets the
    /// property directly can.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PdfFields_Search
    {
        #region Default Constructor
        /// <summary>
        /// Nothing is initialised here, so a new instance has every filter null and Search emits
        /// only the procedure name and the two session parameters until properties are set.
        /// </summary>
        public PdfFields_Search()
        {
        }
        #endregion
        #region Private Fields
        /// <summary>
        /// The first block of fields backs the _1 properties, the start or single value of each
        /// filter; a null field means that filter was not supplied.
        /// </summary>
        private int? _EntryId1;
        private int? _PdfFk1;
        private String _FieldName1;
        private String _FieldCaption1;
        private String _FieldControlType1;
        private String _FieldDataType1;
        private String _Notes1;
        private Decimal? _TopLeftXLocation1;
        private Decimal? _TopLeftYLocation1;
        private Decimal? _SizeWidth1;
        private Decimal? _SizeHeight1;
        private int? _TableMappingFk1;
        private String _ColumnMapping1;
        private int? _FieldLength1;
        private String _FieldCaption2_1;
        /// <summary>
        /// The second block backs the _2 properties, the end of each range; the error messages on
        /// their GenericCompare attributes treat _1 as start and _2 as end.
        /// </summary>
        private int? _EntryId2;
        private int? _PdfFk2;
        private String _FieldName2;
        private String _FieldCaption2;
        private String _FieldControlType2;
        private String _FieldDataType2;
        private String _Notes2;
        private Decimal? _TopLeftXLocation2;
        private Decimal? _TopLeftYLocation2;
        private Decimal? _SizeWidth2;
        private Decimal? _SizeHeight2;
        private int? _TableMappingFk2;
        private String _ColumnMapping2;
        private int? _FieldLength2;
        private String _FieldCaption2_2;
        /// <summary>
        /// Default procedure name used by Search when no caller overrides SysDataSP; it passes
        /// through QuoteProcedureName, becoming [PDFFIELDS_SEARCH].
        /// </summary>
        private string _SysDataSp = "PDFFIELDS_SEARCH";
        #endregion
        #region Properties
        /// <summary>
        /// Primary Key
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {

            // The digits-only pattern is checked against the number's text form, so a negative
            // entry such as -3 fails because of its minus sign, while a null value passes and
            // simply leaves the filter off.
            get
            {
                return _EntryId1;
            }
            set
            {
                _EntryId1 = value;
            }
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PdfFK")]
        public int? PdfFK_1
        {

            get
            {
                return _PdfFk1;
            }
            set
            {
                _PdfFk1 = value;
            }
        }

        /// <summary>
        /// MaxLength rejects longer input during validation, here more than 800 characters; a null
        /// string passes and means no name filter.
        /// </summary>
        [Display(Name = "FieldName")]
        [MaxLength(800)]
        public String FieldName_1
        {

            get
            {
                return _FieldName1;
            }
            set
            {
                _FieldName1 = value;
            }
        }

        [Display(Name = "FieldCaption")]
        [MaxLength(800)]
        public String FieldCaption_1
        {

            get
            {
                return _FieldCaption1;
            }
            set
            {
                _FieldCaption1 = value;
            }
        }

        /// <summary>
        /// Control type and data type are capped at 50 characters each, a much tighter limit than
        /// the 800 used for names and captions.
        /// </summary>
        [Display(Name = "FieldControlType")]
        [MaxLength(50)]
        public String FieldControlType_1
        {

            get
            {
                return _FieldControlType1;
            }
            set
            {
                _FieldControlType1 = value;
            }
        }

        [Display(Name = "FieldDataType")]
        [MaxLength(50)]
        public String FieldDataType_1
        {

            get
            {
                return _FieldDataType1;
            }
            set
            {
                _FieldDataType1 = value;
            }
        }

        /// <summary>
        /// Generic Notes - up to 2000 characters
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(2000)]
        public String Notes_1
        {

            get
            {
                return _Notes1;
            }
            set
            {
                _Notes1 = value;
            }
        }

        /// <summary>
        /// X location of the field
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.0000000000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "TopLeftXLocation")]
        public Decimal? TopLeftXLocation_1
        {

            // Decimal filters display with ten decimal places, so 1.5 is shown as 1.5000000000, in
            // edit mode too; the Currency data type is only a display hint. Search writes these
            // values with the invariant culture, so 12.5 becomes 12.5 rather than 12,5 under a
            // comma-decimal culture.
            get
            {
                return _TopLeftXLocation1;
            }
            set
            {
                _TopLeftXLocation1 = value;
            }
        }

        /// <summary>
        /// Y location of the field
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.0000000000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "TopLeftYLocation")]
        public Decimal? TopLeftYLocation_1
        {

            get
            {
                return _TopLeftYLocation1;
            }
            set
            {
                _TopLeftYLocation1 = value;
            }
        }

        /// <summary>
        /// Width of the field object
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.0000000000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "SizeWidth")]
        public Decimal? SizeWidth_1
        {

            get
            {
                return _SizeWidth1;
            }
            set
            {
                _SizeWidth1 = value;
            }
        }

        /// <summary>
        /// Height of the field object
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.0000000000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "SizeHeight")]
        public Decimal? SizeHeight_1
        {

            get
            {
                return _SizeHeight1;
            }
            set
            {
                _SizeHeight1 = value;
            }
        }

        /// <summary>
        /// Foreign Key
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TableMappingFK")]
        public int? TableMappingFK_1
        {

            // Same digits-only rule as the other integer keys; a negative key cannot pass
            // validation.
            get
            {
                return _TableMappingFk1;
            }
            set
            {
                _TableMappingFk1 = value;
            }
        }

        [Display(Name = "ColumnMapping")]
        [MaxLength(200)]
        public String ColumnMapping_1
        {

            get
            {
                return _ColumnMapping1;
            }
            set
            {
                _ColumnMapping1 = value;
            }
        }

        [Display(Name = "FieldLength")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FieldLength_1
        {

            get
            {
                return _FieldLength1;
            }
            set
            {
                _FieldLength1 = value;
            }
        }

        [Display(Name = "FieldCaption2")]
        [MaxLength(800)]
        public String FieldCaption2_1
        {

            get
            {
                return _FieldCaption2_1;
            }
            set
            {
                _FieldCaption2_1 = value;
            }
        }

        /// <summary>
        /// The end of the range is declared to be greater than or equal to EntryID_1; for example,
        /// a start of 5 and an end of 3 produces the error message shown. How GenericCompare treats
        /// a null on either side is decided by that attribute.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2
        {

            get
            {
                return _EntryId2;
            }
            set
            {
                _EntryId2 = value;
            }
        }

        /// <summary>
        /// Range end for PdfFK with the same greater-or-equal rule against PdfFK_1, plus the
        /// digits-only check.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PdfFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "PdfFK")]
        public int? PdfFK_2
        {

            get
            {
                return _PdfFk2;
            }
            set
            {
                _PdfFk2 = value;
            }
        }

        [Display(Name = "FieldName")]
        [MaxLength(800)]
        public String FieldName_2
        {

            get
            {
                return _FieldName2;
            }
            set
            {
                _FieldName2 = value;
            }
        }

        [Display(Name = "FieldCaption")]
        [MaxLength(800)]
        public String FieldCaption_2
        {

            get
            {
                return _FieldCaption2;
            }
            set
            {
                _FieldCaption2 = value;
            }
        }

        [Display(Name = "FieldControlType")]
        [MaxLength(50)]
        public String FieldControlType_2
        {

            get
            {
                return _FieldControlType2;
            }
            set
            {
                _FieldControlType2 = value;
            }
        }

        [Display(Name = "FieldDataType")]
        [MaxLength(50)]
        public String FieldDataType_2
        {

            get
            {
                return _FieldDataType2;
            }
            set
            {
                _FieldDataType2 = value;
            }
        }

        /// <summary>
        /// Generic Notes - up to 2000 characters
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(2000)]
        public String Notes_2
        {

            get
            {
                return _Notes2;
            }
            set
            {
                _Notes2 = value;
            }
        }

        /// <summary>
        /// Decimal range ends compare against their _1 partners with the same greater-or-equal
        /// rule; for instance, X from 10.5 to 10.25 fails, while 10.5 to 10.5 passes.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.0000000000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "TopLeftXLocation_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "TopLeftXLocation")]
        public Decimal? TopLeftXLocation_2
        {

            get
            {
                return _TopLeftXLocation2;
            }
            set
            {
                _TopLeftXLocation2 = value;
            }
        }

        [DisplayFormat(DataFormatString = "{0:0.0000000000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "TopLeftYLocation_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "TopLeftYLocation")]
        public Decimal? TopLeftYLocation_2
        {

            get
            {
                return _TopLeftYLocation2;
            }
            set
            {
                _TopLeftYLocation2 = value;
            }
        }

        [DisplayFormat(DataFormatString = "{0:0.0000000000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "SizeWidth_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "SizeWidth")]
        public Decimal? SizeWidth_2
        {

            get
            {
                return _SizeWidth2;
            }
            set
            {
                _SizeWidth2 = value;
            }
        }

        [DisplayFormat(DataFormatString = "{0:0.0000000000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "SizeHeight_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "SizeHeight")]
        public Decimal? SizeHeight_2
        {

            get
            {
                return _SizeHeight2;
            }
            set
            {
                _SizeHeight2 = value;
            }
        }

        /// <summary>
        /// Range end for TableMappingFK, checked against TableMappingFK_1 and restricted to digits.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TableMappingFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "TableMappingFK")]
        public int? TableMappingFK_2
        {

            get
            {
                return _TableMappingFk2;
            }
            set
            {
                _TableMappingFk2 = value;
            }
        }

        [MaxLength(200)]
        [Display(Name = "ColumnMapping")]
        public String ColumnMapping_2
        {

            get
            {
                return _ColumnMapping2;
            }
            set
            {
                _ColumnMapping2 = value;
            }
        }

        /// <summary>
        /// Range end for FieldLength; a start of 20 with an end of 10 fails the comparison.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FieldLength_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "FieldLength")]
        public int? FieldLength_2
        {

            get
            {
                return _FieldLength2;
            }
            set
            {
                _FieldLength2 = value;
            }
        }

        [Display(Name = "FieldCaption2")]
        [MaxLength(800)]
        public String FieldCaption2_2
        {

            get
            {
                return _FieldCaption2_2;
            }
            set
            {
                _FieldCaption2_2 = value;
            }
        }

        /// <summary>
        /// The getter is private, so only code inside this class, namely Search, can read the
        /// procedure name, while any caller can replace it through the setter. Because of the Bind
        /// exclusion, that replacement has to come from code, not from request data.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSp; }
            set { _SysDataSp = value; }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Builds the statement that searches for the matching data
        /// </summary>
        public string Search()
        {
            // The fixed parts come first: the quoted procedure name, then the user entry id and
            // session id read through Utils.GetSessionValue, with the session id passed through
            // Utils.SingleQuotesExceptNull. Each filter follows in a fixed order and is added only
            // when set. Nullable numbers are checked with HasValue and strings against null, so an
            // empty string still adds its parameter. For example, with only EntryID_1 = 7 and
            // EntryID_2 = 9 set, the text reads EXEC [PDFFIELDS_SEARCH] @UserEmployeeEntryId = …,
            // @SessionSessionId = …, @SearchEntryID1 = …, @SearchEntryID2 = …, with each value as
            // Utils.valNull renders it.
            string SQL = "EXEC " + QuoteProcedureName(SysDataSP)
            + " @UserEmployeeEntryId = " + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionSessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + (EntryID_1.HasValue == true ? ", @SearchEntryID1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")
            + (EntryID_2.HasValue == true ? ", @SearchEntryID2 = " + Utils.valNull(EntryID_2.ToString(), true) : "")
            + (PdfFK_1.HasValue == true ? ", @SearchPdfFK1 = " + Utils.valNull(PdfFK_1.ToString(), true) : "")
            + (PdfFK_2.HasValue == true ? ", @SearchPdfFK2 = " + Utils.valNull(PdfFK_2.ToString(), true) : "")
            + (FieldName_1 == null ? "" : ", @SearchFieldName1 = " + Utils.valNull(FieldName_1))
            + (FieldCaption_1 == null ? "" : ", @SearchFieldCaption1 = " + Utils.valNull(FieldCaption_1))
            + (FieldControlType_1 == null ? "" : ", @SearchFieldControlType1 = " + Utils.valNull(FieldControlType_1))
            + (FieldDataType_1 == null ? "" : ", @SearchFieldDataType1 = " + Utils.valNull(FieldDataType_1))
            + (TopLeftXLocation_1.HasValue == true ? ", @SearchTopLeftXLocation1 = " + Utils.valNull(TopLeftXLocation_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (TopLeftXLocation_2.HasValue == true ? ", @SearchTopLeftXLocation2 = " + Utils.valNull(TopLeftXLocation_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (TopLeftYLocation_1.HasValue == true ? ", @SearchTopLeftYLocation1 = " + Utils.valNull(TopLeftYLocation_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (TopLeftYLocation_2.HasValue == true ? ", @SearchTopLeftYLocation2 = " + Utils.valNull(TopLeftYLocation_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (SizeWidth_1.HasValue == true ? ", @SearchSizeWidth1 = " + Utils.valNull(SizeWidth_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (SizeWidth_2.HasValue == true ? ", @SearchSizeWidth2 = " + Utils.valNull(SizeWidth_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (SizeHeight_1.HasValue == true ? ", @SearchSizeHeight1 = " + Utils.valNull(SizeHeight_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (SizeHeight_2.HasValue == true ? ", @SearchSizeHeight2 = " + Utils.valNull(SizeHeight_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (TableMappingFK_1.HasValue == true ? ", @SearchTableMappingFK1 = " + Utils.valNull(TableMappingFK_1.ToString(), true) : "")
            + (TableMappingFK_2.HasValue == true ? ", @SearchTableMappingFK2 = " + Utils.valNull(TableMappingFK_2.ToString(), true) : "")
            + (ColumnMapping_1 == null ? "" : ", @SearchColumnMapping1 = " + Utils.valNull(ColumnMapping_1))
            + (FieldLength_1.HasValue == true ? ", @SearchFieldLength1 = " + Utils.valNull(FieldLength_1.ToString(), true) : "")
            + (FieldLength_2.HasValue == true ? ", @SearchFieldLength2 = " + Utils.valNull(FieldLength_2.ToString(), true) : "")
            + (FieldCaption2_1 == null ? "" : ", @SearchFieldCaption2_1 = " + Utils.valNull(FieldCaption2_1));

            // The method only builds and returns the text; nothing is sent to a database here, so
            // running the statement is left to the caller.
            return SQL; 

        }

        /// <summary>
        /// Wraps each dot-separated part of a procedure name in square brackets, so
        /// dbo.PDFFIELDS_SEARCH becomes [dbo].[PDFFIELDS_SEARCH].
        /// </summary>
        private static string QuoteProcedureName(string name)
        {
            // A null or empty name is returned unchanged, without brackets; with a null name the
            // concatenation in Search adds nothing after EXEC.
            if (string.IsNullOrEmpty(name))
                return name;
            // Splitting on every dot means a name like schema.proc yields two parts, each quoted
            // separately; a dot meant to be part of a single name would be split as well.
            string[] parts = name.Split('.');
            // A closing bracket inside a part is doubled before wrapping, so the part a]b becomes
            // [a]]b], and the bracket cannot end the quoted name early.
            for (int i = 0; i < parts.Length; i++)
                parts[i] = "[" + parts[i].Replace("]", "]]") + "]";
            // Rejoins the quoted parts with dots in their original order; a name without dots
            // yields one bracketed part.
            return string.Join(".", parts);
        }
        #endregion
    }
}
