/*
 * Holds the filter values for a search and turns them into one SQL text that selects from the
 * routine named in SysDataSP. MVC model binding fills the _1 and _2 properties from the request.
 * Their data annotations check lengths, digits and start/end order, and Search then reads the same
 * properties to build the query. Search also pulls two values from the session through
 * Utils.GetSessionValue, so its output depends on session state at the moment it is called.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsElvedorValidateToken_Search
    {
        /// <summary>
        /// Each criterion has a _1 and a _2 property sharing one display name. For the numeric and
        /// date fields the _2 side carries GenericCompare against its _1 partner, which makes _1
        /// the start and _2 the end of a range. The digits-only pattern accepts only one or more
        /// characters 0-9 from start to end, so text such as -3 or 4.5 does not match.
        /// </summary>
        [Display(Name="EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name="WsElvedorApiFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsElvedorApiFK_1 { get; set; }
        [Display(Name="BatchId")]
        [MaxLength(50)]
        public string BatchId_1 { get; set; }
        [Display(Name="Accesscode")]
        [MaxLength(50)]
        public string Accesscode_1 { get; set; }
        [Display(Name="Username")]
        [MaxLength(250)]
        public string Username_1 { get; set; }
        /// <summary>
        /// Date criteria show as day, three-letter month and four-digit year. ApplyFormatInEditMode
        /// keeps that same text form in edit boxes, not only in read-only display.
        /// </summary>
        [Display(Name="RequestDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? RequestDate_1 { get; set; }
        [Display(Name="Hash")]
        [MaxLength(250)]
        public string Hash_1 { get; set; }
        [Display(Name="Responsecode")]
        [MaxLength(10)]
        public string Responsecode_1 { get; set; }
        [Display(Name="Responsedesc")]
        [MaxLength(250)]
        public string Responsedesc_1 { get; set; }
        [Display(Name="Message")]
        [MaxLength(250)]
        public string Message_1 { get; set; }
        [Display(Name="HashResponse")]
        [MaxLength(250)]
        public string HashResponse_1 { get; set; }
        [Display(Name="SenderFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SenderFK_1 { get; set; }
        [Display(Name="IcePaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IcePaymentFK_1 { get; set; }
        [Display(Name="DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateConfirmed_1 { get; set; }
        [Display(Name="CustomerMandateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerMandateFK_1 { get; set; }
        /// <summary>
        /// GenericCompare is configured with EntryID_1 as the property to compare against,
        /// GreaterThanOrEqual as the operator and an "End value" message. A start of 10 with an end
        /// of 7 is the case that message describes, while 10 and 10 satisfy the operator.
        /// </summary>
        [Display(Name="EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name="WsElvedorApiFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="WsElvedorApiFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? WsElvedorApiFK_2 { get; set; }
        /// <summary>
        /// Text criteria carry no GenericCompare even on the _2 side, so no ordering is checked
        /// between BatchId_1 and BatchId_2. MaxLength is their only rule.
        /// </summary>
        [Display(Name="BatchId")]
        [MaxLength(50)]
        public string BatchId_2 { get; set; }
        [Display(Name="Accesscode")]
        [MaxLength(50)]
        public string Accesscode_2 { get; set; }
        [Display(Name="Username")]
        [MaxLength(250)]
        public string Username_2 { get; set; }
        /// <summary>
        /// RequestDate_2 is tied to RequestDate_1 in the same way as the numeric end values.
        /// </summary>
        [Display(Name="RequestDate")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName="RequestDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? RequestDate_2 { get; set; }
        [Display(Name="Hash")]
        [MaxLength(250)]
        public string Hash_2 { get; set; }
        [Display(Name="Responsecode")]
        [MaxLength(10)]
        public string Responsecode_2 { get; set; }
        [Display(Name="Responsedesc")]
        [MaxLength(250)]
        public string Responsedesc_2 { get; set; }
        [Display(Name="Message")]
        [MaxLength(250)]
        public string Message_2 { get; set; }
        [Display(Name="HashResponse")]
        [MaxLength(250)]
        public string HashResponse_2 { get; set; }
        [Display(Name="SenderFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="SenderFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? SenderFK_2 { get; set; }
        [Display(Name="IcePaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="IcePaymentFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IcePaymentFK_2 { get; set; }
        [Display(Name="DateConfirmed")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName="DateConfirmed_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateConfirmed_2 { get; set; }
        [Display(Name="CustomerMandateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="CustomerMandateFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerMandateFK_2 { get; set; }
        /// <summary>
        /// Default routine name read by Search. Bind(Exclude) on the class keeps a posted form
        /// field of this name from overriding it. The private getter lets only this class read the
        /// value, though other code may still set it.
        /// </summary>
        public string SysDataSP { private get; set; } = "spForSearchWsElvedorValidateToken";
        /// <summary>
        /// Returns the query as a string and does not execute it.
        /// </summary>
        public string Search()
        {
            // The text opens with the routine name and a parenthesised argument list whose first
            // two entries are the session user and session IDs. Every other criterion is appended
            // as ", @Name = value" only when its property is not null, so an all-empty form yields
            // just the two session arguments. Numbers reach valNull as ToString text with true,
            // text properties go in raw with false, and dates pass through ToDateString first. For
            // example, EntryID_1 = 5 alone adds ", @EntryID_1 = " plus what valNull returns for
            // "5", then ")". An empty string is not null and is still appended.
            return "Select * From "
                + SysDataSP
              	+ " (@UserEntryFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @ActiveUserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
              	+ ((EntryID_1 != null) ? (", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) : "")
              	+ ((EntryID_2 != null) ? (", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) : "")
				+ ((WsElvedorApiFK_1 != null) ? (", @WsElvedorApiFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorApiFK_1.ToString(), true)) : "")
				+ ((WsElvedorApiFK_2 != null) ? (", @WsElvedorApiFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorApiFK_2.ToString(), true)) : "")
				+ ((BatchId_1 != null) ? (", @BatchId_1 = " + ErpWeb.Services.MyCode.Utils.valNull(BatchId_1, false)) : "")
				+ ((Accesscode_1 != null) ? (", @Accesscode_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Accesscode_1, false)) : "")
				+ ((Username_1 != null) ? (", @Username_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Username_1, false)) : "")
				+ ((RequestDate_1 != null) ? (", @RequestDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RequestDate_1))) : "")
				+ ((RequestDate_2 != null) ? (", @RequestDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RequestDate_2))) : "")
				+ ((Hash_1 != null) ? (", @Hash_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Hash_1, false)) : "")
				+ ((Responsecode_1 != null) ? (", @Responsecode_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Responsecode_1, false)) : "")
				+ ((Responsedesc_1 != null) ? (", @Responsedesc_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Responsedesc_1, false)) : "")
				+ ((Message_1 != null) ? (", @Message_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Message_1, false)) : "")
				+ ((HashResponse_1 != null) ? (", @HashResponse_1 = " + ErpWeb.Services.MyCode.Utils.valNull(HashResponse_1, false)) : "")
				+ ((SenderFK_1 != null) ? (", @SenderFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_1.ToString(), true)) : "")
				+ ((SenderFK_2 != null) ? (", @SenderFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_2.ToString(), true)) : "")
				+ ((IcePaymentFK_1 != null) ? (", @IcePaymentFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_1.ToString(), true)) : "")
				+ ((IcePaymentFK_2 != null) ? (", @IcePaymentFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_2.ToString(), true)) : "")
				+ ((DateConfirmed_1 != null) ? (", @DateConfirmed_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_1))) : "")
				+ ((DateConfirmed_2 != null) ? (", @DateConfirmed_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_2))) : "")
				+ ((CustomerMandateFK_1 != null) ? (", @CustomerMandateFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_1.ToString(), true)) : "")
				+ ((CustomerMandateFK_2 != null) ? (", @CustomerMandateFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_2.ToString(), true)) : "") + ")";
        }
    }
}
