namespace ErpWeb.Services.Models
{
    using System;
    using static Common;
    using System.ComponentModel.DataAnnotations;
    using ErpWeb.Services.MyCode;

    /// <summary>
    /// Filter model for searching share transfers. Every field is an optional pair: the _1 property
    /// holds the start of a range and the matching _2 property holds its end. Search turns whatever
    /// is set into one stored procedure call.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CacSharesTransfer_Search
    {

        #region public properties

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "CacCompanyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CacCompanyFK_1 { get; set; }

        [Display(Name = "DivestingShareholderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DivestingShareholderFK_1 { get; set; }

        [Display(Name = "InvestingShareholderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvestingShareholderFK_1 { get; set; }

        [Display(Name = "QuantityTransferred")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? QuantityTransferred_1 { get; set; }

        [Display(Name = "TransferDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransferDate_1 { get; set; }

        [Display(Name = "FilingDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? FilingDate_1 { get; set; }

        [Display(Name = "FiledBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FiledBy_1 { get; set; }

        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateConfirmed_1 { get; set; }

        [Display(Name = "ConfirmedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ConfirmedBy_1 { get; set; }

        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1 { get; set; }

        /// <summary>
        /// Each _2 property is the end of a range and is checked against its _1 start through the
        /// property name written as a string. If a _1 property is renamed, its
        /// CompareToPropertyName must be changed to match, or the check will not find it.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "CacCompanyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CacCompanyFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CacCompanyFK_2 { get; set; }

        [Display(Name = "DivestingShareholderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DivestingShareholderFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DivestingShareholderFK_2 { get; set; }

        [Display(Name = "InvestingShareholderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "InvestingShareholderFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? InvestingShareholderFK_2 { get; set; }

        [Display(Name = "QuantityTransferred")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "QuantityTransferred_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? QuantityTransferred_2 { get; set; }

        /// <summary>
        /// Date ends use the same dd-MMM-yyyy display and edit format as their starts, so both
        /// boxes in a range read alike.
        /// </summary>
        [Display(Name = "TransferDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransferDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TransferDate_2 { get; set; }

        [Display(Name = "FilingDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "FilingDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? FilingDate_2 { get; set; }

        [Display(Name = "FiledBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FiledBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FiledBy_2 { get; set; }

        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateConfirmed_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateConfirmed_2 { get; set; }

        [Display(Name = "ConfirmedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ConfirmedBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ConfirmedBy_2 { get; set; }

        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillDetailsFK_2 { get; set; }

        #endregion

        #region private fields

        /// <summary>
        /// The default procedure that Search executes when SysDataSP is not set.
        /// </summary>
        private string _sysDataSp = "spErpCacSharesTransfers_CRUD_VMod";

        public string SysDataSP
        {
            // The getter is private, so only Search reads the name. The public setter lets a
            // caller point the search at another procedure, and the name is still bracket-quoted
            // before use.
            private get
            {
                return _sysDataSp;
            }
            set { _sysDataSp = value; }
        }
        #endregion

        #region constructor

        #if REPEAT // built in CacSharesTransfer_Search.cs
        public CacSharesTransfer_Search() { } // default constructor needed for MVC model binding
        #endif

        #endregion

        #region public methods

        /// <summary>
        /// Builds the EXEC text for the current user and session. Integer filters go through
        /// Utils.valNull with true, while date filters are first formatted by Utils.ToDateString.
        /// </summary>
        public string Search()
        {
            // UserEntryID and SessionID are always written first. Every optional parameter below
            // begins with a comma, so it depends on these two being present. A filter left null
            // adds nothing at all, so an empty form sends only the user and session.
            return "EXEC " + QuoteProcedureName(SysDataSP)
                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "")
                + " ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))

                + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                + (CacCompanyFK_1 == null ? "" : ", @CacCompanyFK_1 = " + Utils.valNull(CacCompanyFK_1.ToString(), true))
                + (CacCompanyFK_2 == null ? "" : ", @CacCompanyFK_2 = " + Utils.valNull(CacCompanyFK_2.ToString(), true))
                + (DivestingShareholderFK_1 == null ? "" : ", @DivestingShareholderFK_1 = " + Utils.valNull(DivestingShareholderFK_1.ToString(), true))
                + (DivestingShareholderFK_2 == null ? "" : ", @DivestingShareholderFK_2 = " + Utils.valNull(DivestingShareholderFK_2.ToString(), true))
                + (InvestingShareholderFK_1 == null ? "" : ", @InvestingShareholderFK_1 = " + Utils.valNull(InvestingShareholderFK_1.ToString(), true))
                + (InvestingShareholderFK_2 == null ? "" : ", @InvestingShareholderFK_2 = " + Utils.valNull(InvestingShareholderFK_2.ToString(), true))
                + (QuantityTransferred_1 == null ? "" : ", @QuantityTransferred_1 = " + Utils.valNull(QuantityTransferred_1.ToString(), true))
                + (QuantityTransferred_2 == null ? "" : ", @QuantityTransferred_2 = " + Utils.valNull(QuantityTransferred_2.ToString(), true))
                + (TransferDate_1 == null ? "" : ", @TransferDate_1 = " + Utils.valNull(Utils.ToDateString(TransferDate_1)))
                + (TransferDate_2 == null ? "" : ", @TransferDate_2 = " + Utils.valNull(Utils.ToDateString(TransferDate_2)))
                + (FilingDate_1 == null ? "" : ", @FilingDate_1 = " + Utils.valNull(Utils.ToDateString(FilingDate_1)))
                + (FilingDate_2 == null ? "" : ", @FilingDate_2 = " + Utils.valNull(Utils.ToDateString(FilingDate_2)))
                + (FiledBy_1 == null ? "" : ", @FiledBy_1 = " + Utils.valNull(FiledBy_1.ToString(), true))
                + (FiledBy_2 == null ? "" : ", @FiledBy_2 = " + Utils.valNull(FiledBy_2.ToString(), true))
                + (DateConfirmed_1 == null ? "" : ", @DateConfirmed_1 = " + Utils.valNull(Utils.ToDateString(DateConfirmed_1)))
                + (DateConfirmed_2 == null ? "" : ", @DateConfirmed_2 = " + Utils.valNull(Utils.ToDateString(DateConfirmed_2)))
                + (ConfirmedBy_1 == null ? "" : ", @ConfirmedBy_1 = " + Utils.valNull(ConfirmedBy_1.ToString(), true))
                + (ConfirmedBy_2 == null ? "" : ", @ConfirmedBy_2 = " + Utils.valNull(ConfirmedBy_2.ToString(), true))
                + (BillDetailsFK_1 == null ? "" : ", @BillDetailsFK_1 = " + Utils.valNull(BillDetailsFK_1.ToString(), true))
                + (BillDetailsFK_2 == null ? "" : ", @BillDetailsFK_2 = " + Utils.valNull(BillDetailsFK_2.ToString(), true))
                ;
        }

        /// <summary>
        /// Wraps each part of a possibly schema-qualified procedure name in square brackets.
        /// Running it on its own output gives the same text back.
        /// </summary>
        private static string QuoteProcedureName(string name)
        {
            // A null or empty name is returned unchanged rather than becoming "[]".
            if (string.IsNullOrEmpty(name))
                return name;
            // Each dot-separated part, such as a schema and a procedure, is quoted on its own and
            // then joined back with dots.
            var parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                var part = parts[i];
                // A part that is already wrapped in brackets is unwrapped first, and its doubled
                // "]]" is turned back into "]". Without this, quoting an already quoted name would
                // wrap it a second time. For example, "[a]]b]" becomes "a]b" here and then
                // "[a]]b]" again below.
                if (part.Length >= 2 && part[0] == '[' && part[part.Length - 1] == ']')
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                // Any "]" inside the part is doubled so that it cannot close the bracket early.
                // For example, "dbo.spX" comes out as "[dbo].[spX]".
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }

        #endregion
    }
}
