/*
 * Provides the search, attachment-insert and update-check routines for noncorporate identification
 * records, all building SQL text for Utils helpers and converting results with DTO. USearch checks
 * four text arguments and then places them into a stored-procedure call. The paging and sorting
 * searches add text after the query from NoncorporateIdentification.ALL. InsertAttachment builds
 * column and value lists with fixed audit fields. CheckForUpdate reloads a record by id through
 * the parameterized NoncorporateIdentification(int) lookup, compares row versions and checks
 * cross-user permission through config and user-data queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<NoncorporateIdentification>> USearch(string Cedula, string Apellidos, string FechaNacimiento, string EstatusActivo)
        {
            int e;
            // Each argument passes when it equals "nulo" in any letter case or parses as the
            // expected type; Apellidos must parse as an int. A null argument throws a
            // NullReferenceException from ToLower, and the date is parsed with the current
            // culture.
            if (Cedula.ToLower() != "nulo" && !int.TryParse(Cedula, out e)) { throw new Exception(Resources.Resource.ThereAreFields); }
            if (Apellidos.ToLower() != "nulo" && !int.TryParse(Apellidos, out e)) { throw new Exception(Resources.Resource.SearchEmptyError); }
            if (FechaNacimiento.ToLower() != "nulo" && !DateTime.TryParse(FechaNacimiento, out DateTime d)) { throw new Exception(Resources.Resource.DateBoundaryError); }
            if (EstatusActivo.ToLower() != "nulo" && !int.TryParse(EstatusActivo, out e)) { throw new Exception(Resources.Resource.ThereAreFields); }
            // Arguments are placed into the call text exactly as received. Only Apellidos is
            // wrapped in single quotes.
            return DTO.NoncorporateIdentification(await Utils.V("[dbo].NoncorporateIdentificationASearch " + Cedula + ",'" + Apellidos + "'," + FechaNacimiento + "," + EstatusActivo));
        }
        public async static Task<List<NoncorporateIdentification>> PSearch(string Search, int skip, int take)
        {
            // Search, skip and take are passed straight to ALL, which builds the paged query.
            return DTO.NoncorporateIdentification(await Utils.V(ErpWeb.Services.Models.NoncorporateIdentification.ALL(Search, skip, take)));
        }
        public async static Task<List<NoncorporateIdentificationAttachment>> InsertAttachment(NoncorporateIdentificationAttachment Post)
        {
            // Validation for Create comes first, so a rejected attachment never reaches the
            // insert.
            await BusinessLogic.ValidateBeforePost(Post, Utils.CrudAction.Create);
            string columns = "";
            string parameters = "";
            string value = "";
            string pairs = "";
            string values = "";
            // Only NoncorporateIdentificationFK and Filename go into the condition string. The
            // other fields are written but not matched on.
            value = Utils.valNull(Post.NoncorporateIdentificationFK.ToString(CultureInfo.InvariantCulture), true);
            parameters += " AND NoncorporateIdentificationFK = " + value;
            pairs += "@NoncorporateIdentificationFKSQS" + value;
            // Column fragments start with "," and value fragments with ", ", which is why the
            // final call trims one character from columns and two from values.
            columns += ",NoncorporateIdentificationFK";
            values += ", " + value;
            value = Utils.valNull(Post.Filename);
            parameters += " AND Filename = " + value;
            pairs += "@FilenameSQS" + value;
            columns += ",Filename";
            values += ", " + value;
            value = Utils.valNull(Post.FileSize.ToString(), true);
            pairs += "@FileSizeSQS" + value;
            columns += ",FileSize";
            values += ", " + value;
            value = Utils.valNull(Post.MimeType);
            pairs += "@MimeTypeSQS" + value;
            columns += ",MimeType";
            values += ", " + value;
            value = Utils.valNull(Post.Notes);
            pairs += "@NotesSQS" + value;
            columns += ",Notes";
            values += ", " + value;
            value = Utils.valNull(Post.AttachmentType.ToString(), true);
            pairs += "@AttachmentTypeSQS" + value;
            columns += ",AttachmentType";
            values += ", " + value;
            value = Utils.valNull(Post.CreatedBy.ToString(), true);
            pairs += "@CreatedBySQS" + value;
            columns += ",CreatedBy";
            values += ", " + value;
            value = Utils.valNull(Utils.ToDateString(Post.CreatedOn));
            pairs += "@CreatedOnSQS" + value;
            columns += ",CreatedOn";
            values += ", " + value;
            // UpdatedBy, UpdatedOn and AmendedBy are always written as NULL for a new attachment.
            value = "NULL";
            pairs += "@UpdatedBySQS" + value;
            columns += ",UpdatedBy";
            values += ", " + value;
            value = "NULL";
            pairs += "@UpdatedOnSQS" + value;
            columns += ",UpdatedOn";
            values += ", " + value;
            value = "NULL";
            pairs += "@AmendedBySQS" + value;
            columns += ",AmendedBy";
            values += ", " + value;
            // After " AND " is trimmed, every "SQS" in the condition text becomes two single
            // quotes. The pairs string is not touched by this replace.
            return DTO.NoncorporateIdentificationAttachment(await Utils.I("[dbo].NoncorporateIdentificationAttachmentI",
                columns.Substring(1), values.Substring(2), pairs.Substring(2), parameters.Substring(5).Replace("SQS", "''")));
        }
        public async static Task<NoncorporateIdentification> CheckForUpdate(NoncorporateIdentification r)
        {
            // Reloads the record by id through the parameterized lookup. Anything but exactly one
            // row throws SearchParameterInvalid.
            List<NoncorporateIdentification> list = await NoncorporateIdentification(r.EntryID);
            NoncorporateIdentification nl;
            if (list == null || list.Count != 1) { throw new Exception(Resources.Resource.SearchParameterInvalid); }
            nl = list[0];
            // A differing SysRowVersion means someone saved in between, so SecurityConflict is
            // thrown.
            if (nl.SysRowVersion != r.SysRowVersion) { throw new Exception(Resources.Resource.SecurityConflict); }
            // The permission checks run only when UpdatedBy and the stored CreatedBy are both set
            // and differ. Otherwise the stored record is returned unchanged.
            if (r.UpdatedBy != null && nl.CreatedBy != null && nl.CreatedBy.Value != r.UpdatedBy.Value)
            {
                List<Config> li = await DTO.Config("SELECT [AdminValue] FROM [dbo].[Configs] WHERE EntryID=" + r.UpdatedBy.Value.ToString() + " AND [AdminConfigFK]=9999770 AND [IsActive]=1");
                // Any Configs row for the updater with that AdminConfigFK and IsActive set allows
                // the update at once.
                if (li != null && li.Count > 0)
                {
                    return nl;
                }
                List<UserData>lud = await DTO.UserData("SELECT TOP 1 [UserDataUserAccountFK] FROM [dbo].[UserData] WHERE [AdministrationFK]=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " OR [UserEntryID]=" + Utils.GetSessionValue(Sessions.SessionID, "null") + " AND [UserDataUserAccountFK]=" + nl.CreatedBy.Value.ToString() + " AND [UserDataUserSecurityFK]=" + 1.ToString() + " AND [UserDataUserSecurityAdminFK]=" + 1.ToString());
                // The final check runs only when the user-data row is found, active and not
                // deleted. Otherwise the record is returned without an exception.
                if (lud != null && lud.Count > 0 && lud[0].IsActive && !lud[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT CASE WHEN [AdminValue]='1' THEN 'True' ELSE 'False' END FROM [dbo].[Configs] WHERE EntryID=" +
                   r.UpdatedBy.Value.ToString() + " AND [AdminConfigFK]=9999764 AND [AdminValue]='True' AND [IsActive]=1 AND [IsDeleted]=0 AND [EntryID]=" + nl.CreatedBy.Value.ToString() + " ORDER BY [EntryID]");
                    // The first column of the first row must be the text "True". A null table, no
                    // rows or any other value throws SecurityConflict.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "True")
                    {
                        throw new Exception(Resources.Resource.SecurityConflict);
                    }
                    dt = null;
                }
                li = null;
                lud = null;
            }
            return nl;
        }

        public static async Task<List<NoncorporateIdentification>> FirstPage()
        {
            // Fixed first page: page 1 with 25 rows and an empty search.
            return DTO.NoncorporateIdentification(await Utils.V(ErpWeb.Services.Models.NoncorporateIdentification.ALL("",1,25)));
        }

        public static async Task<List<NoncorporateIdentification>> ById(int C)
        {
            // The id is formatted with the invariant culture and passed as the procedure argument.
            return DTO.NoncorporateIdentification(await Utils.V("[dbo].NoncorporateIdentificationA " + C.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<NoncorporateIdentification>> SortedSearch(string Search, string SortCol, int SortDir, int skip, int take)
        {
            // Removes every character that is not a letter, digit, underscore, square bracket or
            // dot. For example, "Last Name" becomes "LastName". A null SortCol becomes an empty
            // column name after ORDER BY.
            string safeSortCol = SortCol == null ? null : new string(SortCol.Where(ch => char.IsLetterOrDigit(ch) || ch == '_' || ch == '[' || ch == ']' || ch == '.').ToArray());
            // SortDir is appended as its invariant number text after the cleaned column.
            return DTO.NoncorporateIdentification(await Utils.V(ErpWeb.Services.Models.NoncorporateIdentification.ALL(Search, skip, take) + " ORDER BY " + safeSortCol + " " + SortDir.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<NoncorporateIdentification>> SuffixSearch(string SortCol, int take, int skip, string SortDir)
        {
            // Here SortDir is the text appended after ALL's query, and it must pass
            // IsFilterCondition. SortCol, take and skip go to ALL in that order.
            if (!IsFilterCondition(SortDir)) throw new Exception("Invalid filter");
            return DTO.NoncorporateIdentification(await Utils.V(ErpWeb.Services.Models.NoncorporateIdentification.ALL(SortCol, take, skip) + SortDir));
        }

        public static async Task<List<NoncorporateIdentification>> NoncorporateIdentification(int EntryID)
        {
            // The id is sent as the SqlParameter @EntryID instead of being placed in the SQL text.
            return DTO.NoncorporateIdentification(await Utils.V("SELECT * FROM [dbo].[tbNoncorporateIdentification] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
