/*
 * Holds the search criteria for bank-account records and turns them into one command text in
 * Search. Most criteria come in pairs, a _1 value and a _2 value, and attributes check each
 * numeric or date _2 against its _1 as greater than or equal. Search starts from SysDataSP, adds
 * the user entry ID and the session ID read from the session, then appends a fragment for each
 * criterion that has a value, in a fixed order. SysDataSP is excluded from MVC model binding and
 * has a private getter, so request data fills only the criteria, and the start text changes only
 * when code assigns it.
 */
using System;

namespace ErpWeb.Services.Models
{
    //****************************
    //Do not make modification to this file, as this file will be overwritten by the scaffolding system.
    //****************************
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AllatiaBankAccount_Search
    {
        /// <summary>
        /// returns search details
        /// </summary>
        public string Search()
        {
            // The result is built in one expression: the start text, the two session values, then
            // one fragment per set criterion in the order EntryID, Id, AllatiaBankReportId,
            // AllatiaBankReportFK, AccountName, Nuban, AccountNumber, AccountCurrency, DateOpened,
            // DateClosed, each _1 before its _2. A null criterion adds nothing, not even its
            // label, so the length of the argument list varies. For example, with only EntryID_1 =
            // 7 set, the text after the session ID is the EntryID_1 label piece followed by
            // valNull("7", true). Numbers pass true to valNull and text passes false. Dates go
            // through ToDateString first and pass no flag. Both session lookups use the same
            // fallback piece.
            return
                global::A.OTWB.B(5722) + SysDataSP +
                global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))+
                global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))+
                 (EntryID_1.HasValue? global::A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "" )+ 
            (EntryID_2.HasValue? global::A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "" )+ 
            (Id_1.HasValue? global::A.OTWB.B(945668) + ErpWeb.Services.MyCode.Utils.valNull(Id_1.ToString(), true) : "" )+ 
            (Id_2.HasValue? global::A.OTWB.B(945689) + ErpWeb.Services.MyCode.Utils.valNull(Id_2.ToString(), true) : "" )+ 
            (AllatiaBankReportId_1.HasValue? global::A.OTWB.B(946783) + ErpWeb.Services.MyCode.Utils.valNull(AllatiaBankReportId_1.ToString(), true) : "" )+ 
            (AllatiaBankReportId_2.HasValue? global::A.OTWB.B(946830) + ErpWeb.Services.MyCode.Utils.valNull(AllatiaBankReportId_2.ToString(), true) : "" )+ 
            (AllatiaBankReportFK_1.HasValue? global::A.OTWB.B(946877) + ErpWeb.Services.MyCode.Utils.valNull(AllatiaBankReportFK_1.ToString(), true) : "" )+ 
            (AllatiaBankReportFK_2.HasValue? global::A.OTWB.B(946924) + ErpWeb.Services.MyCode.Utils.valNull(AllatiaBankReportFK_2.ToString(), true) : "" )+ 
            (AccountName_1 != null? global::A.OTWB.B(273983) + ErpWeb.Services.MyCode.Utils.valNull(AccountName_1, false): "" )+ 
            (Nuban_1.HasValue? global::A.OTWB.B(933837) + ErpWeb.Services.MyCode.Utils.valNull(Nuban_1.ToString(), true) : "" )+ 
            (Nuban_2.HasValue? global::A.OTWB.B(942771) + ErpWeb.Services.MyCode.Utils.valNull(Nuban_2.ToString(), true) : "" )+ 
            (AccountNumber_1 != null? global::A.OTWB.B(274096) + ErpWeb.Services.MyCode.Utils.valNull(AccountNumber_1, false): "" )+ 
            (AccountCurrency_1 != null? global::A.OTWB.B(933864) + ErpWeb.Services.MyCode.Utils.valNull(AccountCurrency_1, false): "" )+ 
            (DateOpened_1.HasValue? global::A.OTWB.B(274164) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateOpened_1)) : "" )+ 
            (DateOpened_2.HasValue? global::A.OTWB.B(274201) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateOpened_2)) : "" )+ 
            (DateClosed_1.HasValue? global::A.OTWB.B(274238) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateClosed_1)) : "" )+ 
            (DateClosed_2.HasValue? global::A.OTWB.B(274275) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateClosed_2)) : "" )+ 
            "";
        }
        /// <summary>
        /// Start text for Search. A caller can replace it through the SysDataSP setter, but must do
        /// so before calling Search, because Search reads it when the text is built.
        /// </summary>
        string _SysDataSP =
         global::A.OTWB.B(946742);
        /// <summary>
        /// Can only be written from outside the class. The private getter lets Search read it, and
        /// the class-level Bind exclusion stops the MVC binder from setting it from request values.
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        /// <summary>
        /// Public parameterless constructor, which the MVC default model binder uses to create the
        /// object before it fills the properties from the request.
        /// </summary>
        public AllatiaBankAccount_Search() { }
        
                    /// <summary>
                    /// Lower bound, or the single value when no _2 is given. The RegularExpression
                    /// check is applied to the value's text, so it accepts digits only and a
                    /// negative number such as -5 fails validation.
                    /// </summary>
                    [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
            [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set;} 
                        [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
            [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Id_1 { get; set;} 
                        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            [System.ComponentModel.DataAnnotations.Display(Name = "AllatiaBankReportId")]
        public int? AllatiaBankReportId_1 { get; set;} 
                        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            [System.ComponentModel.DataAnnotations.Display(Name = "AllatiaBankReportFK")]
        public int? AllatiaBankReportFK_1 { get; set;} 
                        /// <summary>
                        /// Text criteria carry a MaxLength limit in place of a digit pattern. Here
                        /// it is 250 characters, and Search passes the text to valNull with false.
                        /// </summary>
                        [System.ComponentModel.DataAnnotations.Display(Name = "AccountName")]
            [System.ComponentModel.DataAnnotations.MaxLength(250)]
        public string AccountName_1 { get; set;} 
                        /// <summary>
                        /// Decimal criterion shown and edited with the format 0., which gives no
                        /// fractional digits. Search passes it through ToString and valNull with
                        /// true, as it does the integer criteria.
                        /// </summary>
                        [System.ComponentModel.DataAnnotations.Display(Name = "Nuban")]
                    [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
                    [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        public decimal? Nuban_1 { get; set;} 
                        [System.ComponentModel.DataAnnotations.Display(Name = "AccountNumber")]
            [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string AccountNumber_1 { get; set;} 
                        /// <summary>
                        /// MaxLength(3) rejects currency text longer than three characters before
                        /// Search runs.
                        /// </summary>
                        [System.ComponentModel.DataAnnotations.Display(Name = "AccountCurrency")]
            [System.ComponentModel.DataAnnotations.MaxLength(3)]
        public string AccountCurrency_1 { get; set;} 
                        /// <summary>
                        /// The date is shown and edited as two-digit day, abbreviated month name
                        /// and four-digit year. Search does not use this format: it converts the
                        /// value with ToDateString.
                        /// </summary>
                        [System.ComponentModel.DataAnnotations.Display(Name = "DateOpened")]
                    [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
                    [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? DateOpened_1 { get; set;} 
                        [System.ComponentModel.DataAnnotations.Display(Name = "DateClosed")]
                    [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
                    [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? DateClosed_1 { get; set;} 
        
                    /// <summary>
                    /// Upper bounds start here. Each _2 repeats the checks of its _1 and adds
                    /// GenericCompare, which names the _1 property and the GreaterThanOrEqual
                    /// operator. The message is shown when the pair fails that comparison.
                    /// </summary>
                    [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
                    [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
            [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set;} 
                        [GenericCompare(CompareToPropertyName = "Id_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
                    [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
            [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Id_2 { get; set;} 
                        [GenericCompare(CompareToPropertyName = "AllatiaBankReportId_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
                    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            [System.ComponentModel.DataAnnotations.Display(Name = "AllatiaBankReportId")]
        public int? AllatiaBankReportId_2 { get; set;} 
                        [GenericCompare(CompareToPropertyName = "AllatiaBankReportFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
                    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            [System.ComponentModel.DataAnnotations.Display(Name = "AllatiaBankReportFK")]
        public int? AllatiaBankReportFK_2 { get; set;} 
                        [System.ComponentModel.DataAnnotations.Display(Name = "AccountName")]
            [System.ComponentModel.DataAnnotations.MaxLength(250)]
        public string AccountName_2 { get; set;} 
                        /// <summary>
                        /// Nuban_2 keeps the same display format as Nuban_1 and is compared with it
                        /// by GreaterThanOrEqual.
                        /// </summary>
                        [System.ComponentModel.DataAnnotations.Display(Name = "Nuban")]
                    [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
                    [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
                    [GenericCompare(CompareToPropertyName = "Nuban_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Nuban_2 { get; set;} 
                        [System.ComponentModel.DataAnnotations.Display(Name = "AccountNumber")]
            [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string AccountNumber_2 { get; set;} 
                        [System.ComponentModel.DataAnnotations.Display(Name = "AccountCurrency")]
            [System.ComponentModel.DataAnnotations.MaxLength(3)]
        public string AccountCurrency_2 { get; set;} 
                        /// <summary>
                        /// Date upper bound, checked against DateOpened_1 with the same
                        /// GreaterThanOrEqual rule. The same rule holds for DateClosed_2 against
                        /// DateClosed_1.
                        /// </summary>
                        [System.ComponentModel.DataAnnotations.Display(Name = "DateOpened")]
                    [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
                    [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
                    [GenericCompare(CompareToPropertyName = "DateOpened_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateOpened_2 { get; set;} 
                        [System.ComponentModel.DataAnnotations.Display(Name = "DateClosed")]
                    [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
                    [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
                    [GenericCompare(CompareToPropertyName = "DateClosed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateClosed_2 { get; set;} 
    }
}//eof
