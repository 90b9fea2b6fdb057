/*
 * Sends change notifications for four course-assignment record types, one public async method per
 * type on the partial BusinessLogic class. Each method asks Utils.GetEmailSmsAddress for an email
 * target and an SMS target keyed by the record's table name and EntryID. If the email target is
 * non-empty, it builds an HTML body listing the record's fields and sends one mail. If the SMS
 * target is non-empty, it sends a fixed text. The methods share no state; within each one the
 * address lookup must finish before either send, because both branches test its results.
 */
using Dapper;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Dynamic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc.Filters;
using System.Web.Security;


namespace ErpWeb.Services.Models
{
  public partial class BusinessLogic
  {


    /// <summary>
    /// Notifies about a CourseAssignment change. The ca value only chooses which audit line goes
    /// into the body: Create adds CreatedBy, Edit or Delete add UpdatedBy, and any other value adds
    /// neither.
    /// </summary>
    public async Task SendCourseAssignmentEmailEtAl(CourseAssignment nm, MyCode.Utils.CrudAction ca, string extraInfo = "", bool bypasss = false)
    {

      var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
      var toaddr = "";
      var toaddrSMS = "";

      (toaddr, toaddrSMS) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(nm._TableName, nm.EntryID, toaddr, toaddrSMS);


      // An empty email target skips the whole email branch, but the SMS branch below still runs on
      // its own test.
      if (toaddr != "")
      {
        string message = "";

        // The body is HTML markup opened with a styled div, so any field text inserted below
        // becomes part of that markup.
        message = "<div style='font-family: Calibri;'>";

        message += "Greetings from Brookvale.<br/><br/>";


        message += @$""" Course Assignment Table  <br><br> """;

        message += @$""" CourseAssignmentPK: {nm.EntryID.ToString()}<br>"""; // int 
        if (ca == MyCode.Utils.CrudAction.Create) message += @$""" CreatedBy: {nm.CreatedBy.ToString()}<br>"""; // int 
        if (ca == MyCode.Utils.CrudAction.Edit) message += @$""" UpdatedBy: {nm.UpdatedBy.ToString()}<br>"""; // int 
        if (ca == MyCode.Utils.CrudAction.Delete) message += @$""" UpdatedBy: {nm.UpdatedBy.ToString()}<br>"""; // int 

        message += @$""" SchoolCourseFK: {nm.SchoolCourseFK.ToString()}<br>"""; // int 
        message += @$""" CourseTeacherFK: {nm.CourseTeacherFK.ToString()}<br>"""; // int 
        message += @$""" AssignmentName: {nm.AssignmentName}<br>"""; // string 
        // Formats the date as a two-digit day, abbreviated month name, two-digit year and 12-hour
        // time followed by the AM/PM designator.
        message += @$""" DueDate: {nm.DueDate.ToString("dd MMM yy hh:mm tt")}<br>"""; // DateTime 
        message += @$""" AllowLateSubmission: {nm.AllowLateSubmission.ToString()}<br>"""; // bool 

        // Nullable fields are listed only when present, so a record with no SysRef or counts gives
        // a shorter body rather than empty labels.
        if (nm.SysRef != null) message += @$""" SysRef: {nm.SysRef}<br>"""; // string
        // The "#,##0" format adds group separators and prints zero as "0", so a value of 1500
        // would show as "1,500".
        if (nm.QuestionCount != null) message += @$""" QuestionCount: {nm.QuestionCount.Value.ToString("#,##0")}<br>""" ; //Nullable<byte> QuestionCount
        if (nm.MaxMinutesAllowed != null) message += @$""" MaxMinutesAllowed: {nm.MaxMinutesAllowed.Value.ToString("#,##0")}<br>"""; //Nullable<byte> MaxMinutesAllowed
        if (nm.MaxScore != null) message += @$""" MaxScore: {nm.MaxScore.Value.ToString("#,##0")}<br>"""; //Nullable<System.Int16> MaxScore




        // The sender starts as the recipient address itself. In this method it is not replaced by
        // the current user's email, which is only passed as the second SendMail argument.
        var fromemail = toaddr; // default is self.
        var bypassmsg = await CommonBusinessLogic.GetUserEmail();

        // The subject carries the client name in upper case so messages from different clients can
        // be told apart.
        await ErpWeb.Services.MyCode.Utils.SendMail(fromemail, bypassmsg, "", "", message, $"Course Assignment - {clientName.ToUpper()}", true, "");


        fromemail = null;
        bypassmsg = null;
        message = null;

      }



      // The SMS text is fixed and carries no record details, so it is identical for create, edit
      // and delete.
      if (toaddrSMS != "")
      {
        await ErpWeb.Services.MyCode.Utils.SendSMS(toaddrSMS, $@"New update @ {clientName}, no additional information.", "", Constants.MY_MOBILE, "", "");
      }




    }



