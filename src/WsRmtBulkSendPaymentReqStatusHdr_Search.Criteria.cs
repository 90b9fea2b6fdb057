/*
 * Holds from/to search criteria for bulk send payment request status headers and turns them into a
 * T-SQL EXEC statement string. Each searchable column has a _1 and a _2 property. For numbers and
 * dates, the _2 property carries a GenericCompare attribute set to GreaterThanOrEqual against its
 * _1 partner. The data annotations check posted values, and Search then joins the session user,
 * the session id and every filled criterion after the procedure name held in SysDataSP.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models {
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtBulkSendPaymentReqStatusHdr_Search {

        /// <summary>
        /// The ^\d+$ pattern is checked against the value's text form. A negative entry such as -3
        /// fails with the numbers-only message, because '-' is not a digit, while a null value
        /// skips the check.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? EntryID_1 { get; set; }
        [Display(Name = "WsRmtGatewayFunctionsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? WsRmtGatewayFunctionsFK_1 { get; set; }

        /// <summary>
        /// MaxLength counts the string's characters and lets null pass, so an empty box adds no
        /// limit here and no parameter in Search.
        /// </summary>
        [MaxLength(500)]
        [Display(Name = "REQUEST_ID")]
        public System.String REQUEST_ID_1 { get; set; }

        [Display(Name = "MERCHANT_ID")]
        [MaxLength(500)]
        public System.String MERCHANT_ID_1 { get; set; }
        [MaxLength(500)]
        [Display(Name = "REQUEST_TS")]
        public System.String REQUEST_TS_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "REQUEST_HASH")]
        public System.String REQUEST_HASH_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "SenderName")]
        public System.String SenderName_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "SenderId")]
        public System.String SenderId_1 { get; set; }
        [Display(Name = "SenderFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? SenderFK_1 { get; set; }
        [Display(Name = "IcePaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? IcePaymentFK_1 { get; set; }
        /// <summary>
        /// The dd-MMM-yyyy format also applies in edit mode, so the editor shows the day, the
        /// abbreviated month name and a four-digit year.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateConfirmed")]
        public System.DateTime? DateConfirmed_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerMandateFK")]
        public System.Int32? CustomerMandateFK_1 { get; set; }

        /// <summary>
        /// Upper bound of the EntryID range. GenericCompare names EntryID_1 with
        /// GreaterThanOrEqual, and its message rejects an end value below the start, such as 10 to
        /// 4.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]

        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Int32? EntryID_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "WsRmtGatewayFunctionsFK_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsRmtGatewayFunctionsFK")]
        public System.Int32? WsRmtGatewayFunctionsFK_2 { get; set; }
        [MaxLength(500)]
        [Display(Name = "REQUEST_ID")]
        public System.String REQUEST_ID_2 { get; set; }
        [MaxLength(500)]
        [Display(Name = "MERCHANT_ID")]
        public System.String MERCHANT_ID_2 { get; set; }
        [Display(Name = "REQUEST_TS")]
        [MaxLength(500)]
        public System.String REQUEST_TS_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "REQUEST_HASH")]
        public System.String REQUEST_HASH_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "SenderName")]
        public System.String SenderName_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "SenderId")]
        public System.String SenderId_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SenderFK")]
        [GenericCompare(CompareToPropertyName = "SenderFK_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Int32? SenderFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "IcePaymentFK_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "IcePaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? IcePaymentFK_2 { get; set; }
        /// <summary>
        /// End of the DateConfirmed range, compared against DateConfirmed_1 with the same
        /// GreaterThanOrEqual setting as the numeric ranges.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateConfirmed")]
        [GenericCompare(CompareToPropertyName = "DateConfirmed_1", ErrorMessage = "End value must be greater than or equal to start value",
       OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.DateTime? DateConfirmed_2 { get; set; }
        [Display(Name = "CustomerMandateFK")]
        [GenericCompare(CompareToPropertyName = "CustomerMandateFK_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? CustomerMandateFK_2 { get; set; }


        /// <summary>
        /// Procedure name that Search places right after exec unless the SysDataSP setter replaces
        /// it.
        /// </summary>
        private string _sysDataSP = "WsRmtBulkSendPaymentReqStatusHdr";

        /// <summary>
        /// Outside code can only write this property, because the getter is private. The
        /// class-level Bind Exclude stops MVC model binding from filling it from request data, so
        /// only server code can choose which procedure the command names.
        /// </summary>
        public string SysDataSP {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }


        /// <summary>
        /// Builds the command text and returns it; executing it is left to the caller.
        /// </summary>
        public string Search() {
            // The fixed prefix names each parameter with NULL, then adds the user id and the
            // quoted session id. Each filled criterion is appended as a further ,@Name=value pair.
            // Start values go to the plain parameter name and end values to the name ending in _2.
            // For example, EntryID_1 = 5 and EntryID_2 = 9 append ,@EntryID= and ,@EntryID_2=
            // followed by valNull of "5" and "9" with isNumeric true. A null string or an int or
            // date with HasValue false appends an empty string.
            string _string = @" exec  " + SysDataSP + @" @EntryID=NULL
                ,@WsRmtGatewayFunctionsFK=NULL
                ,@REQUEST_ID=NULL
                ,@MERCHANT_ID=NULL
                ,@REQUEST_TS=NULL
                ,@REQUEST_HASH=NULL
                ,@SenderName=NULL
                ,@SenderId=NULL
                ,@SenderFK=NULL
                ,@IcePaymentFK=NULL
                ,@DateConfirmed=NULL
                ,@CustomerMandateFK=NULL,@UserEntryId=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
                ,@sessionid=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))

                + (EntryID_1.HasValue == false ? "" : @",@EntryID=" + MyCode.Utils.valNull(EntryID_1.ToString(), isNumeric: true))
                + (EntryID_2.HasValue == false ? "" : @",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), isNumeric: true))
                + (WsRmtGatewayFunctionsFK_1.HasValue == false ? "" : @",@WsRmtGatewayFunctionsFK=" + MyCode.Utils.valNull(WsRmtGatewayFunctionsFK_1.ToString(), isNumeric: true))
                + (WsRmtGatewayFunctionsFK_2.HasValue == false ? "" : @",@WsRmtGatewayFunctionsFK_2=" + MyCode.Utils.valNull(WsRmtGatewayFunctionsFK_2.ToString(), isNumeric: true))
                + (REQUEST_ID_1 == null ? "" : @",@REQUEST_ID=" + MyCode.Utils.valNull(REQUEST_ID_1))
                + (MERCHANT_ID_1 == null ? "" : @",@MERCHANT_ID=" + MyCode.Utils.valNull(MERCHANT_ID_1))
                + (REQUEST_TS_1 == null ? "" : @",@REQUEST_TS=" + MyCode.Utils.valNull(REQUEST_TS_1))
                + (REQUEST_HASH_1 == null ? "" : @",@REQUEST_HASH=" + MyCode.Utils.valNull(REQUEST_HASH_1))
                + (SenderName_1 == null ? "" : @",@SenderName=" + MyCode.Utils.valNull(SenderName_1))
                + (SenderId_1 == null ? "" : @",@SenderId=" + MyCode.Utils.valNull(SenderId_1))
                + (SenderFK_1.HasValue == false ? "" : @",@SenderFK=" + MyCode.Utils.valNull(SenderFK_1.ToString(), isNumeric: true))
                + (SenderFK_2.HasValue == false ? "" : @",@SenderFK_2=" + MyCode.Utils.valNull(SenderFK_2.ToString(), isNumeric: true))
                + (IcePaymentFK_1.HasValue == false ? "" : @",@IcePaymentFK=" + MyCode.Utils.valNull(IcePaymentFK_1.ToString(), isNumeric: true))
                + (IcePaymentFK_2.HasValue == false ? "" : @",@IcePaymentFK_2=" + MyCode.Utils.valNull(IcePaymentFK_2.ToString(), isNumeric: true))
                + (DateConfirmed_1.HasValue == false ? "" : @",@DateConfirmed=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_1)))
                + (DateConfirmed_2.HasValue == false ? "" : @",@DateConfirmed_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_2)))
               + (CustomerMandateFK_1.HasValue == false ? "" : @",@CustomerMandateFK=" + MyCode.Utils.valNull(CustomerMandateFK_1.ToString(), isNumeric: true))
                + (CustomerMandateFK_2.HasValue == false ? "" : @",@CustomerMandateFK_2=" + MyCode.Utils.valNull(CustomerMandateFK_2.ToString(), isNumeric: true))
                ;
            // Dates in this text come from Utils.ToDateString, not from the DisplayFormat
            // attribute. Text criteria go through valNull without the isNumeric flag.
            return _string;
        }

    }
}
