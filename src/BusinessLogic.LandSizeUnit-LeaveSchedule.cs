/*
 * Runs the validation and change-notification hooks that BusinessLogic uses for land size units,
 * land surveyors, leave entitlements and leave schedules. Each ValidateEntry overload either does
 * nothing or throws an Exception whose message names the broken rule. Each CreateEntryNotification
 * overload looks up the email and mobile number registered for the record's table and entry. It
 * then sends an HTML summary email and a fixed SMS to whichever of the two is non-empty. Leave
 * schedule validation is the most involved: it blocks changes once utilisation exists, needs a
 * distinct relief employee, rejects overlapping periods, and for one client rejects users whose
 * contract ended over five days ago.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Data;
using ErpWeb.Services.MyCode;



namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        


        /// <summary>
        /// No rule applies to land size units, so every create, edit or delete passes.
        /// </summary>
        private async Task ValidateEntry(LandSizeUnit aObject, Utils.CrudAction aAction)
        {

        }

        /// <summary>
        /// The email goes out only if a notification address is found, and the SMS only if a mobile
        /// number is found, so both, one or neither may be sent.
        /// </summary>
        private async Task CreateEntryNotification(LandSizeUnit aObject, Utils.CrudAction aAction, string aMsgType, bool aSendMail)
        {




            string clientName = Utils.GetClientName();
            string smsAuthorisationEmail1 = "";
            string mobileNumber1 = "";
            (smsAuthorisationEmail1, mobileNumber1) = await Utils.GetEmailSmsAddress(aObject._TableName, aObject.EntryID, smsAuthorisationEmail1, mobileNumber1);




            // An empty string means no address was configured, so no email body is built or sent.
            if (smsAuthorisationEmail1 != "")
            {
                string strBody1 = "The LandSizeUnit Table";
                strBody1 = strBody1 + " <br>EntryID:" + aObject.EntryID.ToString() + " ";
                // Only one of these three checks matches the action, so the body names the creator
                // on create and the last updater on edit or delete.
                if (aAction == Utils.CrudAction.Create) strBody1 = strBody1 + " <br>CreatedBy:" + aObject.CreatedBy.ToString() + " ";
                if (aAction == Utils.CrudAction.Edit) strBody1 = strBody1 + " <br>UpdatedBy:" + aObject.UpdatedBy.ToString() + " ";
                if (aAction == Utils.CrudAction.Delete) strBody1 = strBody1 + " <br>UpdatedBy:" + aObject.UpdatedBy.ToString() + " ";

                strBody1 = strBody1 + " <br>LandSizeUnitName:" + aObject.LandSizeUnitName + " ";
                string sTo1 = smsAuthorisationEmail1;
                string sUserEmail = await CommonBusinessLogic.GetUserEmail();
                // The configured address is the recipient and the current user's email is the
                // sender. The subject joins the upper-cased client and table names, so a client
                // named "Abc" with table name LandSizeUnit gives "ABC:LANDSIZEUNIT ENTRY
                // NOTIFICATION ".
                await Utils.SendMail(sTo1, sUserEmail, "", "", strBody1, "" + clientName.ToUpper() + ":" + aObject._TableName.ToUpper() + " ENTRY NOTIFICATION ", true, "");
                sTo1 = null;
                sUserEmail = null;
                strBody1 = null;


            }

            if (mobileNumber1 != "")
            {
                // The SMS carries only the client name and a fixed sentence, with no details of
                // the record.
                await Utils.SendSMS(mobileNumber1, "" + clientName + " ERP Notification:There was a change in DB", "", Utils.SenderID, "", "");

            }


        }

        private async Task ValidateEntry(LandSurveyors aObject, Utils.CrudAction aAction)
        {



            // Surveyor entries are checked only through CommonBusinessLogic.ValidateCustomer on
            // CustomerSurveyorFK, and anything it throws stops the action.
            await CommonBusinessLogic.ValidateCustomer(aObject.CustomerSurveyorFK);



        }

        /// <summary>
        /// Follows the same lookup-then-send flow as the land size unit notification, with survey
        /// fields in the body.
        /// </summary>
        private async Task CreateEntryNotification(LandSurveyors aObject, Utils.CrudAction aAction, string aMsgType, bool aSendMail)
        {




            string clientName = Utils.GetClientName();
            string smsAuthorisationEmail1 = "";
            string mobileNumber1 = "";
            (smsAuthorisationEmail1, mobileNumber1) = await Utils.GetEmailSmsAddress(aObject._TableName, aObject.EntryID, smsAuthorisationEmail1, mobileNumber1);




            if (smsAuthorisationEmail1 != "")
            {
                string strBody1 = "The LandSurveyors Table";
                strBody1 = strBody1 + " <br>EntryID:" + aObject.EntryID.ToString() + " ";
                if (aAction == Utils.CrudAction.Create) strBody1 = strBody1 + " <br>CreatedBy:" + aObject.CreatedBy.ToString() + " ";
                if (aAction == Utils.CrudAction.Edit) strBody1 = strBody1 + " <br>UpdatedBy:" + aObject.UpdatedBy.ToString() + " ";
                if (aAction == Utils.CrudAction.Delete) strBody1 = strBody1 + " <br>UpdatedBy:" + aObject.UpdatedBy.ToString() + " ";

                strBody1 = strBody1 + " <br>PlotSurveyFK:" + aObject.PlotSurveyFK.ToString() + " ";
                strBody1 = strBody1 + " <br>SurveyorFK:" + aObject.SurveyorFK.ToString() + " ";
                // Nullable fields are appended only when set, so a record without a survey date or
                // SysRef gets a shorter body rather than empty labels.
                if (aObject.SurveyDate.HasValue) strBody1 = strBody1 + " <br>SurveyDate:" + aObject.SurveyDate.Value.ToString("yyyy-MMM-dd HH:mm:ss.fff") + " ";
                if (aObject.SysRef != null) strBody1 = strBody1 + " <br>SysRef:" + aObject.SysRef + " ";
                string sTo1 = smsAuthorisationEmail1;
                string sUserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(sTo1, sUserEmail, "", "", strBody1, "" + clientName.ToUpper() + ":" + aObject._TableName.ToUpper() + " ENTRY NOTIFICATION ", true, "");
                sTo1 = null;
                sUserEmail = null;
                strBody1 = null;


            }

            if (mobileNumber1 != "")
            {
                await Utils.SendSMS(mobileNumber1, "" + clientName + " ERP Notification:There was a change in DB", "", Utils.SenderID, "", "");

            }


        }

        /// <summary>
        /// Leave entitlements have no validation rules, so every action passes.
        /// </summary>
        private async Task ValidateEntry(LeaveEntitlement aObject, Utils.CrudAction aAction)
        {

        }

        private async Task CreateEntryNotification(LeaveEntitlement aObject, Utils.CrudAction aAction, string aMsgType, bool aSendMail)
        {




            string clientName = Utils.GetClientName();
            string smsAuthorisationEmail1 = "";
            string mobileNumber1 = "";
            (smsAuthorisationEmail1, mobileNumber1) = await Utils.GetEmailSmsAddress(aObject._TableName, aObject.EntryID, smsAuthorisationEmail1, mobileNumber1);




            if (smsAuthorisationEmail1 != "")
            {
                string strBody1 = "The LeaveEntitlement Table";
                strBody1 = strBody1 + " <br>EntryID:" + aObject.EntryID.ToString() + " ";
                if (aAction == Utils.CrudAction.Create) strBody1 = strBody1 + " <br>CreatedBy:" + aObject.CreatedBy.ToString() + " ";
                if (aAction == Utils.CrudAction.Edit) strBody1 = strBody1 + " <br>UpdatedBy:" + aObject.UpdatedBy.ToString() + " ";
                if (aAction == Utils.CrudAction.Delete) strBody1 = strBody1 + " <br>UpdatedBy:" + aObject.UpdatedBy.ToString() + " ";

                // Unlike SysRef, these three values are appended without a null check.
                strBody1 = strBody1 + " <br>LeaveTypeFK:" + aObject.LeaveTypeFK.ToString() + " ";
                strBody1 = strBody1 + " <br>PayGradeFK:" + aObject.PayGradeFK.ToString() + " ";
                strBody1 = strBody1 + " <br>DaysPerAnnum:" + aObject.DaysPerAnnum.ToString() + " ";
                if (aObject.SysRef != null) strBody1 = strBody1 + " <br>SysRef:" + aObject.SysRef + " ";
                string sTo1 = smsAuthorisationEmail1;
                string sUserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(sTo1, sUserEmail, "", "", strBody1, "" + clientName.ToUpper() + ":" + aObject._TableName.ToUpper() + " ENTRY NOTIFICATION ", true, "");
                sTo1 = null;
                sUserEmail = null;
                strBody1 = null;


            }

            if (mobileNumber1 != "")
            {
                await Utils.SendSMS(mobileNumber1, "" + clientName + " ERP Notification:There was a change in DB", "", Utils.SenderID, "", "");

            }


        }

        /// <summary>
        /// Rules run in a fixed order and the first failure throws, so a schedule with existing
        /// utilisation is rejected before the relief staff is even looked at.
        /// </summary>
        private async Task ValidateEntry(LeaveSchedule aObject, Utils.CrudAction aAction)
        {



            // Any linked LeaveUtilization freezes the schedule for every action, delete included,
            // because validation does not look at aAction.
            LeaveUtilization SelLeaveUtilizationLeaveScheduleFKLeaveUtilization = (await aObject.LeaveUtilizationLeaveScheduleFKs("")).FirstOrDefault();
            if (SelLeaveUtilizationLeaveScheduleFKLeaveUtilization != null)
            {
                throw new Exception("You cannot make any changes to leaveschedule for which Leave Utilisation already exist ");
            }

            // The relief staff must be set before .Value is read and the relief employee's
            // schedules are loaded below.
            if (aObject.ProposedReliefStaff==null)
            {
                throw new Exception("You must provide an Employee that will be relieving staff");
            }

            if (aObject.ProposedReliefStaff.Value == aObject.EmployeeFK)
            { 
                throw new Exception("The employee that is proposed to be relieving staff is same as applicant");

            }


            ///ensure employee doesnt already have a leave schedule that overlaps 
            foreach (LeaveSchedule SelEmployeeLeaveScheduleEmployeeFKLeaveSchedule in (await aObject.EmployeeProposedReliefStaff.LeaveScheduleEmployeeFKs("")))
            {
                // The overlap test is inclusive: two periods clash when each starts on or before
                // the other's end, where an end is the start plus LeaveDays via
                // CommonBusinessLogic.AddBusinessDays. If an existing schedule ends on the day the
                // new one starts, both comparisons hold and the entry is rejected; only a start
                // strictly after the other's end passes. The loop walks the schedules returned by
                // the relief employee's LeaveScheduleEmployeeFKs.
                if ((aObject.ScheduledDate <= CommonBusinessLogic.AddBusinessDays(SelEmployeeLeaveScheduleEmployeeFKLeaveSchedule.ScheduledDate, SelEmployeeLeaveScheduleEmployeeFKLeaveSchedule.LeaveDays)) && (SelEmployeeLeaveScheduleEmployeeFKLeaveSchedule.ScheduledDate <= CommonBusinessLogic.AddBusinessDays(aObject.ScheduledDate, aObject.LeaveDays)))
                {
                    throw new Exception("The relieving staff is already relieving someone during that time period");
                }
            }

            


                 

            string clientName = Utils.GetClientName();
            // The contract check runs only when the lower-cased client name contains the given
            // substring, and other clients skip it.
            if (clientName.ToLower().Contains("evtanor"))
            {
                EmployeeProfile employeeProfile;
                try
                {
                    // A failure to load the profile is rethrown with the original message
                    // appended, so the user sees why the check could not run.
                    EmployeeProfile HEmployeeProfileForEmployee = await CommonBusinessLogic.GetProfileForEmployee(-1);
                    employeeProfile = HEmployeeProfileForEmployee;
                }
                catch (Exception ex)
                {
                    throw new Exception("Error evaluating user status from BELNOLIN server. Details:" + ex.Message);
                }

                // The profile email is placed into the SQL text with single quotes doubled and
                // null treated as empty, to find the matching EmployeeProfile row.
                var userDT = await Utils.GetDTAsync("SELECT FullName,ContractEnd FROM EmployeeProfile WHERE Email='" + (employeeProfile.User.Email ?? "").Replace("'", "''") + "'", false, "", "");
                DataTable Login = userDT;
                // If no row matches, the contract check is skipped and validation passes.
                if (Login != null && Login.Rows.Count > 0)
                {
                    DateTime NowDate = DateTime.Now;
                    DateTime ContractEnd = Utils.GetDBDateTime(Login.Rows[0]["ContractEnd"]).Date;

                    // A five-day grace period applies: with today on the 10th the cutoff is the
                    // 5th, so a contract ending on the 5th passes and one ending on the 4th
                    // throws. Only the first row is read, and times are dropped from both dates.
                    if (ContractEnd < NowDate.Date.AddDays(-5))
                    {
                        string FullName = Login.Rows[0]["FullName"].ToString();

                        throw new Exception("User " + FullName + " has been deactivated from the ERP on " + ContractEnd.ToString("dd-MMM-yyyy") + ". Please contact the System Administrator for assistance");
                    }
                }
            }
                
        }

    }

   

    

}
