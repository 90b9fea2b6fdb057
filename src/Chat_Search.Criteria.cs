namespace ErpWeb.Services.Models
{
    using System;
    using System.Net.Mail;
    using System.Net.Mime;
    using System.Web;
    using System.Web.Configuration;
    using System.Web.Mvc;
    using Newtonsoft.Json;
	using System.Data.SqlClient;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

	using ErpWeb.Services.MyCode;
	using ErpWeb.Services.Controllers;

    /// <summary>
    /// Excluding SysDataSP from binding means a posted form value can never replace the procedure
    /// name. Only code can change it.
    /// </summary>
    [Bind(Exclude = nameof(SysDataSP))]
    public partial class Chat_Search
	{
		/// <summary>
		/// This is the default procedure name. It is kept unless SysDataSP is set in code.
		/// </summary>
		private string sysDataSP = A.OTWB.B(912426);
		


		/// <summary>
		/// "^\d+$" is checked against the value's string form, so 0 passes and -5 fails. An empty
		/// value passes this check.
		/// </summary>
		[Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }


        [Display(Name = "SentChatFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SentChatFK_1 { get; set; }


        [Display(Name = "RecipientFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RecipientFK_1 { get; set; }


        [Display(Name = "ChatGroupFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ChatGroupFK_1 { get; set; }


        [Display(Name = "StaffReportIssuesFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? StaffReportIssuesFK_1 { get; set; }


        [Display(Name = "IsRead")]
        public Boolean? IsRead_1 { get; set; }


        [Display(Name = "IsPinned")]
        public Boolean? IsPinned_1 { get; set; }


        [Display(Name = "IsHidden")]
        public Boolean? IsHidden_1 { get; set; }


        /// <summary>
        /// This pairs with EntryID_1, and the message requires the end not to be below the start.
        /// For example, a start of 10 with an end of 5 is meant to be refused.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
            { get; set; }


        [Display(Name = "SentChatFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SentChatFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? SentChatFK_2
            { get; set; }


        [Display(Name = "RecipientFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "RecipientFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? RecipientFK_2 { get; set; }


        [Display(Name = "ChatGroupFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ChatGroupFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ChatGroupFK_2
            { get; set; }


        [Display(Name = "StaffReportIssuesFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "StaffReportIssuesFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? StaffReportIssuesFK_2 { get; set; }


        [Display(Name = "IsRead")]
        public Boolean? IsRead_2 { get; set; }


        [Display(Name = "IsPinned")]
        public Boolean? IsPinned_2 { get; set; }


        [Display(Name = "IsHidden")]
        public Boolean? IsHidden_2 { get; set; }


		/// <summary>
		/// The getter is private, so only Search reads the procedure name. The setter stays public
		/// so calling code can point the search at another procedure.
		/// </summary>
		#if REPEAT // built in Chat_Search.cs
		public string SysDataSP
		{
			private get { return sysDataSP; }
			set { sysDataSP = value; }
		}
		#endif


		public string Search()
		{
			// The current user and session are always included. Each range or flag fragment is
			// appended only when its value is set, so an unset filter adds nothing. For example,
			// EntryID_1 = 5 with EntryID_2 empty adds only the start fragment followed by "5".
			// Boolean values are written as "True" or "False".
			string xRetString =
                A.OTWB.B(5722) + SysDataSP +
                A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
                A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + 
                (EntryID_1.HasValue ? (A.OTWB.B(16669) +Utils.valNull(EntryID_1.ToString(), true)) : "") +
                (EntryID_2.HasValue ? (A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) : "") +
				(SentChatFK_1.HasValue ? (A.OTWB.B(912447) + Utils.valNull(SentChatFK_1.ToString(), true)) : "") +
				(SentChatFK_2.HasValue ? (A.OTWB.B(912484) + Utils.valNull(SentChatFK_2.ToString(), true)) : "") +
				(RecipientFK_1.HasValue ? (A.OTWB.B(286008) + Utils.valNull(RecipientFK_1.ToString(), true)) : "") +
				(RecipientFK_2.HasValue ? (A.OTWB.B(286047) + Utils.valNull(RecipientFK_2.ToString(), true)) : "") +
				(ChatGroupFK_1.HasValue ? (A.OTWB.B(613041) + Utils.valNull(ChatGroupFK_1.ToString(), true)) : "") +
				(ChatGroupFK_2.HasValue ? (A.OTWB.B(613080) + Utils.valNull(ChatGroupFK_2.ToString(), true)) : "") +
				(StaffReportIssuesFK_1.HasValue ? (A.OTWB.B(597351) + Utils.valNull(StaffReportIssuesFK_1.ToString(), true)) : "") +
				(StaffReportIssuesFK_2.HasValue ? (A.OTWB.B(597406) + Utils.valNull(StaffReportIssuesFK_2.ToString(), true)) : "") +
				(IsRead_1.HasValue ? (A.OTWB.B(912521) + Utils.valNull(IsRead_1.ToString(), true)) : "") +
				(IsPinned_1.HasValue ? (A.OTWB.B(912550) + Utils.valNull(IsPinned_1.ToString(), true)) : "") +
				(IsHidden_1.HasValue ? (A.OTWB.B(324509) + Utils.valNull(IsHidden_1.ToString(), true)) : "");
			
			return xRetString;

		}	// End Function Search


	} // End Class Chat_Search


} // End Namespace ErpWeb.Services.Models
