/*
 * Runs follow-up work after bail request processing records, processing actions, processing
 * exceptions and bail sureties change, as part of the partial BusinessLogic class. The three
 * processing hooks share one flow: fetch email and SMS recipients for the changed record by its
 * table name and EntryID, build an HTML body from the record's fields, mail it when any email
 * address came back, then send a short fixed SMS when any number came back. The processing hook
 * also queries the parent bail request and its process-type row, adds both as HTML tables, and
 * sends a separate per-process email. The surety hook only validates the surety's customer, and
 * the two Before hooks do nothing. None of these methods saves changes; the caller does that.
 */
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		/// <summary>
		/// Notifies recipients after a BailRequestProcessing record is created, edited or deleted.
		/// Email and SMS are independent: an empty email list skips the whole email part, including
		/// both database queries and the per-process mail, while the SMS still goes out if numbers
		/// exist.
		/// </summary>
		public async Task AfterBailRequestProcessingChangeAsync(BailRequestProcessing a_rec, MyCode.Utils.CrudAction a_crudAction)
		{
			//DON'T put any SaveChanges inside, it may conflict with those outside. SaveChanges is done automatically after Add in MyHelper.HelperOperation at the end.

			string _ClientName = MyCode.Utils.GetClientName();

			//Get email address base from Adress Book
			string _EmailAddresses = ""; string _SmsNumbers = "";
			(_EmailAddresses, _SmsNumbers) = await MyCode.Utils.GetEmailSmsAddress(a_rec._TableName, a_rec.EntryID, _EmailAddresses, _SmsNumbers);
			// An empty string is the only skip signal; both lists start as empty strings and are
			// replaced by the tuple from GetEmailSmsAddress.
			if (_EmailAddresses != "")
			{
				//###Email

				string _Body = "";

				// Plain assignment starts the body. Each field line ends with an HTML line break
				// because the mail is later sent with its HTML flag set to true.
				_Body = "Id: " + a_rec.EntryID.ToString() + "<br />";
				// At most one of these three lines applies per call. Delete reports UpdatedBy,
				// just as Edit does, and any other CrudAction value adds no audit line.
				if (a_crudAction == MyCode.Utils.CrudAction.Create) _Body += "CreatedBy: " + a_rec.CreatedBy.ToString() + "<br />";
				if (a_crudAction == MyCode.Utils.CrudAction.Edit) _Body += "UpdatedBy: " + a_rec.UpdatedBy.ToString() + "<br />";
				if (a_crudAction == MyCode.Utils.CrudAction.Delete) _Body += "UpdatedBy: " + a_rec.UpdatedBy.ToString() + "<br />";

				_Body += "BailRequestFK: " + a_rec.BailRequestFK.ToString() + "<br />";
				_Body += "BailRequestProcessingActionFK: " + a_rec.BailRequestProcessingActionFK.ToString() + "<br />";
				_Body += "ActionBy: " + a_rec.ActionBy.ToString() + "<br />";
				// DateStarted is not nullable and is always printed with a fixed day, abbreviated
				// month, four-digit year and 24-hour time pattern.
				_Body += "DateStarted: " + a_rec.DateStarted.ToString("dd MMM yyyy HH:mm:ss") + "<br />";

				// DateCompleted is nullable and is left out while unset. Free-text fields below
				// are HTML-encoded and skipped when null, while the foreign keys above are written
				// as they are.
				if (a_rec.DateCompleted.HasValue)
					_Body += "DateCompleted: " + a_rec.DateCompleted.Value.ToString("dd MMM yyyy HH:mm:ss") + "<br />";
				if (a_rec.Notes != null) _Body += "Notes: " + System.Net.WebUtility.HtmlEncode(a_rec.Notes) + "<br />";
				if (a_rec.SysRef != null) _Body += "SysRef: " + System.Net.WebUtility.HtmlEncode(a_rec.SysRef) + "<br />";

				//Display record details
				string SQL = "";

				// Returns the parent bail request with its customer name and the comma-joined user
				// names of its non-deleted assignments. The subquery only covers this record's
				// BailRequestFK, and the IS NOT NULL test on its key makes the left join act as a
				// filter. A request with no live assignment therefore yields no row.
				SQL += "SELECT bailrequest.*, customer.CustomerName, coalesce(requestedby.UserName) as RequestedBy ";
				SQL += "FROM bailrequest ";
				SQL += "LEFT JOIN customer ON customer.EntryID = bailrequest.CustomerFK ";
				SQL += "LEFT JOIN (SELECT bailrequestassignment.BailRequestFK, GROUP_CONCAT(user.UserName) AS UserName FROM bailrequestassignment ";
				SQL += "LEFT JOIN user ON user.EntryID = bailrequestassignment.AssignedTo WHERE bailrequestassignment.DeleteFlag = 0 ";
				SQL += "AND bailrequestassignment.BailRequestFK = " + a_rec.BailRequestFK.ToString() + " ";
				SQL += "GROUP BY bailrequestassignment.BailRequestFK) AS requestedby ";
				SQL += "ON requestedby.BailRequestFK = bailrequest.EntryID ";
				SQL += "WHERE bailrequest.DeleteFlag = 0 ";
				SQL += "AND requestedby.BailRequestFK IS NOT NULL ";
				SQL += "ORDER BY bailrequest.EntryID";
				SQL += ";";

				System.Data.DataTable _dt = null;

				_dt = await MyCode.Utils.GetDTAsync(SQL);

				// A null table and an empty table both produce the not-found text. The
				// process-type query below runs in either case.
				if (_dt == null || _dt.Rows.Count == 0) _Body += "REQUEST NOT FOUND!";
				else
				{
					_Body += "<p><b>Request DETAILS:</b></p>";
					// The option string names LinkNotRequired and a set of NumberFormat_ column
					// entries; how each one is applied is decided inside HtmlTableFromDataTable.
					_Body += MyCode.Utils.HtmlTableFromDataTable(_dt, "LinkNotRequired;NumberFormat_CurrentWorkingBalance;NumberFormat_VarianceExtra;NumberFormat_CIVTotal;NumberFormat_BankCharges;NumberFormat_GIPCSurcharge;NumberFormat_LegalFee;NumberFormat_OtherFee;NumberFormat_AmountTransferred;NumberFormat_NetDisbursement;NumberFormat_PaymentAmountMadeTowardsCIV;NumberFormat_ApprovedLoanAmount;NumberFormat_ManualApprovedLoanAmount;NumberFormat_ProposedSecurityValue;NumberFormat_ApprovedSecurityValue;NumberFormat_ManualApprovedSecurityValue;NumberFormat_ExistingPrincipal;NumberFormat_ExistingInterest;NumberFormat_TopUpPrincipal;NumberFormat_TopUpInterest;NumberFormat_ProposedMonthlyPayment;NumberFormat_OffsetMonthlyPayment;NumberFormat_NetMonthlyPayment;NumberFormat_RawOneTimeFee;NumberFormat_ClaimedOneTimeFee;NumberFormat_ApprovedOneTimeFee;NumberFormat_PaymentAmount;NumberFormat_Penalty;NumberFormat_TotalPaymentAmount;NumberFormat_TotalTransferred;NumberFormat_NetRequired;NumberFormat_BalanceAfterProcessing;NumberFormat_ExpiryAmount;NumberFormat_BalanceAtExpiry;NumberFormat_ExpiredAmount;NumberFormat_Balance");
				}

				//Display more details
				_dt = await MyCode.Utils.GetDTAsync("SELECT * FROM advtblbailrequestprocess WHERE EntryID = " + a_rec.BailRequestProcessingActionFK.ToString() + " Order By EntryID;");

				// Rows[0] below is the process row of this record's action, and its ActionRequired,
				// EntryID, EmailTo and EmailCc columns drive the per-process email.
				if (_dt == null || _dt.Rows.Count == 0)
				{
					// With no process row there is no per-process email, and only the general
					// email further down is sent.
					_Body += @"<br /><p><b>PROCESS TYPE NOT FOUND</b></p>";
				}
				else
				{
					_Body += @"<br /><p><b>PROCESS TYPE DETAILS:</b></p>";
					// The third argument is passed through to HtmlTableFromDataTable as an extra
					// attribute string for the table.
					_Body += MyCode.Utils.HtmlTableFromDataTable(_dt, "NumberFormat_Value;NumberFormat_ApproverNum;SortOrder;isProcessSelection;inactive;ApproveInactive;RejectInactive;escalateInactive;editInactive;", @"height='70px'");

					// This second message is separate from _Body. It goes to the row's EmailTo, or
					// to a fixed notification mailbox when EmailTo is empty, with EmailCc copied
					// and the current user's email as the second argument.
					string _InnerHtml = "";
					_InnerHtml += "Approved Request:<br />";
					_InnerHtml = _InnerHtml + "Request: " + a_rec.BailRequestFK.ToString() + "<br />";
					// Only Rows[0] is read. The query filters on a single EntryID, so any matching
					// rows share that id.
					_InnerHtml = _InnerHtml + "ActionRequired: " + System.Net.WebUtility.HtmlEncode(_dt.Rows[0]["ActionRequired"]?.ToString()) + "<br />";
					_InnerHtml = _InnerHtml + "Processing ID#: " + _dt.Rows[0]["EntryID"]?.ToString() + "<br />";
					// The approve image is referenced by an absolute URL and drawn at 60 by 60.
					_InnerHtml += @"<img src="" " + @"http://203.0.113.10:800/images/sht_approve_50.png"" width='60' height='60' border='0' />" + "<br />";

					//Send email
					await MyCode.Utils.SendMail(_dt.Rows[0]["EmailTo"].ToString() == "" ? "notifications@mail.example" : _dt.Rows[0]["EmailTo"].ToString(), await CommonBusinessLogic.GetUserEmail(), _dt.Rows[0]["EmailCc"].ToString(), "", _InnerHtml, @"Request by " + _ClientName.ToUpper() + " for Processing ID# " + _dt.Rows[0]["EntryID"]?.ToString(), true, null, null);

					_InnerHtml = null;
				}

				//Send email
				await MyCode.Utils.SendMail(_EmailAddresses, await CommonBusinessLogic.GetUserEmail(), "", "", _Body, @"Request by " + _ClientName.ToUpper() + " - For Board of Directors Information Only", true, "");

				//Cleanup
				_Body = null;

				_dt = null;
			}

			// The SMS carries no record details, only the client name, and it is sent whether or
			// not any email went out.
			if (_SmsNumbers != "")
			{
				//###SMS

				await MyCode.Utils.SendSMS(_SmsNumbers, "Request prepared by " + _ClientName + " for your attention.", "", "7970", "");
			}

			_ClientName = null;
		}

		/// <summary>
		/// Uses the same recipient lookup and email/SMS split as
		/// AfterBailRequestProcessingChangeAsync, but runs no database queries; the body holds only
		/// the action's own fields, and there is no per-process mail.
		/// </summary>
		public async Task AfterBailRequestProcessingActionChangeAsync(BailRequestProcessingAction a_rec, MyCode.Utils.CrudAction a_crudAction, string a_extraInfo = "", bool a_isBatch = false)
		{
			//DON'T put any SaveChanges inside, it may conflict with those outside. SaveChanges is done automatically after Add in MyHelper.HelperOperation at the end.

			string _ClientName = MyCode.Utils.GetClientName();

			//Get email address base from Adress Book
			string _EmailAddresses = ""; string _SmsNumbers = "";
			(_EmailAddresses, _SmsNumbers) = await MyCode.Utils.GetEmailSmsAddress(a_rec._TableName, a_rec.EntryID, _EmailAddresses, _SmsNumbers);
			if (_EmailAddresses != "")
			{
				//###Email

				string _Body = "";

				_Body = "Id: " + a_rec.EntryID.ToString() + "<br />";
				if (a_crudAction == MyCode.Utils.CrudAction.Create) _Body += "CreatedBy: " + a_rec.CreatedBy.ToString() + "<br />";
				if (a_crudAction == MyCode.Utils.CrudAction.Edit) _Body += "UpdatedBy: " + a_rec.UpdatedBy.ToString() + "<br />";
				if (a_crudAction == MyCode.Utils.CrudAction.Delete) _Body += "UpdatedBy: " + a_rec.UpdatedBy.ToString() + "<br />";

				_Body += "ProcessingActionFK: " + a_rec.ProcessingActionFK.ToString() + "<br />";

				// ParentFK is nullable and formatted with "0", which prints digits without group
				// separators, so 1234 is printed as 1234.
				if (a_rec.ParentFK.HasValue)
					_Body += "ParentFK: " + a_rec.ParentFK.Value.ToString("0") + "<br />";
				_Body += "ActionBy: " + a_rec.ActionBy.ToString() + "<br />";
				if (a_rec.ActionRequired != null) _Body += "ActionRequired: " + System.Net.WebUtility.HtmlEncode(a_rec.ActionRequired) + "<br />";
				_Body += "ExpectedDuration: " + a_rec.ExpectedDuration.ToString() + "<br />";
				_Body += "DurationUnit: " + a_rec.DurationUnit.ToString() + "<br />";
				// The null check leaves out the line entirely rather than printing an empty
				// SortOrder label.
				if (a_rec.SortOrder != null) _Body += "SortOrder: " + a_rec.SortOrder + "<br />";
				_Body += "IsRequired: " + a_rec.IsRequired.ToString() + "<br />";
				if (a_rec.SysRef != null) _Body += "SysRef: " + System.Net.WebUtility.HtmlEncode(a_rec.SysRef) + "<br />";

				//Send email
				await MyCode.Utils.SendMail(_EmailAddresses, await CommonBusinessLogic.GetUserEmail(), "", "", _Body, @"Request by " + _ClientName.ToUpper() + " - Processing Action", true, "", Array.Empty<string>());

				//Cleanup
				_Body = null;
			}

			// Only the wording of the fixed SMS text differs from the other hooks.
			if (_SmsNumbers != "")
			{
				//###SMS

				await MyCode.Utils.SendSMS(_SmsNumbers, "Processing action prepared by " + _ClientName + " for your attention.", "", "7970", "");
			}

			_ClientName = null;
		}

		/// <summary>
		/// Handles a raised or resolved exception on a bail request with the same lookup, email and
		/// SMS flow as the action hook.
		/// </summary>
		public async Task AfterBailRequestProcessingExceptionChangeAsync(BailRequestProcessingException a_rec, MyCode.Utils.CrudAction a_crudAction, string a_extraInfo = "", bool a_isBatch = false)
		{
			//DON'T put any SaveChanges inside, it may conflict with those outside. SaveChanges is done automatically after Add in MyHelper.HelperOperation at the end.

			string _ClientName = MyCode.Utils.GetClientName();

			//Get email address base from Adress Book
			string _EmailAddresses = ""; string _SmsNumbers = "";
			(_EmailAddresses, _SmsNumbers) = await MyCode.Utils.GetEmailSmsAddress(a_rec._TableName, a_rec.EntryID, _EmailAddresses, _SmsNumbers);
			if (_EmailAddresses != "")
			{
				//###Email

				string _Body = "";

				_Body = "Id: " + a_rec.EntryID.ToString() + "<br />";
				if (a_crudAction == MyCode.Utils.CrudAction.Create) _Body += "CreatedBy: " + a_rec.CreatedBy.ToString() + "<br />";
				if (a_crudAction == MyCode.Utils.CrudAction.Edit) _Body += "UpdatedBy: " + a_rec.UpdatedBy.ToString() + "<br />";
				if (a_crudAction == MyCode.Utils.CrudAction.Delete) _Body += "UpdatedBy: " + a_rec.UpdatedBy.ToString() + "<br />";

				_Body += "BailRequestFK: " + a_rec.BailRequestFK.ToString() + "<br />";
				_Body += "ExceptionTypeFK: " + a_rec.ExceptionTypeFK.ToString() + "<br />";
				// DateRaised is always printed. DateResolved appears only once it has a value.
				_Body += "DateRaised: " + a_rec.DateRaised.ToString("dd MMM yyyy HH:mm:ss") + "<br />";

				if (a_rec.DateResolved.HasValue)
					_Body += "DateResolved: " + a_rec.DateResolved.Value.ToString("dd MMM yyyy HH:mm:ss") + "<br />";
				// ExceptionNotes is written with no null check, while ResolutionNotes and SysRef
				// appear only when set.
				_Body += "ExceptionNotes: " + System.Net.WebUtility.HtmlEncode(a_rec.ExceptionNotes) + "<br />";
				if (a_rec.ResolutionNotes != null) _Body += "ResolutionNotes: " + System.Net.WebUtility.HtmlEncode(a_rec.ResolutionNotes) + "<br />";
				if (a_rec.SysRef != null) _Body += "SysRef: " + System.Net.WebUtility.HtmlEncode(a_rec.SysRef) + "<br />";

				//Send email
				await MyCode.Utils.SendMail(_EmailAddresses, await CommonBusinessLogic.GetUserEmail(), "", "", _Body, @"Request by " + _ClientName.ToUpper() + " - Exception", true, "", Array.Empty<string>());

				//Cleanup
				_Body = null;
			}

			if (_SmsNumbers != "")
			{
				//###SMS

				await MyCode.Utils.SendSMS(_SmsNumbers, "Exception prepared by " + _ClientName + " for your attention.", "", "7970", "");
			}

			_ClientName = null;
		}

		/// <summary>
		/// Validates the surety's noncorporate customer after any change, whatever a_crudAction is,
		/// and sends no notifications.
		/// </summary>
		public async Task AfterBailSuretyChangeAsync(BailSurety a_rec, MyCode.Utils.CrudAction a_crudAction)
		{
			//DON'T put any SaveChanges inside, it may conflict with those outside. SaveChanges is done automatically after Add in MyHelper.HelperOperation at the end.

			await CommonBusinessLogic.ValidateCustomer(a_rec.NoncorporateSurety);
		}

		#region BailRequestProcessingAction

		/// <summary>
		/// Pre-change hook for processing actions. The body is empty, so awaiting it has no effect.
		/// </summary>
		public async Task BeforeBailRequestProcessingActionChangeAsync(BailRequestProcessingAction a_rec, MyCode.Utils.CrudAction a_crudAction) 
		{
		}

		#endregion


		#region BailRequestProcessingException

		/// <summary>
		/// Pre-change hook for processing exceptions. Like the action hook, its body is empty.
		/// </summary>
		public async Task BeforeBailRequestProcessingExceptionChangeAsync(BailRequestProcessingException a_rec, MyCode.Utils.CrudAction a_crudAction) 
		{
		}

		#endregion

	}
}
