/*
 * Reads CustomerMandateSignatory rows in several ways and writes EmailReport rows, as static
 * members of the partial CRUD class. Each read builds SQL text, hands it to Utils.V and turns the
 * returned SqlDataReader into a list through the matching DTO method. GetById rereads one row
 * through the parameterized CustomerMandateSignatory(int) lookup. It then checks the row version
 * and, when the updater differs from the creator, runs an extra authorization chain before
 * returning the stored row. Create validates an EmailReport through
 * BusinessLogic.ValidateBeforePost, then assembles column, value, update and key fragments in
 * lockstep and passes them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<CustomerMandateSignatory> GetById(CustomerMandateSignatory Obj)
        {
            // Loads the stored copy by EntryID; the caller's object only supplies the key, the row
            // version to compare and the updater.
            List<CustomerMandateSignatory> EmpL = await CustomerMandateSignatory(Obj.EntryID);
            CustomerMandateSignatory Emp;
            ///Exactly one record must be found
            if (EmpL == null || EmpL.Count != 1) throw new Exception("101");
            Emp = EmpL[0];
            ///SysRowVersion not matching,Probably changed by someone else
            if (Emp.SysRowVersion != Obj.SysRowVersion)
                throw new Exception("102");

            ///Check current Roles
            if (Obj.UpdatedBy != null && Emp.CreatedBy != null && Emp.CreatedBy.Value != Obj.UpdatedBy.Value)
            {
                // The extra checks only run when both UpdatedBy and CreatedBy are set and differ.
                // Any Config row for the updater's UserEntryID skips the rest, and the stored row
                // is returned.
                List<Config> Conf = await DTO.Config("SELECT * FROM Config WHERE UserEntryID=" + Obj.UpdatedBy.Value.ToString());
                if (Conf == null || Conf.Count == 0)
                {
                    // With no Config row, the creator's user data is fetched for page 1 with a
                    // page size of 1. The session's UserEntryID and SessionID are passed in, with
                    // "null" as the fallback given to GetSessionValue.
                    List<UserData> AuthorizeUser = await DTO.UserData("EXEC dbo.GetUserData @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                        + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null")
                        + "', @EmployeeID=" + Emp.CreatedBy.Value.ToString()
                        + ", @PageNumber=" + 1.ToString() + ", @PageSize=" + 1.ToString());
                    // A missing, inactive or deleted creator record ends the checks without an
                    // exception.
                    if (AuthorizeUser != null && AuthorizeUser.Count > 0 && AuthorizeUser[0].IsActive == true && AuthorizeUser[0].IsDeleted == false)
                    {
                        // ISNULL turns a NULL result of QryValidateEmployee into '0', so only a
                        // returned 1, a null table or an empty result leads to message 102 below.
                        System.Data.DataTable ParamList = await Utils.GetDTAsync($"Select ISNULL(dbo.QryValidateEmployee({Obj.UpdatedBy.Value},{Emp.CreatedBy.Value}), '0')");
                        if (ParamList == null || ParamList.Rows.Count == 0 || ParamList.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("102");
                        }
                    }
                }
            }

            ///Return same Row
            return Emp;
        }
        /// <summary>
        /// Reads one page with an empty column argument and the default page number and page size
        /// from Utils.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<CustomerMandateSignatory>> BasicGetData()
        {
            System.Data.SqlClient.SqlDataReader rdr1 = await Utils.V(ErpWeb.Services.Models.CustomerMandateSignatory.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CustomerMandateSignatory(rdr1);
        }
        #region "New Search Code"
        /// <summary>
        /// ROW_NUMBER is computed over the whole table, ordered by EntryID descending, before the
        /// EntryID filter. SrNo is therefore the row's rank among all rows, e.g. the highest
        /// EntryID gets 1; TOP 1 caps the result at one row.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<CustomerMandateSignatory>> GetDataById(int EntryID)
        {
            System.Data.SqlClient.SqlDataReader rdr1 = await Utils.V("SELECT TOP 1 * FROM "
                + "(SELECT ROW_NUMBER() OVER(ORDER BY EntryID DESC) AS SrNo,* FROM CustomerMandateSignatory) AS X WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CustomerMandateSignatory(rdr1);
        }
        public static async System.Threading.Tasks.Task<List<CustomerMandateSignatory>> GetDataByColumnName(string ColumnName, string search)
        {
            // Both arguments must be the text null (any case) or parse as int, otherwise messages
            // 114 and 117 are thrown. The parsed values are discarded and the original strings go
            // into the SQL.
            if (ColumnName.ToLower() != "null" && !int.TryParse(ColumnName, out int parsedColumnName)) { throw new Exception("114"); }
            if (search.ToLower() != "null" && !int.TryParse(search, out int parsedSearch)) { throw new Exception("117"); }
            // Builds "search IN (ColumnName)": ColumnName "7" and search "7" give WHERE 7 IN (7),
            // returning at most 25 rows.
            System.Data.SqlClient.SqlDataReader rdr1 = await Utils.V("SELECT TOP 25 * FROM CustomerMandateSignatory AS X WHERE " + search + " IN ("
                + ColumnName + ")");
            return DTO.CustomerMandateSignatory(rdr1);
        }
        /// <summary>
        /// The parameters arrive as PageSize then PageNumber but are handed to ALL as PageNumber
        /// then PageSize.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<CustomerMandateSignatory>> BasicGetData(string ColumnName, int PageSize, int PageNumber)
        {
            System.Data.SqlClient.SqlDataReader rdr1 = await Utils.V(ErpWeb.Services.Models.CustomerMandateSignatory.ALL(ColumnName, PageNumber, PageSize));
            return DTO.CustomerMandateSignatory(rdr1);
        }
        public static async System.Threading.Tasks.Task<List<CustomerMandateSignatory>> BasicGetColumnName(string ColumnName, string SearchColumn, int search, int PageSize,
            int PageNumber)
        {
            // The pattern allows only letters, digits, underscore, dot and square brackets; a null
            // or empty SearchColumn skips the check.
            if (!string.IsNullOrEmpty(SearchColumn) && !System.Text.RegularExpressions.Regex.IsMatch(SearchColumn, @"^[A-Za-z0-9_\.\[\]]+$"))
            {///Possible SQL Injection
                throw new Exception("114");
            }
            // Appends " AND SearchColumn = search" after the ALL text, with search formatted
            // invariantly; SearchColumn X and search 3 give " AND X = 3".
            System.Data.SqlClient.SqlDataReader rdr1 = await Utils.V(ErpWeb.Services.Models.CustomerMandateSignatory.ALL(ColumnName, PageNumber, PageSize) + " AND " + SearchColumn + " = " + search.ToString(CultureInfo.InvariantCulture));
            return DTO.CustomerMandateSignatory(rdr1);
        }
        public static async System.Threading.Tasks.Task<List<CustomerMandateSignatory>> BasicGetDataWithCondition(string ColumnName, int PageSize, int PageNumber,
            string Condition)
        {
            // Condition is appended directly after the ALL text with no separator, so it has to
            // bring its own leading space and connector.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader rdr1 = await Utils.V(ErpWeb.Services.Models.CustomerMandateSignatory.ALL(ColumnName, PageNumber, PageSize) + Condition);
            return DTO.CustomerMandateSignatory(rdr1);
        }
        #endregion
        public static async System.Threading.Tasks.Task<List<EmailReport>> Create(EmailReport Obj)
        {
            await BusinessLogic.ValidateBeforePost(Obj, Utils.CrudAction.Create);
            // Columns, Values and Updates each grow one entry per field in the same order, which
            // keeps column and value positions aligned. Those entries start with ", " and Where
            // entries start with " AND ".
            string Columns = "";
            string Where = "";
            string Value = "";
            string Values = "";
            string Updates = "";

            // Only ReportName and ClientName are added to Where, so this pair is the key handed to
            // Utils.I.
            Value = Utils.valNull(Obj.ReportName);
            Where = Where + " AND ReportName=" + Value;
            Values = Values + ", " + Value;
            Columns += ", ReportName";
            Updates = Updates + ", ReportName=" + Value;

            Value = Utils.valNull(Obj.CreatedBy.ToString(), true);
            Values = Values + ", " + Value;
            Columns += ", CreatedBy";
            Updates = Updates + ", CreatedBy=" + Value;

            Value = Utils.valNull(Utils.ToDateString(Obj.CreatedOn));
            Values = Values + ", " + Value;
            Columns += ", CreatedOn";
            Updates = Updates + ", CreatedOn=" + Value;

            // A new row always starts with null UpdatedBy and UpdatedOn and with IsActive 1,
            // whatever the object carries.
            Value = "null";
            Values = Values + ", " + Value;
            Columns += ", UpdatedBy";
            Updates = Updates + ", UpdatedBy=" + Value;

            Value = "null";
            Values = Values + ", " + Value;
            Columns += ", UpdatedOn";
            Updates = Updates + ", UpdatedOn=" + Value;

            Value = "1";
            Values = Values + ", " + Value;
            Columns += ", IsActive";
            Updates = Updates + ", IsActive=" + Value;

            Value = Utils.valNull(Obj.ClientName);
            Where = Where + " AND ClientName=" + Value;
            Values = Values + ", " + Value;
            Columns += ", ClientName";
            Updates = Updates + ", ClientName=" + Value;

            Value = Utils.valNull(Obj.SolutionProjectName);
            Values = Values + ", " + Value;
            Columns += ", SolutionProjectName";
            Updates = Updates + ", SolutionProjectName=" + Value;

            Value = Utils.valNull(Obj.ProjectNamespace);
            Values = Values + ", " + Value;
            Columns += ", ProjectNamespace";
            Updates = Updates + ", ProjectNamespace=" + Value;

            Value = Utils.valNull(Obj.ProjectClassName);
            Values = Values + ", " + Value;
            Columns += ", ProjectClassName";
            Updates = Updates + ", ProjectClassName=" + Value;

            Value = Utils.valNull(Obj.ClassMethod);
            Values = Values + ", " + Value;
            Columns += ", ClassMethod";
            Updates = Updates + ", ClassMethod=" + Value;

            // Substring(2) drops the leading ", " and Substring(5) the leading " AND ". A key that
            // came through as null is rewritten, e.g. "ReportName=x AND ClientName=null" becomes
            // "ReportName=x AND ClientName IS NULL".
            System.Data.SqlClient.SqlDataReader rdr1 = await Utils.I("EmailReport", Columns.Substring(2), Values.Substring(2), Updates.Substring(2),
                Where.Substring(5).Replace("=null", " IS NULL"));
            return DTO.EmailReport(rdr1);
        }

        /// <summary>
        /// Parameterized lookup of one EntryID in [dbo].[tbCustomerMandateSignatory]; GetById
        /// rejects any result that is not exactly one row.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<CustomerMandateSignatory>> CustomerMandateSignatory(int EntryID)
        {
            return DTO.CustomerMandateSignatory(await Utils.V("SELECT * FROM [dbo].[tbCustomerMandateSignatory] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