    /// <summary>
    /// Same flow as the CourseAssignment method, for CourseAssignmentDetails records. The body
    /// lists the parent assignment and question bank keys plus the optional scoring fields.
    /// </summary>
    public async Task SendCourseAssignmentDetailsEmailEtAl(CourseAssignmentDetails nm, MyCode.Utils.CrudAction ca, string extraInfo = "", bool bypasss = false)
    {

      var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
      var toaddr = "";
      var toaddrSMS = "";

      (toaddr, toaddrSMS) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(nm._TableName, nm.EntryID, toaddr, toaddrSMS);


      if (toaddr != "")
      {
        string message = "";

        message = "<div style='font-family: Calibri;'>";

        message += "Greetings from Brookvale.<br/><br/>";


        message += @$""" Course Assignment Details Table  <br><br> """;

        message += @$""" CourseAssignmentDetailsPK: {nm.EntryID.ToString()}<br>"""; // int 
        if (ca == MyCode.Utils.CrudAction.Create) message += @$""" CreatedBy: {nm.CreatedBy.ToString()}<br>"""; // int 
        if (ca == MyCode.Utils.CrudAction.Edit) message += @$""" UpdatedBy: {nm.UpdatedBy.ToString()}<br>"""; // int 
        if (ca == MyCode.Utils.CrudAction.Delete) message += @$""" UpdatedBy: {nm.UpdatedBy.ToString()}<br>"""; // int 

        message += @$""" CourseAssignmentFK: {nm.CourseAssignmentFK.ToString()}<br>"""; // int 
        message += @$""" QuestionBankFK: {nm.QuestionBankFK.ToString()}<br>"""; // int 

        if (nm.SysRef != null) message += @$""" SysRef: {nm.SysRef}<br>"""; // string
        // Each count or points value is printed only when it has a value, using the same grouped
        // number format as the other nullable numerics.
        if (nm.MultipleChoiceCount != null) message += @$""" MultipleChoiceCount: {nm.MultipleChoiceCount.Value.ToString("#,##0")}<br>""" ; //Nullable<byte> MultipleChoiceCount
        if (nm.CorrectAnswerPoints != null) message += @$""" CorrectAnswerPoints: {nm.CorrectAnswerPoints.Value.ToString("#,##0")}<br>"""; //Nullable<byte> CorrectAnswerPoints
        if (nm.WrongAnswerPoints != null) message += @$""" WrongAnswerPoints: {nm.WrongAnswerPoints.Value.ToString("#,##0")}<br>"""; //Nullable<byte> WrongAnswerPoints




        var fromemail = toaddr; // default is self.
        var bypassmsg = await CommonBusinessLogic.GetUserEmail();

        // The subject prefix differs per record type, while recipient lookup and sender choice
        // match the CourseAssignment method.
        await ErpWeb.Services.MyCode.Utils.SendMail(fromemail, bypassmsg, "", "", message, $"Course Assignment Details - {clientName.ToUpper()}", true, "");


        fromemail = null;
        bypassmsg = null;
        message = null;

      }



      if (toaddrSMS != "")
      {
        await ErpWeb.Services.MyCode.Utils.SendSMS(toaddrSMS, $@"New update @ {clientName}, no additional information.", "", Constants.MY_MOBILE, "", "");
      }




    }



    /// <summary>
    /// Same flow for CourseAssignmentResult records. MarksAwarded is printed unconditionally with
    /// ToString, and SysRef is the only optional field.
    /// </summary>
    public async Task SendCourseAssignmentResultEmailEtAl(CourseAssignmentResult nm, MyCode.Utils.CrudAction ca, string extraInfo = "", bool bypasss = false)
    {

      var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
      var toaddr = "";
      var toaddrSMS = "";

      (toaddr, toaddrSMS) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(nm._TableName, nm.EntryID, toaddr, toaddrSMS);


      if (toaddr != "")
      {
        string message = "";

        message = "<div style='font-family: Calibri;'>";

        message += "Greetings from Brookvale.<br/><br/>";


        message += @$""" Course Assignment Result Table  <br><br> """;

        message += @$""" CourseAssignmentResultPK: {nm.EntryID.ToString()}<br>"""; // int 
        if (ca == MyCode.Utils.CrudAction.Create) message += @$""" CreatedBy: {nm.CreatedBy.ToString()}<br>"""; // int 
        if (ca == MyCode.Utils.CrudAction.Edit) message += @$""" UpdatedBy: {nm.UpdatedBy.ToString()}<br>"""; // int 
        if (ca == MyCode.Utils.CrudAction.Delete) message += @$""" UpdatedBy: {nm.UpdatedBy.ToString()}<br>"""; // int 

        // The result is tied to a submission and a student, so both keys are always printed
        // together with the marks.
        message += @$""" CourseAssignmentSubmittedFK: {nm.CourseAssignmentSubmittedFK.ToString()}<br>"""; // int 
        message += @$""" StudentFK: {nm.StudentFK.ToString()}<br>"""; // int 
        message += @$""" MarksAwarded: {nm.MarksAwarded.ToString()}<br>"""; // int 

        if (nm.SysRef != null) message += @$""" SysRef: {nm.SysRef}<br>"""; // string




        var fromemail = toaddr; // default is self.
        var bypassmsg = await CommonBusinessLogic.GetUserEmail();

        await ErpWeb.Services.MyCode.Utils.SendMail(fromemail, bypassmsg, "", "", message, $"Course Assignment Result - {clientName.ToUpper()}", true, "");


        fromemail = null;
        bypassmsg = null;
        message = null;

      }



      if (toaddrSMS != "")
      {
        await ErpWeb.Services.MyCode.Utils.SendSMS(toaddrSMS, $@"New update @ {clientName}, no additional information.", "", Constants.MY_MOBILE, "", "");
      }




    }



