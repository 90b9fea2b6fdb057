/*
 * Turns the rows of a SqlDataReader into typed lists, with one pair of methods per entity: a
 * mapper that takes a reader, and an _X wrapper that passes a SQL string to Utils.W and maps the
 * reader it gets back. Each mapper disposes the reader through a using block, returns null when
 * given no reader, and otherwise reads the rows in order, building one model per row. Column
 * values are looked up by name through the static key fields on each model type and converted by
 * Utils.GetDB helpers, so the column order of the query does not matter but each keyed column must
 * be present. The methods share no state, and a caller that already holds a reader can call the
 * mapper directly instead of the wrapper.
 */
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
  public static partial class DTO
  {
		/// <summary>
		/// Passes sql on to Utils.W unchanged and feeds the result into the mapper below, so the
		/// caller gets either the list or null, and never the reader itself.
		/// </summary>
		public static List<PpcaCashBalance> PpcaCashBalance_X(string sql) {  return PpcaCashBalance( Utils.W(sql) );  }

    /// <summary>
    /// Ownership of rdr passes to this method, so the caller must not read from it or reuse it
    /// afterward. It is disposed when control leaves the using block, whether through the null
    /// return, the normal return or an exception thrown while a row is being mapped.
    /// </summary>
    public static List<PpcaCashBalance> PpcaCashBalance(SqlDataReader rdr)
    {
      // A using statement on a null reference is legal in C# and simply skips Dispose, which is
      // why the null check can sit inside the block instead of before it.
      using (rdr)
      {
        // Null here means there was no reader at all, which is different from a query that matched
        // nothing: a reader with zero rows still produces an empty list, so callers should test
        // for both null and an empty list.
        if (rdr == null)
        {
          return null;
        }
        // Rows are appended in the order Read delivers them, so the list keeps whatever ordering
        // the query produced.
        List<PpcaCashBalance> qs = new List<PpcaCashBalance>();
        // Read returns false once the current result set is used up, and NextResult is never
        // called, so only the first result set is mapped.
        while (rdr.Read())
        {
					// Each value comes from the reader's string indexer, which matches columns by
					// name. If a keyed column is missing from the result, the indexer throws
					// IndexOutOfRangeException, so the SELECT must include every column listed
					// here, SysRef included. The model type is written out in full because inside
					// DTO the bare name PpcaCashBalance would bind to this method and not to the
					// class. Helpers ending in Null take only the raw value, while the others also
					// get a fallback argument of 0, false or an empty string.
					// AmountReceivedInPeriod and TopupAmountInPeriod are the only Null helpers in
					// this initializer that also get one.
					PpcaCashBalance model = new PpcaCashBalance {
						EntryID = Utils.GetDBInt32(rdr[ ErpWeb.Services.Models.PpcaCashBalance.keyEntryID ]  ,0),
						CustomerBankAccountFK = Utils.GetDBInt32(rdr[ ErpWeb.Services.Models.PpcaCashBalance.keyCustomerBankAccountFK ]  ,0),
						BalanceDate = Utils.GetDBDateTime(rdr[ ErpWeb.Services.Models.PpcaCashBalance.keyBalanceDate ]  ),
						BalanceOnHand = Utils.GetDBDecimal(rdr[ ErpWeb.Services.Models.PpcaCashBalance.keyBalanceOnHand ]  ,0),
						AmountReceivedInPeriod = Utils.GetDBDecimalNull(rdr[ ErpWeb.Services.Models.PpcaCashBalance.keyAmountReceivedInPeriod ]  ,0),
						TopupAmountInPeriod = Utils.GetDBDecimalNull(rdr[ ErpWeb.Services.Models.PpcaCashBalance.keyTopupAmountInPeriod ]  ,0),
						ConfirmedBy = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.PpcaCashBalance.keyConfirmedBy ]  ),
						ReconciledBy = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.PpcaCashBalance.keyReconciledBy ]  ),
						CreatedBy = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.PpcaCashBalance.keyCreatedBy ]  ),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ ErpWeb.Services.Models.PpcaCashBalance.keyCreatedOn ]  ),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.PpcaCashBalance.keyUpdatedBy ]  ),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ ErpWeb.Services.Models.PpcaCashBalance.keyUpdatedOn ]  ),
						IsDeleted = Utils.GetDBBool(rdr[ ErpWeb.Services.Models.PpcaCashBalance.keyIsDeleted ]  ,false),
						SysRowVersion = Utils.GetDBInt64(rdr[ ErpWeb.Services.Models.PpcaCashBalance.keySysRowVersion ]  ,0),
											SysRef = Utils.GetDBString(rdr[ ErpWeb.Services.Models.PpcaCashBalance.keySysRef ]  ,"")
					};
          // A new model is built for each row, so no two list entries share an object.
          qs.Add(model);

        }
				// Reached even when no row was read, in which case the list is empty. The reader
				// is disposed as control leaves the using block straight after.
				return qs;
      }
    }

		/// <summary>
		/// Same wrapper shape as PpcaCashBalance_X, applied to attachment rows.
		/// </summary>
		public static List<CourseAttendanceAttachment> CourseAttendanceAttachment_X(string sql) {  return CourseAttendanceAttachment( Utils.W(sql) );  }

    /// <summary>
    /// Follows the same ownership, null and per-row pattern as the PpcaCashBalance mapper, and
    /// takes over disposing rdr.
    /// </summary>
    public static List<CourseAttendanceAttachment> CourseAttendanceAttachment(SqlDataReader rdr)
    {
      using (rdr)
      {
        if (rdr == null)
        {
          return null;
        }
        List<CourseAttendanceAttachment> qs = new List<CourseAttendanceAttachment>();
        // Stops at the end of the first result set, just as the loop above does.
        while (rdr.Read())
        {
					// FileSize and AttachmentType are read through Null helpers with no fallback,
					// whereas Filename, MimeType and Notes each get an empty-string fallback
					// argument. The query has to return all fourteen keyed columns, SysRef
					// included.
					CourseAttendanceAttachment model = new CourseAttendanceAttachment {
						EntryID = Utils.GetDBInt32(rdr[ ErpWeb.Services.Models.CourseAttendanceAttachment.keyEntryID ]  ,0),
						CourseAttendanceFK = Utils.GetDBInt32(rdr[ ErpWeb.Services.Models.CourseAttendanceAttachment.keyCourseAttendanceFK ]  ,0),
						Filename = Utils.GetDBString(rdr[ ErpWeb.Services.Models.CourseAttendanceAttachment.keyFilename ]  ,""),
						FileSize = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CourseAttendanceAttachment.keyFileSize ]  ),
						MimeType = Utils.GetDBString(rdr[ ErpWeb.Services.Models.CourseAttendanceAttachment.keyMimeType ]  ,""),
						Notes = Utils.GetDBString(rdr[ ErpWeb.Services.Models.CourseAttendanceAttachment.keyNotes ]  ,""),
						AttachmentType = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CourseAttendanceAttachment.keyAttachmentType ]  ),
						CreatedBy = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CourseAttendanceAttachment.keyCreatedBy ]  ),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ ErpWeb.Services.Models.CourseAttendanceAttachment.keyCreatedOn ]  ),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CourseAttendanceAttachment.keyUpdatedBy ]  ),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ ErpWeb.Services.Models.CourseAttendanceAttachment.keyUpdatedOn ]  ),
						IsDeleted = Utils.GetDBBool(rdr[ ErpWeb.Services.Models.CourseAttendanceAttachment.keyIsDeleted ]  ,false),
						SysRowVersion = Utils.GetDBInt64(rdr[ ErpWeb.Services.Models.CourseAttendanceAttachment.keySysRowVersion ]  ,0),
											SysRef = Utils.GetDBString(rdr[ ErpWeb.Services.Models.CourseAttendanceAttachment.keySysRef ]  ,"")
					};
          // Each attachment row becomes its own list entry, in reader order.
          qs.Add(model);

        }
				return qs;
      }
    }

		/// <summary>
		/// Wrapper for attachment-type rows, with the same single pass through Utils.W.
		/// </summary>
		public static List<CourseAttendanceAttachmentType> CourseAttendanceAttachmentType_X(string sql) {  return CourseAttendanceAttachmentType( Utils.W(sql) );  }

    /// <summary>
    /// Same shape as the mappers above. A null rdr gives null, and any other reader is read to the
    /// end of its first result set and then disposed.
    /// </summary>
    public static List<CourseAttendanceAttachmentType> CourseAttendanceAttachmentType(SqlDataReader rdr)
    {
      using (rdr)
      {
        if (rdr == null)
        {
          return null;
        }
        List<CourseAttendanceAttachmentType> qs = new List<CourseAttendanceAttachmentType>();
        while (rdr.Read())
        {
					// No SysRef column is read for this type, so a query for it needs only these
					// nine keyed columns. IsRequired and IsDeleted both get a fallback of false.
					CourseAttendanceAttachmentType model = new CourseAttendanceAttachmentType {
						EntryID = Utils.GetDBInt32(rdr[ ErpWeb.Services.Models.CourseAttendanceAttachmentType.keyEntryID ]  ,0),
						CourseAttendanceAttachmentTypeName = Utils.GetDBString(rdr[ ErpWeb.Services.Models.CourseAttendanceAttachmentType.keyCourseAttendanceAttachmentTypeName ]  ,""),
						IsRequired = Utils.GetDBBool(rdr[ ErpWeb.Services.Models.CourseAttendanceAttachmentType.keyIsRequired ]  ,false),
						CreatedBy = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CourseAttendanceAttachmentType.keyCreatedBy ]  ),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ ErpWeb.Services.Models.CourseAttendanceAttachmentType.keyCreatedOn ]  ),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CourseAttendanceAttachmentType.keyUpdatedBy ]  ),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ ErpWeb.Services.Models.CourseAttendanceAttachmentType.keyUpdatedOn ]  ),
						IsDeleted = Utils.GetDBBool(rdr[ ErpWeb.Services.Models.CourseAttendanceAttachmentType.keyIsDeleted ]  ,false),
						SysRowVersion = Utils.GetDBInt64(rdr[ ErpWeb.Services.Models.CourseAttendanceAttachmentType.keySysRowVersion ]  ,0)
					};
          qs.Add(model);

        }
				// A reader with no rows gives an empty list here, not null.
				return qs;
      }
    }

		/// <summary>
		/// Wrapper for mandate rows, with the same single pass through Utils.W.
		/// </summary>
		public static List<CustomerMandate> CustomerMandate_X(string sql) {  return CustomerMandate( Utils.W(sql) );  }

    public static List<CustomerMandate> CustomerMandate(SqlDataReader rdr)
    {
      using (rdr)
      {
        // This one-line check behaves like the braced form used in the other mappers: a null rdr
        // gives null, and the using block skips disposing it.
        if (rdr == null) return null;
        List<CustomerMandate> qs = new List<CustomerMandate>();
        while (rdr.Read())
        {
					// CustomerBankAccountFK is read as a nullable value through GetDBInt32Null,
					// while CustomerFK gets a fallback argument of 0, as EntryID does.
					CustomerMandate model = new CustomerMandate {
						EntryID = Utils.GetDBInt32(rdr[ ErpWeb.Services.Models.CustomerMandate.keyEntryID ]  ,0),
						CustomerFK = Utils.GetDBInt32(rdr[ ErpWeb.Services.Models.CustomerMandate.keyCustomerFK ]  ,0),
						CustomerBankAccountFK = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandate.keyCustomerBankAccountFK ]  ),
						CustomerMandateName = Utils.GetDBString(rdr[ ErpWeb.Services.Models.CustomerMandate.keyCustomerMandateName ]  ,""),
						CreatedBy = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandate.keyCreatedBy ]  ),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ ErpWeb.Services.Models.CustomerMandate.keyCreatedOn ]  ),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandate.keyUpdatedBy ]  ),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ ErpWeb.Services.Models.CustomerMandate.keyUpdatedOn ]  ),
						IsDeleted = Utils.GetDBBool(rdr[ ErpWeb.Services.Models.CustomerMandate.keyIsDeleted ]  ,false),
						SysRowVersion = Utils.GetDBInt64(rdr[ ErpWeb.Services.Models.CustomerMandate.keySysRowVersion ]  ,0),
											SysRef = Utils.GetDBString(rdr[ ErpWeb.Services.Models.CustomerMandate.keySysRef ]  ,"")
					};
          qs.Add(model);

        }
				return qs;
      }
    }

		/// <summary>
		/// Wrapper for mandate-approval rows, with the same single pass through Utils.W.
		/// </summary>
		public static List<CustomerMandateApproval> CustomerMandateApproval_X(string sql) {  return CustomerMandateApproval( Utils.W(sql) );  }

    /// <summary>
    /// Takes over disposing rdr, as the other mappers do, and maps the widest column set in this
    /// class.
    /// </summary>
    public static List<CustomerMandateApproval> CustomerMandateApproval(SqlDataReader rdr)
    {
      using (rdr)
      {
        if (rdr == null)
        {
          return null;
        }
        List<CustomerMandateApproval> qs = new List<CustomerMandateApproval>();
        while (rdr.Read())
        {
					// Apart from EntryID, the signatory key, the two verification dates and the
					// audit fields, every keyed column here is an optional foreign key read with
					// GetDBInt32Null. DateVerificationCodeSent goes through GetDBDateTime with no
					// Null suffix, while DateVerifiedOk uses the nullable form.
					// VerificationFailureCount is read through GetDBByteNull. SysRef sits in the
					// middle of the initializer, but because lookup is by name, where it appears
					// in the SELECT does not matter.
					CustomerMandateApproval model = new CustomerMandateApproval {
						EntryID = Utils.GetDBInt32(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyEntryID ]  ,0),
						WsSynenexUploadPmtSchHdrFK = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyWsSynenexUploadPmtSchHdrFK ]  ),
						CustomerMandateSignatoryFK = Utils.GetDBInt32(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyCustomerMandateSignatoryFK ]  ,0),
						DateVerificationCodeSent = Utils.GetDBDateTime(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyDateVerificationCodeSent ]  ),
						DateVerifiedOk = Utils.GetDBDateTimeNull(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyDateVerifiedOk ]  ),
						VerificationFailureCount = Utils.GetDBByteNull(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyVerificationFailureCount ]  ),
						CreatedBy = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyCreatedBy ]  ),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyCreatedOn ]  ),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyUpdatedBy ]  ),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyUpdatedOn ]  ),
						IsDeleted = Utils.GetDBBool(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyIsDeleted ]  ,false),
						SysRowVersion = Utils.GetDBInt64(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keySysRowVersion ]  ,0),
						WsElvedorApiUploadFileFK = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyWsElvedorApiUploadFileFK ]  ),
						WsElvedorUploadFileXmlFK = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyWsElvedorUploadFileXmlFK ]  ),
						WsElvedorUploadFileJsonFK = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyWsElvedorUploadFileJsonFK ]  ),
						WsElvedorUploadFileTokenFK = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyWsElvedorUploadFileTokenFK ]  ),
						WsSynenexUploadDocumentHdrFK = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyWsSynenexUploadDocumentHdrFK ]  ),
						WsSynenexFundTransferFK = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyWsSynenexFundTransferFK ]  ),
						WsZbSendRequestUserFK = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyWsZbSendRequestUserFK ]  ),
						WsZbCibUploadServiceFK = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyWsZbCibUploadServiceFK ]  ),
						WsRmtFirsPmtHdrFK = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyWsRmtFirsPmtHdrFK ]  ),
						WsRmtSinglePaymentReqHdrFK = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyWsRmtSinglePaymentReqHdrFK ]  ),
						WsRmtBulkSendPaymentReqHdrFK = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyWsRmtBulkSendPaymentReqHdrFK ]  ),
						WsBrarerexApiPaymentRequestFK = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyWsBrarerexApiPaymentRequestFK ]  ),
						WsCalrariaBulkTransferFK = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyWsCalrariaBulkTransferFK ]  ),
						WsWrittenPaymentFK = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyWsWrittenPaymentFK ]  ),
						IceCheckMandateFK = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyIceCheckMandateFK ]  ),
						SysRef = Utils.GetDBString(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keySysRef ]  ,""),
						WsBraberexPmtRequestFK = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyWsBraberexPmtRequestFK ]  ),
						CashFlowMandateFK = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandateApproval.keyCashFlowMandateFK ]  )
					};
          // One model is added per row, carrying every optional key exactly as the reader returned
          // it.
          qs.Add(model);

        }
				return qs;
      }
    }

		/// <summary>
		/// Wrapper for mandate-limit rows, with the same single pass through Utils.W.
		/// </summary>
		public static List<CustomerMandateLimit> CustomerMandateLimit_X(string sql) {  return CustomerMandateLimit( Utils.W(sql) );  }

    public static List<CustomerMandateLimit> CustomerMandateLimit(SqlDataReader rdr)
    {
      using (rdr)
      {
        // A null reader gives null, and the using block then skips disposal.
        if (rdr == null) return null;
        List<CustomerMandateLimit> qs = new List<CustomerMandateLimit>();
        while (rdr.Read())
        {
					// StartDate is read without a Null helper, while EndDate may be null. The five
					// period limits, from LimitPerTransaction to LimitPerYear, all use
					// GetDBDecimal with a fallback argument of 0. ApprovedBy and ApprovedOn are
					// nullable, like the audit fields.
					CustomerMandateLimit model = new CustomerMandateLimit {
						EntryID = Utils.GetDBInt32(rdr[ ErpWeb.Services.Models.CustomerMandateLimit.keyEntryID ]  ,0),
						CustomerMandateFK = Utils.GetDBInt32(rdr[ ErpWeb.Services.Models.CustomerMandateLimit.keyCustomerMandateFK ]  ,0),
						StartDate = Utils.GetDBDateTime(rdr[ ErpWeb.Services.Models.CustomerMandateLimit.keyStartDate ]  ),
						EndDate = Utils.GetDBDateTimeNull(rdr[ ErpWeb.Services.Models.CustomerMandateLimit.keyEndDate ]  ),
						LimitPerTransaction = Utils.GetDBDecimal(rdr[ ErpWeb.Services.Models.CustomerMandateLimit.keyLimitPerTransaction ]  ,0),
						LimitPerDay = Utils.GetDBDecimal(rdr[ ErpWeb.Services.Models.CustomerMandateLimit.keyLimitPerDay ]  ,0),
						LimitPerWeek = Utils.GetDBDecimal(rdr[ ErpWeb.Services.Models.CustomerMandateLimit.keyLimitPerWeek ]  ,0),
						LimitPerMonth = Utils.GetDBDecimal(rdr[ ErpWeb.Services.Models.CustomerMandateLimit.keyLimitPerMonth ]  ,0),
						LimitPerYear = Utils.GetDBDecimal(rdr[ ErpWeb.Services.Models.CustomerMandateLimit.keyLimitPerYear ]  ,0),
						ApprovedBy = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandateLimit.keyApprovedBy ]  ),
						ApprovedOn = Utils.GetDBDateTimeNull(rdr[ ErpWeb.Services.Models.CustomerMandateLimit.keyApprovedOn ]  ),
						CreatedBy = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandateLimit.keyCreatedBy ]  ),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ ErpWeb.Services.Models.CustomerMandateLimit.keyCreatedOn ]  ),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandateLimit.keyUpdatedBy ]  ),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ ErpWeb.Services.Models.CustomerMandateLimit.keyUpdatedOn ]  ),
						IsDeleted = Utils.GetDBBool(rdr[ ErpWeb.Services.Models.CustomerMandateLimit.keyIsDeleted ]  ,false),
						SysRowVersion = Utils.GetDBInt64(rdr[ ErpWeb.Services.Models.CustomerMandateLimit.keySysRowVersion ]  ,0),
											SysRef = Utils.GetDBString(rdr[ ErpWeb.Services.Models.CustomerMandateLimit.keySysRef ]  ,"")
					};
          qs.Add(model);

        }
				// The list of limits comes back in reader order, or empty when no row matched.
				return qs;
      }
    }

		/// <summary>
		/// Wrapper for signatory rows, with the same single pass through Utils.W.
		/// </summary>
		public static List<CustomerMandateSignatory> CustomerMandateSignatory_X(string sql) {  return CustomerMandateSignatory( Utils.W(sql) );  }

    public static List<CustomerMandateSignatory> CustomerMandateSignatory(SqlDataReader rdr)
    {
      using (rdr)
      {
        if (rdr == null)
        {
          return null;
        }
        List<CustomerMandateSignatory> qs = new List<CustomerMandateSignatory>();
        while (rdr.Read())
        {
					// EntryID, CustomerMandateFK and NoncorporateFK are all read with a fallback
					// argument of 0, not as nullable values. The remaining columns are the shared
					// audit set plus SysRef.
					CustomerMandateSignatory model = new CustomerMandateSignatory {
						EntryID = Utils.GetDBInt32(rdr[ ErpWeb.Services.Models.CustomerMandateSignatory.keyEntryID ]  ,0),
						CustomerMandateFK = Utils.GetDBInt32(rdr[ ErpWeb.Services.Models.CustomerMandateSignatory.keyCustomerMandateFK ]  ,0),
						NoncorporateFK = Utils.GetDBInt32(rdr[ ErpWeb.Services.Models.CustomerMandateSignatory.keyNoncorporateFK ]  ,0),
						CreatedBy = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandateSignatory.keyCreatedBy ]  ),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ ErpWeb.Services.Models.CustomerMandateSignatory.keyCreatedOn ]  ),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.CustomerMandateSignatory.keyUpdatedBy ]  ),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ ErpWeb.Services.Models.CustomerMandateSignatory.keyUpdatedOn ]  ),
						IsDeleted = Utils.GetDBBool(rdr[ ErpWeb.Services.Models.CustomerMandateSignatory.keyIsDeleted ]  ,false),
						SysRowVersion = Utils.GetDBInt64(rdr[ ErpWeb.Services.Models.CustomerMandateSignatory.keySysRowVersion ]  ,0),
											SysRef = Utils.GetDBString(rdr[ ErpWeb.Services.Models.CustomerMandateSignatory.keySysRef ]  ,"")
					};
          qs.Add(model);

        }
				// Reached after the last row, and the reader is disposed on leaving the using
				// block.
				return qs;
      }
    }

		/// <summary>
		/// Wrapper for report rows, with the same single pass through Utils.W.
		/// </summary>
		public static List<EmailReport> EmailReport_X(string sql) {  return EmailReport( Utils.W(sql) );  }

    public static List<EmailReport> EmailReport(SqlDataReader rdr)
    {
      using (rdr)
      {
        // Same null handling as the other one-line checks: a null rdr gives null, with no Dispose
        // call.
        if (rdr == null) return null;
        List<EmailReport> qs = new List<EmailReport>();
        while (rdr.Read())
        {
					// No SysRef column is read for this type. ReportName and the four text columns
					// from ClientName to ClassMethod each get an empty-string fallback argument,
					// and the query must return all thirteen keyed columns.
					EmailReport model = new EmailReport {
						EntryID = Utils.GetDBInt32(rdr[ ErpWeb.Services.Models.EmailReport.keyEntryID ]  ,0),
						ReportName = Utils.GetDBString(rdr[ ErpWeb.Services.Models.EmailReport.keyReportName ]  ,""),
						CreatedBy = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.EmailReport.keyCreatedBy ]  ),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ ErpWeb.Services.Models.EmailReport.keyCreatedOn ]  ),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.EmailReport.keyUpdatedBy ]  ),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ ErpWeb.Services.Models.EmailReport.keyUpdatedOn ]  ),
						IsDeleted = Utils.GetDBBool(rdr[ ErpWeb.Services.Models.EmailReport.keyIsDeleted ]  ,false),
						SysRowVersion = Utils.GetDBInt64(rdr[ ErpWeb.Services.Models.EmailReport.keySysRowVersion ]  ,0),
						ClientName = Utils.GetDBString(rdr[ ErpWeb.Services.Models.EmailReport.keyClientName ]  ,""),
						SolutionProjectName = Utils.GetDBString(rdr[ ErpWeb.Services.Models.EmailReport.keySolutionProjectName ]  ,""),
						ProjectNamespace = Utils.GetDBString(rdr[ ErpWeb.Services.Models.EmailReport.keyProjectNamespace ]  ,""),
						ProjectClassName = Utils.GetDBString(rdr[ ErpWeb.Services.Models.EmailReport.keyProjectClassName ]  ,""),
						ClassMethod = Utils.GetDBString(rdr[ ErpWeb.Services.Models.EmailReport.keyClassMethod ]  ,"")
					};
          qs.Add(model);

        }
				return qs;
      }
    }

		/// <summary>
		/// Wrapper for report-list rows, with the same single pass through Utils.W.
		/// </summary>
		public static List<EmailReportList> EmailReportList_X(string sql) {  return EmailReportList( Utils.W(sql) );  }

    public static List<EmailReportList> EmailReportList(SqlDataReader rdr)
    {
      using (rdr)
      {
        if (rdr == null)
        {
          return null;
        }
        List<EmailReportList> qs = new List<EmailReportList>();
        while (rdr.Read())
        {
					// EmailReportFK and EmailUserFK both get a fallback argument of 0. EmailUserFK
					// comes last in the initializer, but because lookup is by name it can appear
					// anywhere in the SELECT.
					EmailReportList model = new EmailReportList {
						EntryID = Utils.GetDBInt32(rdr[ ErpWeb.Services.Models.EmailReportList.keyEntryID ]  ,0),
						EmailReportFK = Utils.GetDBInt32(rdr[ ErpWeb.Services.Models.EmailReportList.keyEmailReportFK ]  ,0),
						CreatedBy = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.EmailReportList.keyCreatedBy ]  ),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ ErpWeb.Services.Models.EmailReportList.keyCreatedOn ]  ),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.EmailReportList.keyUpdatedBy ]  ),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ ErpWeb.Services.Models.EmailReportList.keyUpdatedOn ]  ),
						IsDeleted = Utils.GetDBBool(rdr[ ErpWeb.Services.Models.EmailReportList.keyIsDeleted ]  ,false),
						SysRowVersion = Utils.GetDBInt64(rdr[ ErpWeb.Services.Models.EmailReportList.keySysRowVersion ]  ,0),
						SysRef = Utils.GetDBString(rdr[ ErpWeb.Services.Models.EmailReportList.keySysRef ]  ,""),
						EmailUserFK = Utils.GetDBInt32(rdr[ ErpWeb.Services.Models.EmailReportList.keyEmailUserFK ]  ,0)
					};
          qs.Add(model);

        }
				// Each row becomes one list entry, and an empty result gives an empty list.
				return qs;
      }
    }

		/// <summary>
		/// Wrapper for email-user rows, with the same single pass through Utils.W.
		/// </summary>
		public static List<EmailUser> EmailUser_X(string sql) {  return EmailUser( Utils.W(sql) );  }

    public static List<EmailUser> EmailUser(SqlDataReader rdr)
    {
      using (rdr)
      {
        if (rdr == null) return null;
        List<EmailUser> qs = new List<EmailUser>();
        while (rdr.Read())
        {
					// Like CourseAttendanceAttachmentType, this mapper reads no SysRef, so it
					// needs nine keyed columns. EmailAddress and UserRole each get an empty-string
					// fallback argument.
					EmailUser model = new EmailUser {
						EntryID = Utils.GetDBInt32(rdr[ ErpWeb.Services.Models.EmailUser.keyEntryID ]  ,0),
						EmailAddress = Utils.GetDBString(rdr[ ErpWeb.Services.Models.EmailUser.keyEmailAddress ]  ,""),
						UserRole = Utils.GetDBString(rdr[ ErpWeb.Services.Models.EmailUser.keyUserRole ]  ,""),
						CreatedBy = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.EmailUser.keyCreatedBy ]  ),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ ErpWeb.Services.Models.EmailUser.keyCreatedOn ]  ),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ ErpWeb.Services.Models.EmailUser.keyUpdatedBy ]  ),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ ErpWeb.Services.Models.EmailUser.keyUpdatedOn ]  ),
						IsDeleted = Utils.GetDBBool(rdr[ ErpWeb.Services.Models.EmailUser.keyIsDeleted ]  ,false),
						SysRowVersion = Utils.GetDBInt64(rdr[ ErpWeb.Services.Models.EmailUser.keySysRowVersion ]  ,0)
					};
          qs.Add(model);

        }
				// As with every mapper here, the list is returned after the loop, and the reader
				// is disposed as control leaves the using block.
				return qs;
      }
    }
  } // class
} // ns
