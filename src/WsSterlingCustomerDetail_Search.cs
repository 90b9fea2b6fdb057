/*
 * Holds the filter values of a customer detail search form and turns them into the text of a SQL
 * SELECT over one table or source. Most columns have a _1 and a _2 property. For numbers and dates
 * these are a lower and an upper bound, and Search adds a >= or <= condition for each one that is
 * not null. For text columns Search adds an equality condition on the _1 value. Every query also
 * carries fixed conditions on IsActive, Deleted, the current user and the session, read from the
 * session store. Callers fill the filters, usually by model binding, and then call Search, which
 * returns the query text without running it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsSterlingCustomerDetail_Search
    {
        public WsSterlingCustomerDetail_Search()
        {
        }

        /// <summary>
        /// Default source name placed after FROM, used unless a caller assigns SysDataSP.
        /// </summary>
        string _sysDataSP = "tbl_WsSterlingCustomerDetail";

        /// <summary>
        /// Lower bound. When set, Search adds "EntryID &gt;= value". When null, the column is not
        /// filtered from below.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }


        /// <summary>
        /// Upper bound, declared with GenericCompare against EntryID_1 using GreaterThanOrEqual.
        /// For example, 5 and 9 give EntryID &gt;= 5 AND EntryID &lt;= 9, and setting only this
        /// value leaves the range open below.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }



        /// <summary>
        /// Same lower and upper bound pattern as EntryID, applied to the WsSterlingApiFK column.
        /// </summary>
        [Display(Name = "WsSterlingApiFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsSterlingApiFK_1 { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsSterlingApiFK")]
        [GenericCompare(CompareToPropertyName = "WsSterlingApiFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? WsSterlingApiFK_2 { get; set; }



        /// <summary>
        /// Same lower and upper bound pattern as EntryID, applied to the CustomerBankAccountFK
        /// column.
        /// </summary>
        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK_1 { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerBankAccountFK_2 { get; set; }



        /// <summary>
        /// Text filter. Search matches AccountNumber by equality on this value, passing false as
        /// the second argument of Utils.valNull, where numeric bounds pass true.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "AccountNumber")]
        public string AccountNumber_1 { get; set; }


        [MaxLength(50)]
        [Display(Name = "AccountNumber")]
        public string AccountNumber_2 { get; set; }



        [MaxLength(10)]
        [Display(Name = "ReferenceID")]
        public string ReferenceID_1 { get; set; }


        [MaxLength(10)]
        [Display(Name = "ReferenceID")]
        public string ReferenceID_2 { get; set; }



        [MaxLength(10)]
        [Display(Name = "RequestType")]
        public string RequestType_1 { get; set; }


        [MaxLength(10)]
        [Display(Name = "RequestType")]
        public string RequestType_2 { get; set; }


        /// <summary>
        /// Dates are shown and edited as day, abbreviated month and four-digit year. Search passes
        /// them through Utils.ToDateString before Utils.valNull.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "StartDate")]
        [DataType(DataType.Date)]
        public DateTime? StartDate_1 { get; set; }

        /// <summary>
        /// Upper date bound, declared with GenericCompare against StartDate_1. StartDate_1 = 1 Mar
        /// and StartDate_2 = 31 Mar give StartDate &gt;= and StartDate &lt;= conditions covering
        /// that month.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "StartDate")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? StartDate_2 { get; set; }



        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "EndDate")]
        [DataType(DataType.Date)]
        public DateTime? EndDate_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "EndDate")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "EndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? EndDate_2 { get; set; }



        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "RequestDate")]
        [DataType(DataType.Date)]
        public DateTime? RequestDate_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "RequestDate")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "RequestDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? RequestDate_2 { get; set; }



        /// <summary>
        /// Equality filter on ResponseCode, built the same way as AccountNumber.
        /// </summary>
        [MaxLength(10)]
        [Display(Name = "ResponseCode")]
        public string ResponseCode_1 { get; set; }


        [MaxLength(10)]
        [Display(Name = "ResponseCode")]
        public string ResponseCode_2 { get; set; }



        /// <summary>
        /// Equality filter on the full CustomerName value, with no partial or pattern match.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "CustomerName")]
        public string CustomerName_1 { get; set; }


        [MaxLength(250)]
        [Display(Name = "CustomerName")]
        public string CustomerName_2 { get; set; }



        [MaxLength(150)]
        [Display(Name = "CustomerEmail")]
        public string CustomerEmail_1 { get; set; }


        [MaxLength(150)]
        [Display(Name = "CustomerEmail")]
        public string CustomerEmail_2 { get; set; }



        /// <summary>
        /// Builds the SELECT text in the form " SELECT * FROM " + SysDataSP + " _ " + WHERE clause,
        /// so "_" is the alias that every filter condition refers to as "_.".
        /// </summary>
        public string Search()
        {
            // The leading space lets the result be appended to other SQL text.
            string SqlString = " SELECT * FROM ";

            // Builds Where Clause for Data Filtering - Start
            string WhereClause = "WHERE IsActive = 1 AND Deleted = 0 AND UserFk = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " AND SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + (this.EntryID_1 == null ? "" : " AND _." + " EntryID >= " + Utils.valNull(this.EntryID_1.ToString(), true)) + (this.EntryID_2 == null ? "" : " AND _." + " EntryID <= " + Utils.valNull(this.EntryID_2.ToString(), true)) + (this.WsSterlingApiFK_1 == null ? "" : " AND _." + " WsSterlingApiFK >= " + Utils.valNull(this.WsSterlingApiFK_1.ToString(), true)) + (this.WsSterlingApiFK_2 == null ? "" : " AND _." + " WsSterlingApiFK <= " + Utils.valNull(this.WsSterlingApiFK_2.ToString(), true)) + (this.CustomerBankAccountFK_1 == null ? "" : " AND _." + " CustomerBankAccountFK >= " + Utils.valNull(this.CustomerBankAccountFK_1.ToString(), true)) + (this.CustomerBankAccountFK_2 == null ? "" : " AND _." + " CustomerBankAccountFK <= " + Utils.valNull(this.CustomerBankAccountFK_2.ToString(), true)) + (this.AccountNumber_1 == null ? "" : " AND _." + " AccountNumber = " + Utils.valNull(this.AccountNumber_1.ToString(), false)) + (this.ReferenceID_1 == null ? "" : " AND _." + " ReferenceID = " + Utils.valNull(this.ReferenceID_1.ToString(), false)) + (this.RequestType_1 == null ? "" : " AND _." + " RequestType = " + Utils.valNull(this.RequestType_1.ToString(), false)) + (this.StartDate_1 == null ? "" : " AND _." + " StartDate >= " + Utils.valNull(Utils.ToDateString(this.StartDate_1))) + (this.StartDate_2 == null ? "" : " AND _." + " StartDate <= " + Utils.valNull(Utils.ToDateString(this.StartDate_2))) + (this.EndDate_1 == null ? "" : " AND _." + " EndDate >= " + Utils.valNull(Utils.ToDateString(this.EndDate_1))) + (this.EndDate_2 == null ? "" : " AND _." + " EndDate <= " + Utils.valNull(Utils.ToDateString(this.EndDate_2))) + (this.RequestDate_1 == null ? "" : " AND _." + " RequestDate >= " + Utils.valNull(Utils.ToDateString(this.RequestDate_1))) + (this.RequestDate_2 == null ? "" : " AND _." + " RequestDate <= " + Utils.valNull(Utils.ToDateString(this.RequestDate_2))) + (this.ResponseCode_1 == null ? "" : " AND _." + " ResponseCode = " + Utils.valNull(this.ResponseCode_1.ToString(), false)) + (this.CustomerName_1 == null ? "" : " AND _." + " CustomerName = " + Utils.valNull(this.CustomerName_1.ToString(), false)) + (this.CustomerEmail_1 == null ? "" : " AND _." + " CustomerEmail = " + Utils.valNull(this.CustomerEmail_1.ToString(), false));

            // Builds Where Clause for Data Filtering - End
            return SqlString + SysDataSP + " _ " + WhereClause;
        }

        /// <summary>
        /// The getter is private, so only Search reads this value. The class-level Bind(Exclude =
        /// "SysDataSP") keeps MVC model binding from assigning it from request data.
        /// </summary>
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            // Assigning here changes the name Search places after FROM for later calls on this
            // instance.
            set { _sysDataSP = value; }
        }
    }
}
