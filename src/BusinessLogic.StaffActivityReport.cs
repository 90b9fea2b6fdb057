/*
 * Checks whether a staff activity report may be created, edited or deleted. It throws an exception
 * at the first rule that fails and returns normally when all rules pass. The checks run in order:
 * both employees are validated, then the client setting, the admin profile, customer, biometric
 * enrolment, pencom record and seniority rules. Client-name-specific checks on weekend report age
 * and Skype accounts follow. On create, once a configured date has passed, earlier reports for the
 * same email are scanned for missing customer reports and duplicated unreviewed customers. Many
 * steps rethrow with a short prefix so the message shows which stage failed.
 */
using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async Task EmailCreateOrEditOrDelete(StaffActivityReport o, MyCode.Utils.CrudAction ca)
        {
            // A failure from either the no-argument call or the employee-specific call is
            // rewrapped, so the caller sees one prefixed message.
            try {
                await CommonBusinessLogic.ValidateEmployee();

                await CommonBusinessLogic.ValidateEmployee(o.EmployeeEmployeeFk);
            } catch (Exception ex) {
                throw new Exception(OTWB.B(3748700) + ex.Message);
            }

            try {
                // A false setting becomes an exception inside the try, so it leaves with the
                // "USECNT: " prefix like any failure from the check itself.
                if (!CommonBusinessLogic.UseEbsRcmEmailForAbcClient())
                {
                    throw new Exception("CLIENT USES NT");
                }
            } catch (Exception ex) {
                throw new Exception("USECNT: " + ex.Message);
            }
            EmployeeProfile ep = null;
            try {
                // The returned profile supplies the user, employee and seniority that every later
                // check reads, so a failure here stops everything.
                ep = await CommonBusinessLogic.GetProfileForEmployee(-1);
            } catch (Exception ex) {
                throw new Exception("GET ADMINEMP: " + ex.Message);
            }
            Customer u = await CommonBusinessLogic.GetCustomerForUserdata(ep.User.EntryID);
            await CommonBusinessLogic.ValidateCustomer(u);
            // Only non-deleted face records count; an empty set means enrolment is incomplete and
            // the report is refused.
            ICollection<BiometricFace> fcs = (await o.EmployeeEmployeeFk.NoncorporateNoncorporateFK.BiometricFaceNoncorporateFKs("NOT Deleted"));
            if (!fcs.Any())
            {
                throw new Exception("BIOMETRIC ENROLMENT DETAILS STILL REQUIRED FOR THIS RCM EBS EMPLOYEE: " + CommonBusinessLogic.CustomerFullName(o.EmployeeEmployeeFk.NoncorporateNoncorporateFK));
            }

            EmployeePencom pe = (await DTO.EmployeePencom($"{OTWB.B(3748864)}{ep.EmployeeID.ToString()}")).FirstOrDefault();
            if (pe == null)
            {
                throw new Exception("NO EMPLOYEE PENCOM RECORD FOUND FOR YOU, PLEASE CONTACT YOUR EMPLOYER");
            }
            // Weekly-frequency reports need SeniorityPosition 1. The frequency name is matched
            // case-insensitively as a substring, so "Weekly" and "BiWeekly" both trigger the rule.
            if (ep.SeniorityPosition != 1 && o.FrequencyFrequencyFK.FrequencyName.ToLower().Contains("weekly"))
            {
                throw new Exception("ONLY MANAGERS CAN EDIT THIS YOUR REPORT");
            }

            string clientName = MyCode.Utils.GetClientName();

            if (clientName.ToLower().Contains("abc") || clientName.ToLower().Contains("zenbridge")) {
                DataTable mgrtdt = null;
                DataTable mgrdt = null;
                try {
                    // The email is quote-doubled before it is placed in the query text, which
                    // keeps an apostrophe in the address from ending the string literal.
                    mgrtdt = await MyCode.Utils.GetDTAsync($"{OTWB.B(3658262)}{ep.User.Email?.Replace("'", "''")}{OTWB.B(1537)}", false, "", "");
                    if (mgrtdt != null && mgrtdt.Rows.Count > 0) {
                        DateTime currentDateFromServer = MyCode.Utils.GetDBDateTime(mgrtdt.Rows[0]["Entrydate"]).Date;
                        // The entry date must not fall more than five days before the report
                        // start. With a start on day 10 the cutoff is day 5, so an entry date of
                        // day 4 throws and day 5 passes.
                        if (currentDateFromServer < o.StartDate.Date.AddDays(-5)) {
                            string u2 = mgrtdt.Rows[0]["WeekendRepMonday"].ToString();
                            throw new Exception("LIMITRPT: YOU CAN NOT CREATE A REPORT FOR WEEKEND REPORT GENERATED ON: " + u2 + " WITH DATE: " + currentDateFromServer.ToString("dd-MMM-yyyy") + " THAT HAS BEEN MORE THAN 5 DAYS. THIS WILL NONETHELESS BE SENT TO THE MANAGER. AWAIT WEEKEND REMINDER AND TRY AGAIN, OTHERWISE CONTACT ADMIN.");
                        }
                    }

                    // Top 1 limits the loop below to at most one token row. Its FacebookID column
                    // is looked up as an email in the same way as the user's own.
                    mgrtdt = await MyCode.Utils.GetDTAsync($"Select Top 1 EntryID, FacebookID from TokenTable WHERE UserFK = {ep.User.EntryID.ToString()} AND EmployeeFK = {ep.Employee.EntryID.ToString()} AND Deleted = 'NOT Deleted';", false, "", "");
                    foreach (DataRow dr in mgrtdt.Rows) {
                        mgrdt = await MyCode.Utils.GetDTAsync($"{OTWB.B(3658262)}{dr["FacebookID"]?.ToString()?.Replace("'", "''")}{OTWB.B(1537)}", false, "", "");
                        if (mgrdt != null && mgrdt.Rows.Count > 0) {
                            DateTime currentDateFromServer = MyCode.Utils.GetDBDateTime(mgrdt.Rows[0]["Entrydate"]).Date;
                            if (currentDateFromServer < o.StartDate.Date.AddDays(-5)) {
                                string u2 = mgrdt.Rows[0]["WeekendRepMonday"].ToString();
                                throw new Exception("LIMITRPT: ABC BRANCH DIRECT REPORT WITH EMAIL: " + dr["FacebookID"]?.ToString() + " CREATED WEEKEND REPORT FOR DATE: " + u2 + " WITH DATE: " + currentDateFromServer.ToString("dd-MMM-yyyy") + " THAT IS MORE THAN 5 DAYS. PLEASE CONTACT THIS EMPLOYEE AND THEN CONTACT ADMIN.");
                            }
                        }
                    }
                } catch (Exception ex) { throw new Exception("OBCAB: " + ex.Message); }
                
            }

            // The same non-1 seniority rule applies here: such employees must have at least one
            // KPI row keyed by the report's EmployeeFk.
            if (ep.SeniorityPosition != 1) {
                List<EmployeeKpi> eks = await DTO.EmployeeKpi($"{OTWB.B(3749882)}{o.EmployeeFk.ToString()}");
                if (!eks.Any())
                {
                    throw new Exception($"{OTWB.B(3750014)}{o.EmployeeFk.ToString()}");
                }
            }

            // Unlike the weekend check, this only matches client names containing "abc".
            if (clientName.ToLower().Contains("abc")) {
                List<SkypeUser> skypes = await DTO.SkypeUser($"{OTWB.B(3750238)}{ep.User.EntryID.ToString()}");
                if (skypes == null || skypes.Count == 0) {
                    throw new Exception("SKYPE IS STILL NEEDED" + ep.User.EntryID.ToString());
                }
            }

            // Earlier-report checks run only on create, and only once the current time is past the
            // configured date.
            if (ca == ErpWeb.Services.MyCode.Utils.CrudAction.Create && DateTime.Now > Convert.ToDateTime(OTWB.B(3750461))) {
                string email = $"{OTWB.B(3750484)}{o.EmployeeEmployeeFk.NoncorporateNoncorporateFK.EmailAddress?.Replace("'", "''")}{OTWB.B(1537)}";
                List<StaffActivityReport> oldl = await DTO.StaffActivityReport(email);
                if (oldl.Any()) {
                    List<string> customerNamesMissingFromReport = new List<string>();
                    foreach (StaffActivityReport o5 in oldl) {
                        ICollection<StaffReportByCustomer> srbcoll = await o5.StaffReportByCustomerStaffActivityReportFKs("NOT Deleted");
                        // Any earlier report without non-deleted customer rows stops the create at
                        // once.
                        if (!srbcoll.Any())
                        {
                            string exMsg = "CUSTOMERS REPORT WAS NOT CREATED FOR REPORT WITH ID" + o5.EntryID.ToString() + " AND DATE " + o5.StartDate.ToString("dd MMM, yyyy") + ". PLEASEN CONTACT YOUR BRANCH OFFICES TO COMPLETE INPUTING REPORTS FOR CUSTOMERS FOR THIS REPORT BEFORE CREATING A NEW ONE HERE.";
                            throw new Exception(exMsg);
                        }

                        if (!o5.ReviewedBy.HasValue) {
                            // Only the first customer of each unreviewed report is collected for
                            // the duplicate check.
                            customerNamesMissingFromReport.Add(CommonBusinessLogic.CustomerFullName(srbcoll.First().CustomerCustomerFK));
                        }
                    }
                    if (customerNamesMissingFromReport.Any()) {
                        // For example, unreviewed reports naming X, Y and X give duplicates [X],
                        // so the error lists X; names that occur only once never throw.
                        var duplicateItems2 = customerNamesMissingFromReport
                            .GroupBy(i => i)
                            .Where(g => g.Count() > 1)
                            .Select(i => i.Key)
                            .ToList();
                        if (duplicateItems2.Any()) {
                            throw new Exception("MULTIPLE BRANCH REPORTS FOR CUSTOMER(S): " + string.Join(",", duplicateItems2));
                        }
                    }
                }
            }
        }
    }
}