    /// <summary>
    /// Same flow for CourseAssignmentSubmitted records. This method differs from the other three in
    /// the sender it uses and in adding the record key to the subject.
    /// </summary>
    public async Task SendCourseAssignmentSubmittedEmailEtAl(CourseAssignmentSubmitted nm, MyCode.Utils.CrudAction ca, string extraInfo = "", bool bypasss = false)
    {
      var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
      var toaddr = "";
      var toaddrSMS = "";

      (toaddr, toaddrSMS) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(nm._TableName, nm.EntryID, toaddr, toaddrSMS);


      if (toaddr != "")
      {
        string message = "";

        message = "<div style='font-family: Calibri;'>";

        message += "Greetings from Brookvale.<br/><br/>";


        message += @$""" Course Assignment Submitted Table  <br/><br/> """;

        message += @$""" CourseAssignmentSubmittedPK: {nm.EntryID.ToString()}<br>"""; // int 
        if (ca == MyCode.Utils.CrudAction.Create) message += @$""" CreatedBy: {nm.CreatedBy.ToString()}<br>"""; // int 
        if (ca == MyCode.Utils.CrudAction.Edit) message += @$""" UpdatedBy: {nm.UpdatedBy.ToString()}<br>"""; // int 
        if (ca == MyCode.Utils.CrudAction.Delete) message += @$""" UpdatedBy: {nm.UpdatedBy.ToString()}<br>"""; // int 

        message += @$""" CourseAssignmentFK: {nm.CourseAssignmentFK.ToString()}<br>"""; // int 
        message += @$""" StudentFK: {nm.StudentFK.ToString()}<br>"""; // int 
        // DateSubmitted is interpolated without an explicit format string, so it uses the default
        // DateTime text form for the current culture.
        if (nm.DateSubmitted != null) message += @$""" DateSubmitted: {nm.DateSubmitted}<br>""" ; //DateTime? DateSubmitted


        message += @$""" SubmittedType: {nm.SubmittedType}<br>"""; // string 
        // The free-text answer and comment go through CommonBusinessLogic.ConvertHtml before being
        // inserted into the HTML body; each is skipped entirely when null.
        if (nm.SubmittedAnswer != null) message += @$""" SubmittedAnswer: {CommonBusinessLogic.ConvertHtml(nm.SubmittedAnswer)}<br>"""; // string
        if (nm.SubmittedComment != null) message += @$""" SubmittedComment: {CommonBusinessLogic.ConvertHtml(nm.SubmittedComment)}<br>"""; // string
        if (nm.SysRef != null) message += @$""" SysRef: {nm.SysRef}<br>"""; // string






        var fromemail = toaddr; // default is self.
        var bypassmsg = await CommonBusinessLogic.GetUserEmail();
        // Unlike the other methods, a non-empty current-user email replaces the default
        // self-address as the sender. If GetUserEmail returns an empty string, the recipient
        // address stays as the sender.
        if (bypassmsg != "") fromemail = bypassmsg;

        // The subject ends with CourseAssignmentSubmittedPK in parentheses, so separate
        // submissions produce distinct subject lines.
        await ErpWeb.Services.MyCode.Utils.SendMail(fromemail, bypassmsg, "", "", message, $"Course Assignment Submitted - {clientName.ToUpper()} ({nm.CourseAssignmentSubmittedPK})", true, "");


        toaddr = null;
        bypassmsg = null;
        message = null;

      }



      // The SMS is sent independently of the email branch, so a record with only an SMS target
      // still gets the fixed text.
      if (toaddrSMS != "")
      {
        await ErpWeb.Services.MyCode.Utils.SendSMS(toaddrSMS, $@"New update @ {clientName}, no additional information.", "", Constants.MY_MOBILE, "", "");
      }




    }


  }
}
