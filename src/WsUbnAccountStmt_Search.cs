/*
 * Holds the filters for searching account statement records and turns them into one JSON request
 * string. Each column has a _1 and a _2 property. For the numeric, date and amount columns, the _2
 * property carries a GenericCompare attribute set against its _1 partner with GreaterThanOrEqual,
 * so the pair acts as a from/to range; the text columns only get a length check. Data-annotation
 * attributes validate the values when the model is bound, and the Bind attribute keeps SysDataSP
 * out of MVC binding so posted data cannot replace it. Search then reads the session identifiers
 * and every filter that has a value, and joins them into one JSON object, leaving out the filters
 * that are null.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Represents the WsUbnAccountStmt_Search
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsUbnAccountStmt_Search
    {
      #region Attributes

      #region 1st Property

                           /// <summary>
                           /// Lower bound of the EntryID range. It stays null until set, and Search
                           /// writes EntryID_1 into the JSON only when it has a value, so null
                           /// means no lower limit is sent.
                           /// </summary>
                           private int?     _EntryID_1;
                           /// <summary>
                           /// RegularExpressionAttribute tests the value's string form: 42 passes,
                           /// -3 fails on its minus sign, and null passes because the attribute
                           /// accepts null. The same check guards every int filter here.
                           /// </summary>
                           [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                           [Display(Name = "EntryID")]
                           public int?     EntryID_1
                           { 
                                get{ return _EntryID_1;}
                                // The getter and setter only store the value, with no trimming or
                                // range check, so whatever the binder or caller assigns is exactly
                                // what Search serializes.
                                set{ _EntryID_1 = value;}
                           }

                           /// <summary>
                           /// Lower bound of the WsUbnAuthorizationTokenFK range. Like the other
                           /// int filters, Search passes its ToString() text to Utils.valNull with
                           /// true as the second argument, the form used for numbers and amounts,
                           /// while strings and dates are passed without it.
                           /// </summary>
                           private int?     _WsUbnAuthorizationTokenFK_1;
                           [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                           [Display(Name = "WsUbnAuthorizationTokenFK")]
                           public int?     WsUbnAuthorizationTokenFK_1
                           { 
                                get{ return _WsUbnAuthorizationTokenFK_1;}
                                set{ _WsUbnAuthorizationTokenFK_1 = value;}
                           }

                           /// <summary>
                           /// Lower bound of the CustomerBankAccountFK range, sent as
                           /// "CustomerBankAccountFK_1" only when it has a value.
                           /// </summary>
                           private int?     _CustomerBankAccountFK_1;
                           [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                           [Display(Name = "CustomerBankAccountFK")]
                           public int?     CustomerBankAccountFK_1
                           { 
                                get{ return _CustomerBankAccountFK_1;}
                                set{ _CustomerBankAccountFK_1 = value;}
                           }

                           /// <summary>
                           /// Single-value text filter. Search skips it only when it is null, so an
                           /// empty string still adds an "AccountNumber_1" entry to the JSON.
                           /// </summary>
                           private string      _AccountNumber_1;
                           /// <summary>
                           /// Validation fails above 50 characters, so a 51-character account
                           /// number is rejected while null passes.
                           /// </summary>
                           [MaxLength(50)]
                           [Display(Name = "AccountNumber")]
                           public string      AccountNumber_1
                           { 
                                get{ return _AccountNumber_1;}
                                set{ _AccountNumber_1 = value;}
                           }

                           /// <summary>
                           /// The dd-MMM-yyyy format only shapes how the value is shown and,
                           /// through ApplyFormatInEditMode, how it is written into edit fields.
                           /// Search formats dates with Utils.ToDateString instead, so changing
                           /// this attribute does not change the request.
                           /// </summary>
                           private DateTime?     _StartDate_1;
                           [Display(Name = "StartDate"), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), DataType(DataType.Date)]
                           public DateTime?     StartDate_1
                           { 
                                get{ return _StartDate_1;}
                                set{ _StartDate_1 = value;}
                           }

                           /// <summary>
                           /// Lower bound of the EndDate range, sent through Utils.ToDateString
                           /// like the other dates.
                           /// </summary>
                           private DateTime?     _EndDate_1;
                           [Display(Name = "EndDate"), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), DataType(DataType.Date)]
                           public DateTime?     EndDate_1
                           { 
                                get{ return _EndDate_1;}
                                set{ _EndDate_1 = value;}
                           }

                           /// <summary>
                           /// The {0:0.00} format shows two decimals, so 1234.5 displays as
                           /// 1234.50. Search converts with CultureInfo.InvariantCulture and sends
                           /// the decimal's own text "1234.5", which keeps a dot as the separator
                           /// even where the server culture uses a comma.
                           /// </summary>
                           private decimal?     _DrOpeningBalance_1;
                           [Display(Name = "DrOpeningBalance"), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}"), DataType(DataType.Currency)]
                           public decimal?     DrOpeningBalance_1
                           { 
                                get{ return _DrOpeningBalance_1;}
                                set{ _DrOpeningBalance_1 = value;}
                           }

                           /// <summary>
                           /// Lower bound of the CrOpeningBalance range, handled the same way as
                           /// DrOpeningBalance_1.
                           /// </summary>
                           private decimal?     _CrOpeningBalance_1;
                           [Display(Name = "CrOpeningBalance"), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}"), DataType(DataType.Currency)]
                           public decimal?     CrOpeningBalance_1
                           { 
                                get{ return _CrOpeningBalance_1;}
                                set{ _CrOpeningBalance_1 = value;}
                           }

                           /// <summary>
                           /// Lower bound of the RequestDate range, written only when it has a
                           /// value.
                           /// </summary>
                           private DateTime?     _RequestDate_1;
                           [Display(Name = "RequestDate"), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), DataType(DataType.Date)]
                           public DateTime?     RequestDate_1
                           { 
                                get{ return _RequestDate_1;}
                                set{ _RequestDate_1 = value;}
                           }

                           /// <summary>
                           /// Text filter limited to 50 characters; Search adds it only when it is
                           /// not null.
                           /// </summary>
                           private string      _Branchid_1;
                           [MaxLength(50)]
                           [Display(Name = "Branchid")]
                           public string      Branchid_1
                           { 
                                get{ return _Branchid_1;}
                                set{ _Branchid_1 = value;}
                           }

                           /// <summary>
                           /// Text filter with the longer 150-character limit, so 151 characters
                           /// fail validation.
                           /// </summary>
                           private string      _Branchname_1;
                           [MaxLength(150)]
                           [Display(Name = "Branchname")]
                           public string      Branchname_1
                           { 
                                get{ return _Branchname_1;}
                                set{ _Branchname_1 = value;}
                           }

                           /// <summary>
                           /// Text filter limited to 50 characters, sent only when it is not null.
                           /// </summary>
                           private string      _ResponseCode_1;
                           [MaxLength(50)]
                           [Display(Name = "ResponseCode")]
                           public string      ResponseCode_1
                           { 
                                get{ return _ResponseCode_1;}
                                set{ _ResponseCode_1 = value;}
                           }

                           /// <summary>
                           /// Text filter with a 250-character limit, the longest on this model.
                           /// </summary>
                           private string      _ErrorMessage_1;
                           [MaxLength(250)]
                           [Display(Name = "ErrorMessage")]
                           public string      ErrorMessage_1
                           { 
                                get{ return _ErrorMessage_1;}
                                set{ _ErrorMessage_1 = value;}
                           }

                           /// <summary>
                           /// Lower bound of the DrClosingBalance range. It is shown with two
                           /// decimals but sent in invariant form.
                           /// </summary>
                           private decimal?     _DrClosingBalance_1;
                           [Display(Name = "DrClosingBalance"), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}"), DataType(DataType.Currency)]
                           public decimal?     DrClosingBalance_1
                           { 
                                get{ return _DrClosingBalance_1;}
                                set{ _DrClosingBalance_1 = value;}
                           }

                           /// <summary>
                           /// Lower bound of the CrClosingBalance range, converted like the other
                           /// amounts.
                           /// </summary>
                           private decimal?     _CrClosingBalance_1;
                           [Display(Name = "CrClosingBalance"), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}"), DataType(DataType.Currency)]
                           public decimal?     CrClosingBalance_1
                           { 
                                get{ return _CrClosingBalance_1;}
                                set{ _CrClosingBalance_1 = value;}
                           }
        #endregion

        #region 2nd Property        
        
                           /// <summary>
                           /// Upper bound of the EntryID range. The GenericCompare attribute is set
                           /// to compare it against EntryID_1 with GreaterThanOrEqual, so 10 to 20
                           /// is the intended shape of a range. Search still sends each bound on
                           /// its own, so a request may carry only one end.
                           /// </summary>
                           private int?     _EntryID_2;
                           /// <summary>
                           /// Uses the same digits-only pattern as the lower bound, so a negative
                           /// upper bound fails validation too.
                           /// </summary>
                           [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                           [Display(Name = "EntryID")]
                           [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
                           public int?     EntryID_2
                           { 
                                get{ return _EntryID_2;}
                                set{ _EntryID_2 = value;}
                           }

                           /// <summary>
                           /// Upper bound of the WsUbnAuthorizationTokenFK range, compared against
                           /// WsUbnAuthorizationTokenFK_1.
                           /// </summary>
                           private int?     _WsUbnAuthorizationTokenFK_2;
                           [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                           [Display(Name = "WsUbnAuthorizationTokenFK")]
                           [GenericCompare(CompareToPropertyName = "WsUbnAuthorizationTokenFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
                           public int?     WsUbnAuthorizationTokenFK_2
                           { 
                                get{ return _WsUbnAuthorizationTokenFK_2;}
                                set{ _WsUbnAuthorizationTokenFK_2 = value;}
                           }

                           /// <summary>
                           /// Upper bound of the CustomerBankAccountFK range, compared against
                           /// CustomerBankAccountFK_1.
                           /// </summary>
                           private int?     _CustomerBankAccountFK_2;
                           [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
                           [Display(Name = "CustomerBankAccountFK")]
                           [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
                           public int?     CustomerBankAccountFK_2
                           { 
                                get{ return _CustomerBankAccountFK_2;}
                                set{ _CustomerBankAccountFK_2 = value;}
                           }

                           /// <summary>
                           /// Second value of the AccountNumber pair. Text pairs carry no
                           /// GenericCompare attribute, so only the 50-character limit applies.
                           /// </summary>
                           private string      _AccountNumber_2;
                           [MaxLength(50)]
                           [Display(Name = "AccountNumber")]
                           public string      AccountNumber_2
                           { 
                                get{ return _AccountNumber_2;}
                                set{ _AccountNumber_2 = value;}
                           }

                           /// <summary>
                           /// Upper bound of the StartDate range, compared against StartDate_1. For
                           /// example, the first day of a month as _1 and its last day as _2 cover
                           /// that month, and both are sent through Utils.ToDateString.
                           /// </summary>
                           private DateTime?     _StartDate_2;
                           [Display(Name = "StartDate"), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), DataType(DataType.Date)]
                           [GenericCompare(CompareToPropertyName = "StartDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
                           public DateTime?     StartDate_2
                           { 
                                get{ return _StartDate_2;}
                                set{ _StartDate_2 = value;}
                           }

                           /// <summary>
                           /// Upper bound of the EndDate range, compared against EndDate_1.
                           /// </summary>
                           private DateTime?     _EndDate_2;
                           [Display(Name = "EndDate"), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), DataType(DataType.Date)]
                           [GenericCompare(CompareToPropertyName = "EndDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
                           public DateTime?     EndDate_2
                           { 
                                get{ return _EndDate_2;}
                                set{ _EndDate_2 = value;}
                           }

                           /// <summary>
                           /// Upper bound of the DrOpeningBalance range, compared against
                           /// DrOpeningBalance_1. For 100.00 to 500.00 both bounds are sent, and a
                           /// lone bound is sent by itself.
                           /// </summary>
                           private decimal?     _DrOpeningBalance_2;
                           [Display(Name = "DrOpeningBalance"), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}"), DataType(DataType.Currency)]
                           [GenericCompare(CompareToPropertyName = "DrOpeningBalance_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
                           public decimal?     DrOpeningBalance_2
                           { 
                                get{ return _DrOpeningBalance_2;}
                                set{ _DrOpeningBalance_2 = value;}
                           }

                           /// <summary>
                           /// Upper bound of the CrOpeningBalance range, compared against
                           /// CrOpeningBalance_1.
                           /// </summary>
                           private decimal?     _CrOpeningBalance_2;
                           [Display(Name = "CrOpeningBalance"), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}"), DataType(DataType.Currency)]
                           [GenericCompare(CompareToPropertyName = "CrOpeningBalance_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
                           public decimal?     CrOpeningBalance_2
                           { 
                                get{ return _CrOpeningBalance_2;}
                                set{ _CrOpeningBalance_2 = value;}
                           }

                           /// <summary>
                           /// Upper bound of the RequestDate range, compared against RequestDate_1.
                           /// </summary>
                           private DateTime?     _RequestDate_2;
                           [Display(Name = "RequestDate"), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), DataType(DataType.Date)]
                           [GenericCompare(CompareToPropertyName = "RequestDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
                           public DateTime?     RequestDate_2
                           { 
                                get{ return _RequestDate_2;}
                                set{ _RequestDate_2 = value;}
                           }

                           /// <summary>
                           /// Second Branchid value. It is length-checked only, with no comparison
                           /// to Branchid_1.
                           /// </summary>
                           private string      _Branchid_2;
                           [MaxLength(50)]
                           [Display(Name = "Branchid")]
                           public string      Branchid_2
                           { 
                                get{ return _Branchid_2;}
                                set{ _Branchid_2 = value;}
                           }

                           /// <summary>
                           /// Second Branchname value, limited to 150 characters like its partner.
                           /// </summary>
                           private string      _Branchname_2;
                           [MaxLength(150)]
                           [Display(Name = "Branchname")]
                           public string      Branchname_2
                           { 
                                get{ return _Branchname_2;}
                                set{ _Branchname_2 = value;}
                           }

                           /// <summary>
                           /// Second ResponseCode value, limited to 50 characters.
                           /// </summary>
                           private string      _ResponseCode_2;
                           [MaxLength(50)]
                           [Display(Name = "ResponseCode")]
                           public string      ResponseCode_2
                           { 
                                get{ return _ResponseCode_2;}
                                set{ _ResponseCode_2 = value;}
                           }

                           /// <summary>
                           /// Second ErrorMessage value, limited to 250 characters.
                           /// </summary>
                           private string      _ErrorMessage_2;
                           [MaxLength(250)]
                           [Display(Name = "ErrorMessage")]
                           public string      ErrorMessage_2
                           { 
                                get{ return _ErrorMessage_2;}
                                set{ _ErrorMessage_2 = value;}
                           }

                           /// <summary>
                           /// Upper bound of the DrClosingBalance range, compared against
                           /// DrClosingBalance_1.
                           /// </summary>
                           private decimal?     _DrClosingBalance_2;
                           [Display(Name = "DrClosingBalance"), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}"), DataType(DataType.Currency)]
                           [GenericCompare(CompareToPropertyName = "DrClosingBalance_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
                           public decimal?     DrClosingBalance_2
                           { 
                                get{ return _DrClosingBalance_2;}
                                set{ _DrClosingBalance_2 = value;}
                           }

                           /// <summary>
                           /// Upper bound of the CrClosingBalance range, compared against
                           /// CrClosingBalance_1.
                           /// </summary>
                           private decimal?     _CrClosingBalance_2;
                           [Display(Name = "CrClosingBalance"), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}"), DataType(DataType.Currency)]
                           [GenericCompare(CompareToPropertyName = "CrClosingBalance_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
                           public decimal?     CrClosingBalance_2
                           { 
                                get{ return _CrClosingBalance_2;}
                                set{ _CrClosingBalance_2 = value;}
                           }
        #endregion

        #endregion

        /// <summary>
        /// Name written into the JSON as ModelName. Its initializer joins the Utils.ErpSPConfig
        /// prefix with "SYSDataGet" when the object is created, and the class-level Bind exclusion
        /// keeps posted form data from overwriting it.
        /// </summary>
        public string SysDataSP
        {
            // The private getter means outside code can assign this name but cannot read it back;
            // only Search reads it.
            private get;
            // A caller that needs a different name must set it before calling Search, because
            // Search reads it at the moment it builds the string.
            set;
        } = $"{Utils.ErpSPConfig}SYSDataGet";

        /// <summary>
        /// Builds the search request from the filled-in filters
        /// </summary>
        /// <returns>the search request as a JSON string</returns>
        public string Search()
        {
            // Builds the JSON by plain string concatenation, so the key order is fixed: ModelName,
            // an empty modelList, UserEntryID and SessionID always come first, then each filter in
            // property order. The session fallback "null" is inserted without quotes, so a missing
            // session value reads as a JSON null. Every filter piece starts with ", " and is added
            // only when its value is set, which keeps the commas correct however many filters are
            // filled. For example, setting only EntryID_1 = 5 adds one ", \"EntryID_1\": " piece
            // followed by valNull's output for "5".
            return "{\"ModelName\":\""+SysDataSP+"\",\"modelList\":[]," +
                                                      "\"UserEntryID\": "+Utils.GetSessionValue(Sessions.UserEntryID, "null")+", " +
	                                                  "\"SessionID\": "+Utils.GetSessionValue(Sessions.SessionID, "null")+ 

                                                        (EntryID_1.HasValue ? ", \"EntryID_1\": " + Utils.valNull(EntryID_1.ToString(), true) : "")  + 
                                                        (EntryID_2.HasValue ? ", \"EntryID_2\": " + Utils.valNull(EntryID_2.ToString(), true) : "")  + 
                                                        (WsUbnAuthorizationTokenFK_1.HasValue ? ", \"WsUbnAuthorizationTokenFK_1\": " + Utils.valNull(WsUbnAuthorizationTokenFK_1.ToString(), true) : "")  + 
                                                        (WsUbnAuthorizationTokenFK_2.HasValue ? ", \"WsUbnAuthorizationTokenFK_2\": " + Utils.valNull(WsUbnAuthorizationTokenFK_2.ToString(), true) : "")  + 
                                                        (CustomerBankAccountFK_1.HasValue ? ", \"CustomerBankAccountFK_1\": " + Utils.valNull(CustomerBankAccountFK_1.ToString(), true) : "")  + 
                                                        (CustomerBankAccountFK_2.HasValue ? ", \"CustomerBankAccountFK_2\": " + Utils.valNull(CustomerBankAccountFK_2.ToString(), true) : "")  + 
                                                        (AccountNumber_1 != null ? ", \"AccountNumber_1\": " + Utils.valNull(AccountNumber_1) : "")  + 
                                                        (StartDate_1.HasValue ? ", \"StartDate_1\": " + Utils.valNull(Utils.ToDateString(StartDate_1)) : "")  + 
                                                        (StartDate_2.HasValue ? ", \"StartDate_2\": " + Utils.valNull(Utils.ToDateString(StartDate_2)) : "")  + 
                                                        (EndDate_1.HasValue ? ", \"EndDate_1\": " + Utils.valNull(Utils.ToDateString(EndDate_1)) : "")  + 
                                                        (EndDate_2.HasValue ? ", \"EndDate_2\": " + Utils.valNull(Utils.ToDateString(EndDate_2)) : "")  + 
                                                        (DrOpeningBalance_1.HasValue ? ", \"DrOpeningBalance_1\": " + Utils.valNull(DrOpeningBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")  + 
                                                        (DrOpeningBalance_2.HasValue ? ", \"DrOpeningBalance_2\": " + Utils.valNull(DrOpeningBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")  + 
                                                        (CrOpeningBalance_1.HasValue ? ", \"CrOpeningBalance_1\": " + Utils.valNull(CrOpeningBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")  + 
                                                        (CrOpeningBalance_2.HasValue ? ", \"CrOpeningBalance_2\": " + Utils.valNull(CrOpeningBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")  + 
                                                        (RequestDate_1.HasValue ? ", \"RequestDate_1\": " + Utils.valNull(Utils.ToDateString(RequestDate_1)) : "")  + 
                                                        (RequestDate_2.HasValue ? ", \"RequestDate_2\": " + Utils.valNull(Utils.ToDateString(RequestDate_2)) : "")  + 
                                                        (Branchid_1 != null ? ", \"Branchid_1\": " + Utils.valNull(Branchid_1) : "")  + 
                                                        (Branchname_1 != null ? ", \"Branchname_1\": " + Utils.valNull(Branchname_1) : "")  + 
                                                        (ResponseCode_1 != null ? ", \"ResponseCode_1\": " + Utils.valNull(ResponseCode_1) : "")  + 
                                                        (ErrorMessage_1 != null ? ", \"ErrorMessage_1\": " + Utils.valNull(ErrorMessage_1) : "")  + 
                                                        (DrClosingBalance_1.HasValue ? ", \"DrClosingBalance_1\": " + Utils.valNull(DrClosingBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")  + 
                                                        (DrClosingBalance_2.HasValue ? ", \"DrClosingBalance_2\": " + Utils.valNull(DrClosingBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")  + 
                                                        (CrClosingBalance_1.HasValue ? ", \"CrClosingBalance_1\": " + Utils.valNull(CrClosingBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")  + 
                                                        (CrClosingBalance_2.HasValue ? ", \"CrClosingBalance_2\": " + Utils.valNull(CrClosingBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + "}";
        }
    }
}
