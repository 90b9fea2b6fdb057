/*
 * Reads CaseInvitation rows, either through the spGetCaseInvitation procedure or through the ALL
 * query builder, and creates, edits and deletes CaseInvitationAttachment rows. Each read awaits
 * Utils.V and maps the SqlDataReader it returns through DTO.CaseInvitation. The attachment writes
 * start with BusinessLogic.ValidateBeforePost. Edit and delete then call Post, which reloads the
 * stored attachment and enforces SysRowVersion and creator rights before SQL is built for Utils.K
 * or Utils.M. Create builds its lists directly and hands them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CaseInvitation

        /// <summary>
        /// The cache time is the only argument passed to spGetCaseInvitation here, formatted as
        /// invariant digits.
        /// </summary>
        public static async Task<List<CaseInvitation>> CaseInvitation(int CacheTime)
        {
            SqlDataReader dr = await Utils.V("EXEC spGetCaseInvitation " + CacheTime.ToString(CultureInfo.InvariantCulture));

            return DTO.CaseInvitation(dr);
        }

        public static async Task<List<CaseInvitation>> CaseInvitation(string EntryID, string CaseInvitationFK, string CreatedOn)
        {
            // Each argument must either equal Constants.NullValue after lowercasing or parse as
            // its type. Anything else throws Messages.InvalidInputParameter before any SQL is
            // built.
            if (EntryID.ToLower() != Constants.NullValue && (!Int32.TryParse(EntryID, out _))) throw new Exception(Messages.InvalidInputParameter);
            if (CaseInvitationFK.ToLower() != Constants.NullValue && (!Int32.TryParse(CaseInvitationFK, out _))) throw new Exception(Messages.InvalidInputParameter);
            if (CreatedOn.ToLower() != Constants.NullValue && (!DateTime.TryParse(CreatedOn, out _))) throw new Exception(Messages.InvalidInputParameter);

            // EntryID and CaseInvitationFK are placed unquoted as validated; only CreatedOn goes
            // through SingleQuotesExceptNull.
            SqlDataReader dr = await Utils.V("EXEC spGetCaseInvitation " + EntryID + ", " + CaseInvitationFK + ", " + Utils.SingleQuotesExceptNull(CreatedOn));

            return DTO.CaseInvitation(dr);
        }

        public static async Task<List<CaseInvitation>> CaseInvitation(string pColumns, int EntryID, int CaseInvitationFK)
        {
            // pColumns, EntryID and CaseInvitationFK are passed straight to ALL, which builds the
            // query text.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CaseInvitation.ALL(pColumns, EntryID, CaseInvitationFK));

            return DTO.CaseInvitation(dr);
        }

        public static async Task<List<CaseInvitation>> CaseInvitation(string pColumns, string pField, int pValue, int EntryID, int CaseInvitationFK)
        {
            // pField is checked with IsColumnName because it lands in the SQL as a column name;
            // pValue is appended after AND as invariant digits.
            if (!IsColumnName(pField)) throw new ArgumentException("Invalid column name.", nameof(pField));
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CaseInvitation.ALL(pColumns, EntryID, CaseInvitationFK) + " AND " + pField + "=" + pValue.ToString(CultureInfo.InvariantCulture));

            return DTO.CaseInvitation(dr);
        }

        public static async Task<List<CaseInvitation>> CaseInvitation(string pColumns, int EntryID, int CaseInvitationFK, string pWhere)
        {
            // pWhere is appended to the ALL text with nothing between them. It has to pass
            // IsFilterCondition and bring its own leading space and keyword.
            if (!IsFilterCondition(pWhere)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CaseInvitation.ALL(pColumns, EntryID, CaseInvitationFK) + pWhere);

            return DTO.CaseInvitation(dr);
        }

        #endregion

        #region CaseInvitationAttachment

        /// <summary>
        /// Inserts an attachment. updName collects bracketed column names, updValue the values,
        /// Filter the col=value pairs, and pk an "and" key on CaseInvitationFK and Filename. Each
        /// item starts with a separator that Substring removes before the call to Utils.I.
        /// </summary>
        public static async Task<List<CaseInvitationAttachment>>
        POSTCaseInvitationAttachment(CaseInvitationAttachment pCaseInvitationAttachment)
        {
            await BusinessLogic.ValidateBeforePost(pCaseInvitationAttachment, Utils.CrudAction.Create);

            string Filter, updName, updValue, pk, ColValue;
            Filter = updName = updValue = pk = ColValue = "";

            ColValue = Utils.valNull(pCaseInvitationAttachment.CaseInvitationFK.ToString(CultureInfo.InvariantCulture), true);
            pk = pk + " and CaseInvitationFK=" + ColValue;
            updName = updName + ", [CaseInvitationFK]";
            updValue = updValue + ", " + ColValue;
            Filter = Filter + ", CaseInvitationFK=" + ColValue;

            ColValue = Utils.valNull(pCaseInvitationAttachment.Filename);
            pk = pk + " and Filename=" + ColValue;
            updName = updName + ", [Filename]";
            updValue = updValue + ", " + ColValue;
            Filter = Filter + ", Filename=" + ColValue;

            // FileSize and every column after it stay out of pk, so only the invitation and the
            // file name form the key.
            ColValue = Utils.valNull(pCaseInvitationAttachment.FileSize.ToString(), true);
            updName = updName + ", [FileSize]";
            updValue = updValue + ", " + ColValue;
            Filter = Filter + ", FileSize=" + ColValue;

            ColValue = Utils.valNull(pCaseInvitationAttachment.MimeType);
            updName = updName + ", [MimeType]";
            updValue = updValue + ", " + ColValue;
            Filter = Filter + ", MimeType=" + ColValue;

            ColValue = Utils.valNull(pCaseInvitationAttachment.Notes);
            updName = updName + ", [Notes]";
            updValue = updValue + ", " + ColValue;
            Filter = Filter + ", Notes=" + ColValue;

            ColValue = Utils.valNull(pCaseInvitationAttachment.AttachmentType.ToString(), true);
            updName = updName + ", [AttachmentType]";
            updValue = updValue + ", " + ColValue;
            Filter = Filter + ", AttachmentType=" + ColValue;

            ColValue = Utils.valNull(pCaseInvitationAttachment.CreatedBy.ToString(), true);
            updName = updName + ", [CreatedBy]";
            updValue = updValue + ", " + ColValue;
            Filter = Filter + ", CreatedBy=" + ColValue;

            ColValue = Utils.valNull(Utils.ToDateString(pCaseInvitationAttachment.CreatedOn));
            updName = updName + ", [CreatedOn]";
            updValue = updValue + ", " + ColValue;
            Filter = Filter + ", CreatedOn=" + ColValue;

            // UpdatedBy and UpdatedOn start as Constants.NullValue and IsDeleted as
            // Constants.FalseString, whatever the object holds.
            ColValue = Constants.NullValue;
            updName = updName + ", [UpdatedBy]";
            updValue = updValue + ", " + ColValue;
            Filter = Filter + ", UpdatedBy=" + ColValue;

            ColValue = Constants.NullValue;
            updName = updName + ", [UpdatedOn]";
            updValue = updValue + ", " + ColValue;
            Filter = Filter + ", UpdatedOn=" + ColValue;

            ColValue = Constants.FalseString;
            updName = updName + ", [IsDeleted]";
            updValue = updValue + ", " + ColValue;
            Filter = Filter + ", IsDeleted=" + ColValue;

            // Substring(5) strips the leading " and " of pk, so " and CaseInvitationFK=4 and
            // Filename=..." becomes "CaseInvitationFK=4 and Filename=...". Any "NULL," in the key
            // is replaced by Constants.NullValue.
            SqlDataReader dr = await Utils.I("CaseInvitationAttachment", updName.Substring(2), updValue.Substring(2), Filter.Substring(2), pk.Substring(5).Replace("NULL,", Constants.NullValue));

            return DTO.CaseInvitationAttachment(dr);
        }

        /// <summary>
        /// Edits an attachment by writing only the columns that changed, keyed by EntryID.
        /// </summary>
        public static async Task<List<CaseInvitationAttachment>>
        PUTCaseInvitationAttachment(CaseInvitationAttachment pCaseInvitationAttachment)
        {
            await BusinessLogic.ValidateBeforePost(pCaseInvitationAttachment, Utils.CrudAction.Edit);

            string updString, ColValue, pk, oldColValue;

            updString = ColValue = pk = oldColValue = "";

            // Post throws when the stored row is missing, its SysRowVersion differs, or the editor
            // lacks rights. pOld is the stored row used for the comparisons below.
            CaseInvitationAttachment pOld = await Post(pCaseInvitationAttachment);

            ColValue = Utils.valNull(pCaseInvitationAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            pk = pk + " and EntryID=" + ColValue;

            // Both sides of each pair are formatted the same way, so equal values compare equal as
            // text. A difference appends ", col=value" to updString.
            ColValue = Utils.valNull(pCaseInvitationAttachment.CaseInvitationFK.ToString(CultureInfo.InvariantCulture), true);
            oldColValue = Utils.valNull(pOld.CaseInvitationFK.ToString(CultureInfo.InvariantCulture), true);
            if (ColValue != oldColValue) updString = updString + ", CaseInvitationFK=" + ColValue;

            ColValue = Utils.valNull(pCaseInvitationAttachment.Filename);
            oldColValue = Utils.valNull(pOld.Filename);
            if (ColValue != oldColValue) updString = updString + ", Filename=" + ColValue;

            ColValue = Utils.valNull(pCaseInvitationAttachment.FileSize.ToString(), true);
            oldColValue = Utils.valNull(pOld.FileSize.ToString(), true);
            if (ColValue != oldColValue) updString = updString + ", FileSize=" + ColValue;

            ColValue = Utils.valNull(pCaseInvitationAttachment.MimeType);
            oldColValue = Utils.valNull(pOld.MimeType);
            if (ColValue != oldColValue) updString = updString + ", MimeType=" + ColValue;

            ColValue = Utils.valNull(pCaseInvitationAttachment.Notes);
            oldColValue = Utils.valNull(pOld.Notes);
            if (ColValue != oldColValue) updString = updString + ", Notes=" + ColValue;

            ColValue = Utils.valNull(pCaseInvitationAttachment.AttachmentType.ToString(), true);
            oldColValue = Utils.valNull(pOld.AttachmentType.ToString(), true);
            if (ColValue != oldColValue) updString = updString + ", AttachmentType=" + ColValue;

            // CreatedBy and CreatedOn are not compared, so this path never changes them.
            ColValue = Utils.valNull(pCaseInvitationAttachment.UpdatedBy.ToString(), true);
            oldColValue = Utils.valNull(pOld.UpdatedBy.ToString(), true);
            if (ColValue != oldColValue) updString = updString + ", UpdatedBy=" + ColValue;

            ColValue = Utils.valNull(Utils.ToDateString(pCaseInvitationAttachment.UpdatedOn));
            oldColValue = Utils.valNull(Utils.ToDateString(pOld.UpdatedOn));
            if (ColValue != oldColValue) updString = updString + ", UpdatedOn=" + ColValue;

            ColValue = Utils.valNull(pCaseInvitationAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldColValue = Utils.valNull(pOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (ColValue != oldColValue) updString = updString + ", IsDeleted=" + ColValue;

            // With no changed columns, the method returns null rather than an empty list and sends
            // no SQL.
            if (updString == "")
                return null; // no updates then

            SqlDataReader dr = await Utils.K("CaseInvitationAttachment", updString.Substring(2), pk.Substring(5).Replace("NULL,", Constants.NullValue));

            return DTO.CaseInvitationAttachment(dr);
        }

        /// <summary>
        /// Deletes by EntryID after validation for the Delete action.
        /// </summary>
        public static async Task<int>
        DELETECaseInvitationAttachment(CaseInvitationAttachment pCaseInvitationAttachment)
        {
            await BusinessLogic.ValidateBeforePost(pCaseInvitationAttachment, Utils.CrudAction.Delete);

            string pk, ColValue;

            pk = ColValue = "";
            // Post is awaited for its checks; if it throws, no delete is sent.
            CaseInvitationAttachment pOld = await Post(pCaseInvitationAttachment);

            ColValue = pCaseInvitationAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(ColValue)) ColValue = Constants.NullValue;
            pk = pk + " and EntryID=" + ColValue;

            // The int from Utils.M is returned as is.
            return await Utils.M("CaseInvitationAttachment", pk.Substring(5).Replace("NULL,", Constants.NullValue));
        }

        #endregion
    }
}
