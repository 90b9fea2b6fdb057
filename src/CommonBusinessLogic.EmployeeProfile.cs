/*
 * Builds an employee's profile from a user entry. GetEmployeeForUser follows the user to its
 * single noncorporate record and then to its single employee, and rejects employees that are
 * deleted, terminated or incompletely set up. GetEmployeeProfile reuses that lookup and requires
 * exactly one active deployment. It then fills an EmployeeProfile with rank, seniority, department
 * and comma-separated email lists taken from the employee's user records, the supervisors of every
 * deployment and each deployment's activity-report addresses. Both methods fall back to the
 * session's UserEntryID when called with the default -1, and both report failures by throwing
 * Exception with a descriptive message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;


namespace ErpWeb.Services.Models
{
    public static partial class CommonBusinessLogic
    {
        /// <summary>
        /// Returns null when no noncorporate or no employee matches, but throws when a match is
        /// ambiguous (more than one row) or when the employee fails a check below; only an employee
        /// passing every check is returned.
        /// </summary>
        public async static Task<Employee> GetEmployeeForUser(int userEntryId = -1)
        {
            // -1 is the sentinel for the current user; the session value is converted with
            // Convert.ToInt32.
            if (userEntryId == -1)
                userEntryId = Convert.ToInt32(Utils.GetSessionValue(Sessions.UserEntryID));

            List<UserData> lud = await CRUD.UserData(userEntryId);
            UserData ud = lud.FirstOrDefault();
            if (ud == null)
                throw new Exception("There was a problem trying to get the user associated with this email address.");

            // The noncorporate link is resolved from the user record, and exactly one entry is
            // accepted.
            List<Noncorporate> lnc = await CommonBusinessLogic.GetNoncorporateFromEmail(ud);
            if (lnc == null || lnc.Count == 0)
                return null;

            if (lnc.Count > 1)
                throw new Exception("This user cannot be associated with more than one noncorporate entry. User Entry ID: " + ud.EntryID.ToString());

            // The filter text is the ValidDeployment condition with the noncorporate key appended,
            // so only employees that pass that condition are considered.
            List<Employee> le = await DTO.Employee(CommonBusinessLogic.ValidDeployment + " AND Employee.NoncorporateFK=" + lnc[0].EntryID.ToString());
            if (le == null || le.Count == 0)
                return null;

            if (le.Count > 1)
                throw new Exception("The noncorporate associated with this email address cannot be associated with more than one employee. Noncorporate EntryID: " + lnc[0].EntryID.ToString());

            Employee e = le[0];
            // eid labels the employee in the error messages below, for example "42 - First Last".
            string eid = e.EntryID.ToString() + " - " + e.FirstName + " " + e.LastName;

            if (e.IsDeleted)
                throw new Exception("This employee has been deleted: " + eid);

            if (e.DateTerminated.HasValue)
                throw new Exception("This employee has been termineted: " + eid);

            if (e.EmployerFK == null)
                throw new Exception("The Employer for this employee is not defined: " + eid);

            if (e.ExpectedRetirementDate == null)
                throw new Exception("The Expected Retirement Date for this employee is not defined: " + eid);

            return le[0];
        }

        /// <summary>
        /// Unlike GetEmployeeForUser, a missing employee is an error here, so the caller gets
        /// either a filled profile or an exception.
        /// </summary>
        public async static Task<EmployeeProfile> GetEmployeeProfile(int userEntryId = -1)
        {
            if (userEntryId == -1)
                userEntryId = Convert.ToInt32(Utils.GetSessionValue(Sessions.UserEntryID));

            List<UserData> lud = await CRUD.UserData(userEntryId);
            UserData ud = lud.FirstOrDefault();
            if (ud == null)
                throw new Exception("There was a problem trying to get the user associated with this email address.");

            Employee e = await CommonBusinessLogic.GetEmployeeForUser(ud.EntryID);
            if (e == null)
                throw new Exception("The employee associated with this user, cannot be found.");

            List<Deployment> deployment;
            // Any failure inside this block, including the two checks, is rethrown with only its
            // message kept and the access-error text in front of it.
            try
            {
                deployment = await DTO.Deployment(CommonBusinessLogic.ValidDeployment + " AND Deployment.EmployeeFK=" + e.EntryID.ToString());
                if (deployment == null)
                    throw new Exception("The employee deployment could not be found.");

                // The count must be exactly 1, so zero active deployments also fail here; this
                // guarantees that the First call below finds a record.
                if (deployment.Count(de => de.Active == 1) != 1)
                    throw new Exception("The employee deployment cannot be resolved because there is more than one active deployment record.");
            }
            catch (Exception ex)
            {
                throw new Exception("The employee deployment data could not be accessed: " + ex.Message);
            }

            Deployment d = deployment.First(de => de.Active == 1);

            if (d.DepartmentDepartmentFK.AddressLocationFK == null)
                throw new Exception("The address for the deployment assignment has not been defined: " + d.DepartmentDepartmentFK.DepartmentName);

            // Rank starts as "NTS" and SeniorityPosition stays 0 unless the active deployment
            // supplies them.
            EmployeeProfile ep = new EmployeeProfile() { Rank = "NTS", EmployeeID = e.EntryID, Employee = e, User = ud, FullName = e.FirstName + " " + e.LastName };

            if (d.RankFK != null)
                ep.Rank = d.RankRankFK.RankName;

            if (d.SeniorityPosition.HasValue)
                ep.SeniorityPosition = d.SeniorityPosition.Value;

            string email = "";
            string actemails = "";
            string actemailsForApplication = "";

            // Addresses of every user record linked to the employee are joined, each followed by a
            // comma, so a@x and b@x give "a@x,b@x,"; an address already contained as a substring
            // of the list is skipped.
            List<UserData> luds = await DTO.UserData(CommonBusinessLogic.ValidDeployment + " AND Employee.EntryID=" + e.EntryID.ToString());

            foreach (UserData item in luds)
            {
                if (!actemailsForApplication.Contains(item.Email))
                    actemailsForApplication += item.Email + ",";
            }

            ep.HodEmail = actemailsForApplication;

            // All deployments are scanned, not only the active one. Each supervisor with a user
            // record adds an email using the same substring de-duplication, and non-blank
            // ActivityReportEmails are appended with a comma and no de-duplication.
            foreach (Deployment item in deployment)
            {
                if (item.SupervisorFK != null)
                {
                    List<Employee> le = await CRUD.Employee(item.SupervisorFK.Value);
                    Employee superemp = le.FirstOrDefault();

                    if (superemp != null && superemp.UserDataFK != null)
                    {
                        List<UserData> lud2 = await CRUD.UserData(superemp.UserDataFK.Value);
                        UserData superud = lud2.FirstOrDefault();

                        if (superud != null)
                        {
                            if (!email.Contains(superud.Email))
                                email += superud.Email + ",";
                        }
                    }
                }

                if (!String.IsNullOrWhiteSpace(item.ActivityReportEmails))
                    actemails += item.ActivityReportEmails + ",";
            }

            ep.SupervisorEmail = email;
            ep.ActivityReportEmails = actemails;
            ep.Department = d.DepartmentDepartmentFK;
            // DeploymentLocation holds HTML markup: an icon, the rank and a horizontal rule.
            ep.DeploymentLocation = Constants.Icon.CircleBlueOpen + " " + ep.Rank + " <hr class='hr-100' />";
            return ep;
        }
    }
}
