using System;
using System.Data.Entity;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Net.Http;
using System.Net.Mime;
using System.Net.Security;
using System.Net.Http.Headers;

using System.Diagnostics;
using Newtonsoft.Json;

using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    //******************************************************
    //START - Cac_Shareholder_Search
    //******************************************************
    public partial class CacShareholder_Search
    {
        /// <summary>
        /// Search form for shareholder filings. Each filter is a range, with the _1 property as the
        /// start and the _2 property as the end. Every field starts as null, so an untouched form
        /// sends only the two session values.
        /// </summary>
        public CacShareholder_Search()
        {
        }



        /// <summary>
        /// Hides the backing field in the debugger so only the property appears. Every _1 and _2
        /// property follows this pattern.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?
            _EntryID_1;
        /// <summary>
        /// RegularExpression tests the value's string form, so a null value passes. A negative
        /// number fails because "-" is not a digit. The same rule holds for every numeric filter
        /// here.
        /// </summary>
        #if REPEAT // built in CacShareholder.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }
        #endif

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?
            _CacCompanyFK_1;
        #if REPEAT // built in CacShareholder.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CacCompanyFK")]
        public int? CacCompanyFK_1
        {
            get { return _CacCompanyFK_1; }
            set { _CacCompanyFK_1 = value; }
        }
        #endif

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?
            _ShareholderFK_1;
        #if REPEAT // built in CacShareholder.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ShareholderFK")]
        public int? ShareholderFK_1
        {
            get { return _ShareholderFK_1; }
            set { _ShareholderFK_1 = value; }
        }
        #endif

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?
            _QuantityHolding_1;
        #if REPEAT // built in CacShareholder.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "QuantityHolding")]
        public int? QuantityHolding_1
        {
            get { return _QuantityHolding_1; }
            set { _QuantityHolding_1 = value; }
        }
        #endif

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short?
            _FilingYear_1;
        /// <summary>
        /// A short holds at most 32767. A larger year fails model binding before this pattern is
        /// checked.
        /// </summary>
        #if REPEAT // built in CacShareholder.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FilingYear")]
        public short? FilingYear_1
        {
            get { return _FilingYear_1; }
            set { _FilingYear_1 = value; }
        }
        #endif

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.DateTime?
            _FilingDate_1;
        /// <summary>
        /// With ApplyFormatInEditMode the edit box also shows dd-MMM-yyyy. This format only affects
        /// display. Search passes the date to Utils.ToDateString instead.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "FilingDate")]
        public System.DateTime? FilingDate_1
        {
            get { return _FilingDate_1; }
            set { _FilingDate_1 = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?
            _FiledBy_1;
        #if REPEAT // built in CacShareholder.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FiledBy")]
        public int? FiledBy_1
        {
            get { return _FiledBy_1; }
            set { _FiledBy_1 = value; }
        }
        #endif

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.DateTime?
            _DateConfirmed_1;
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateConfirmed")]
        public System.DateTime? DateConfirmed_1
        {
            get { return _DateConfirmed_1; }
            set { _DateConfirmed_1 = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?
            _ConfirmedBy_1;
        #if REPEAT // built in CacShareholder.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ConfirmedBy")]
        public int? ConfirmedBy_1
        {
            get { return _ConfirmedBy_1; }
            set { _ConfirmedBy_1 = value; }
        }
        #endif

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?
            _BillDetailsFK_1;
        #if REPEAT // built in CacShareholder.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_1
        {
            get { return _BillDetailsFK_1; }
            set { _BillDetailsFK_1 = value; }
        }
        #endif

        

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?
            _EntryID_2;
        /// <summary>
        /// Checks EntryID_2 &gt;= EntryID_1 through GenericCompare. The compared property is named
        /// by a string, so renaming EntryID_1 means updating this text too. The same pairing holds
        /// for every _2 property below.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?
            _CacCompanyFK_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CacCompanyFK")]
        [GenericCompare(CompareToPropertyName = "CacCompanyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? CacCompanyFK_2
        {
            get { return _CacCompanyFK_2; }
            set { _CacCompanyFK_2 = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?
            _ShareholderFK_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ShareholderFK")]
        [GenericCompare(CompareToPropertyName = "ShareholderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ShareholderFK_2
        {
            get { return _ShareholderFK_2; }
            set { _ShareholderFK_2 = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?
            _QuantityHolding_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "QuantityHolding")]
        [GenericCompare(CompareToPropertyName = "QuantityHolding_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? QuantityHolding_2
        {
            get { return _QuantityHolding_2; }
            set { _QuantityHolding_2 = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short?
            _FilingYear_2;
        /// <summary>
        /// The year range compares two shorts, so both ends carry the same 32767 limit as
        /// FilingYear_1.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FilingYear")]
        [GenericCompare(CompareToPropertyName = "FilingYear_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public short? FilingYear_2
        {
            get { return _FilingYear_2; }
            set { _FilingYear_2 = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.DateTime?
            _FilingDate_2;
        /// <summary>
        /// A date range compares whole DateTime values, so a time part on either end affects
        /// whether end &gt;= start.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "FilingDate")]
        [GenericCompare(CompareToPropertyName = "FilingDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public System.DateTime? FilingDate_2
        {
            get { return _FilingDate_2; }
            set { _FilingDate_2 = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?
            _FiledBy_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FiledBy")]
        [GenericCompare(CompareToPropertyName = "FiledBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? FiledBy_2
        {
            get { return _FiledBy_2; }
            set { _FiledBy_2 = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.DateTime?
            _DateConfirmed_2;
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateConfirmed")]
        [GenericCompare(CompareToPropertyName = "DateConfirmed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public System.DateTime? DateConfirmed_2
        {
            get { return _DateConfirmed_2; }
            set { _DateConfirmed_2 = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?
            _ConfirmedBy_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ConfirmedBy")]
        [GenericCompare(CompareToPropertyName = "ConfirmedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ConfirmedBy_2
        {
            get { return _ConfirmedBy_2; }
            set { _ConfirmedBy_2 = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?
            _BillDetailsFK_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillDetailsFK")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? BillDetailsFK_2
        {
            get { return _BillDetailsFK_2; }
            set { _BillDetailsFK_2 = value; }
        }

        

        /// <summary>
        /// Default procedure name. The getter is private, so only this class reads it, and the
        /// value always goes through QuoteProcedureName before use.
        /// </summary>
        #if REPEAT // built in CacShareholder.cs
        string _SysDataSP = "Cac_Shareholder_Search";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { this._SysDataSP = value; }
        }
        #endif

        /// <summary>
        /// Wraps each dot-separated part of the name in square brackets. It first strips any
        /// brackets already there, so quoting twice gives the same result.
        /// "dbo.Cac_Shareholder_Search" becomes "[dbo].[Cac_Shareholder_Search]", and "[dbo].[x]"
        /// stays "[dbo].[x]". Null or empty comes back unchanged.
        /// </summary>
        private static string QuoteProcedureName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return name;
            string[] parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                // Trimming lets " dbo . proc" quote the same as "dbo.proc".
                string part = parts[i].Trim();
                // The length check keeps the Substring length from going negative. Un-doubling
                // "]]" here reverses the escaping done below, so an already quoted "[a]]b]" is not
                // escaped a second time.
                if (part.Length >= 2 && part.StartsWith("[") && part.EndsWith("]"))
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                // Inside brackets T-SQL escapes "]" by doubling it, so "a]b" becomes "[a]]b]".
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }

        public string Search()
        {
            return ("EXEC " + QuoteProcedureName(SysDataSP) + " " 
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
                ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) 
                + (EntryID_1 == null ? "": ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString())) 
                + (EntryID_2 == null? "": "," + "@EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString())) 
                + (CacCompanyFK_1 == null ? "": ", @CacCompanyFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CacCompanyFK_1.ToString())) 
                + (CacCompanyFK_2 == null? "": "," + "@CacCompanyFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CacCompanyFK_2.ToString())) 
                + (ShareholderFK_1 == null ? "": ", @ShareholderFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ShareholderFK_1.ToString())) 
                + (ShareholderFK_2 == null? "": "," + "@ShareholderFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ShareholderFK_2.ToString())) 
                + (QuantityHolding_1 == null ? "": ", @QuantityHolding_1 = " + ErpWeb.Services.MyCode.Utils.valNull(QuantityHolding_1.ToString())) 
                + (QuantityHolding_2 == null? "": "," + "@QuantityHolding_2 = " + ErpWeb.Services.MyCode.Utils.valNull(QuantityHolding_2.ToString())) 
                + (FilingYear_1 == null ? "": ", @FilingYear_1 = " + ErpWeb.Services.MyCode.Utils.valNull(FilingYear_1.ToString())) 
                + (FilingYear_2 == null? "": "," + "@FilingYear_2 = " + ErpWeb.Services.MyCode.Utils.valNull(FilingYear_2.ToString())) 
                + (FilingDate_1 == null ? "": ", @FilingDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(FilingDate_1))) 
                + (FilingDate_2 == null? "": "," + "@FilingDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(FilingDate_2))) 
                + (FiledBy_1 == null ? "": ", @FiledBy_1 = " + ErpWeb.Services.MyCode.Utils.valNull(FiledBy_1.ToString())) 
                + (FiledBy_2 == null? "": "," + "@FiledBy_2 = " + ErpWeb.Services.MyCode.Utils.valNull(FiledBy_2.ToString())) 
                + (DateConfirmed_1 == null ? "": ", @DateConfirmed_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_1))) 
                + (DateConfirmed_2 == null? "": "," + "@DateConfirmed_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_2))) 
                + (ConfirmedBy_1 == null ? "": ", @ConfirmedBy_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ConfirmedBy_1.ToString())) 
                + (ConfirmedBy_2 == null? "": "," + "@ConfirmedBy_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ConfirmedBy_2.ToString())) 
                + (BillDetailsFK_1 == null ? "": ", @BillDetailsFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_1.ToString())) 
                + (BillDetailsFK_2 == null? "": "," + "@BillDetailsFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_2.ToString()))
                );
        }
    } // end Cac_Shareholder_Search
    //******************************************************
    //END - Cac_Shareholder_Search
    //******************************************************
}
