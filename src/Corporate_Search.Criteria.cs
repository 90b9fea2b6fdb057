/*
 * Holds the criteria of a corporate search grid and renders them as a SQL Server procedure call.
 * Search starts from the bracketed procedure name and adds @UserID and @SessionID from the
 * session. It then appends a named @Field_1 or @Field_2 argument for each criterion that is not
 * null, so blank fields are left out of the call. The properties declared after Search carry the
 * validation: digit-only patterns for whole numbers, length limits for text, display formats for
 * dates and decimals, and a greater-or-equal comparison tying each numeric and date _2 end to its
 * _1 start.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Corporate_Search
    {

        /// <summary>
        /// This is the default procedure name. The getter is private and the class excludes this
        /// property from binding, so a posted form field cannot change which procedure Search
        /// names.
        /// </summary>
        public string SysDataSP { private get; set; } = "cs_Corporate_GridSearch";
        /// <summary>
        /// Returns command text only. The name is wrapped in square brackets with no EXEC keyword
        /// before it, so SQL Server treats the text as a procedure call only when it is the first
        /// statement of its batch.
        /// </summary>
        public string Search()
        {
            // The user value is appended bare and the session value through
            // SingleQuotesExceptNull, each with "0" as GetSessionValue's second argument. Each
            // criterion is then added only when not null, as a named argument, so their order is
            // free and a blank field drops out. For example, EntryID_1 = 5 and ShortName_1 =
            // "abc", with all else null, add ", @EntryID_1= " with valNull of "5" and true, then
            // ", @ShortName_1= " with valNull of "abc" and false. Text passes false; numbers,
            // flags and decimals pass true; dates pass a single argument.
            string spQuery = @"[" + SysDataSP + "] "
                           + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                           + " , @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                           + (EntryID_1 == null ? "" : ", @EntryID_1= " + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                           + (EntryID_2 == null ? "" : ", @EntryID_2= " + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                           + (CorporateFullName_1 == null ? "" : ", @CorporateFullName_1= " + MyCode.Utils.valNull(CorporateFullName_1, false))
                           + (ParentFK_1 == null ? "" : ", @ParentFK_1= " + MyCode.Utils.valNull(ParentFK_1.ToString(), true))
                           + (ParentFK_2 == null ? "" : ", @ParentFK_2= " + MyCode.Utils.valNull(ParentFK_2.ToString(), true))
                           + (ShortName_1 == null ? "" : ", @ShortName_1= " + MyCode.Utils.valNull(ShortName_1, false))
                           + (IncorpnDate_1 == null ? "" : ", @IncorpnDate_1= " + MyCode.Utils.valNull(IncorpnDate_1.ToDateString()))
                           + (IncorpnDate_2 == null ? "" : ", @IncorpnDate_2= " + MyCode.Utils.valNull(IncorpnDate_2.ToDateString()))
                           + (RCNo_1 == null ? "" : ", @RCNo_1= " + MyCode.Utils.valNull(RCNo_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                           + (RCNo_2 == null ? "" : ", @RCNo_2= " + MyCode.Utils.valNull(RCNo_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                           + (YearEndMonth_1 == null ? "" : ", @YearEndMonth_1= " + MyCode.Utils.valNull(YearEndMonth_1.ToString(), true))
                           + (YearEndMonth_2 == null ? "" : ", @YearEndMonth_2= " + MyCode.Utils.valNull(YearEndMonth_2.ToString(), true))
                           + (AcctOfficer_1 == null ? "" : ", @AcctOfficer_1= " + MyCode.Utils.valNull(AcctOfficer_1.ToString(), true))
                           + (AcctOfficer_2 == null ? "" : ", @AcctOfficer_2= " + MyCode.Utils.valNull(AcctOfficer_2.ToString(), true))
                           + (IncorporationState_1 == null ? "" : ", @IncorporationState_1= " + MyCode.Utils.valNull(IncorporationState_1.ToString(), true))
                           + (IncorporationState_2 == null ? "" : ", @IncorporationState_2= " + MyCode.Utils.valNull(IncorporationState_2.ToString(), true))
                           + (IncorporationTypeFK_1 == null ? "" : ", @IncorporationTypeFK_1= " + MyCode.Utils.valNull(IncorporationTypeFK_1.ToString(), true))
                           + (IncorporationTypeFK_2 == null ? "" : ", @IncorporationTypeFK_2= " + MyCode.Utils.valNull(IncorporationTypeFK_2.ToString(), true))
                           + (Notes_1 == null ? "" : ", @Notes_1= " + MyCode.Utils.valNull(Notes_1, false))
                           + (IsFromJtb_1 == null ? "" : ", @IsFromJtb_1= " + MyCode.Utils.valNull(IsFromJtb_1.ToString(), true))
                           + (JtbTaxPayerNo_1 == null ? "" : ", @JtbTaxPayerNo_1= " + MyCode.Utils.valNull(JtbTaxPayerNo_1.ToString(), true))
                           + (JtbTaxPayerNo_2 == null ? "" : ", @JtbTaxPayerNo_2= " + MyCode.Utils.valNull(JtbTaxPayerNo_2.ToString(), true))
                           + (JtbAllocatedTin_1 == null ? "" : ", @JtbAllocatedTin_1= " + MyCode.Utils.valNull(JtbAllocatedTin_1.ToString(), true))
                           + (JtbAllocatedTin_2 == null ? "" : ", @JtbAllocatedTin_2= " + MyCode.Utils.valNull(JtbAllocatedTin_2.ToString(), true))
                           + (EbsPayerID_1 == null ? "" : ", @EbsPayerID_1= " + MyCode.Utils.valNull(EbsPayerID_1.ToString(), true))
                           + (EbsPayerID_2 == null ? "" : ", @EbsPayerID_2= " + MyCode.Utils.valNull(EbsPayerID_2.ToString(), true))
                           + (NameClean_1 == null ? "" : ", @NameClean_1= " + MyCode.Utils.valNull(NameClean_1, false))
                           + (NameCleanCode_1 == null ? "" : ", @NameCleanCode_1= " + MyCode.Utils.valNull(NameCleanCode_1, false))
                           + (IncorporationCountry_1 == null ? "" : ", @IncorporationCountry_1= " + MyCode.Utils.valNull(IncorporationCountry_1.ToString(), true))
                           + (IncorporationCountry_2 == null ? "" : ", @IncorporationCountry_2= " + MyCode.Utils.valNull(IncorporationCountry_2.ToString(), true))
                           ;
            // If every criterion is null, the text is just the bracketed name, @UserID and
            // @SessionID.
            return spQuery;
        }

        /// <summary>
        /// The digit-only pattern is checked on the int's text, so null passes and a negative such
        /// as -3 fails on its minus sign.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }


        /// <summary>
        /// Text criteria carry only length limits; this one allows up to 550 characters.
        /// </summary>
        [Display(Name = "CorporateFullName")]
        [MaxLength(550)]
        public string CorporateFullName_1 { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        public int? ParentFK_1 { get; set; }


        [MaxLength(50)]
        [Display(Name = "ShortName")]
        public string ShortName_1 { get; set; }


        /// <summary>
        /// The date is shown and edited as a two-digit day, an abbreviated month name and a
        /// four-digit year.
        /// </summary>
        [Display(Name = "IncorpnDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? IncorpnDate_1 { get; set; }


        /// <summary>
        /// The format "0." shows no decimals, so 1234.6 displays as 1235. Search writes the full
        /// value with InvariantCulture, so a point, not a culture's comma, separates the digits and
        /// the value cannot split into two arguments.
        /// </summary>
        [Display(Name = "RCNo")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal? RCNo_1 { get; set; }


        /// <summary>
        /// A byte holds 0 to 255, so a posted value above 255 cannot bind. Since a byte is never
        /// negative, the digit pattern excludes nothing further.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "YearEndMonth")]
        public byte? YearEndMonth_1 { get; set; }


        [Display(Name = "AcctOfficer")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AcctOfficer_1 { get; set; }


        [Display(Name = "IncorporationState")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IncorporationState_1 { get; set; }


        [Display(Name = "IncorporationTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IncorporationTypeFK_1 { get; set; }


        [MaxLength(400)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }


        /// <summary>
        /// No pattern or comparison applies to this flag. Search writes it through bool.ToString,
        /// so true is sent as the text True.
        /// </summary>
        [Display(Name = "IsFromJtb")]
        public bool? IsFromJtb_1 { get; set; }


        [Display(Name = "JtbTaxPayerNo")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JtbTaxPayerNo_1 { get; set; }


        [Display(Name = "JtbAllocatedTin")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JtbAllocatedTin_1 { get; set; }


        [Display(Name = "EbsPayerID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EbsPayerID_1 { get; set; }


        /// <summary>
        /// This field allows up to 250 characters. Search passes it to valNull with false, like the
        /// other text fields.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "NameClean")]
        public string NameClean_1 { get; set; }


        [Display(Name = "NameCleanCode")]
        [MaxLength(150)]
        public string NameCleanCode_1 { get; set; }


        [Display(Name = "IncorporationCountry")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IncorporationCountry_1 { get; set; }


        /// <summary>
        /// GenericCompare points at EntryID_1 with GreaterThanOrEqual. A start of 10 with an end of
        /// 7 fails with the message, while 10 and 10 pass. The other numeric and date _2 properties
        /// below pair with their own _1 the same way.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }


        /// <summary>
        /// Text ends carry only a length limit, with no comparison against their start.
        /// </summary>
        [Display(Name = "CorporateFullName")]
        [MaxLength(550)]
        public string CorporateFullName_2 { get; set; }


        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        public int? ParentFK_2 { get; set; }


        [Display(Name = "ShortName")]
        [MaxLength(50)]
        public string ShortName_2 { get; set; }


        /// <summary>
        /// This date end is compared with IncorpnDate_1 by the same greater-or-equal rule, so the
        /// range cannot run backwards.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "IncorpnDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "IncorpnDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? IncorpnDate_2 { get; set; }


        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "RCNo_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "RCNo")]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal? RCNo_2 { get; set; }


        [GenericCompare(CompareToPropertyName = "YearEndMonth_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "YearEndMonth")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public byte? YearEndMonth_2 { get; set; }


        [Display(Name = "AcctOfficer")]
        [GenericCompare(CompareToPropertyName = "AcctOfficer_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AcctOfficer_2 { get; set; }


        [GenericCompare(CompareToPropertyName = "IncorporationState_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IncorporationState")]
        public int? IncorporationState_2 { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IncorporationTypeFK")]
        [GenericCompare(CompareToPropertyName = "IncorporationTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IncorporationTypeFK_2 { get; set; }


        [MaxLength(400)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }


        /// <summary>
        /// Like IsFromJtb_1, this end flag has no validation beyond its display name.
        /// </summary>
        [Display(Name = "IsFromJtb")]
        public bool? IsFromJtb_2 { get; set; }


        [GenericCompare(CompareToPropertyName = "JtbTaxPayerNo_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "JtbTaxPayerNo")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JtbTaxPayerNo_2 { get; set; }


        [GenericCompare(CompareToPropertyName = "JtbAllocatedTin_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "JtbAllocatedTin")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JtbAllocatedTin_2 { get; set; }


        [GenericCompare(CompareToPropertyName = "EbsPayerID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EbsPayerID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EbsPayerID_2 { get; set; }


        [Display(Name = "NameClean")]
        [MaxLength(250)]
        public string NameClean_2 { get; set; }


        [Display(Name = "NameCleanCode")]
        [MaxLength(150)]
        public string NameCleanCode_2 { get; set; }


        /// <summary>
        /// This end is compared with IncorporationCountry_1, as with the other numeric ends; the
        /// pair is the last one Search appends.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "IncorporationCountry_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "IncorporationCountry")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IncorporationCountry_2 { get; set; }

    }
}
