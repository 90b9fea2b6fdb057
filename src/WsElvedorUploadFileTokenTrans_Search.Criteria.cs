/*
 * Holds the search form for upload file token transactions and turns it into a stored-procedure
 * call string. MVC binds the posted criteria into the paired properties, and validation attributes
 * check each one. Properties ending in _1 are single values or range starts, and properties ending
 * in _2 are range ends. Search() reads the filled properties together with the user and session
 * IDs from session state. It returns an Exec statement naming SysDataSP, and leaves running it to
 * the caller.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsElvedorUploadFileTokenTrans_Search
    {
        /// <summary>
        /// No initialization is needed because every criterion starts null, and a null criterion is
        /// left out of the generated call.
        /// </summary>
        public WsElvedorUploadFileTokenTrans_Search()
        {
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsElvedorUploadFileTokenFK")]
        public int? WsElvedorUploadFileTokenFK_1 { get; set; }
        /// <summary>
        /// The currency data type and the fixed two-decimal format shape the editor only; Search
        /// formats the value separately with the invariant culture.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Amount")]
        public decimal? Amount_1 { get; set; }
        /// <summary>
        /// The value is shown and edited as day, abbreviated month and four-digit year, and Search
        /// converts it through Utils.ToDateString before sending.
        /// </summary>
        [Display(Name = "Paymentdate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? Paymentdate_1 { get; set; }
        /// <summary>
        /// MaxLength caps what validation accepts at 150 characters, so a longer entry fails the
        /// model state before Search is reached.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Reference")]
        public string Reference_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "Remarks")]
        public string Remarks_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "Vendorcode")]
        public string Vendorcode_1 { get; set; }
        [MaxLength(500)]
        [Display(Name = "Vendorname")]
        public string Vendorname_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "Vendoracctnumber")]
        public string Vendoracctnumber_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "Vendorbankcode")]
        public string Vendorbankcode_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Hash")]
        public string Hash_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VendorFK")]
        public int? VendorFK_1 { get; set; }
        /// <summary>
        /// GenericCompare fails validation when this end value is below EntryID_1. For example, 10
        /// then 5 is rejected, while 5 then 5 passes.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsElvedorUploadFileTokenFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "WsElvedorUploadFileTokenFK")]
        public int? WsElvedorUploadFileTokenFK_2 { get; set; }
        /// <summary>
        /// The range check compares decimals against Amount_1 in the same way as the integer
        /// ranges.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "Amount")]
        public decimal? Amount_2 { get; set; }
        /// <summary>
        /// A payment date end earlier than Paymentdate_1 fails validation with the shown message.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Paymentdate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "Paymentdate")]
        public DateTime? Paymentdate_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "Reference")]
        public string Reference_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "Remarks")]
        public string Remarks_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "Vendorcode")]
        public string Vendorcode_2 { get; set; }
        [MaxLength(500)]
        [Display(Name = "Vendorname")]
        public string Vendorname_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "Vendoracctnumber")]
        public string Vendoracctnumber_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "Vendorbankcode")]
        public string Vendorbankcode_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Hash")]
        public string Hash_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VendorFK")]
        [GenericCompare(CompareToPropertyName = "VendorFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VendorFK_2 { get; set; }
        /// <summary>
        /// This default procedure name is used unless a caller assigns SysDataSP before calling
        /// Search.
        /// </summary>
        string _sysDataSP = "WsElvedorUploadFileTokenTransSearch";
        /// <summary>
        /// The Bind attribute on the class excludes this property from model binding, so a posted
        /// form value cannot change which procedure is named.
        /// </summary>
        public string SysDataSP
        {
            // The getter is private, so outside code can replace the procedure name but cannot
            // read it back.
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        /// <summary>
        /// The statement is built from whichever properties are non-null, and each value passes
        /// through Utils.valNull. Numeric values are passed with the true flag, while string and
        /// date values use the one-argument form.
        /// </summary>
        public string Search()
        {
            // Every argument is named, so the procedure binds each one regardless of the order in
            // which clauses are appended. Amounts use the invariant culture so the decimal
            // separator is always a point. For example, 1234.5 becomes "1234.5" even on a server
            // whose culture writes "1234,5". If only EntryID_1 = 5 is set, the string ends with ",
            // @EntryIDFrom=" followed by valNull("5", true), and no @EntryIDTo is added.
            string query = "Exec " + SysDataSP +
                            " @UserEntryID=" + Utils.GetSessionValue<string>(Sessions.UserEntryID, "0") +
                            ", @SessionID=" + Utils.GetSessionValue<string>(Sessions.SessionID, "0")
                            + (EntryID_1 != null ? ", @EntryIDFrom=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                            + (EntryID_2 != null ? ", @EntryIDTo=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                            + (WsElvedorUploadFileTokenFK_1 != null ? ", @WsElvedorUploadFileTokenFKFrom=" + Utils.valNull(WsElvedorUploadFileTokenFK_1.ToString(), true) : "")
                            + (WsElvedorUploadFileTokenFK_2 != null ? ", @WsElvedorUploadFileTokenFKTo=" + Utils.valNull(WsElvedorUploadFileTokenFK_2.ToString(), true) : "")
                            + (Amount_1 != null ? ", @AmountFrom=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                            + (Amount_2 != null ? ", @AmountTo=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                            + (Paymentdate_1 != null ? ", @PaymentdateFrom=" + Utils.valNull(Utils.ToDateString(Paymentdate_1)) : "")
                            + (Paymentdate_2 != null ? ", @PaymentdateTo=" + Utils.valNull(Utils.ToDateString(Paymentdate_2)) : "")
                            + (Reference_1 != null ? ", @ReferenceFrom=" + Utils.valNull(Reference_1) : "")
                            + (Remarks_1 != null ? ", @RemarksFrom=" + Utils.valNull(Remarks_1) : "")
                            + (Vendorcode_1 != null ? ", @VendorcodeFrom=" + Utils.valNull(Vendorcode_1) : "")
                            + (Vendorname_1 != null ? ", @VendornameFrom=" + Utils.valNull(Vendorname_1) : "")
                            + (Vendoracctnumber_1 != null ? ", @VendoracctnumberFrom=" + Utils.valNull(Vendoracctnumber_1) : "")
                            + (Vendorbankcode_1 != null ? ", @VendorbankcodeFrom=" + Utils.valNull(Vendorbankcode_1) : "")
                            + (Hash_1 != null ? ", @HashFrom=" + Utils.valNull(Hash_1) : "")
                            + (VendorFK_1 != null ? ", @VendorFKFrom=" + Utils.valNull(VendorFK_1.ToString(), true) : "")
                            + (VendorFK_2 != null ? ", @VendorFKTo=" + Utils.valNull(VendorFK_2.ToString(), true) : "")
                            ;

            // The string is returned without being executed, and the caller is responsible for
            // running it.
            return query;
        }
    }
}
