/*
 * Sends email and SMS notifications after a record is created, edited or deleted. It covers degree
 * awards (include and exclude), degree classes, exam score grades, guest ratings and rating
 * criteria. Each method first asks Utils.GetEmailSmsAddress for an email and an SMS address keyed
 * by the record's table name and EntryID. When an email address comes back it builds an HTML body
 * of the record's fields and mails it, passing the current user's email from CommonBusinessLogic
 * as the second address. When an SMS address comes back it sends a fixed one-line text. The
 * methods share no state, and each one can be called on its own.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Net.WebSockets;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
	{
		/// <summary>
		/// Notifies on a degree award "include" action and returns a ResultX with ErrorFound set to
		/// false once both branches have run. Exceptions from the lookup or from the sends are not
		/// caught here, so they reach the caller.
		/// </summary>
		public async Task<ResultX> YearlyIncludeAwardAsync(DegreeAward qItem, Utils.CrudAction mAction, string pIncludeAwardURL)
		{
			// Both addresses start empty and are passed into the lookup; the tuple it returns
			// overwrites them, and the empty string is what the later checks treat as "no
			// recipient".
			string myToEmailAddress = "";
			string myToSMSAddress = "";
			string myClientName = Utils.GetClientName();

			(myToEmailAddress, myToSMSAddress) = await Utils.GetEmailSmsAddress(qItem._TableName, qItem.EntryID, myToEmailAddress, myToSMSAddress);

			// The email branch runs only when the lookup gave a non-empty email address, so a
			// record with no configured recipient produces no mail.
			if (myToEmailAddress != "")
			{
				String myBody = "An 'INCLUDE AWARD' action has been effected. Details are below:<br><br>";
				myBody = myBody + "ID: " + qItem.EntryID.ToString() + "<br>";
				// Create reports CreatedBy, while Edit and Delete report UpdatedBy. Any other
				// CrudAction value adds no ACTION line, and the body goes straight from the ID to
				// the field list.
				if (mAction == Utils.CrudAction.Create) myBody = myBody + "<b>ACTION: NEW ITEM CREATED</b> by " + qItem.CreatedBy.ToString() + "<br>";
				if (mAction == Utils.CrudAction.Edit) myBody = myBody + "<b>ACTION: ITEM UPDATED</b> by " + qItem.UpdatedBy.ToString() + "<br>";
				if (mAction == Utils.CrudAction.Delete) myBody = myBody + "<b>ACTION: ITEM DELETED</b> by " + qItem.UpdatedBy.ToString() + "<br>";
				myBody = myBody + "<b>DegreeClassFK" + ":</b> " + qItem.DegreeClassFK.ToString() + "<br>";
				myBody = myBody + "<b>StudentFK" + ":</b> " + qItem.StudentFK.ToString() + "<br>";
				myBody = myBody + "<b>AcademicPeriodFK" + ":</b> " + qItem.AcademicPeriodFK.ToString() + "<br>";
				// SysRef is listed only when it is not null; an empty SysRef still prints its
				// label with no value.
				if(qItem.SysRef != null) myBody = myBody + "<b>SysRef" + ":</b> " + qItem.SysRef + "<br>";
				// Trailing line breaks pad the end of the HTML body; the exclude-award body ends
				// without them.
				myBody = myBody + "<br><br><br>";

				// The looked-up recipient goes in SendMail's first argument and the current user's
				// email in the second, so the mail reaches the address tied to the record.
				String myFromEmailAddress = myToEmailAddress;
				String mySenderEmailAddress = await CommonBusinessLogic.GetUserEmail();

				// The subject is the client name in upper case plus a fixed suffix; for client
				// name "abc" it becomes "ABC Degree Award entry".
				Utils.SendMail(myFromEmailAddress, mySenderEmailAddress, "", "", myBody, myClientName.ToUpper() + " Degree Award entry", true, "", Array.Empty<String>());

				myFromEmailAddress = null;
				mySenderEmailAddress = null;
				myBody = null;
			}

			// The SMS check does not depend on the email branch, so a lookup can lead to an email,
			// a text, both or neither.
			if (myToSMSAddress != "")
			{
				// The text carries only the client name and a fixed phrase, with no record fields,
				// so the reader has to open the dashboard for details.
				Utils.SendSMS(myToSMSAddress, myClientName + ": A/A/A: College Include Award. Pls check dashboard", "", "YOUR_SMS_API_KEY", "", "");

			}


			return new ResultX
			{
				ErrorFound = false,
			};
		}

		/// <summary>
		/// Follows the same steps as the include-award method with "EXCLUDE AWARD" wording. It
		/// awaits both sends and returns a plain Task, so callers get no ResultX.
		/// </summary>
		public async Task YearlyExcludeAwardAsync(DegreeAward qItem, Utils.CrudAction mAction, string pExcludeAwardURL, bool pNotify)
		{
			string myClientName = Utils.GetClientName();
			string myToEmailAddress = "";
			string myToSMSAddress = "";

			(myToEmailAddress, myToSMSAddress) = await Utils.GetEmailSmsAddress(qItem._TableName, qItem.EntryID, myToEmailAddress, myToSMSAddress);

			if (myToEmailAddress != "")
			{
				String myBody = "An 'EXCLUDE AWARD' action has been effected. Details are below:<br><br>";
				myBody = myBody + "ID: " + qItem.EntryID.ToString() + "<br>";
				if (mAction == Utils.CrudAction.Create) myBody = myBody + "<b>ACTION: NEW ITEM CREATED</b> by " + qItem.CreatedBy.ToString() + "<br>";
				if (mAction == Utils.CrudAction.Edit) myBody = myBody + "<b>ACTION: ITEM UPDATED</b> by " + qItem.UpdatedBy.ToString() + "<br>";
				if (mAction == Utils.CrudAction.Delete) myBody = myBody + "<b>ACTION: ITEM DELETED</b> by " + qItem.UpdatedBy.ToString() + "<br>";
				myBody = myBody + "<b>DegreeClassFK" + ":</b> " + qItem.DegreeClassFK.ToString() + "<br>";
				myBody = myBody + "<b>StudentFK" + ":</b> " + qItem.StudentFK.ToString() + "<br>";
				myBody = myBody + "<b>AcademicPeriodFK" + ":</b> " + qItem.AcademicPeriodFK.ToString() + "<br>";
				if (qItem.SysRef != null) myBody = myBody + "<b>SysRef" + ":</b> " + qItem.SysRef + "<br>";

				String myFromEmailAddress = myToEmailAddress;
				String mySenderEmailAddress = await CommonBusinessLogic.GetUserEmail();

				await Utils.SendMail(myFromEmailAddress, mySenderEmailAddress, "", "", myBody, myClientName.ToUpper() + " degree award entry", true, "", Array.Empty<String>());

				myFromEmailAddress = null;
				mySenderEmailAddress = null;
				myBody = null;
			}

			if (myToSMSAddress != "")
			{
				await Utils.SendSMS(myToSMSAddress, myClientName + ": A/A/A: College Exclude Award. Pls check dashboard", "", "YOUR_SMS_API_KEY", "", "");

			}
		}


		/// <summary>
		/// Notifies on a degree class change, listing the parent SchoolDegreeFK, the class name and
		/// the optional CGPA bounds.
		/// </summary>
		public async Task DegreeClassAsync(DegreeClass qItem, Utils.CrudAction mAction, string pURL, bool pNotify)
		{
			string myClientName = Utils.GetClientName();
			string myToEmailAddress = "";
			string myToSMSAddress = "";

			(myToEmailAddress, myToSMSAddress) = await Utils.GetEmailSmsAddress(qItem._TableName, qItem.EntryID, myToEmailAddress, myToSMSAddress);

			if (myToEmailAddress != "")
			{
				String myBody = "An Degree Class action has been effected. Details are below:<br><br>";
				myBody = myBody + "ID: " + qItem.EntryID.ToString() + "<br>";
				if (mAction == Utils.CrudAction.Create) myBody = myBody + "<b>ACTION: NEW ITEM CREATED</b> by " + qItem.CreatedBy.ToString() + "<br>";
				if (mAction == Utils.CrudAction.Edit) myBody = myBody + "<b>ACTION: ITEM UPDATED</b> by " + qItem.UpdatedBy.ToString() + "<br>";
				if (mAction == Utils.CrudAction.Delete) myBody = myBody + "<b>ACTION: ITEM DELETED</b> by " + qItem.UpdatedBy.ToString() + "<br>";
				myBody = myBody + "<b>SchoolDegreeFK" + ":</b> " + qItem.SchoolDegreeFK.ToString() + "<br>";
				myBody = myBody + "<b>Class Name" + ":</b> " + qItem.DegreeClassName + "<br>";
				// Each CGPA bound prints only when it has a value and is formatted with two
				// decimals and group separators under the current culture; 3.5 prints as "3.50".
				if (qItem.CgpaFrom.HasValue) myBody = myBody + "<b>CGPA Min" + ":</b> " + qItem.CgpaFrom.Value.ToString("#,##0.00") + "<br>";
				if (qItem.CgpaTo.HasValue) myBody = myBody + "<b>CGPA Max" + ":</b> " + qItem.CgpaTo.Value.ToString("#,##0.00") + "<br>";
				if (qItem.SysRef != null) myBody = myBody + "<b>SysRef" + ":</b> " + qItem.SysRef + "<br>";

				String myFromEmailAddress = myToEmailAddress;
				String mySenderEmailAddress = await CommonBusinessLogic.GetUserEmail();

				await Utils.SendMail(myFromEmailAddress, mySenderEmailAddress, "", "", myBody, myClientName.ToUpper() + " Degree Class entry", true, "", Array.Empty<String>());

				myFromEmailAddress = null;
				mySenderEmailAddress = null;
				myBody = null;
			}

			if (myToSMSAddress != "")
			{
				await Utils.SendSMS(myToSMSAddress, myClientName + ": A/A/A: Degree Class entry. Pls check dashboard", "", "YOUR_SMS_API_KEY", "", "");

			}
		}


		/// <summary>
		/// Notifies on an exam score grade change, listing the course, the score range, the grade
		/// name, the optional grade point and both flags.
		/// </summary>
		public async Task ExamScoreGradeAsync(ExamScoreGrade qItem, Utils.CrudAction mAction, string pURL, bool pNotify)
		{
			string myClientName = Utils.GetClientName();
			string myToEmailAddress = "";
			string myToSMSAddress = "";

			(myToEmailAddress, myToSMSAddress) = await Utils.GetEmailSmsAddress(qItem._TableName, qItem.EntryID, myToEmailAddress, myToSMSAddress);

			if (myToEmailAddress != "")
			{
				String myBody = "An Exam Score Grade action has been effected. Details are below:<br><br>";
				myBody = myBody + "ID: " + qItem.EntryID.ToString() + "<br>";
				if (mAction == Utils.CrudAction.Create) myBody = myBody + "<b>ACTION: NEW ITEM CREATED</b> by " + qItem.CreatedBy.ToString() + "<br>";
				if (mAction == Utils.CrudAction.Edit) myBody = myBody + "<b>ACTION: ITEM UPDATED</b> by " + qItem.UpdatedBy.ToString() + "<br>";
				if (mAction == Utils.CrudAction.Delete) myBody = myBody + "<b>ACTION: ITEM DELETED</b> by " + qItem.UpdatedBy.ToString() + "<br>";
				myBody = myBody + "<b>CourseFK" + ":</b> " + qItem.CourseFK.ToString() + "<br>";
				// ScoreFrom and ScoreTo are printed with their default ToString, unlike
				// GradePoint, which is fixed to two decimals.
				myBody = myBody + "<b>ScoreFrom" + ":</b> " + qItem.ScoreFrom.ToString() + "<br>";
				myBody = myBody + "<b>ScoreTo" + ":</b> " + qItem.ScoreTo.ToString() + "<br>";
				myBody = myBody + "<b>GradeName" + ":</b> " + qItem.GradeName + "<br>";
				if (qItem.GradePoint.HasValue) myBody = myBody + "<b>GradePoint" + ":</b> " + qItem.GradePoint.Value.ToString("#,##0.00") + "<br>";
				// IsFailed and IsResit print as "True" or "False" through the boolean ToString.
				myBody = myBody + "<b>IsFailed" + ":</b> " + qItem.IsFailed.ToString() + "<br>";
				myBody = myBody + "<b>IsResit" + ":</b> " + qItem.IsResit.ToString() + "<br>";
				if (qItem.SysRef != null) myBody = myBody + "<b>SysRef" + ":</b> " + qItem.SysRef + "<br>";

				String myFromEmailAddress = myToEmailAddress;
				String mySenderEmailAddress = await CommonBusinessLogic.GetUserEmail();

				await Utils.SendMail(myFromEmailAddress, mySenderEmailAddress, "", "", myBody, myClientName.ToUpper() + " Exam Score Grade entry", true, "", Array.Empty<String>());

				myFromEmailAddress = null;
				mySenderEmailAddress = null;
				myBody = null;
			}

			if (myToSMSAddress != "")
			{
				await Utils.SendSMS(myToSMSAddress, myClientName + ": A/A/A: Exam Score Grade entry. Pls check dashboard", "", "YOUR_SMS_API_KEY", "", "");

			}
		}


		/// <summary>
		/// Notifies on a guest rating change, listing the stay, the rated item, the rating value
		/// and any notes.
		/// </summary>
		public async Task GuestRatingAsync(GuestRating qItem, Utils.CrudAction mAction, string pURL, bool pNotify)
		{
			string myClientName = Utils.GetClientName();
			string myToEmailAddress = "";
			string myToSMSAddress = "";

			(myToEmailAddress, myToSMSAddress) = await Utils.GetEmailSmsAddress(qItem._TableName, qItem.EntryID, myToEmailAddress, myToSMSAddress);

			if (myToEmailAddress != "")
			{
				String myBody = "An Guest Rating action has been effected. Details are below:<br><br>";
				myBody = myBody + "ID: " + qItem.EntryID.ToString() + "<br>";
				if (mAction == Utils.CrudAction.Create) myBody = myBody + "<b>ACTION: NEW ITEM CREATED</b> by " + qItem.CreatedBy.ToString() + "<br>";
				if (mAction == Utils.CrudAction.Edit) myBody = myBody + "<b>ACTION: ITEM UPDATED</b> by " + qItem.UpdatedBy.ToString() + "<br>";
				if (mAction == Utils.CrudAction.Delete) myBody = myBody + "<b>ACTION: ITEM DELETED</b> by " + qItem.UpdatedBy.ToString() + "<br>";
				myBody = myBody + "<b>GuestStayFK" + ":</b> " + qItem.GuestStayFK.ToString() + "<br>";
				myBody = myBody + "<b>GuestRatingItemFK" + ":</b> " + qItem.GuestRatingItemFK.ToString() + "<br>";
				myBody = myBody + "<b>Rating" + ":</b> " + qItem.Rating.ToString() + "<br>";
				// Notes, like SysRef, is left out of the body when it is null.
				if (qItem.Notes != null) myBody = myBody + "<b>Notes" + ":</b> " + qItem.Notes + "<br>";
				if (qItem.SysRef != null) myBody = myBody + "<b>SysRef" + ":</b> " + qItem.SysRef + "<br>";

				String myFromEmailAddress = myToEmailAddress;
				String mySenderEmailAddress = await CommonBusinessLogic.GetUserEmail();

				await Utils.SendMail(myFromEmailAddress, mySenderEmailAddress, "", "", myBody, myClientName.ToUpper() + " Guest Rating entry", true, "", Array.Empty<String>());

				myFromEmailAddress = null;
				mySenderEmailAddress = null;
				myBody = null;
			}

			if (myToSMSAddress != "")
			{
				await Utils.SendSMS(myToSMSAddress, myClientName + ": A/A/A: Guest Rating entry. Pls check dashboard", "", "YOUR_SMS_API_KEY", "", "");

			}
		}


		/// <summary>
		/// Notifies on a guest rating item change; the heading, subject and SMS call it "Rating
		/// Criteria".
		/// </summary>
		public async Task GuestRatingItemAsync(GuestRatingItem qItem, Utils.CrudAction mAction, string pURL, bool pNotify)
		{
			string myClientName = Utils.GetClientName();
			string myToEmailAddress = "";
			string myToSMSAddress = "";

			(myToEmailAddress, myToSMSAddress) = await Utils.GetEmailSmsAddress(qItem._TableName, qItem.EntryID, myToEmailAddress, myToSMSAddress);

			if (myToEmailAddress != "")
			{
				String myBody = "An Rating Criteria action has been effected. Details are below:<br><br>";
				myBody = myBody + "ID: " + qItem.EntryID.ToString() + "<br>";
				if (mAction == Utils.CrudAction.Create) myBody = myBody + "<b>ACTION: NEW ITEM CREATED</b> by " + qItem.CreatedBy.ToString() + "<br>";
				if (mAction == Utils.CrudAction.Edit) myBody = myBody + "<b>ACTION: ITEM UPDATED</b> by " + qItem.UpdatedBy.ToString() + "<br>";
				if (mAction == Utils.CrudAction.Delete) myBody = myBody + "<b>ACTION: ITEM DELETED</b> by " + qItem.UpdatedBy.ToString() + "<br>";
				// The body prints the record's own GuestRatingItemFK field together with its
				// criteria name.
				myBody = myBody + "<b>GuestRatingItemFK" + ":</b> " + qItem.GuestRatingItemFK.ToString() + "<br>";
				myBody = myBody + "<b>Criteria Name" + ":</b> " + qItem.CriteriaName + "<br>";
				if (qItem.SysRef != null) myBody = myBody + "<b>SysRef" + ":</b> " + qItem.SysRef + "<br>";
				// The same trailing breaks as the include-award body end this message.
				myBody = myBody + "<br><br><br>";

				String myFromEmailAddress = myToEmailAddress;
				String mySenderEmailAddress = await CommonBusinessLogic.GetUserEmail();

				await Utils.SendMail(myFromEmailAddress, mySenderEmailAddress, "", "", myBody, myClientName.ToUpper() + " Rating Criteria entry", true, "", Array.Empty<String>());

				myFromEmailAddress = null;
				mySenderEmailAddress = null;
				myBody = null;
			}

			if (myToSMSAddress != "")
			{
				await Utils.SendSMS(myToSMSAddress, myClientName + ": A/A/A: Rating Criteria entry. Pls check dashboard", "", "YOUR_SMS_API_KEY", "", "");

			}
		}


	} // End Class

}
