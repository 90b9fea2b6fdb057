/*
 * Holds a two-ended range filter for bank payment authorisation records and turns it into the text
 * of a SQL EXEC statement. Each searchable column has a start property ending in _1 and an end
 * property ending in _2, and data annotations check them when the model is bound. Search reads the
 * current user and session through Utils.GetSessionValue and starts the call with those two
 * parameters. It then adds one named parameter for each filter that holds a value, so filters that
 * are not set are left out of the call.
 */
using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
namespace ErpWeb.Services.Models
{
    public partial class BankPaymentAuthorisation_Search

    {
		/// <summary>
		/// Start of the EntryID range. The digits-only pattern rejects a negative number such as
		/// -3, while a null value passes validation and drops this bound from Search.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int?EntryID_1 { get; set; }

		[Display(Name = "BankPaymentBatchFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int?BankPaymentBatchFK_1 { get; set; }

		[Display(Name = "AuthorisingSignatory")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int?AuthorisingSignatory_1 { get; set; }

		/// <summary>
		/// Start date of the range. It is shown and edited as dd-MMM-yyyy, and Search formats it
		/// with Utils.ToDateString before sending it.
		/// </summary>
		[Display(Name = "AuthorisationDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime?AuthorisationDate_1 { get; set; }

		/// <summary>
		/// Text filters are limited only by MaxLength. Search tests them against null, so an empty
		/// string is still sent as a parameter.
		/// </summary>
		[Display(Name = "ipAddress")]
		[MaxLength(50)]
		public string ipAddress_1 { get; set; }

		[Display(Name = "EncryptedUserName")]
		[MaxLength(150)]
		public string EncryptedUserName_1 { get; set; }

		[Display(Name = "EncryptedPassword")]
		[MaxLength(150)]
		public string EncryptedPassword_1 { get; set; }

		/// <summary>
		/// End of the EntryID range. GenericCompare with GreaterThanOrEqual ties it to EntryID_1,
		/// so a start of 10 with an end of 5 fails with the shown message.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int?EntryID_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "BankPaymentBatchFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "BankPaymentBatchFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int?BankPaymentBatchFK_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "AuthorisingSignatory_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "AuthorisingSignatory")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int?AuthorisingSignatory_2 { get; set; }

		/// <summary>
		/// Date end bound, checked against AuthorisationDate_1 in the same way as the numeric
		/// pairs.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "AuthorisationDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "AuthorisationDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime?AuthorisationDate_2 { get; set; }

		[Display(Name = "ipAddress")]
		[MaxLength(50)]
		public string ipAddress_2 { get; set; }

		[Display(Name = "EncryptedUserName")]
		[MaxLength(150)]
		public string EncryptedUserName_2 { get; set; }

		[Display(Name = "EncryptedPassword")]
		[MaxLength(150)]
		public string EncryptedPassword_2 { get; set; }

		/// <summary>
		/// Name of the procedure placed after EXEC. Callers can set another procedure, but the
		/// private getter means only this class can read the name back.
		/// </summary>
		public string SysDataSP { private get; set; } = @"Search/BankPaymentAuthorisation";
        public string Search()
		{
            // Each optional part begins with a run of whitespace, so an empty filter adds only
            // spaces. With only EntryID_1 = 5 set, the text ends with ", @EntryID_1=" followed by
            // Utils.valNull applied to "5" with true, the flag used for numbers; text filters pass
            // false instead.
            return " EXEC @returnValue = "+SysDataSP+
                " @AccountNumValue = " + Utils.GetSessionValue(Sessions.UserEntryID)+
                ", @SessID = "+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+
"					" + (!EntryID_1.HasValue ? "": ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
"					" + (!EntryID_2.HasValue ? "": ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
"					" + (!BankPaymentBatchFK_1.HasValue ? "": ", @BankPaymentBatchFK_1=" + Utils.valNull(BankPaymentBatchFK_1.ToString(), true)) +
"					" + (!BankPaymentBatchFK_2.HasValue ? "": ", @BankPaymentBatchFK_2=" + Utils.valNull(BankPaymentBatchFK_2.ToString(), true)) +
"					" + (!AuthorisingSignatory_1.HasValue ? "": ", @AuthorisingSignatory_1=" + Utils.valNull(AuthorisingSignatory_1.ToString(), true)) +
"					" + (!AuthorisingSignatory_2.HasValue ? "": ", @AuthorisingSignatory_2=" + Utils.valNull(AuthorisingSignatory_2.ToString(), true)) +
"					" + (!AuthorisationDate_1.HasValue ? "" : ", @AuthorisationDate_1=" + Utils.valNull(Utils.ToDateString(AuthorisationDate_1))) +
"					" + (!AuthorisationDate_2.HasValue ? "": ", @AuthorisationDate_2=" + Utils.valNull(Utils.ToDateString(AuthorisationDate_2))) +
"					" + (ipAddress_1 == null ? "": ", @ipAddress_1=" + Utils.valNull(ipAddress_1, false)) +
"					" + (EncryptedUserName_1 == null ? "": ", @EncryptedUserName_1=" + Utils.valNull(EncryptedUserName_1, false)) +
"					" + (EncryptedPassword_1 == null ? "": ", @EncryptedPassword_1=" + Utils.valNull(EncryptedPassword_1, false));
        }
	}
}
