/*
 * Four static async methods of the partial BusinessLogic class send alerts about a
 * processing-exception record, each for its own record type, and they share no state. Each one
 * asks Utils.GetEmailSmsAddress for the email and SMS addresses tied to the record's table name
 * and entry ID. If the email address is not empty, it builds an HTML body with one
 * "<br>"-separated line per field and sends it with Utils.SendMail. If the SMS address is not
 * empty, it sends one short text, whether or not an email went out. Any exception reaches the
 * caller unchanged.
 */
using System;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.Security.Cryptography;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;
using System.Runtime.Remoting.Contexts;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

		/// <summary>
		/// Sends the alert for a plot encumbrance exception record; Action only decides which "By"
		/// line, if any, the email carries.
		/// </summary>
		public async static Task PlotEncumberanceProcessingException(PlotEncumberanceProcessingException MyRecord, CrudAction Action)
		{
			try
			{
				#region Send email and sms
				// The client name is used twice: upper-cased in the email subject and as given in
				// the SMS text.
				string? ClientName = Utils.GetClientName();
				// Both start empty and are overwritten by the tuple from the lookup; an empty
				// result turns that channel off below.
				var _Email = "";
				var _Sms = "";
				(_Email, _Sms) = await Utils.GetEmailSmsAddress(MyRecord._TableName, MyRecord.EntryID, _Email, _Sms);
				// Everything in this block, including the current-user lookup, is skipped when no
				// email address was found.
				if (_Email != "")
				{
					var _EmailMsg = "New Plot Encumberance rejected by processing due to error ";
					_EmailMsg = _EmailMsg + "<br>ErrorID: " + MyRecord.EntryID.ToString() + "<br>";
					// Action can match at most one of these three checks, so at most one "By" line
					// is added, and none for any other action. Create reports CreatedBy, while
					// Edit and Delete both report UpdatedBy.
					if (Action == CrudAction.Create) _EmailMsg = _EmailMsg + "Created By:" + MyRecord.CreatedBy.ToString() + "<br>";
					if (Action == CrudAction.Edit) _EmailMsg = _EmailMsg + "Edited By:" + MyRecord.UpdatedBy.ToString() + "<br>";
					if (Action == CrudAction.Delete) _EmailMsg = _EmailMsg + "Deleted By:" + MyRecord.UpdatedBy.ToString() + "<br>";

					// The foreign keys are printed as raw IDs, not looked-up names.
					_EmailMsg = _EmailMsg + "Plot Encumberance ID:" + MyRecord.PlotEncumberanceFK.ToString() + "<br>";
					_EmailMsg = _EmailMsg + "Exception Type ID:" + MyRecord.ExceptionTypeFK.ToString() + "<br>";
					// The format gives a two-digit day, an abbreviated month name, a four-digit
					// year and a 24-hour time with seconds.
					_EmailMsg = _EmailMsg + "Date Raised:" + MyRecord.DateRaised.ToString("dd-MMM-yyyy HH:mm:ss") + "<br>";
					// Resolution date, resolution notes and SysRef appear only when non-null, so a
					// record that is still unresolved gives a shorter email.
					if (MyRecord.DateResolved != null) _EmailMsg = _EmailMsg + "Date Resolved:" + MyRecord.DateResolved.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "<br>";
					// ExceptionNotes is added unconditionally; in C#, a null string concatenates
					// as empty, which leaves a bare "Exception Notes:" label.
					_EmailMsg = _EmailMsg + "Exception Notes:" + MyRecord.ExceptionNotes + "<br>";
					if (MyRecord.ResolutionNotes != null) _EmailMsg = _EmailMsg + "Resolution Notes:" + MyRecord.ResolutionNotes + "<br>";
					if (MyRecord.SysRef != null) _EmailMsg = _EmailMsg + "SysRef:" + MyRecord.SysRef + "<br>";
					// The looked-up address goes in as the first SendMail argument.
					string _source = _Email;
					// The second SendMail argument is the address returned by
					// CommonBusinessLogic.GetUserEmail.
					string _dest = await CommonBusinessLogic.GetUserEmail();
					// The subject is the fixed prefix, the upper-cased client name and a module
					// name; for example, a client named "acme" gives "ERPSYS - Alert From ACME
					// Plot Encumberance Management".
					await Utils.SendMail(_source, _dest, "", "", _EmailMsg, "ERPSYS - Alert From " + ClientName.ToUpper() + " Plot Encumberance Management", true, "", Array.Empty<string>());
				}

				// The SMS check does not depend on the email branch, so a record can trigger both
				// messages, one of them or neither.
				if (_Sms != "")
				{
					// The SMS carries no record fields, only the client name and a fixed phrase.
					var _sms = "Erpsys from " + ClientName + " new Plot Encumberance rejected by processing due to error";
					await Utils.SendSMS(_Sms, _sms, "", "ALERTS", "", "");
				}

				#endregion


			}
			catch (Exception Ex)
			{
				// A bare throw rethrows with the original stack trace, so a failed lookup or send
				// reaches the caller as it was raised.
				throw;
			}

		}
		/// <summary>
		/// Same steps as the plot encumbrance alert, but for a plot ownership exception record.
		/// </summary>
		public async static Task PlotOwnerShipProcessingException(PlotOwnerShipProcessingException MyRecord, CrudAction Action)
		{
			try
			{
				
				
				

				#region Send email and sms
				string? ClientName = Utils.GetClientName();
				var _Email = "";
				var _Sms = "";
				(_Email, _Sms) = await Utils.GetEmailSmsAddress(MyRecord._TableName, MyRecord.EntryID, _Email, _Sms);
				if (_Email != "")
				{
					var _EmailMsg = "New Plot Ownership rejected by processing due to error ";
					_EmailMsg = _EmailMsg + "<br>ErrorID: " + MyRecord.EntryID.ToString() + "<br>";
					if (Action == CrudAction.Create) _EmailMsg = _EmailMsg + "Created By:" + MyRecord.CreatedBy.ToString() + "<br>";
					if (Action == CrudAction.Edit) _EmailMsg = _EmailMsg + "Edited By:" + MyRecord.UpdatedBy.ToString() + "<br>";
					if (Action == CrudAction.Delete) _EmailMsg = _EmailMsg + "Deleted By:" + MyRecord.UpdatedBy.ToString() + "<br>";
					
					// This line and the subject below are the only parts of the email that differ
					// from the encumbrance version.
					_EmailMsg = _EmailMsg + "PlotOwnerShip ID:" + MyRecord.PlotOwnerShipFK.ToString() + "<br>";
					_EmailMsg = _EmailMsg + "Exception Type ID:" + MyRecord.ExceptionTypeFK.ToString() + "<br>";
					_EmailMsg = _EmailMsg + "Date Raised:" + MyRecord.DateRaised.ToString("dd-MMM-yyyy HH:mm:ss") + "<br>";
					if (MyRecord.DateResolved != null) _EmailMsg = _EmailMsg + "Date Resolved:" + MyRecord.DateResolved.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "<br>";
					_EmailMsg = _EmailMsg + "Exception Notes:" + MyRecord.ExceptionNotes + "<br>";
					if (MyRecord.ResolutionNotes != null) _EmailMsg = _EmailMsg + "Resolution Notes:" + MyRecord.ResolutionNotes + "<br>";
					if (MyRecord.SysRef != null) _EmailMsg = _EmailMsg + "SysRef:" + MyRecord.SysRef + "<br>";


					string _source = _Email;
					string _dest = await CommonBusinessLogic.GetUserEmail();
					await Utils.SendMail(_source, _dest, "", "", _EmailMsg, "ERPSYS - Alert From " + ClientName.ToUpper() + " Plot Ownership Management", true, "", Array.Empty<string>());
				}

				if (_Sms != "")
				{
					// The SMS wording here runs "Plotownership" together as one word.
					var _sms = "Erpsys from " + ClientName + " new Plotownership rejected by processing due to error";
					await Utils.SendSMS(_Sms, _sms, "", "ALERTS", "", "");
				}

				#endregion


              }
              catch (Exception Ex)
		     {
		        throw;
		     }

		}
		/// <summary>
		/// Same steps again, for a reversal request exception record, with the reversal request key
		/// in the body.
		/// </summary>
		public async static Task ReversalRequestProcessingException(ReversalRequestProcessingException MyRecord, CrudAction Action)
		{
			try
			{
				

				#region Send email and sms
				string? ClientName = Utils.GetClientName();
				var _Email = "";
				var _Sms = "";
				(_Email, _Sms) = await Utils.GetEmailSmsAddress(MyRecord._TableName, MyRecord.EntryID, _Email, _Sms);
				if (_Email != "")
				{
					var _EmailMsg = "New Reversal Request rejected by processing due to error ";
					_EmailMsg = _EmailMsg + "<br>ErrorID: " + MyRecord.EntryID.ToString() + "<br>";
					if (Action == CrudAction.Create) _EmailMsg = _EmailMsg + "Created By:" + MyRecord.CreatedBy.ToString() + "<br>";
					if (Action == CrudAction.Edit) _EmailMsg = _EmailMsg + "Edited By:" + MyRecord.UpdatedBy.ToString() + "<br>";
					if (Action == CrudAction.Delete) _EmailMsg = _EmailMsg + "Deleted By:" + MyRecord.UpdatedBy.ToString() + "<br>";
					
					// ReversalRequestFK is the only record-specific field; the remaining lines use
					// the fields that all four record types share.
					_EmailMsg = _EmailMsg + "Reversal Request ID:" + MyRecord.ReversalRequestFK.ToString() + "<br>";
					_EmailMsg = _EmailMsg + "Exception Type ID:" + MyRecord.ExceptionTypeFK.ToString() + "<br>";
					_EmailMsg = _EmailMsg + "Date Raised:" + MyRecord.DateRaised.ToString("dd-MMM-yyyy HH:mm:ss") + "<br>";
					if (MyRecord.DateResolved != null) _EmailMsg = _EmailMsg + "Date Resolved:" + MyRecord.DateResolved.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "<br>";
					_EmailMsg = _EmailMsg + "Exception Notes:" + MyRecord.ExceptionNotes + "<br>";
					if (MyRecord.ResolutionNotes != null) _EmailMsg = _EmailMsg + "Resolution Notes:" + MyRecord.ResolutionNotes + "<br>";
					if (MyRecord.SysRef != null) _EmailMsg = _EmailMsg + "SysRef:" + MyRecord.SysRef + "<br>";
					string _source = _Email;
					string _dest = await CommonBusinessLogic.GetUserEmail();
					await Utils.SendMail(_source, _dest, "", "", _EmailMsg, "ERPSYS - Alert From " + ClientName.ToUpper() + " Reversal Request Management", true, "", Array.Empty<string>());
				}

				if (_Sms != "")
				{
					var _sms = "Erpsys from " + ClientName + " new reversal request rejected by processing due to error";
					await Utils.SendSMS(_Sms, _sms, "", "ALERTS", "", "");
				}

				#endregion


			}
			catch (Exception Ex)
			{
				throw;
			}

		}
		/// <summary>
		/// Same steps for a staff loan request exception record, with StaffLoanRequestFK in the
		/// body.
		/// </summary>
		public async static Task StaffLoanRequestProcessingException(StaffLoanRequestProcessingException MyRecord, CrudAction Action)
		{
			try
			{
				

				#region Send email and sms
				string? ClientName = Utils.GetClientName();
				var _Email = "";
				var _Sms = "";
				(_Email, _Sms) = await Utils.GetEmailSmsAddress(MyRecord._TableName, MyRecord.EntryID, _Email, _Sms);
				if (_Email != "")
				{
					var _EmailMsg = "New Staff Loan Request rejected by processing due to error ";
					_EmailMsg = _EmailMsg + "<br>ErrorID: " + MyRecord.EntryID.ToString() + "<br>";
					if (Action == CrudAction.Create) _EmailMsg = _EmailMsg + "Created By:" + MyRecord.CreatedBy.ToString() + "<br>";
					if (Action == CrudAction.Edit) _EmailMsg = _EmailMsg + "Edited By:" + MyRecord.UpdatedBy.ToString() + "<br>";
					if (Action == CrudAction.Delete) _EmailMsg = _EmailMsg + "Deleted By:" + MyRecord.UpdatedBy.ToString() + "<br>";
					
					// The label contains two spaces before "ID:", as written.
					_EmailMsg = _EmailMsg + "Staff Loan Request  ID:" + MyRecord.StaffLoanRequestFK.ToString() + "<br>";
					_EmailMsg = _EmailMsg + "Exception Type ID:" + MyRecord.ExceptionTypeFK.ToString() + "<br>";
					_EmailMsg = _EmailMsg + "Date Raised:" + MyRecord.DateRaised.ToString("dd-MMM-yyyy HH:mm:ss") + "<br>";
					if (MyRecord.DateResolved != null) _EmailMsg = _EmailMsg + "Date Resolved:" + MyRecord.DateResolved.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "<br>";
					_EmailMsg = _EmailMsg + "Exception Notes:" + MyRecord.ExceptionNotes + "<br>";
					if (MyRecord.ResolutionNotes != null) _EmailMsg = _EmailMsg + "Resolution Notes:" + MyRecord.ResolutionNotes + "<br>";
					if (MyRecord.SysRef != null) _EmailMsg = _EmailMsg + "SysRef:" + MyRecord.SysRef + "<br>";
					string _source = _Email;
					string _dest = await CommonBusinessLogic.GetUserEmail();
					await Utils.SendMail(_source, _dest, "", "", _EmailMsg, "ERPSYS - Alert From " + ClientName.ToUpper() + " Reversal Request Management", true, "", Array.Empty<string>());
				}

				if (_Sms != "")
				{
					// Apart from its subject, this SMS text is the only part that names the staff
					// loan request.
					var _sms = "Erpsys from " + ClientName + " new Staff Loan Request rejected by processing due to Error"; 
					await Utils.SendSMS(_Sms, _sms, "", "ALERTS", "", "");
				}

				#endregion


			}
			catch (Exception Ex)
			{
				// Rethrown unchanged, as in the other three methods.
				throw;
			}

		}

	}


}
