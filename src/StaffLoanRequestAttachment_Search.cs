namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Web;
    using System.Web.Mvc;
    using ErpWeb.Services.MyCode;
    
    /// <summary>
    ///		Search criteria for StaffLoanRequestAttachment.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class StaffLoanRequestAttachment_Search
    {
        public StaffLoanRequestAttachment_Search()
        {
        }

        #region Table Fields 

		/// <summary>
		///		Gets or sets the EntryID.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public Int32? EntryID_1 { get; set; }

		/// <summary>
		///		Gets or sets the StaffLoanRequestFK.
		/// </summary>
		[Display(Name = "StaffLoanRequestFK")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public Int32? StaffLoanRequestFK_1 { get; set; }

		/// <summary>
		///		Gets or sets the Filename.
		/// </summary>
		[Display(Name = "Filename")]
		[MaxLength(250)]
		public String Filename_1 { get; set; }

		/// <summary>
		///		Gets or sets the FileSize.
		/// </summary>
		[Display(Name = "FileSize")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public Int32? FileSize_1 { get; set; }

		/// <summary>
		///		Gets or sets the MimeType.
		/// </summary>
		[Display(Name = "MimeType")]
		[MaxLength(150)]
		public String MimeType_1 { get; set; }

		/// <summary>
		///		Gets or sets the Notes.
		/// </summary>
		[Display(Name = "Notes")]
		[MaxLength(50)]
		public String Notes_1 { get; set; }

		/// <summary>
		///		Gets or sets the AttachmentType.
		/// </summary>
		[Display(Name = "AttachmentType")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public Int32? AttachmentType_1 { get; set; }

		/// <summary>
		///		Gets or sets the EntryID.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Int32? EntryID_2 { get; set; }

		/// <summary>
		///		Gets or sets the StaffLoanRequestFK.
		/// </summary>
		[Display(Name = "StaffLoanRequestFK")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="StaffLoanRequestFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Int32? StaffLoanRequestFK_2 { get; set; }

		/// <summary>
		///		Gets or sets the Filename.
		/// </summary>
		[Display(Name = "Filename")]
		[MaxLength(250)]
		public String Filename_2 { get; set; }

		/// <summary>
		///		Gets or sets the FileSize.
		/// </summary>
		[Display(Name = "FileSize")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="FileSize_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Int32? FileSize_2 { get; set; }

		/// <summary>
		///		Gets or sets the MimeType.
		/// </summary>
		[Display(Name = "MimeType")]
		[MaxLength(150)]
		public String MimeType_2 { get; set; }

		/// <summary>
		///		Gets or sets the Notes.
		/// </summary>
		[Display(Name = "Notes")]
		[MaxLength(50)]
		public String Notes_2 { get; set; }

		/// <summary>
		///		Gets or sets the AttachmentType.
		/// </summary>
		[Display(Name = "AttachmentType")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="AttachmentType_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Int32? AttachmentType_2 { get; set; }
		#endregion

        public string SysDataSP { private get; set; } = "qryStaffLoanRequestAttachment";

        public string Search()
        {
            string Query =
                "[" + SysDataSP + "] " +
                "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1 == null ? "" : ", " + "@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", " + "@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                (StaffLoanRequestFK_1 == null ? "" : ", " + "@StaffLoanRequestFK_1 = " + Utils.valNull(StaffLoanRequestFK_1.ToString(), true)) +
                (StaffLoanRequestFK_2 == null ? "" : ", " + "@StaffLoanRequestFK_2 = " + Utils.valNull(StaffLoanRequestFK_2.ToString(), true)) +
                (Filename_1 == null ? "" : ", " + "@Filename_1 = " + Utils.valNull(Filename_1)) +
                (FileSize_1 == null ? "" : ", " + "@FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true)) +
                (FileSize_2 == null ? "" : ", " + "@FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true)) +
                (MimeType_1 == null ? "" : ", " + "@MimeType_1 = " + Utils.valNull(MimeType_1)) +
                (Notes_1 == null ? "" : ", " + "@Notes_1 = " + Utils.valNull(Notes_1)) +
                (AttachmentType_1 == null ? "" : ", " + "@AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true)) +
                (AttachmentType_2 == null ? "" : ", " + "@AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true)) +
                "";
            return Query;
        }

    }
}
