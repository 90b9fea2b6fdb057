/*
 * Handles Employee records. It lists them with the default page, loads one through pyEmployeeGet,
 * and saves through pyEmployeeSave after checking string arguments. Deletes and updates on
 * tbEmployees both go through GetLastModified first. That method reloads the row, throws if it is
 * missing or its SysRowVersion differs, and for a non-owner editor checks config, session user
 * data and procUserDataRecords before allowing the change. PostUpdate compares every field's
 * formatted text with the stored copy and sends only the differing assignments.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
#pragma warning disable IDE1573, IDE1006
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region "Employee"

        public static async System.Threading.Tasks.Task<List<Employee>> Employee()
        {
            SqlDataReader dr = await Utils.V(Models.Employee.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)); //1. GET RECORD
            return DTO.Employee(dr);
        }

        public static async System.Threading.Tasks.Task<List<Employee>> Employee(int entryID)
        {
            SqlDataReader dr = await Utils.V("EXEC pyEmployeeGet " + entryID.ToString(System.Globalization.CultureInfo.InvariantCulture));   //1. GET RECORD
            return DTO.Employee(dr);
        }

        /// <summary>
        /// Every argument is a string that may be the word "null" in any case, which skips its
        /// check. Names are limited to 50 characters, dates must parse, and TitleFK must be an
        /// integer. A null reference throws on ToLower.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<Employee>> Employee(string StaffID, string FirstName, string LastName,
            string DateEmployed, string DateTerminated, string TitleFK)
        {
            DateTime tempDate;
            int tempTitleFK;
            if (StaffID.ToLower() != "null")
            {
                if (StaffID.Length > 50)
                    throw new Exception("Staff cannot be more than 50 characters!");
            }
            if (FirstName.ToLower() != "null")
            {
                if (FirstName.Length > 50)
                    throw new Exception("First Name cannot be more than 50 characters!");
            }
            if (LastName.ToLower() != "null")
            {
                if (LastName.Length > 50)
                    throw new Exception("Last Name cannot be more than 50 characters!");
            }
            if (DateEmployed.ToLower() != "null")
            {
                // TryParse only validates; the original string, not the parsed date, goes into the
                // command.
                if (!DateTime.TryParse(DateEmployed, out tempDate))
                    throw new Exception("Kindly enter a valid Date Employed!");
            }
            if (DateTerminated.ToLower() != "null")
            {
                if (!DateTime.TryParse(DateTerminated, out tempDate))
                    throw new Exception("Kindly enter a valid Date Terminated!");
            }
            if (TitleFK.ToLower() != "null")
            {
                if (!int.TryParse(TitleFK, out tempTitleFK))
                    throw new Exception("Title Key should be numeric!");
            }
            // The text fields and dates pass through SingleQuotesExceptNull, while TitleFK is
            // inserted bare because it was checked to be numeric or "null".
            SqlDataReader dr = await Utils.V("EXEC pyEmployeeSave @StaffID=" + Utils.SingleQuotesExceptNull(StaffID) +
                                                          ", @FirstName=" + Utils.SingleQuotesExceptNull(FirstName) +
                                                          ", @LastName=" + Utils.SingleQuotesExceptNull(LastName) +
                                                          ", @DateEmployed=" + Utils.SingleQuotesExceptNull(DateEmployed) +
                                                          ", @DateTerminated=" + Utils.SingleQuotesExceptNull(DateTerminated) +
                                                          ", @TitleFK=" + TitleFK + ";"); //1. GET RECORD
            return DTO.Employee(dr);
        }

        /// <summary>
        /// Returns the stored copy that PostUpdate compares against and PostDelete relies on for
        /// its checks. A missing row and a SysRowVersion mismatch throw different messages.
        /// </summary>
        private static async System.Threading.Tasks.Task<Employee> GetLastModified(Employee Employee)
        {
            Employee LastModified;

            List<Employee> oRecord = await CRUD.Employee(Employee.EntryID);

            if (oRecord == null || oRecord.Count != 1) throw new Exception("Record has been changed by another user!");

            LastModified = oRecord[0];

            if (LastModified.SysRowVersion != Employee.SysRowVersion)
                throw new Exception("Edited data is not up-to-date.");

            // Only a different editor triggers the permission path; editing your own record
            // returns at once.
            if (Employee.UpdatedBy.HasValue && LastModified.CreatedBy.HasValue &&
                LastModified.CreatedBy.Value != Employee.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("And EntryID=" + Employee.UpdatedBy.Value.ToString() + " Order By SortOrder");
                // Any config row for the editor skips the session and relation checks and allows
                // the change.
                if (configs != null && configs.Count > 0)
                {
                    return LastModified;
                }
                else
                {
                    List<Models.UserData> userData = await DTO.UserData("And UserData.EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                                                                " And UserData.SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") +
                                                                "' And EntryID=" + LastModified.CreatedBy.Value.ToString() + " And UserData.StartRow=" + 1.ToString() +
                                                                " And UserData.EndRow=" + 1.ToString());
                    // If no active, non-deleted user row matches the session, the check is skipped
                    // and the change is allowed.
                    if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync("Exec procUserDataRecords " + Employee.UpdatedBy.Value.ToString() + ", " + LastModified.CreatedBy.Value.ToString() + ", 'And SecLevel>=(Select SecLevel From tbUserData Where tbUserData.EntryID=Table.EntryID)'");
                        // procUserDataRecords gets the editor, the creator and an extra SecLevel
                        // condition. No rows, or a first cell equal to "Record not found!", throws
                        // "Record is locked!".
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "Record not found!")
                            throw new Exception("Record is locked!");
                        dt = null;
                    }
                    configs = null;
                    userData = null;
                }
            }
            return LastModified;
        }

        public static async System.Threading.Tasks.Task<int> PostDelete(Employee Employee)
        {
            await BusinessLogic.ValidateBeforePost(Employee, Utils.CrudAction.Delete);

            string WhereClause = "", itemDesc = "";
            Employee RecLocked;

            // Called for its exceptions, so a missing, stale or locked record stops the delete
            // before tbEmployees is touched.
            RecLocked = await CRUD.GetLastModified(Employee);
            itemDesc = Employee.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(itemDesc)) { itemDesc = "null"; }
            // The clause starts with " And " and Substring(5) removes it, so EntryID 42 gives
            // "EntryID=42".
            WhereClause = WhereClause + " And EntryID=" + itemDesc;

            // The count from Utils.M is returned to the caller unchanged.
            int sResult = await Utils.M("tbEmployees", WhereClause.Substring(5).Replace("Getdate()", "Getdate()"));
            return sResult;
        }

        public static async System.Threading.Tasks.Task<List<Employee>> PostUpdate(Employee Employee)
        {
            await BusinessLogic.ValidateBeforePost(Employee, Utils.CrudAction.Edit);

            string sUpd = "", sVal = "", strTemp1 = "", strTemp2 = "";

            Employee LastModified;

            // Throws if the record is missing, stale or locked; otherwise gives the stored values
            // the comparisons below use.
            LastModified = await CRUD.GetLastModified(Employee);

            strTemp1 = Utils.valNull(Employee.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // EntryID is the only condition, so the update targets one row.
            sVal = sVal + " And EntryID=" + strTemp1;

            // Each field is formatted with valNull on both sides and added to sUpd only when the
            // texts differ. If only LastName changes from A to B, sUpd becomes ", LastName=" plus
            // the formatted B.
            strTemp1 = Utils.valNull(Employee.FirstName);
            strTemp2 = Utils.valNull(LastModified.FirstName);
            if (strTemp1 != strTemp2) sUpd = sUpd + ", FirstName=" + strTemp1;

            strTemp1 = Utils.valNull(Employee.MiddleName);
            strTemp2 = Utils.valNull(LastModified.MiddleName);
            if (strTemp1 != strTemp2) sUpd = sUpd + ", MiddleName=" + strTemp1;

            strTemp1 = Utils.valNull(Employee.LastName);
            strTemp2 = Utils.valNull(LastModified.LastName);
            if (strTemp1 != strTemp2) sUpd = sUpd + ", LastName=" + strTemp1;

            // Numeric and key fields pass true to valNull; text and dates formatted by
            // ToDateString use the one-argument form.
            strTemp1 = Utils.valNull(Employee.TitleFK.ToString(), true);
            strTemp2 = Utils.valNull(LastModified.TitleFK.ToString(), true);
            if (strTemp1 != strTemp2) sUpd = sUpd + ", TitleFK=" + strTemp1;

            strTemp1 = Utils.valNull(Employee.StaffID);
            strTemp2 = Utils.valNull(LastModified.StaffID);
            if (strTemp1 != strTemp2) sUpd = sUpd + ", StaffID=" + strTemp1;

            strTemp1 = Utils.valNull(Employee.Gender);
            strTemp2 = Utils.valNull(LastModified.Gender);
            if (strTemp1 != strTemp2) sUpd = sUpd + ", Gender=" + strTemp1;

            strTemp1 = Utils.valNull(Utils.ToDateString(Employee.BirthDate));
            strTemp2 = Utils.valNull(Utils.ToDateString(LastModified.BirthDate));
            if (strTemp1 != strTemp2) sUpd = sUpd + ", BirthDate=" + strTemp1;

            strTemp1 = Utils.valNull(Utils.ToDateString(Employee.DateEmployed));
            strTemp2 = Utils.valNull(Utils.ToDateString(LastModified.DateEmployed));
            if (strTemp1 != strTemp2) sUpd = sUpd + ", DateEmployed=" + strTemp1;

            strTemp1 = Utils.valNull(Utils.ToDateString(Employee.DateTerminated));
            strTemp2 = Utils.valNull(Utils.ToDateString(LastModified.DateTerminated));
            if (strTemp1 != strTemp2) sUpd = sUpd + ", DateTerminated=" + strTemp1;

            strTemp1 = Utils.valNull(Employee.RankFK.ToString(), true);
            strTemp2 = Utils.valNull(LastModified.RankFK.ToString(), true);
            if (strTemp1 != strTemp2) sUpd = sUpd + ", RankFK=" + strTemp1;

            strTemp1 = Utils.valNull(Employee.Notes);
            strTemp2 = Utils.valNull(LastModified.Notes);
            if (strTemp1 != strTemp2) sUpd = sUpd + ", Notes=" + strTemp1;

            // The model's secLevel property is written to the SecLevel column.
            strTemp1 = Utils.valNull(Employee.secLevel.ToString(), true);
            strTemp2 = Utils.valNull(LastModified.secLevel.ToString(), true);
            if (strTemp1 != strTemp2) sUpd = sUpd + ", SecLevel=" + strTemp1;

            strTemp1 = Utils.valNull(Employee.Religion);
            strTemp2 = Utils.valNull(LastModified.Religion);
            if (strTemp1 != strTemp2) sUpd = sUpd + ", Religion=" + strTemp1;

            strTemp1 = Utils.valNull(Employee.BirthTownFK.ToString(), true);
            strTemp2 = Utils.valNull(LastModified.BirthTownFK.ToString(), true);
            if (strTemp1 != strTemp2)
            {
                sUpd = sUpd + ", BirthTownFK=" + strTemp1;
            }

            strTemp1 = Utils.valNull(Employee.StateOfResidenceFK.ToString(), true);
            strTemp2 = Utils.valNull(LastModified.StateOfResidenceFK.ToString(), true);
            if (strTemp1 != strTemp2) sUpd = sUpd + ", StateOfResidenceFK=" + strTemp1;

            strTemp1 = Utils.valNull(Employee.UserDataFK.ToString(), true);
            strTemp2 = Utils.valNull(LastModified.UserDataFK.ToString(), true);
            if (strTemp1 != strTemp2) sUpd = sUpd + ", UserDataFK=" + strTemp1;

            strTemp1 = Utils.valNull(Employee.PencomID);
            strTemp2 = Utils.valNull(LastModified.PencomID);
            if (strTemp1 != strTemp2) sUpd = sUpd + ", PencomID=" + strTemp1;

            // A null ProcessingLimit becomes an empty string before valNull, and values are in
            // invariant form so the decimal separator does not vary by locale.
            strTemp1 = Utils.valNull(Employee.ProcessingLimit?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            strTemp2 = Utils.valNull(LastModified.ProcessingLimit?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (strTemp1 != strTemp2) sUpd = sUpd + ", ProcessingLimit=" + strTemp1;

            // UpdatedBy and UpdatedOn are compared like any other field, so they are written only
            // when they differ from the stored row.
            strTemp1 = Utils.valNull(Employee.UpdatedBy.ToString(), true);
            strTemp2 = Utils.valNull(LastModified.UpdatedBy.ToString(), true);
            if (strTemp1 != strTemp2) sUpd = sUpd + ", UpdatedBy=" + strTemp1;

            strTemp1 = Utils.valNull(Utils.ToDateString(Employee.UpdatedOn));
            strTemp2 = Utils.valNull(Utils.ToDateString(LastModified.UpdatedOn));
            if (strTemp1 != strTemp2) sUpd = sUpd + ", UpdatedOn=" + strTemp1;

            strTemp1 = Utils.valNull(Employee.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strTemp2 = Utils.valNull(LastModified.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (strTemp1 != strTemp2) sUpd = sUpd + ", IsDeleted=" + strTemp1;

            strTemp1 = Utils.valNull(Employee.NoncorporateFK.ToString(), true);
            strTemp2 = Utils.valNull(LastModified.NoncorporateFK.ToString(), true);
            if (strTemp1 != strTemp2) sUpd = sUpd + ", NoncorporateFK=" + strTemp1;

            strTemp1 = Utils.valNull(Employee.EmployerFK.ToString(), true);
            strTemp2 = Utils.valNull(LastModified.EmployerFK.ToString(), true);
            if (strTemp1 != strTemp2) sUpd = sUpd + ", EmployerFK=" + strTemp1;

            strTemp1 = Utils.valNull(Employee.ReligionFK.ToString(), true);
            strTemp2 = Utils.valNull(LastModified.ReligionFK.ToString(), true);
            if (strTemp1 != strTemp2) sUpd = sUpd + ", ReligionFK=" + strTemp1;

            strTemp1 = Utils.valNull(Utils.ToDateString(Employee.ExpectedRetirementDate));
            strTemp2 = Utils.valNull(Utils.ToDateString(LastModified.ExpectedRetirementDate));
            if (strTemp1 != strTemp2) sUpd = sUpd + ", ExpectedRetirementDate=" + strTemp1;

            strTemp1 = Utils.valNull(Employee.RefID);
            strTemp2 = Utils.valNull(LastModified.RefID);
            if (strTemp1 != strTemp2) sUpd = sUpd + ", RefID=" + strTemp1;

            strTemp1 = Utils.valNull(Utils.ToDateString(Employee.DateResumed));
            strTemp2 = Utils.valNull(Utils.ToDateString(LastModified.DateResumed));
            if (strTemp1 != strTemp2) sUpd = sUpd + ", DateResumed=" + strTemp1;

            strTemp1 = Utils.valNull(Utils.ToDateString(Employee.DateConfirmed));
            strTemp2 = Utils.valNull(Utils.ToDateString(LastModified.DateConfirmed));
            if (strTemp1 != strTemp2) sUpd = sUpd + ", DateConfirmed=" + strTemp1;

            strTemp1 = Utils.valNull(Employee.FileNo);
            strTemp2 = Utils.valNull(LastModified.FileNo);
            if (strTemp1 != strTemp2) sUpd = sUpd + ", FileNo=" + strTemp1;

            strTemp1 = Utils.valNull(Employee.EmploymentTypeFK.ToString(), true);
            strTemp2 = Utils.valNull(LastModified.EmploymentTypeFK.ToString(), true);
            if (strTemp1 != strTemp2) sUpd = sUpd + ", EmploymentTypeFK=" + strTemp1;

            strTemp1 = Utils.valNull(Employee.ParentFK.ToString(), true);
            strTemp2 = Utils.valNull(LastModified.ParentFK.ToString(), true);
            if (strTemp1 != strTemp2) sUpd = sUpd + ", ParentFK=" + strTemp1;

            // Returns null without calling Utils.K when nothing changed, so callers must expect
            // null.
            if (sUpd == "") { return null; }
            // sUpd is non-empty here, so Substring(2) safely removes the leading ", ".
            // Substring(5) removes the leading " And " from the EntryID clause.
            SqlDataReader dr = await Utils.K("tbEmployees", sUpd.Substring(2), sVal.Substring(5).Replace("Getdate()", "Getdate()")); //1. GET RECORD
            return DTO.Employee(dr);
        }
        #endregion "Employee"
    }
}
