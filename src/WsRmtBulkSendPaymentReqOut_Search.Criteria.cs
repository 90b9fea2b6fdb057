using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{ 
    public partial class WsRmtBulkSendPaymentReqOut_Search 
    {


    #region search variables
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Nullable<int> _EntryID1;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Nullable<int> _WsRmtBulkSendPaymentReqHdrFK1;
    /// <summary>
    /// maximum length is 400 , Field authorizationId is nullable so it can take nullable value or empty
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.String _authorizationId1;
    /// <summary>
    /// maximum length is 400 , Field transRef is nullable so it can take nullable value or empty
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.String _transRef1;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Nullable<System.DateTime> _transDate1;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Nullable<System.DateTime> _paymentDate1;
    /// <summary>
    /// maximum length is 500 , Field responseId is nullable so it can take nullable value or empty
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.String _responseId1;
    /// <summary>
    /// maximum length is 500 , Field responseCode is nullable so it can take nullable value or empty
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.String _responseCode1;
    /// <summary>
    /// maximum length is 500 , Field status is nullable so it can take nullable value or empty
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.String _status1;
    /// <summary>
    /// maximum length is 250 , Field responseDescription is nullable so it can take nullable value or empty
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.String _responseDescription1;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Nullable<int> _EntryID2;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Nullable<int> _WsRmtBulkSendPaymentReqHdrFK2;
    /// <summary>
    /// maximum length is 400 , Field authorizationId is nullable so it can take nullable value or empty
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.String _authorizationId2;
    /// <summary>
    /// maximum length is 400 , Field transRef is nullable so it can take nullable value or empty
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.String _transRef2;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Nullable<System.DateTime> _transDate2;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Nullable<System.DateTime> _paymentDate2;
    /// <summary>
    /// maximum length is 500 , Field responseId is nullable so it can take nullable value or empty
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.String _responseId2;
    /// <summary>
    /// maximum length is 500 , Field responseCode is nullable so it can take nullable value or empty
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.String _responseCode2;
    /// <summary>
    /// maximum length is 500 , Field status is nullable so it can take nullable value or empty
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.String _status2;
    /// <summary>
    /// maximum length is 250 , Field responseDescription is nullable so it can take nullable value or empty
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.String _responseDescription2;
    private string _SysDataSP = "[WsRmtBulkSendPaymentReqOut_Search]";
    #endregion





    [Display(Name = "EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public System.Nullable<int> EntryID_1
    {
      get
      {
        return _EntryID1;
      }
      set
      {
        _EntryID1 = value;
      }
    }


    [Display(Name = "WsRmtBulkSendPaymentReqHdrFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public System.Nullable<int> WsRmtBulkSendPaymentReqHdrFK_1
    {
      get
      {
        return _WsRmtBulkSendPaymentReqHdrFK1;
      }
      set
      {
        _WsRmtBulkSendPaymentReqHdrFK1 = value;
      }
    }


    /// <summary>
    /// maximum length is 400 , Field authorizationId is nullable so it can take nullable value or empty
    /// </summary>
    [Display(Name = "authorizationId")]
    [MaxLength(400)]
    public System.String authorizationId_1
    {
      get
      {
        return _authorizationId1;
      }
      set
      {
        _authorizationId1 = value;
      }
    }


    /// <summary>
    /// maximum length is 400 , Field transRef is nullable so it can take nullable value or empty
    /// </summary>
    [Display(Name = "transRef")]
    [MaxLength(400)]
    public System.String transRef_1
    {
      get
      {
        return _transRef1;
      }
      set
      {
        _transRef1 = value;
      }
    }


    [Display(Name = "transDate")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public System.Nullable<System.DateTime> transDate_1
    {
      get
      {
        return _transDate1;
      }
      set
      {
        _transDate1 = value;
      }
    }


    [Display(Name = "paymentDate")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public System.Nullable<System.DateTime> paymentDate_1
    {
      get
      {
        return _paymentDate1;
      }
      set
      {
        _paymentDate1 = value;
      }
    }


    /// <summary>
    /// maximum length is 500 , Field responseId is nullable so it can take nullable value or empty
    /// </summary>
    [Display(Name = "responseId")]
    [MaxLength(500)]
    public System.String responseId_1
    {
      get
      {
        return _responseId1;
      }
      set
      {
        _responseId1 = value;
      }
    }


    /// <summary>
    /// maximum length is 500 , Field responseCode is nullable so it can take nullable value or empty
    /// </summary>
    [Display(Name = "responseCode")]
    [MaxLength(500)]
    public System.String responseCode_1
    {
      get
      {
        return _responseCode1;
      }
      set
      {
        _responseCode1 = value;
      }
    }


    /// <summary>
    /// maximum length is 500 , Field status is nullable so it can take nullable value or empty
    /// </summary>
    [Display(Name = "status")]
    [MaxLength(500)]
    public System.String status_1
    {
      get
      {
        return _status1;
      }
      set
      {
        _status1 = value;
      }
    }


    /// <summary>
    /// maximum length is 250 , Field responseDescription is nullable so it can take nullable value or empty
    /// </summary>
    [Display(Name = "responseDescription")]
    [MaxLength(250)]
    public System.String responseDescription_1
    {
      get
      {
        return _responseDescription1;
      }
      set
      {
        _responseDescription1 = value;
      }
    }


    [Display(Name = "EntryID")]
    [GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public System.Nullable<int> EntryID_2
    {
      get
      {
        return _EntryID2;
      }
      set
      {
        _EntryID2 = value;
      }
    }


    [Display(Name = "WsRmtBulkSendPaymentReqHdrFK")]
    [GenericCompare(CompareToPropertyName="WsRmtBulkSendPaymentReqHdrFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public System.Nullable<int> WsRmtBulkSendPaymentReqHdrFK_2
    {
      get
      {
        return _WsRmtBulkSendPaymentReqHdrFK2;
      }
      set
      {
        _WsRmtBulkSendPaymentReqHdrFK2 = value;
      }
    }


    /// <summary>
    /// maximum length is 400 , Field authorizationId is nullable so it can take nullable value or empty
    /// </summary>
    [Display(Name = "authorizationId")]
    [MaxLength(400)]
    public System.String authorizationId_2
    {
      get
      {
        return _authorizationId2;
      }
      set
      {
        _authorizationId2 = value;
      }
    }


    /// <summary>
    /// maximum length is 400 , Field transRef is nullable so it can take nullable value or empty
    /// </summary>
    [Display(Name = "transRef")]
    [MaxLength(400)]
    public System.String transRef_2
    {
      get
      {
        return _transRef2;
      }
      set
      {
        _transRef2 = value;
      }
    }


    [Display(Name = "transDate")]
    [GenericCompare(CompareToPropertyName="transDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public System.Nullable<System.DateTime> transDate_2
    {
      get
      {
        return _transDate2;
      }
      set
      {
        _transDate2 = value;
      }
    }


    [Display(Name = "paymentDate")]
    [GenericCompare(CompareToPropertyName="paymentDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public System.Nullable<System.DateTime> paymentDate_2
    {
      get
      {
        return _paymentDate2;
      }
      set
      {
        _paymentDate2 = value;
      }
    }


    /// <summary>
    /// maximum length is 500 , Field responseId is nullable so it can take nullable value or empty
    /// </summary>
    [Display(Name = "responseId")]
    [MaxLength(500)]
    public System.String responseId_2
    {
      get
      {
        return _responseId2;
      }
      set
      {
        _responseId2 = value;
      }
    }


    /// <summary>
    /// maximum length is 500 , Field responseCode is nullable so it can take nullable value or empty
    /// </summary>
    [Display(Name = "responseCode")]
    [MaxLength(500)]
    public System.String responseCode_2
    {
      get
      {
        return _responseCode2;
      }
      set
      {
        _responseCode2 = value;
      }
    }


    /// <summary>
    /// maximum length is 500 , Field status is nullable so it can take nullable value or empty
    /// </summary>
    [Display(Name = "status")]
    [MaxLength(500)]
    public System.String status_2
    {
      get
      {
        return _status2;
      }
      set
      {
        _status2 = value;
      }
    }


    /// <summary>
    /// maximum length is 250 , Field responseDescription is nullable so it can take nullable value or empty
    /// </summary>
    [Display(Name = "responseDescription")]
    [MaxLength(250)]
    public System.String responseDescription_2
    {
      get
      {
        return _responseDescription2;
      }
      set
      {
        _responseDescription2 = value;
      }
    }



    /// <summary>
    /// Procedure Name
    /// </summary>
    #if REPEAT // built in WsRmtBulkSendPaymentReqOut_Search.cs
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
    #endif

    public string Search() {



      string Qry="" +
      SysDataSP+ " " +

        Utils.GetSessionValue(Sessions.UserEntryID)+ ",  " +

        Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+ "  " +

	    (EntryID_1==null ? "" : "  ,@EntryID_1   ="+Utils.valNull(EntryID_1.ToString(),true)) +
	    (EntryID_2==null ? "" : " ,@EntryID_2   ="+Utils.valNull(EntryID_2.ToString(),true)) +
	    (WsRmtBulkSendPaymentReqHdrFK_1==null ? "" : " ,@WsRmtBulkSendPaymentReqHdrFK_1   ="+Utils.valNull(WsRmtBulkSendPaymentReqHdrFK_1.ToString(),true)) +
	    (WsRmtBulkSendPaymentReqHdrFK_2==null ? "" : " ,@WsRmtBulkSendPaymentReqHdrFK_2   ="+Utils.valNull(WsRmtBulkSendPaymentReqHdrFK_2.ToString(),true)) +
	    (authorizationId_1==null ? "" : " ,@authorizationId_1 ="+Utils.valNull(authorizationId_1)) +
	    (transRef_1==null ? "" : " ,@transRef_1 ="+Utils.valNull(transRef_1)) +
	    (transDate_1==null ? "" : " ,@transDate_1 ="+Utils.valNull(Utils.ToDateString(transDate_1))) +
	    (transDate_2==null ? "" : " ,@transDate_2 ="+Utils.valNull(Utils.ToDateString(transDate_2))) +
	    (paymentDate_1==null ? "" : " ,@paymentDate_1 ="+Utils.valNull(Utils.ToDateString(paymentDate_1))) +
	    (paymentDate_2==null ? "" : " ,@paymentDate_2 ="+Utils.valNull(Utils.ToDateString(paymentDate_2))) +
	    (responseId_1==null ? "" : " ,@responseId_1 ="+Utils.valNull(responseId_1)) +
	    (responseCode_1==null ? "" : " ,@responseCode_1 ="+Utils.valNull(responseCode_1)) +
	    (status_1==null ? "" : " ,@status_1 ="+Utils.valNull(status_1)) +
	    (responseDescription_1==null ? "" : " ,@responseDescription_1 ="+Utils.valNull(responseDescription_1)) +

      "";
      return Qry;
    }

    }

}
