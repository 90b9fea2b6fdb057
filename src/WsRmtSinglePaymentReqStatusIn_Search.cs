/*
 * Holds the filters of a search form and turns them into the text of a T-SQL exec statement for a
 * stored procedure. Numeric and date fields come in pairs: the _1 member is the lower bound and
 * the _2 member is the upper bound. Validation attributes check format and length, and check that
 * an upper bound is not below its lower bound. Search adds the current session's user and session
 * ids, then appends each filter it handles that has a value as a named parameter. The procedure
 * name sits in SysDataSP, which model binding is told to exclude, so request data does not set it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtSinglePaymentReqStatusIn_Search
    {
        /// <summary>
        /// An empty field binds to null, and Search then leaves this parameter out of the
        /// statement.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? EntryID_1 { get; set; }

        [Display(Name = "WsRmtSinglePaymentReqStatusHdrFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? WsRmtSinglePaymentReqStatusHdrFK_1 { get; set; }

        /// <summary>
        /// A null string is left out by Search, but an empty string is not null and is still
        /// passed.
        /// </summary>
        [Display(Name = "transRef")]
        [MaxLength(400)]

        public string transRef_1 { get; set; }

        [Display(Name = "DatePosted")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        public DateTime? DatePosted_1 { get; set; }

        [Display(Name = "TransactionId")]
        [MaxLength(50)]

        public string TransactionId_1 { get; set; }

        /// <summary>
        /// Names EntryID_1 as the value to compare against, with GreaterThanOrEqual as the
        /// operator, so an end of 5 after a start of 10 is meant to fail with this message.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "WsRmtSinglePaymentReqStatusHdrFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "WsRmtSinglePaymentReqStatusHdrFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? WsRmtSinglePaymentReqStatusHdrFK_2 { get; set; }

        [Display(Name = "transRef")]
        [MaxLength(400)]

        public string transRef_2 { get; set; }

        [Display(Name = "DatePosted")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "DatePosted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DatePosted_2 { get; set; }

        [Display(Name = "TransactionId")]
        [MaxLength(50)]

        public string TransactionId_2 { get; set; }

        /// <summary>
        /// The default procedure name Search uses unless a caller sets SysDataSP first.
        /// </summary>
        private string _SysDataSP = "P20.vallarelPgFnd.dbo.WsRmtSinglePaymentReqStatusIn_Select";
        public string SysDataSP
        {
            // The private getter lets only this class read the name, while outside code may still
            // replace it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            // Each optional parameter is appended only when its value is set, so an unset filter
            // is absent from the call rather than passed as null. String and date values get the N
            // prefix of a Unicode literal, written before whatever Utils.valNull returns. For
            // example, with only DatePosted_1 set, the statement carries @usrIn, @sesIn and
            // @DatePosted_1 and nothing else.
            return " exec " + SysDataSP + ""
                       + " @usrIn = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                       + " ,@sesIn = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                       + (!EntryID_1.HasValue ? "" : " ,@EntryID_1= " + Utils.valNull(EntryID_1.ToString(), true))
                       + (!EntryID_2.HasValue ? "" : " ,@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                       + (!WsRmtSinglePaymentReqStatusHdrFK_1.HasValue ? "" : " ,@WsRmtSinglePaymentReqStatusHdrFK_1=" + Utils.valNull(WsRmtSinglePaymentReqStatusHdrFK_1.ToString(), true))
                       + (!WsRmtSinglePaymentReqStatusHdrFK_2.HasValue ? "" : " ,@WsRmtSinglePaymentReqStatusHdrFK_2=" + Utils.valNull(WsRmtSinglePaymentReqStatusHdrFK_2.ToString(), true))
                       + (transRef_1 == null ? "" : " ,@transRef_1=N" + Utils.valNull(transRef_1, false))
                       + (!DatePosted_1.HasValue ? "" : " ,@DatePosted_1=N" + Utils.valNull(Utils.ToDateString(DatePosted_1)))
                       + (!DatePosted_2.HasValue ? "" : " ,@DatePosted_2=N" + Utils.valNull(Utils.ToDateString(DatePosted_2)))
                       + (TransactionId_1 == null ? "" : " ,@TransactionId_1=N" + Utils.valNull(TransactionId_1, false))
                       ;
        }


    }
}
