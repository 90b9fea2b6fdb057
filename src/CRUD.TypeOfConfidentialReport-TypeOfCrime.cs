/*
 * Reads TypeOfConfidentialReport lists and creates, updates and deletes TypeOfCrime rows. The read
 * methods compose SQL text, either from TypeOfConfidentialReport.ALL plus a checked suffix or from
 * a fixed query or procedure call. They pass it to Utils.V and hand the reader to
 * DTO.TypeOfConfidentialReport. The write methods validate through
 * BusinessLogic.ValidateBeforePost. Update and delete also call Delete(TypeOfCrime), which only
 * loads and checks the stored row, before the argument strings for Utils.I, K or M are built.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models {
    public partial class CRUD {
        //List
        public static async Task<System.Collections.Generic.List<TypeOfConfidentialReport>> GetTypeOfConfidentialReports()
        {
            SqlDataReader reader;
            // Uses an empty search and the default page number and size.
            reader = await MyCode.Utils.V(Models.TypeOfConfidentialReport.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.TypeOfConfidentialReport(reader);
        }
        public static async Task<System.Collections.Generic.List<TypeOfConfidentialReport>> GetCrimeTypeCountsByCase(int caseId)
        {
            SqlDataReader reader;
            // caseId is an int in invariant format. It is placed as the innermost Incident.CaseID
            // condition of the nested IN chain from TypeOfCrime through IncidentCrimes to
            // Incident.
            reader = await MyCode.Utils.V("SELECT TypeOfCrime.TypeOfCrimeId, TypeOfCrime.TypeOfCrimeName, count(TypeOfConfidentialReportID) as _count FROM TypeOfCrime LEFT JOIN TypeOfConfidentialReport ON TypeOfCrime.TypeOfCrimeId = TypeOfConfidentialReport.TypeOfCrimeId WHERE TypeOfCrime.IsDeleted = 0  and TypeOfConfidentialReport.TypeOfCrimeId in (SELECT TypeOfCrimeId FROM IncidentCrimes WHERE IncidentCrimes.IncidentId in (SELECT IncidentID FROM Incident WHERE Incident.CaseID = " + caseId.ToString(CultureInfo.InvariantCulture));
            return DTO.TypeOfConfidentialReport(reader);
        }
        public static async Task<System.Collections.Generic.List<TypeOfConfidentialReport>> SearchTypeOfConfidentialReports(string search = "")
        {
            // The 150-character cap applies to every term except the word all in any letter case,
            // which passes at any length.
            if (search.ToLower() != "all" && search.Length > 150)
            {
                throw new Exception("Cannot search more than 150 characters in length");
            }
            SqlDataReader reader;
            // The term is wrapped by SingleQuotesExceptNull before it is placed after the
            // procedure name.
            reader = await MyCode.Utils.V("EXEC GetTypeOfConfidentialReportList " + SingleQuotesExceptNull(search));
            return DTO.TypeOfConfidentialReport(reader);
        }
        public static async Task<System.Collections.Generic.List<TypeOfConfidentialReport>> GetTypeOfConfidentialReportsPage(string search = "", int pageno = 1, int recordsperpage = 25)
        {
            SqlDataReader reader;
            // The defaults give page 1 with 25 records.
            reader = await MyCode.Utils.V(Models.TypeOfConfidentialReport.ALL(search, pageno, recordsperpage));

            return DTO.TypeOfConfidentialReport(reader);
        }
        public static async Task<System.Collections.Generic.List<TypeOfConfidentialReport>> GetTypeOfConfidentialReportsSorted(string search, string orderBy, int sortOrder, int pageno = 1, int recordsperpage = 25)
        {
            // Accepts an empty orderBy, or a comma-separated list of names made of word
            // characters, dots and backticks. Each name may have asc or desc, and the whole list
            // may start with order by. Anything else throws before the query is built.
            if (!string.IsNullOrEmpty(orderBy) && !Regex.IsMatch(orderBy, @"^\s*((order\s+by\s+)?[\w\.`]+(\s+(asc|desc))?(\s*,\s*[\w\.`]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase))
            {
                throw new ArgumentException("Invalid sort column");
            }
            SqlDataReader reader;
            // The sort text and then sortOrder, as an invariant integer, follow a fixed " ORDER BY
            // ". For example, orderBy "Name" and sortOrder 1 give " ORDER BY Name 1".
            reader = await MyCode.Utils.V(Models.TypeOfConfidentialReport.ALL(search, pageno, recordsperpage) + " ORDER BY " + orderBy + " " + sortOrder.ToString(CultureInfo.InvariantCulture));
            return DTO.TypeOfConfidentialReport(reader);
        }
        public static async Task<System.Collections.Generic.List<TypeOfConfidentialReport>> GetTypeOfConfidentialReportsWith(string search = "", int pageno = 1, int recordsperpage = 25, string additionalSql = "")
        {
            // additionalSql must pass IsFilterCondition and is appended with no separator.
            if (!IsFilterCondition(additionalSql)) throw new Exception("Invalid filter");
            SqlDataReader reader;
            reader = await MyCode.Utils.V(Models.TypeOfConfidentialReport.ALL(search, pageno, recordsperpage) + additionalSql);
            return DTO.TypeOfConfidentialReport(reader);

        }
        //Create
        public static async Task<System.Collections.Generic.List<TypeOfCrime>> CreateTypeOfCrime(TypeOfCrime input)
        {
            SqlDataReader reader;
            // Validation comes first, so an invalid object builds no SQL.
            await BusinessLogic.ValidateBeforePost(input, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string placeholders;
            string columns;
            string values;
            string assignments;
            string value;
            placeholders = "";
            columns = "";
            values = "";
            assignments = "";
            value = "";

            // Each field adds a @Name placeholder, an entry in values and a `Name`=@Name
            // assignment, the last two followed by the formatted value. Only TypeOfCrimeName also
            // adds to columns.
            value = ErpWeb.Services.MyCode.Utils.valNull(input.TypeOfCrimeName);

            columns = columns + @", `TypeOfCrimeName`" + value;
            values = values + @", " + value;
            placeholders = placeholders + @", @TypeOfCrimeName";
            assignments = assignments + @", `TypeOfCrimeName`=@TypeOfCrimeName" + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(input.CreatedBy.ToString(), true);

            values = values + @", '" + value;
            placeholders = placeholders + @", @CreatedBy";
            assignments = assignments + @", `CreatedBy`=@CreatedBy" + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(input.CreatedOn));

            values = values + @", " + value;
            placeholders = placeholders + @", @CreatedOn";
            assignments = assignments + @", `CreatedOn`=@CreatedOn" + value;

            // UpdatedBy, UpdatedOn and IsDeleted take the literal 0 instead of values from input.
            value = @"0";

            values = values + @", " + value;
            placeholders = placeholders + @", @UpdatedBy";
            assignments = assignments + @", `UpdatedBy`=@UpdatedBy" + value;

            value = @"0";

            values = values + @", " + value;
            placeholders = placeholders + @", @UpdatedOn";
            assignments = assignments + @", `UpdatedOn`=@UpdatedOn" + value;

            value = @"0";

            values = values + @", " + value;
            placeholders = placeholders + @", @IsDeleted";
            assignments = assignments + @", `IsDeleted`=@IsDeleted" + value;

            // Substring(2) drops the leading ", " of placeholders, values and assignments. All
            // four strings go to Utils.I with the table name.
            reader = await MyCode.Utils.I(@"TypeOfCrime", placeholders.Substring(2), values.Substring(2), assignments.Substring(2), columns.Substring(5).Replace(@", ", @", @"));
            return DTO.TypeOfCrime(reader);
        }
        public static async Task<System.Collections.Generic.List<TypeOfCrime>> UpdateTypeOfCrime(TypeOfCrime input)
        {
            SqlDataReader reader;
            await BusinessLogic.ValidateBeforePost(input, MyCode.Utils.CrudAction.Edit);
            string changes;
            string keys;
            string newValue;
            string oldValue;
            changes = "";
            keys = "";
            newValue = "";
            oldValue = "";
            // Delete here removes nothing. It loads the stored row and throws on a missing row, a
            // changed SysRowVersion or a blocked cross-user edit, and the row it returns is the
            // baseline for comparison.
            TypeOfCrime OldRecord = await Delete(input);
            newValue = valNull(input.EntryID.ToString(CultureInfo.InvariantCulture), true);
            keys = keys + @", `TypeOfCrimeId`='" + newValue;
            newValue = valNull(input.TypeOfCrimeName);
            oldValue = valNull(OldRecord.TypeOfCrimeName);

            // A field is added only when its formatted new value differs from the stored one.
            // TypeOfCrimeName, UpdatedBy, UpdatedOn and IsDeleted are the compared fields.
            if (newValue != oldValue) changes = changes + @", `TypeOfCrimeName`=@TypeOfCrimeName" + newValue;

            newValue = valNull(input.UpdatedBy.ToString(), true);
            oldValue = valNull(OldRecord.UpdatedBy.ToString(), true);

            if (newValue != oldValue) changes = changes + @", `UpdatedBy`=@UpdatedBy" + newValue;

            newValue = valNull(ToDateString(input.UpdatedOn));
            oldValue = valNull(ToDateString(OldRecord.UpdatedOn));

            if (newValue != oldValue) changes = changes + @", `UpdatedOn`=@UpdatedOn" + newValue;
            newValue = valNull(input.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(OldRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (newValue != oldValue) changes = changes + @", `IsDeleted`=@IsDeleted" + newValue;

            // No change returns null and skips the update call.
            if (changes == "") return null;
            reader = await MyCode.Utils.K(@"TypeOfCrime", changes.Substring(2), keys.Substring(5).Replace(@", ", @", @"));
            return DTO.TypeOfCrime(reader);
        }
        public static async Task<int> DeleteTypeOfCrime(TypeOfCrime input)
        {
            await BusinessLogic.ValidateBeforePost(input, MyCode.Utils.CrudAction.Delete);
            string keys;
            string id;
            keys = "";
            id = "";
            // The returned row is unused; the call matters for the exceptions it raises before the
            // delete.
            TypeOfCrime OldRecord = await Delete(input);

            id = input.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(id))
            {
                id = @"0";
            }
            keys = keys + @", `TypeOfCrimeId`='" + id;
            // Utils.M receives the table name and the key text, and its integer result is returned
            // unchanged.
            int Result = await MyCode.Utils.M(@"TypeOfCrime", keys.Substring(5).Replace(@", ", @", @"));
            return Result;
        }
    }
}
