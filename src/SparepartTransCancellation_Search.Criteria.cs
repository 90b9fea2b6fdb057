/*
 * Holds the range filters for a spare-part transaction cancellation search and turns them into the
 * text of one stored-procedure call. Searchable columns have a start (_1) and an end (_2)
 * property. Data annotations validate them during model binding, and most end properties are
 * compared against their start partner. Search() then joins the procedure name, two session values
 * and a named parameter for each filter it includes that has a value, so unset filters are left
 * out of the call.
 */
using System;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SparepartTransCancellation_Search
    {

        /// <summary>
        /// Start of the EntryID range. The digits-only pattern is checked against the value's
        /// string form, so a negative such as -3 fails validation even though int? can hold it.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "SparepartTransFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SparepartTransFK_1
        { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "QuantityReturned")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? QuantityReturned_1
        { get; set; }

        /// <summary>
        /// Dates are shown and edited as two-digit day, abbreviated month name and four-digit year.
        /// Search() turns the value into text with Utils.ToDateString rather than ToString.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "ReturnedDate")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? ReturnedDate_1
        { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ReturnedTo")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReturnedTo_1
        { get; set; }

        /// <summary>
        /// Values longer than 400 characters fail validation. Search() passes this text to valNull
        /// with false, whereas numeric filters pass true.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(400)]
        public string Notes_1
        { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IcePaymentFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IcePaymentFK_1
        { get; set; }


        /// <summary>
        /// GenericCompare checks this value against EntryID_1 using GreaterThanOrEqual. A start of
        /// 10 with an end of 5 fails with the end-value message, while 10 and 10 pass.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "SparepartTransFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SparepartTransFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? SparepartTransFK_2
        { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "QuantityReturned")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "QuantityReturned_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? QuantityReturned_2
        { get; set; }

        /// <summary>
        /// The end date is compared against ReturnedDate_1 in the same way as the numeric ranges. A
        /// start later than the end fails validation.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "ReturnedDate")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [GenericCompare(CompareToPropertyName = "ReturnedDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ReturnedDate_2
        { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ReturnedTo")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ReturnedTo_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ReturnedTo_2
        { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(400)]
        public string Notes_2
        { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IcePaymentFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IcePaymentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? IcePaymentFK_2
        { get; set; }


        /// <summary>
        /// The class-level Bind attribute excludes this property from model binding, so a posted
        /// form cannot replace the procedure name. Code can still assign it, and the private getter
        /// leaves Search() as its only reader.
        /// </summary>
        public string SysDataSP { private get; set; } = "webSp_tbSparepartTransCancellation_s";

        public string Search()
        {
            // Every optional fragment begins with its own comma. Because of this, the fixed
            // @SessionID pair must stay last among the unconditional parts for the argument list
            // to stay well formed. A null filter adds an empty string rather than a NULL argument.
            return SysDataSP +
              " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
              ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
 (!EntryID_1.HasValue ? "" : ",@EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))  +
 (EntryID_2.HasValue ? ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")  +
 (!SparepartTransFK_1.HasValue ? "" : ",@SparepartTransFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SparepartTransFK_1.ToString(), true))  +
 (!SparepartTransFK_2.HasValue ? "" : ",@SparepartTransFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(SparepartTransFK_2.ToString(), true))  +
 (!QuantityReturned_1.HasValue ? "" : ",@QuantityReturned_1 = " + ErpWeb.Services.MyCode.Utils.valNull(QuantityReturned_1.ToString(), true))  +
 (!QuantityReturned_2.HasValue ? "" : ",@QuantityReturned_2 = " + ErpWeb.Services.MyCode.Utils.valNull(QuantityReturned_2.ToString(), true))  +
 (!ReturnedDate_1.HasValue ? "" : ",@ReturnedDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ReturnedDate_1)))  +
 (!ReturnedDate_2.HasValue ? "" : ",@ReturnedDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ReturnedDate_2)))  +
 (!ReturnedTo_1.HasValue ? "" : ",@ReturnedTo_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ReturnedTo_1.ToString(), true))  +
 (!ReturnedTo_2.HasValue ? "" : ",@ReturnedTo_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ReturnedTo_2.ToString(), true))  +
 (Notes_1 == null ? "" : ",@Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1,false))  +
 (!IcePaymentFK_1.HasValue ? "" : ",@IcePaymentFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_1.ToString(), true))  +
 (!IcePaymentFK_2.HasValue ? "" : ",@IcePaymentFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_2.ToString(), true))  ;
    }
}
}
