using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row for Model.EntryID after the checks below; any failed check throws
        /// instead of returning.
        /// </summary>
        public async static Task<ReportDownloadDuplicate> ReportDownloadDuplicate(ReportDownloadDuplicate Model)
        {
            var Duplicates = DTO.ReportDownloadDuplicate(await Utils.V("SELECT * FROM ReportDownloadDuplicate WHERE EntryID=" + Model.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            // Zero or several matching rows throw; only a single row continues.
            if (Duplicates == null || Duplicates.Count != 1) throw new Exception("Invalid Export Type for Print");
            Models.ReportDownloadDuplicate Duplicate = Duplicates[0];
            // A different SysRowVersion means the row changed after the caller read it, so the
            // request is refused.
            if (Duplicate.SysRowVersion != Model.SysRowVersion) throw new Exception("Duplicate Report.");
            // The user lookups run only when UpdatedBy and CreatedBy both have values and differ.
            // An edit by the creator, or one with either value missing, returns the row directly.
            if (Model.UpdatedBy.HasValue && Duplicate.CreatedBy.HasValue && Duplicate.CreatedBy.Value != Model.UpdatedBy.Value)
            {
                // If this lookup yields any rows, the remaining checks are skipped and the row is
                // returned.
                var configs = await DTO.Config($"SELECT * FROM [USER] WHERE ENTRYID={Model.UpdatedBy.Value}");
                if (configs == null || configs.Count == 0)
                {
                    // Two statements run in one batch, combining session values with user flags.
                    // Only Users[0] is tested below; if it is missing, inactive or deleted, the
                    // row is returned without the count check.
                    var Users = await DTO.UserData($"SELECT * FROM [USER] WHERE ENTRYID=(SELECT PARENTID FROM [USER] WHERE ENTRYID = {Utils.GetSessionValue(Sessions.UserEntryID)} AND IS_ACTIVE=1) AND ISNULL(IS_ACTIVE,0)=1 AND IS_DELETED=0 and IS_PRIVILEGED_USER=1 and IS_BACKUP_USER=0;SELECT * FROM [USER] WHERE SESSIONID='{Utils.GetSessionValue(Sessions.SessionID)}' and ENTRYID={Duplicate.CreatedBy.Value} and IS_PRIVILEGED_USER=1 and IS_ACTIVE=1");
                    if (Users != null &&
                            Users.Count > 0 && Users[0].IsActive && Users[0].IsDeleted == false)
                    {
                        // Counts active, undeleted users among the editor and creator IDs. A
                        // missing result or a count of "0" throws, while any other count lets the
                        // row through.
                        var Manager = await Utils.GetDTAsync($"SELECT COUNT(*) FROM [USER] U WHERE U.IS_ACTIVE=1 AND U.IS_DELETED=0 AND U.ENTRYID IN ({Model.UpdatedBy.Value}, {Duplicate.CreatedBy.Value})");
                        if (Manager == null || Manager.Rows.Count == 0 || Manager.Rows[0][0].ToString() == "0") throw new Exception("Another User locked the entry.Press ESC");
                    }
                }
            }
            return Duplicate;
        }
        public async static Task<List<Models.ReportDownloadDuplicate>> ReportDownloadDuplicate()
        {
            // Uses ALL with an empty filter and the default page number and size.
            var info = await Utils.V(Models.ReportDownloadDuplicate.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ReportDownloadDuplicate(info);
        }
        public async static Task<List<Models.ReportDownloadDuplicate>> ReportDownloadDuplicate(int ReportBaseNameID)
        {
            // ReportBaseNameID is formatted with the invariant culture, so a value of 4 yields
            // "...WHERE ReportBaseNameID=4".
            var info = await Utils.V("SELECT * FROM ReportDownloadDuplicate WHERE ReportBaseNameID=" + ReportBaseNameID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.ReportDownloadDuplicate(info);
        }

        public async static Task<List<Models.ReportDownloadDuplicate>> ReportDownloadDuplicate(string pagecount, string pagenumber)
        {
            int toInt;
            // Each argument must be the text "undefined" in any letter case or an int. A null
            // argument throws from ToLower.
            if (pagecount.ToLower() != "undefined" && !Int32.TryParse(pagecount, out toInt))
            {
                throw new Exception("pagecount is not a number");
            }
            if (pagenumber.ToLower() != "undefined" && !Int32.TryParse(pagenumber, out toInt))
            {
                throw new Exception("pagenumber is not a number");
            }
            // pagenumber is a row offset, not a page index. Rows are numbered by ObjectID
            // descending, and the first pagecount rows with RowNumber above the offset are
            // returned. For example, pagecount "10" with pagenumber "20" returns rows 21 to 30.
            var info = await Utils.V("SELECT TOP " + pagecount + " * FROM ( SELECT ROW_NUMBER() OVER (ORDER BY ObjectID DESC) AS RowNumber,* " +
                " FROM ReportDownloadDuplicate) as row WHERE row.RowNumber > " + pagenumber);
            return DTO.ReportDownloadDuplicate(info);
        }
        public async static Task<List<Models.ReportDownloadDuplicate>> ReportDownloadDuplicate(string pagecount, int pagenumber, int CreatedBy)
        {
            var info = await Utils.V(Models.ReportDownloadDuplicate.ALL(pagecount, pagenumber, CreatedBy));
            return DTO.ReportDownloadDuplicate(info);
        }
        public async static Task<List<Models.ReportDownloadDuplicate>> ReportDownloadDuplicate(string pagecount, string ColumnName, int ColumnValue, int pagenumber, int CreatedBy)
        {
            // ColumnName is spliced in unquoted, so it must be non-null and consist only of
            // letters, digits, underscores, dots and square brackets. "U1.[Notes]" passes, while
            // "Notes = 1" fails because of its spaces.
            if (ColumnName == null || !Regex.IsMatch(ColumnName, @"^[A-Za-z0-9_\.\[\]]+$"))
            {
                throw new Exception("ColumnName is not valid");
            }
            // ColumnValue is an int formatted with the invariant culture, so only the column name
            // needs the pattern check.
            var info = await Utils.V(Models.ReportDownloadDuplicate.ALL(pagecount, pagenumber, CreatedBy) +
                " AND " + ColumnName + "=" + ColumnValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.ReportDownloadDuplicate(info);
        }
        public async static Task<List<Models.ReportDownloadDuplicate>> ReportDownloadDuplicate(string pagecount, int pagenumber, int CreatedBy, string Condition)
        {
            // Condition is appended unchanged after the ALL text, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            var info = await Utils.V(Models.ReportDownloadDuplicate.ALL(pagecount, pagenumber, CreatedBy) + Condition);
            return DTO.ReportDownloadDuplicate(info);
        }
        public async static Task<List<Models.ReportName>> ReportName(Models.ReportName Report)
        {
            await BusinessLogic.ValidateBeforePost(Report, Utils.CrudAction.Create);
            // The local ReportName collects the key condition, while the ReportBaseName local is
            // reused as scratch space for each column's value text.
            string ReportName = "";
            string Cols = "";
            string Vals = "";
            string Updates = "";
            String ReportBaseName;

            // Only ReportBaseName goes into the key condition; every other column goes only to the
            // column, value and assignment lists.
            ReportBaseName = Utils.valNull(Report.ReportBaseName);
            ReportName = ReportName + " AND ReportBaseName=" + ReportBaseName;
            Cols = Cols + ", ReportBaseName";
            Vals = Vals + ", " + ReportBaseName;
            Updates = Updates + ", ReportBaseName=" + ReportBaseName;

            Cols = Cols + ", MainSourceTable";
            ReportBaseName = Utils.valNull(Report.MainSourceTable.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Vals = Vals + ", " + ReportBaseName;
            Updates = Updates + ", MainSourceTable=" + ReportBaseName;

            Cols = Cols + ", SourceSP";
            ReportBaseName = Utils.valNull(Report.SourceSP.ToString(), true);
            Vals = Vals + ", " + ReportBaseName;
            Updates = Updates + ", SourceSP=" + ReportBaseName;

            Cols = Cols + ", IsEidRequired";
            ReportBaseName = Utils.valNull(Report.IsEidRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Vals = Vals + ", " + ReportBaseName;
            Updates = Updates + ", IsEidRequired=" + ReportBaseName;

            Cols = Cols + ", IsDuplicateAllowed";
            ReportBaseName = Utils.valNull(Report.IsDuplicateAllowed.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Vals = Vals + ", " + ReportBaseName;
            Updates = Updates + ", IsDuplicateAllowed=" + ReportBaseName;

            Cols = Cols + ", IsNotTracked";
            ReportBaseName = Utils.valNull(Report.IsNotTracked.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Vals = Vals + ", " + ReportBaseName;
            Updates = Updates + ", IsNotTracked=" + ReportBaseName;

            Cols = Cols + ", CreatedBy";
            ReportBaseName = Utils.valNull(Report.CreatedBy.ToString(), true);
            Vals = Vals + ", " + ReportBaseName;
            Updates = Updates + ", CreatedBy=" + ReportBaseName;

            Cols = Cols + ", CreatedOn";
            ReportBaseName = Utils.valNull(Utils.ToDateString(Report.CreatedOn));
            Vals = Vals + ", " + ReportBaseName;
            Updates = Updates + ", CreatedOn=" + ReportBaseName;

            Cols = Cols + ", CreatedTerminal";
            // CreatedTerminal and SessionID are written as literal null and IsDeleted as 0,
            // whatever the model holds.
            ReportBaseName = "null";
            Vals = Vals + ", " + ReportBaseName;
            Updates = Updates + ", CreatedTerminal=" + ReportBaseName;

            Cols = Cols + ", SessionID";
            ReportBaseName = "null";
            Vals = Vals + ", " + ReportBaseName;
            Updates = Updates + ", SessionID=" + ReportBaseName;

            Cols = Cols + ", IsDeleted";
            ReportBaseName = "0";
            Vals = Vals + ", " + ReportBaseName;
            Updates = Updates + ", IsDeleted=" + ReportBaseName;
            // Cols, Vals and Updates start with ", " and the key starts with " AND ", so
            // Substring(2) and Substring(5) remove exactly those prefixes. The key passed as the
            // fifth argument becomes "ReportBaseName=<value>".
            var info = await Utils.I("ReportName", Cols.Substring(2), Vals.Substring(2), Updates.Substring(2), ReportName.Substring(5).Replace("CreatedOn,", "SysLastUpdatedDate"));
            return DTO.ReportName(info);
        }

    }
}
