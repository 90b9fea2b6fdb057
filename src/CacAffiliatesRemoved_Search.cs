using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// SysDataSP is excluded from model binding, so a posted form field cannot change which lookup
    /// procedure Search names; only code can set it.
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public partial class CacAffiliatesRemoved_Search
    {

        public CacAffiliatesRemoved_Search()
        { 
        }

        /// <summary>
        /// RegularExpression checks the value's string form, so a negative number fails "^\d+$". A
        /// null value passes because the field is optional.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = @"EntryID")]
        public Int32? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = @"CacCompanyFK")]
        public Int32? CacCompanyFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = @"DirectorRemovedFK")]
        public Int32? DirectorRemovedFK_1 { get; set; }

        /// <summary>
        /// ApplyFormatInEditMode makes edit boxes show the day-abbreviated-month-year form too, not
        /// just read-only views. Posted text has to parse back into DateTime for the field to bind.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = @"DateRemoved")]
        public DateTime? DateRemoved_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = @"FilingDate")]
        public DateTime? FilingDate_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = @"FiledBy")]
        public Int32? FiledBy_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = @"DateConfirmed")]
        public DateTime? DateConfirmed_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = @"ConfirmedBy")]
        public Int32? ConfirmedBy_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = @"BillDetailsFK")]
        public Int32? BillDetailsFK_1 { get; set; }

        /// <summary>
        /// The end of each range is checked against its matching _1 start property, named by
        /// string. Renaming either property means updating CompareToPropertyName.
        /// </summary>
        [Display(Name = @"EntryID")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = @"EntryID_1", ErrorMessage = @"End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public Int32? EntryID_2 { get; set; }

        [Display(Name = @"CacCompanyFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = @"CacCompanyFK_1", ErrorMessage = @"End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public Int32? CacCompanyFK_2 { get; set; }

        [Display(Name = @"DirectorRemovedFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = @"DirectorRemovedFK_1", ErrorMessage = @"End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public Int32? DirectorRemovedFK_2 { get; set; }

        /// <summary>
        /// Date bounds use the same start/end rule as the ids, comparing DateRemoved_2 with
        /// DateRemoved_1.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = @"DateRemoved")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = @"DateRemoved_1", ErrorMessage = @"End value must be greater than or equal to start value")]
        public DateTime? DateRemoved_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = @"FilingDate")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = @"FilingDate_1", ErrorMessage = @"End value must be greater than or equal to start value")]
        public DateTime? FilingDate_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = @"FiledBy")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = @"FiledBy_1", ErrorMessage = @"End value must be greater than or equal to start value")]
        public Int32? FiledBy_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = @"DateConfirmed")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = @"DateConfirmed_1", ErrorMessage = @"End value must be greater than or equal to start value")]
        public DateTime? DateConfirmed_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = @"ConfirmedBy")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = @"ConfirmedBy_1", ErrorMessage = @"End value must be greater than or equal to start value")]
        public Int32? ConfirmedBy_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = @"BillDetailsFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = @"BillDetailsFK_1", ErrorMessage = @"End value must be greater than or equal to start value")]
        public Int32? BillDetailsFK_2 { get; set; }

        /// <summary>
        /// This default procedure name is used unless code assigns SysDataSP, because binding never
        /// sets it.
        /// </summary>
        string _SysDataSP = @"CacAffiliatesRemoved_LookupGrid";
        public string SysDataSP
        {
            // The getter is private, so callers can set the procedure name but only Search reads
            // it.
            private get { return this._SysDataSP; }
            set { this._SysDataSP = value; }
        }

        #if REPEAT // built in tbCacAffiliatesRemoved.cs
        public string Search()
        {
            // Each filter is appended only when its property is non-null, so a blank field adds no
            // parameter at all. With only EntryID_1 = 5 set, the text ends in ",
            // @CriteriaSQL_EntryID_op = "=", @CriteriaSQL_EntryID = " followed by valNull("5",
            // true). Dates go through ToDateString before valNull, and numbers pass the true flag.
            // Quotes in SysDataSP are doubled so the name stays one T-SQL string literal.
            return $@"EXEC sys_Data @TempSP = '{SysDataSP?.Replace("'", "''")}', @CodeList1 = 'EntryID', @RecordEntry = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1")}, @RecordSessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID,"1"))}{(EntryID_1 == null ? "" : @" , @CriteriaSQL_EntryID_op = ""="", @CriteriaSQL_EntryID = "+MyCode.Utils.valNull(EntryID_1.ToString(), true))}{(EntryID_2 == null ? "" : @" , @CriteriaSQL_EntryID_2_op = ""="", @CriteriaSQL_EntryID_2 = "+MyCode.Utils.valNull(EntryID_2.ToString(), true))}{(CacCompanyFK_1 == null ? "" : @" , @CriteriaSQL_CacCompanyFK_op = ""="", @CriteriaSQL_CacCompanyFK = "+MyCode.Utils.valNull(CacCompanyFK_1.ToString(), true))}{(CacCompanyFK_2 == null ? "" : @" , @CriteriaSQL_CacCompanyFK_2_op = ""="", @CriteriaSQL_CacCompanyFK_2 = "+MyCode.Utils.valNull(CacCompanyFK_2.ToString(), true))}{(DirectorRemovedFK_1 == null ? "" : @" , @CriteriaSQL_DirectorRemovedFK_op = ""="", @CriteriaSQL_DirectorRemovedFK = "+MyCode.Utils.valNull(DirectorRemovedFK_1.ToString(), true))}{(DirectorRemovedFK_2 == null ? "" : @" , @CriteriaSQL_DirectorRemovedFK_2_op = ""="", @CriteriaSQL_DirectorRemovedFK_2 = "+MyCode.Utils.valNull(DirectorRemovedFK_2.ToString(), true))}{(DateRemoved_1 == null ? "" : @" , @CriteriaSQL_DateRemoved_op = ""="", @CriteriaSQL_DateRemoved = "+MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRemoved_1)))}{(DateRemoved_2 == null ? "" : @" , @CriteriaSQL_DateRemoved_2_op = ""="", @CriteriaSQL_DateRemoved_2 = "+MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRemoved_2)))}{(FilingDate_1 == null ? "" : @" , @CriteriaSQL_FilingDate_op = ""="", @CriteriaSQL_FilingDate = "+MyCode.Utils.valNull(MyCode.Utils.ToDateString(FilingDate_1)))}{(FilingDate_2 == null ? "" : @" , @CriteriaSQL_FilingDate_2_op = ""="", @CriteriaSQL_FilingDate_2 = "+MyCode.Utils.valNull(MyCode.Utils.ToDateString(FilingDate_2)))}{(FiledBy_1 == null ? "" : @" , @CriteriaSQL_FiledBy_op = ""="", @CriteriaSQL_FiledBy = "+MyCode.Utils.valNull(FiledBy_1.ToString(), true))}{(FiledBy_2 == null ? "" : @" , @CriteriaSQL_FiledBy_2_op = ""="", @CriteriaSQL_FiledBy_2 = "+MyCode.Utils.valNull(FiledBy_2.ToString(), true))}{(DateConfirmed_1 == null ? "" : @" , @CriteriaSQL_DateConfirmed_op = ""="", @CriteriaSQL_DateConfirmed = "+MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_1)))}{(DateConfirmed_2 == null ? "" : @" , @CriteriaSQL_DateConfirmed_2_op = ""="", @CriteriaSQL_DateConfirmed_2 = "+MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_2)))}{(ConfirmedBy_1 == null ? "" : @" , @CriteriaSQL_ConfirmedBy_op = ""="", @CriteriaSQL_ConfirmedBy = "+MyCode.Utils.valNull(ConfirmedBy_1.ToString(), true))}{(ConfirmedBy_2 == null ? "" : @" , @CriteriaSQL_ConfirmedBy_2_op = ""="", @CriteriaSQL_ConfirmedBy_2 = "+MyCode.Utils.valNull(ConfirmedBy_2.ToString(), true))}{(BillDetailsFK_1 == null ? "" : @" , @CriteriaSQL_BillDetailsFK_op = ""="", @CriteriaSQL_BillDetailsFK = "+MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true))}{(BillDetailsFK_2 == null ? "" : @" , @CriteriaSQL_BillDetailsFK_2_op = ""="", @CriteriaSQL_BillDetailsFK_2 = "+MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true))}";
        }
        #endif

    }
}
