/*
 * Static methods on the partial CRUD class that read and change EmploymentApplication records.
 * Each read overload builds SQL text, hands it to Utils.V and turns the returned SqlDataReader
 * into a list through DTO.EmploymentApplication. Post_EmploymentApplication and
 * Delete_EmploymentApplication both run BusinessLogic.ValidateBeforePost first, then
 * GetCurrentForUpdate, which reloads the stored row, compares SysRowVersion and checks that the
 * updater may change it. Post sends only the columns whose formatted value differs from the stored
 * copy; Delete sends only the EntryID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace PriraBex.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<EmploymentApplication>> EmploymentApplication()
        {
            List<EmploymentApplication> o;
            // Uses an empty pSC and the default page number and size from Utils.
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.EmploymentApplication.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            o = DTO.EmploymentApplication(rdr);
            return o;
        }

        public static async Task<List<EmploymentApplication>> EmploymentApplication(string pSC, Int32 iPageNo, int iPageSize)
        {
            List<EmploymentApplication> o;
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.EmploymentApplication.ALL(pSC, iPageNo, iPageSize));
            o = DTO.EmploymentApplication(rdr);
            return o;
        }

        public static async Task<List<EmploymentApplication>> EmploymentApplication(string pSC, string sFieldName, int iFieldValue, int iPageNo, int iPageSize)
        {
            // A null or empty field name skips this check; otherwise only letters, digits,
            // underscore, dot and square brackets are accepted, so "t.[VacancyFK]" passes and
            // "VacancyFK;" throws.
            if (!string.IsNullOrEmpty(sFieldName) && !Regex.IsMatch(sFieldName, @"^[A-Za-z0-9_\.\[\]]+$"))
            {
                throw new System.Exception("Invalid field name");
            }
            List<EmploymentApplication> o;
            // The value is formatted with the invariant culture, so field "VacancyFK" and value 12
            // append " AND VacancyFK=12".
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.EmploymentApplication.ALL(pSC, iPageNo, iPageSize) + " AND " + sFieldName + "=" + iFieldValue.ToString(CultureInfo.InvariantCulture));
            o = DTO.EmploymentApplication(rdr);
            return o;
        }

        public static async Task<List<EmploymentApplication>> EmploymentApplication(string pSC, int iPageNo, int iPageSize, string sFilter)
        {
            // The filter must pass IsFilterCondition, because it is appended to the query text
            // exactly as given.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sFilter)) throw new Exception("Invalid filter");
            List<EmploymentApplication> o;
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.EmploymentApplication.ALL(pSC, iPageNo, iPageSize) + sFilter);
            o = DTO.EmploymentApplication(rdr);
            return o;
        }


        public static async Task<List<EmploymentApplication>> EmploymentApplication(Int32 dashboardId)
        {
            List<EmploymentApplication> o;
            SqlDataReader rdr = await Utils.V("SELECT * FROM tEmploymentApplication WHERE IsDeleted IS NULL OR IsDeleted=0 AND DashboardId = " + dashboardId.ToString(CultureInfo.InvariantCulture));
            o = DTO.EmploymentApplication(rdr);
            return o;

        }

        public static async Task<List<EmploymentApplication>> EmploymentApplication(string TableName, string SortColumn)
        {
            // Each argument must be empty or parse as an Int32, otherwise the method throws; for
            // example "5" passes and "Name" throws.
            if (TableName.ToLower() != "" && !Int32.TryParse(TableName, out Int32 outInt))
            {
                throw new System.Exception("Invalid TableName,Only Alphabet characters are allowed");
            }
            if (SortColumn.ToLower() != "" && !Int32.TryParse(SortColumn, out outInt))
            {
                throw new System.Exception("Invalid SortColumn,Only Alphabet characters are allowed");
            }
            List<EmploymentApplication> o;
            // TableName and SortColumn become the two sides of the WHERE comparison, and two
            // subqueries add the linked vacancy's Company and the noncorporate's BusinessName as
            // extra columns.
            SqlDataReader rdr = await Utils.V("SELECT *,(SELECT Company FROM tVacancy WHERE tVacancy.EntryID=tEmploymentApplication.VacancyFK) As 'Vacancy.Company',(SELECT BusinessName FROM tNoncorporate WHERE tNoncorporate.EntryID=tEmploymentApplication.NoncorporateFK) As 'Noncorporate.BusinessName' FROM tEmploymentApplication WHERE "+ TableName + " =" + SortColumn);
            o = DTO.EmploymentApplication(rdr);
            return o;

        }

        private static async Task<EmploymentApplication> GetCurrentForUpdate(EmploymentApplication poObj)
        {
            // Reloads through the Int32 overload, passing EntryID, and requires exactly one row
            // back; zero or several rows count as not found.
            List<EmploymentApplication> lst = await PriraBex.Services.Models.CRUD.EmploymentApplication(poObj.EntryID);
            if (lst == null || lst.Count != 1)
                throw new System.Exception("Record not found.");
            EmploymentApplication oCurrent = lst[0]; //Save current record, for comparison later, to see that what values actually changed.

            // Optimistic concurrency check: the caller's SysRowVersion must equal the stored one,
            // so a record loaded before someone else saved it is rejected.
            if (oCurrent.SysRowVersion != poObj.SysRowVersion)
                throw new System.Exception("Database was updated by someone else.");

            // The ownership check runs only when both UpdatedBy and CreatedBy are set and differ;
            // if either is null, no permission check is made.
            if ((poObj.UpdatedBy != null && oCurrent.CreatedBy != null)
               && (oCurrent.CreatedBy != poObj.UpdatedBy)) //Only owner or Administrator can update
            {
                // The updater's id must appear between semicolons in the
                // ProjectDefaultAdministrators value; for example updater 7 matches ";3;7;" but
                // not ";17;".
                List<ErpWeb.Services.Models.Config> l = await DTO.Config("Select * from tConfig where ConfigName='ProjectDefaultAdministrators' AND (ConfigValue LIKE '%;" + poObj.UpdatedBy.Value.ToString() + ";%')");
                if (l == null || l.Count == 0)
                {
                    // Loads active, non-deleted user rows for either the current session user or
                    // the record's creator.
                    List<UserData> ut = await DTO.UserData("Select * From vUserData where ((EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "') OR EntryID=" + oCurrent.CreatedBy.Value.ToString() + ") AND IsActive=" + 1 + " AND ISNULL(IsDeleted,0)<>" + 1);

                    // When no row comes back, or the first row is inactive or deleted, the
                    // CheckIfAdministrator call is skipped and no exception is thrown.
                    if (ut != null && ut.Count > 0 && ut[0].IsActive && !ut[0].IsDeleted)
                    {
                        System.Data.DataTable dtadmin = await Utils.GetDTAsync("Select dbo.CheckIfAdministrator(" + poObj.UpdatedBy.Value.ToString() + "," + oCurrent.CreatedBy.Value.ToString() + ")", false, "", "");
                        // An empty result or a first cell of "0" means the updater is not an
                        // administrator over the creator.
                        if (dtadmin == null || dtadmin.Rows.Count == 0 || dtadmin.Rows[0][0].ToString() == "0")
                        {
                            throw new System.Exception("Unauthorised");
                        }

                        dtadmin = null;
                    }

                    ut = null;

                }
                l = null;
            }
            return oCurrent;
        }

        public static async Task<List<EmploymentApplication>> Post_EmploymentApplication(EmploymentApplication poObj)
        {
            // Validation runs with the Edit action before the stored record is read.
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(poObj, Utils.CrudAction.Edit);

            String sCommaSepFields = "";
            String sCommaSepValues = ""; String Columnvalue = "";
            String newvalue = "";

            // Throws when the record is missing, stale or not editable by UpdatedBy.
            EmploymentApplication oCurrent = await GetCurrentForUpdate(poObj);

            Columnvalue = Utils.valNull(poObj.EntryID.ToString(CultureInfo.InvariantCulture), true);

            // EntryID goes into the value list with a leading comma, which is removed at the write
            // below.
            sCommaSepValues = sCommaSepValues + "," + Columnvalue;

            // Both sides are formatted with the same valNull call so the text comparison is like
            // for like; for example a stored 4 and a posted 9 append ",VacancyFK = " followed by
            // the formatted 9.
            Columnvalue = Utils.valNull(poObj.VacancyFK.ToString(CultureInfo.InvariantCulture), true);
            newvalue = Utils.valNull(oCurrent.VacancyFK.ToString(CultureInfo.InvariantCulture), true);

            if (Columnvalue != newvalue)
                sCommaSepFields += ",VacancyFK = " + Columnvalue;

            Columnvalue = Utils.valNull(poObj.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            newvalue = Utils.valNull(oCurrent.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);

            if (Columnvalue != newvalue)
                sCommaSepFields += ",NoncorporateFK = " + Columnvalue;

            Columnvalue = Utils.valNull(poObj.CoverLetter);
            newvalue = Utils.valNull(oCurrent.CoverLetter);

            if (Columnvalue != newvalue)
                sCommaSepFields += ",CoverLetter = " + Columnvalue;

            // Dates are compared as their ToDateString text, so two values that format the same
            // count as unchanged.
            Columnvalue = Utils.valNull(Utils.ToDateString(poObj.DateAccepted));
            newvalue = Utils.valNull(Utils.ToDateString(oCurrent.DateAccepted));

            if (Columnvalue != newvalue)
                sCommaSepFields += ",DateAccepted = " + Columnvalue;

            Columnvalue = Utils.valNull(Utils.ToDateString(poObj.DateRejected));
            newvalue = Utils.valNull(Utils.ToDateString(oCurrent.DateRejected));

            if (Columnvalue != newvalue)
                sCommaSepFields += ",DateRejected = " + Columnvalue;

            // UpdatedBy is compared like the other fields, so it is written only when it differs
            // from the stored value.
            Columnvalue = Utils.valNull(poObj.UpdatedBy.ToString(), true);
            newvalue = Utils.valNull(oCurrent.UpdatedBy.ToString(), true);

            if (Columnvalue != newvalue)
                sCommaSepFields += ",UpdatedBy = " + Columnvalue;

            Columnvalue = Utils.valNull(Utils.ToDateString(poObj.UpdatedOn));
            newvalue = Utils.valNull(Utils.ToDateString(oCurrent.UpdatedOn));

            if (Columnvalue != newvalue)
                sCommaSepFields += ",UpdatedOn = " + Columnvalue;

            Columnvalue = Utils.valNull(poObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            newvalue = Utils.valNull(oCurrent.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (Columnvalue != newvalue)
                sCommaSepFields += ",IsDeleted = " + Columnvalue;

            Columnvalue = Utils.valNull(poObj.Notes);
            newvalue = Utils.valNull(oCurrent.Notes);

            if (Columnvalue != newvalue)
                sCommaSepFields += ",Notes = " + Columnvalue;



            // With no changed column nothing is written and null is returned, so callers must
            // handle a null list.
            if (sCommaSepFields == "")
            {
                return null;
            }
            else
            {
                // Substring(1) drops the leading comma from both lists, and any '' in the values
                // is replaced by NULL.
                SqlDataReader rdr = await Utils.K("EmploymentApplication", sCommaSepFields.Substring(1), sCommaSepValues.Substring(1).Replace("''", "NULL"));

                return DTO.EmploymentApplication(rdr);
            }
        }

        public static async Task<int> Delete_EmploymentApplication(EmploymentApplication poObj)
        {
            int o;

            // Validation runs with the Delete action, and GetCurrentForUpdate then applies the
            // same version and permission checks as an edit.
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(poObj, Utils.CrudAction.Delete);
            String sCommaSepFields = "";
            String Columnvalue = "";
            EmploymentApplication oCurrent = await GetCurrentForUpdate(poObj);

            Columnvalue = poObj.EntryID.ToString(CultureInfo.InvariantCulture);
            // An empty EntryID text is sent as NULL.
            if (string.IsNullOrEmpty(Columnvalue))
            {
                Columnvalue = "NULL";
            }

            sCommaSepFields += "," + Columnvalue;

            // The leading comma is removed and the integer result of Utils.M is returned
            // unchanged.
            o = await Utils.M("EmploymentApplication", sCommaSepFields.Substring(1).Replace("''", "NULL"));
            return o;
        }

    }
}
