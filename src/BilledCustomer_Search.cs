/*
 * Holds optional filter values for a billed-customer search and turns them into one SQL exec
 * command string for a stored procedure. The numeric and date filters come in pairs: the _1
 * property is the start value, and the _2 property is the end value, which GenericCompare requires
 * to be greater than or equal to its partner. Search adds a name to @pParamNames and a value to
 * @pValues only for filters that are set, so both lists are built in the same order. The procedure
 * name comes from SysDataSP, which model binding excludes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;






namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BilledCustomer_Search
    {



        /// <summary>
        /// Start of the EntryID range; when null, Search leaves both its name and its value out of
        /// the command.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1 { get; set; }

        [Display(Name = "BilledCustomerClassFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BilledCustomerClassFK_1 { get; set; }

        [Display(Name = "BillGroupFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillGroupFK_1 { get; set; }

        /// <summary>
        /// The display and edit format is day, abbreviated month and four-digit year, so a date
        /// shows as "05-Mar-2024".
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateStarted"), DataType(DataType.Date)]
        public DateTime? DateStarted_1 { get; set; }

        [Display(Name = "DateStopped"), DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "CustomerId")]
        public string CustomerId_1 { get; set; }

        /// <summary>
        /// End of the EntryID range; the comparison runs only against EntryID_1, so setting this
        /// alone still narrows the search by itself.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerFK")]
        public int? CustomerFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BilledCustomerClassFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BilledCustomerClassFK")]
        public int? BilledCustomerClassFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "BillGroupFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillGroupFK")]
        public int? BillGroupFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DateStarted"), DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DateStopped"), DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        [Display(Name = "CustomerId")]
        [MaxLength(50)]
        public string CustomerId_2 { get; set; }

        /// <summary>
        /// The getter is private and binding excludes this property, so only code can change the
        /// procedure name; it defaults to billedcustomer_select.
        /// </summary>
        public string SysDataSP { private get; set; } = "billedcustomer_select";

        /// <summary>
        /// Returns the command text without running it; the caller executes it.
        /// </summary>
        public string Search()
        {
            // The first three names, strsubaction, userid and sessionid, always pair with the
            // literal search and the two session values. Every later name is added under the same
            // condition as its value below, in the same order. Example: with only EntryID_1 = 5
            // and CustomerId_1 = "O'Neil", the names are
            // 'strsubaction,userid,sessionid,entryid_1,customerid_1'. The values are search, the
            // user entry ID, the session ID, Utils.valNull of "5", then Utils.valNull of "O''Neil"
            // with false as its second argument.
            string search = @"exec " + this.SysDataSP + @" 
@pParamNames = 'strsubaction,userid,sessionid" + (this.EntryID_1.HasValue ? ",entryid_1" : "") + (this.EntryID_2.HasValue ? ",entryid_2" : "") + (this.CustomerFK_1.HasValue ? ",customerfk_1" : "") + (this.CustomerFK_2.HasValue ? ",customerfk_2" : "") + (this.BilledCustomerClassFK_1.HasValue ? ",billedcustomerclassfk_1" : "") + (this.BilledCustomerClassFK_2.HasValue ? ",billedcustomerclassfk_2" : "") + (this.BillGroupFK_1.HasValue ? ",billgroupfk_1" : "") + (this.BillGroupFK_2.HasValue ? ",billgroupfk_2" : "") + (this.DateStarted_1.HasValue ? ",datestarted_1" : "") + (this.DateStarted_2.HasValue ? ",datestarted_2" : "") + (this.DateStopped_1.HasValue ? ",datestopped_1" : "") + (this.DateStopped_2.HasValue ? ",datestopped_2" : "") + (this.Notes_1 != null ? ",notes_1" : "") + (this.CustomerId_1 != null ? ",customerid_1" : "") + @"',
@pValues = 'search," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.GetSessionValue(Sessions.SessionID) + "" +
(this.EntryID_1.HasValue ? "," + Utils.valNull(this.EntryID_1.ToString()) : "") +
(!this.EntryID_2.HasValue ? "" : "," + Utils.valNull(this.EntryID_2.ToString())) +
(!this.CustomerFK_1.HasValue ? "" : "," + Utils.valNull(this.CustomerFK_1.ToString())) +
(!this.CustomerFK_2.HasValue ? "" : "," + Utils.valNull(this.CustomerFK_2.ToString())) +
(!this.BilledCustomerClassFK_1.HasValue ? "" : "," + Utils.valNull(this.BilledCustomerClassFK_1.ToString())) +
(!this.BilledCustomerClassFK_2.HasValue ? "" : "," + Utils.valNull(this.BilledCustomerClassFK_2.ToString())) +
(!this.BillGroupFK_1.HasValue ? "" : "," + Utils.valNull(this.BillGroupFK_1.ToString())) +
(!this.BillGroupFK_2.HasValue ? "" : "," + Utils.valNull(this.BillGroupFK_2.ToString())) +
(!this.DateStarted_1.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(this.DateStarted_1))) +
(!this.DateStarted_2.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(this.DateStarted_2))) +
(!this.DateStopped_1.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(this.DateStopped_1))) +
(!this.DateStopped_2.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(this.DateStopped_2))) +
(this.Notes_1 == null ? "" : "," + Utils.valNull(QuoteLiteral(this.Notes_1), false)) +
(this.CustomerId_1 == null ? "" : "," + Utils.valNull(QuoteLiteral(this.CustomerId_1), false)) + "'";
            return search;
        }

        private static string QuoteLiteral(string value)
        {
            // Doubling each single quote keeps it from ending the SQL string literal early;
            // "O'Neil" becomes "O''Neil". A null value would throw here, which is why callers
            // check for null first.
            return value.Replace("'", "''");
        }
    }
}
