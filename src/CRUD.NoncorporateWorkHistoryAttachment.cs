/*
 * Updates, deletes and reads rows of [NACNoncorporateWorkHistoryAttachment], calling the Utils
 * members V, K and M unqualified through the static import. Update and Delete both call
 * BusinessLogic.ValidateBeforePost first. They then call NoncorporateWorkHistoryAttachmentCheck,
 * which reloads the stored row and enforces the SysRowVersion match. For editors who did not
 * create the row, that check also runs the config and same-creator checks. Update then sends only
 * the columns whose valNull text differs from the stored row, and the read overloads map each
 * reader through DTO.NoncorporateWorkHistoryAttachment.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using System.Web;
using System.Globalization;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Data;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<NoncorporateWorkHistoryAttachment>> Update(NoncorporateWorkHistoryAttachment R)
        {
            await BusinessLogic.ValidateBeforePost(R, CrudAction.Edit);

            // SetBefore collects ',[Col] = value' pairs for changed columns, and SetOuter holds
            // the key condition. SetInner and CurrentNoncorporateWorkHistoryFK are reused for the
            // new and stored text of each column in turn.
            string SetBefore = "", SetAfter = "", SetInner = "", SetOuter = "";
            // Throws on a missing row, a stale version or a refused permission, before any SQL is
            // built.
            var BeforeRow = await NoncorporateWorkHistoryAttachmentCheck(R);

            SetInner = R.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true); ;
            SetOuter = SetOuter + " AND [EntryID] = " + SetInner;

            SetInner = R.NoncorporateWorkHistoryFK.ToString(CultureInfo.InvariantCulture).valNull(true); ;
            var CurrentNoncorporateWorkHistoryFK = BeforeRow.NoncorporateWorkHistoryFK.ToString(CultureInfo.InvariantCulture).valNull(true); ;
            // A column is sent only if its new text differs from the stored text. If Filename
            // 'a.pdf' is stored and 'a.pdf' is sent, nothing is added; 'b.pdf' adds ',[Filename] =
            // ...'.
            if (SetInner != CurrentNoncorporateWorkHistoryFK) SetBefore = SetBefore + ",[NoncorporateWorkHistoryFK] = " + SetInner;


            SetInner = R.Filename.valNull(); CurrentNoncorporateWorkHistoryFK = BeforeRow.Filename.valNull();
            if (SetInner != CurrentNoncorporateWorkHistoryFK) SetBefore = SetBefore + ",[Filename] = " + SetInner;

            SetInner = R.FileSize.ToString().valNull(true); CurrentNoncorporateWorkHistoryFK = BeforeRow.FileSize.ToString().valNull(true);
            if (SetInner != CurrentNoncorporateWorkHistoryFK) SetBefore = SetBefore + ",[FileSize] = " + SetInner;

            SetInner = R.MimeType.valNull(); CurrentNoncorporateWorkHistoryFK = BeforeRow.MimeType.valNull();
            if (SetInner != CurrentNoncorporateWorkHistoryFK) SetBefore = SetBefore + ",[MimeType] = " + SetInner;

            SetInner = R.Notes.valNull(); CurrentNoncorporateWorkHistoryFK = BeforeRow.Notes.valNull();
            if (SetInner != CurrentNoncorporateWorkHistoryFK) SetBefore = SetBefore + ",[Notes] = " + SetInner;

            SetInner = R.AttachmentType.ToString().valNull(true); CurrentNoncorporateWorkHistoryFK = BeforeRow.AttachmentType.ToString().valNull(true);
            if (SetInner != CurrentNoncorporateWorkHistoryFK) SetBefore = SetBefore + ",[AttachmentType] = " + SetInner;


            // UpdatedBy, UpdatedOn and IsDeleted are compared like the data columns. CreatedBy and
            // CreatedOn are never part of the update.
            SetInner = R.UpdatedBy.ToString().valNull(true); CurrentNoncorporateWorkHistoryFK = BeforeRow.UpdatedBy.ToString().valNull(true);
            if (SetInner != CurrentNoncorporateWorkHistoryFK) SetBefore = SetBefore + ",[UpdatedBy] = " + SetInner;

            SetInner = R.UpdatedOn.ToDateString().valNull(); CurrentNoncorporateWorkHistoryFK = BeforeRow.UpdatedOn.ToDateString().valNull();
            if (SetInner != CurrentNoncorporateWorkHistoryFK) SetBefore = SetBefore + ",[UpdatedOn] = " + SetInner;
            SetInner = R.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true); CurrentNoncorporateWorkHistoryFK = BeforeRow.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (SetInner != CurrentNoncorporateWorkHistoryFK) SetBefore = SetBefore + ",[IsDeleted] = " + SetInner;

            // When no column changed, no SQL is sent and the result is null rather than an empty
            // list, so callers must handle null.
            if (SetBefore == "") return null;

            // Substring(1) drops the leading comma from the assignments. Substring(5) turns ' AND
            // [EntryID] = 7' into '[EntryID] = 7'.
            return DTO.NoncorporateWorkHistoryAttachment(await K("[NACNoncorporateWorkHistoryAttachment]",
                SetBefore.Substring(1),
                SetOuter.Substring(5).Replace(" AND ", " OUTPUT ")));
        }

        public static async Task<int> Delete(NoncorporateWorkHistoryAttachment R)
        {
            await BusinessLogic.ValidateBeforePost(R, CrudAction.Delete);

            string SetOuter = "", SetInner = "";

            NoncorporateWorkHistoryAttachment Q = await NoncorporateWorkHistoryAttachmentCheck(R);

            SetInner = R.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(SetInner)) SetInner = "0";
            SetOuter = SetOuter + " AND [EntryID] = " + SetInner;

            // The condition '[EntryID] = <id>' is passed after Substring(5) strips ' AND ', and
            // M's int result is returned.
            return await M("[NACNoncorporateWorkHistoryAttachment]",
                    SetOuter.Substring(5).Replace(" AND ", " OUTPUT "));
        }

        /// <summary>
        /// Shared guard for Update and Delete. It returns the stored row or throws.
        /// </summary>
        public static async Task<NoncorporateWorkHistoryAttachment>
            NoncorporateWorkHistoryAttachmentCheck(NoncorporateWorkHistoryAttachment R)
        {
            var W = await NoncorporateWorkHistoryAttachment(R.EntryID);

            // Thrown whenever the lookup does not return exactly one row.
            if (W == null || W.Count != 1) throw new Exception("This Entry ID already exists");
            NoncorporateWorkHistoryAttachment E = W[0];
            if (E.SysRowVersion != R.SysRowVersion)
                throw new Exception("This record has been updated by someone else after you received your copy." +
                    " Please Exit without saving and Refresh before updating");

            if (R.UpdatedBy != null && E.CreatedBy != null && E.CreatedBy.Value != R.UpdatedBy.Value)
            {
                // Any [CXCConfig] row whose EntryID is the editor's id skips the remaining checks.
                // The user checks run only when none is found.
                List<Config> Pro = await DTO.Config("Select * from [CXCConfig] where EntryID = " + R.UpdatedBy.Value.ToString() + "");
                if (Pro == null || Pro.Count == 0)
                {
                    // The user row must match the session's UserEntryID and SessionId, be active
                    // and not deleted, and have CreatedBy equal to the record's creator. The
                    // subqueries only add organization, cluster and entity names.
                    List<UserData> UD = await DTO.UserData("SELECT [zXCUser].*" +
                    ", (SELECT [NAMShortName] FROM [ZAMOrganization] WHERE ([EntryID] = [zXCUser].[OrganizationFK] and [IsActive] = 1 and [IsDeleted] = 0)) AS 'OrganizationShortName'" +
                    ", (SELECT [NAMShortName] FROM [ZAMOrganization] WHERE ([EntryID] = [zXCUser].[ClusterOrganization] and [IsActive] = 1 and [IsDeleted] = 0)) AS 'ClusterShortName'" +
                    ", (SELECT [EntityName] FROM [ZAMEntity] WHERE ([EntryID] = [zXCUser].[EntityFK] and [IsActive] = 1 and [IsDeleted] = 0)) AS 'EntityName'" +
                    ",[zXCUser].IsDeleted," +
                    "coalesce([zXCUser].MultipleSessions,0) MultipleSessions," +
                    "coalesce([zXCUser].InactiveReason,0) InactiveReason," +
                    "[zXCUser].MobileAccess"
                    + " FROM [zXCUser] WHERE [EntryID] = " + GetSessionValue(Sessions.UserEntryID, "") + " and [SessionId] = '" + GetSessionValue(Sessions.SessionID, "") + "' and [IsActive] = 1 and [IsDeleted] = 0"
                    + " and [CreatedBy] = " + E.CreatedBy.Value.ToString()
                    + " and " + 1.ToString() + " = " + 1.ToString()
                     );
                    if (UD != null && UD.Count > 0 && UD[0].IsActive && !UD[0].IsDeleted)
                    {
                        DataTable User = await GetDTAsync("SELECT * FROM [zXCUser] WHERE [UserFK] =  " + R.UpdatedBy.Value.ToString() + "  and [CreatedBy] = " + E.CreatedBy.Value.ToString() + " and 1 = 1 ", false, "", "");
                        // The change is refused when no [zXCUser] row has the editor as UserFK
                        // with the same creator, or when the first column of the first row reads
                        // 0.
                        if (User == null || User.Rows.Count == 0 || User.Rows[0][0].ToString() == "0") throw new Exception("Only a user created by the same user can make changes to the files.");
                        User = null;
                    }
                    UD = null;
                }
                Pro = null;
            }

            return E;
        }

        public static async Task<List<NoncorporateWorkHistoryAttachment>> NoncorporateWorkHistoryAttachment() => DTO.NoncorporateWorkHistoryAttachment
            (await V(ErpWeb.Services.Models.NoncorporateWorkHistoryAttachment.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));

        /// <summary>
        /// No IsActive or IsDeleted filter is applied, so the check sees deleted rows too.
        /// </summary>
        public static async Task<List<NoncorporateWorkHistoryAttachment>> NoncorporateWorkHistoryAttachment(int EntryID) => DTO.NoncorporateWorkHistoryAttachment
            (await V("SELECT * FROM [NACNoncorporateWorkHistoryAttachment] WHERE [EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture)));

        public static async Task<List<NoncorporateWorkHistoryAttachment>> NoncorporateWorkHistoryAttachmentBy(string condition, string value)
        {
            // condition must be the text 'null' or parse as an int. value must be 'null' or at
            // most 250 characters.
            if (condition.ToLower() != "null" && !Int32.TryParse(condition, out int ID))
            {
                throw new Exception("Entry ID should be Integer");
            }

            if (value.ToLower() != "null" && value.Length > 250)
            {
                throw new Exception("Condition data length should be maximum 250 chanracter only.");
            }
            // Builds 'WHERE <condition> = <value>', with value passed through
            // SingleQuotesExceptNull; TOP 1000 caps the rows.
            return DTO.NoncorporateWorkHistoryAttachment
            (await V("SELECT TOP 1000 * FROM [NACNoncorporateWorkHistoryAttachment]" +
             " WHERE " + condition + " = " + SingleQuotesExceptNull(value)));
        }

        public static async Task<List<NoncorporateWorkHistoryAttachment>> NoncorporateWorkHistoryAttachment(string condition, int Source, int StartIndex)
            => DTO.NoncorporateWorkHistoryAttachment(await V(ErpWeb.Services.Models.NoncorporateWorkHistoryAttachment.ALL(condition, Source, StartIndex)));

        /// <summary>
        /// Orderby is appended directly after ALL's SQL with no separator, then a space and Asc as
        /// an integer. Orderby must therefore bring its own leading space and keyword.
        /// </summary>
        public static async Task<List<NoncorporateWorkHistoryAttachment>> NoncorporateWorkHistoryAttachment(string condition, string Orderby, int Asc, int Source, int StartIndex)
            => DTO.NoncorporateWorkHistoryAttachment(await V(ErpWeb.Services.Models.NoncorporateWorkHistoryAttachment.ALL(condition, Source, StartIndex) + "" + Orderby + " " + Asc.ToString(CultureInfo.InvariantCulture)));
    }
}
