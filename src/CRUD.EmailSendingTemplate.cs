/*
 * Edits, deletes and reads EmailSendingTemplate rows with SQL text built from the entity's fields
 * and passed to Utils helpers. Edit and Delete first call EmailSendingTemplateBeforeEdit, which
 * reloads the row by EntryID and requires exactly one match with the same SysRowVersion. When the
 * editor is not the creator, it may ask dbo.CanEditOwnerRecord whether the edit is allowed. Edit
 * compares each editable column's valNull text with the stored row and sends only the differing
 * ones. The list methods page through EmailSendingTemplate.ALL or call the
 * EmailSendingTemplateShort procedure.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region New Email Sending Template
        /// <summary>
        /// QS collects the SET list, each piece led by a comma, and WC the key condition led by "
        /// And "; Substring(1) and Substring(5) trim those leads. Example: if only EmailFrom
        /// changed on row 12, QS is ",[EmailFrom] = " plus the value, sent as "[EmailFrom] = ..."
        /// with condition "[EntryID]=12".
        /// </summary>
        public static async Task<List<EmailSendingTemplate>> Edit(EmailSendingTemplate ParmEmailSendingTemplate)
        {
            await BusinessLogic.ValidateBeforePost(ParmEmailSendingTemplate, Utils.CrudAction.Edit);

            //DAL
            string QS = "";
            string WC = "";
            string V1 = "";
            string V2 = "";
            // Must come before the comparisons: it supplies the stored values and throws on a
            // missing row, a SysRowVersion mismatch or a refused owner edit.
            EmailSendingTemplate EntityBeforeEdit = await EmailSendingTemplateBeforeEdit(ParmEmailSendingTemplate);

            // EntryID feeds only WC, so the key never appears in the SET list.
            V1 = valNull(ParmEmailSendingTemplate.EntryID.ToString(CultureInfo.InvariantCulture), true);
            WC = WC + " And [EntryID]=" + V1;
            // TemplateName, EmailFrom and EmailHtml are text and go to valNull without the true
            // flag used for the other fields.
            V1 = valNull(ParmEmailSendingTemplate.TemplateName);
            V2 = valNull(EntityBeforeEdit.TemplateName);

            if (V1 != V2)
                QS = QS + ",[TemplateName] = " + V1;

            V1 = valNull(ParmEmailSendingTemplate.EmailFrom);
            V2 = valNull(EntityBeforeEdit.EmailFrom);

            if (V1 != V2)
                QS = QS + ",[EmailFrom] = " + V1;

            V1 = valNull(ParmEmailSendingTemplate.EmailHtml);
            V2 = valNull(EntityBeforeEdit.EmailHtml);

            if (V1 != V2)
                QS = QS + ",[EmailHtml] = " + V1;

            // UpdatedBy and UpdatedOn are compared like the other columns, so they are written
            // only when they differ from the stored values.
            V1 = valNull(ParmEmailSendingTemplate.UpdatedBy.ToString(), true);
            V2 = valNull(EntityBeforeEdit.UpdatedBy.ToString(), true);

            if (V1 != V2)
                QS = QS + ",[UpdatedBy] = " + V1;

            V1 = valNull(Utils.ToDateString(ParmEmailSendingTemplate.UpdatedOn));
            V2 = valNull(Utils.ToDateString(EntityBeforeEdit.UpdatedOn));

            if (V1 != V2)
                QS = QS + ",[UpdatedOn] = " + V1;

            V1 = valNull(ParmEmailSendingTemplate.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            V2 = valNull(EntityBeforeEdit.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (V1 != V2)
                QS = QS + ",[IsDeleted] = " + V1;

            // DB
            if (QS == "")
                return null;

            // An empty QS returns null before Utils.K is reached. K gets the literal "CRUD.Edit"
            // as its first argument, and the Replace upper-cases any remaining " And " in the
            // condition.
            return DTO.EmailSendingTemplate(await K("CRUD.Edit", QS.Substring(1), WC.Substring(5).Replace(" And ", " AND ")));
        }

        /// <summary>
        /// Runs EmailSendingTemplateBeforeEdit for its checks, so a stale SysRowVersion or refused
        /// owner edit throws before Utils.M. The condition is only the EntryID: " And [EntryID]=12"
        /// trimmed to "[EntryID]=12".
        /// </summary>
        public static async Task<int> Delete(EmailSendingTemplate ModelEmailSendingTemplate)
        {
            await BusinessLogic.ValidateBeforePost(ModelEmailSendingTemplate, Utils.CrudAction.Delete);

            //DAL
            string QS = "";
            string RowEntryID = "";
            
            EmailSendingTemplate EntityBeforeEdit = await EmailSendingTemplateBeforeEdit(ModelEmailSendingTemplate);

            RowEntryID = ModelEmailSendingTemplate.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(RowEntryID))
                RowEntryID = "null";

            QS = QS + " And [EntryID]=" + RowEntryID;

            return await M("CRUD.Edit", QS.Substring(5).Replace(" And ", " AND "));

        }
        #endregion

        #region Get Email Sending Template

        /// <summary>        
        /// By Primary Key
        /// Returns <see cref="EmailSendingTemplate" />.
        /// </summary>
        public static async Task<EmailSendingTemplate> EmailSendingTemplateBeforeEdit(EmailSendingTemplate ParmEmailSendingTemplate)
        {
            // Zero rows and several rows both throw "Record not found.", so the checks below only
            // run on a single stored row.
            List<EmailSendingTemplate> L = await CRUD.EmailSendingTemplate(ParmEmailSendingTemplate.EntryID);

            if (L == null || L.Count != 1)
                throw new Exception("Record not found.");

            EmailSendingTemplate RowByKey = L[0];

            if (RowByKey.SysRowVersion != ParmEmailSendingTemplate.SysRowVersion)
                throw new Exception("Record has been changed by another user.");

            //This will help developers to be truthful about w
            //who is making these changes. Very important in security modules
            //like Users and Roles forms.

            if (ParmEmailSendingTemplate.UpdatedBy.HasValue
                && RowByKey.CreatedBy.HasValue
                && RowByKey.CreatedBy.Value != ParmEmailSendingTemplate.UpdatedBy.Value)
            {
                // A matching, undeleted Config row for the editor ends the check early, and the
                // edit proceeds without looking at users or dbo.CanEditOwnerRecord.
                List<Config> ConfigList
                    = await DTO.Config("[ConfigName] = 48 And [CreatedBy] = " + ParmEmailSendingTemplate.UpdatedBy.Value.ToString() + " And [IsDeleted] = 0");

                if (ConfigList != null && ConfigList.Count > 0)
                    return RowByKey;

                // Unset session values default to the text null. The user must also have RoleID
                // equal to the row's creator, with Visible and AllowEdit both 1.
                List<UserData> UDLList
                    = await DTO.UserData("Where [UserEntryID] = " + GetSessionValue(Sessions.UserEntryID, "null") +
                        " And [SessionID] = " + GetSessionValue(Sessions.SessionID, "null") +
                    " And [RoleID] = " + RowByKey.CreatedBy.Value.ToString() + " And [Visible] = " + 1.ToString() + " And [AllowEdit] = " + 1.ToString());

                // Only an active, undeleted first user leads to the function call. With no such
                // user, the method falls through and returns the row.
                if (UDLList != null && UDLList.Count > 0
                    && UDLList[0].IsActive && !UDLList[0].IsDeleted)
                {
                    // dbo.CanEditOwnerRecord receives the editor and then the creator, and an
                    // empty result or 0 throws. Example: editor 7 on a row created by 3, with no
                    // Config row and a user found, throws when the function returns 0.
                    DataTable DT = await GetDTAsync("Select dbo.CanEditOwnerRecord(" + ParmEmailSendingTemplate.UpdatedBy.Value.ToString() +
                        ", " + RowByKey.CreatedBy.Value.ToString() + ")", false, "", "");

                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to edit a record owned by another user.");
                }
            }

            return RowByKey;
        }

        /// <summary>        
        /// By Primary Key
        /// Returns List of <see cref="EmailSendingTemplate" />.
        /// </summary>
        public static async Task<List<EmailSendingTemplate>> EmailSendingTemplate(int EntryID)
        {
            // The key is written with the invariant culture into the by-key select.
            return DTO.EmailSendingTemplate(await V("Select * From [Reactable].[EmailSendingTemplate] Where [EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        #endregion

        #region Reactable.Email Sending Templates CRUD

        /// <summary>        
        ///  Returns List of <see cref="EmailSendingTemplate" />.
        /// </summary>

        public static async Task<List<EmailSendingTemplate>> EmailSendingTemplates()
        {
            // Uses the default page number and page size with an empty criterion.
            return DTO.EmailSendingTemplate(await V(ErpWeb.Services.Models.EmailSendingTemplate.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>        
        /// Used for pagination of data. First query page will typically use this one. 
        /// Returns List of <see cref="EmailSendingTemplate" />.
        /// </summary>
        public static async Task<List<EmailSendingTemplate>> EmailSendingTemplates(string Criterion, int BegRowNo, int PageSize)
        {
            return DTO.EmailSendingTemplate(await V(ErpWeb.Services.Models.EmailSendingTemplate.ALL(Criterion, BegRowNo, PageSize)));
        }

        /// <summary>        
        /// Used for pagination of data. Appends the given text to the query.
        /// </summary>
        public static async Task<List<EmailSendingTemplate>> EmailSendingTemplates(string Criterion, int BegRowNo, int PageSize, string OrderBy)
        {
            // OrderBy is appended directly to the ALL output once IsFilterCondition accepts it.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            return DTO.EmailSendingTemplate(await V(ErpWeb.Services.Models.EmailSendingTemplate.ALL(Criterion, BegRowNo, PageSize) + OrderBy));
        }

        /// <summary>        
        /// Used for pagination of data. Second and subsequent query page will use this one. Where clause must contain last row's primary key.
        /// </summary>
        public static async Task<List<EmailSendingTemplate>> EmailSendingTemplates(
            string Criterion, string OmitWhere, int ID, int BegRowNo, int PageSize)
        {
            if (!IsFilterCondition(OmitWhere)) throw new Exception("Invalid filter");
            // Adds " Where " plus OmitWhere plus " And [EntryID] > ID" after the ALL output, so a
            // page resumes after the last key seen; with ID 40, only EntryID 41 and above qualify.
            return DTO.EmailSendingTemplate(await V(ErpWeb.Services.Models.EmailSendingTemplate.ALL(Criterion, BegRowNo, PageSize) + " Where " + OmitWhere + " And [EntryID] > " + ID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>        
        /// Short list of <see cref="EmailSendingTemplate" />.
        /// </summary>
        public static async Task<List<EmailSendingTemplate>> EmailSendingTemplate(string Where, string OrderBy)
        {
            // The text null, in any case, skips the limits of 500 characters for Where and 150 for
            // OrderBy. A null reference throws at ToLower before either check.
            if (Where.ToLower() != "null" && Where.Length > 500)
                throw new Exception("Query text is too long.");

            if (OrderBy.ToLower() != "null" && OrderBy.Length > 150)
                throw new Exception("Sort text is too long.");

            // Both texts go through SingleQuotesExceptNull and become the two comma-separated
            // arguments of the EmailSendingTemplateShort procedure.
            return DTO.EmailSendingTemplate(await V("Exec [Reactable].[EmailSendingTemplateShort] " +
                SingleQuotesExceptNull(Where) + " , " + SingleQuotesExceptNull(OrderBy)));
        }
        #endregion
    }
}
