/*
 * Handles create, edit and delete for CacRegistrationAppnAttachmentType rows and several paged
 * reads of CacRegistrationAppnAttachment rows, all by composing SQL strings for the Utils helpers
 * and mapping readers through DTO. Edit and delete first reload the stored type row through
 * CacRegistrationAppnAttachmentTypeCU, which enforces the version and permission checks; edit
 * sends only the columns that changed. The read methods either use the ALL query as is or append a
 * filter, sort or search value after checking or stripping it.
 */
using System;
using System.Web.Mvc;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region "CRUD"

        public static async Task<List<CacRegistrationAppnAttachmentType>> CacRegistrationAppnAttachmentTypeCreate(CacRegistrationAppnAttachmentType m)
        {
            await BusinessLogic.ValidateBeforePost(m, CrudAction.Create);

            // S gathers only the name value, V2 the values, S2 the column names and W the "Column
            // = value" pairs. Each entry carries a leading ", " that Substring(2) removes at the
            // call.
            string S, W, V, S2, V2;

            S = ""; W = ""; V = ""; S2 = ""; V2 = "";

            V = valNull(m.CacRegistrationAppnAttachmentTypeName);
            S = S + ", " + V;
            V2 = V2 + ", " + V;
            S2 = S2 + ", CacRegistrationAppnAttachmentTypeName";
            W = W + ", CacRegistrationAppnAttachmentTypeName = " + V;

            // IsRequired and the later fields feed V2, S2 and W but not S, so S ends up holding
            // only the name value.
            V = valNull(m.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            V2 = V2 + ", " + V;
            S2 = S2 + ", IsRequired";
            W = W + ", IsRequired = " + V;

            V = valNull(m.CreatedBy.ToString(), true);
            V2 = V2 + ", " + V;
            S2 = S2 + ", CreatedBy";
            W = W + ", CreatedBy = " + V;

            V = valNull(ToDateString(m.CreatedOn));
            V2 = V2 + ", " + V;
            S2 = S2 + ", CreatedOn";
            W = W + ", CreatedOn = " + V;

            // UpdatedBy and UpdatedOn are inserted as NULL for every new row.
            V = "NULL";
            V2 = V2 + ", " + V;
            S2 = S2 + ", UpdatedBy";
            W = W + ", UpdatedBy = " + V;

            V = "NULL";
            V2 = V2 + ", " + V;
            S2 = S2 + ", UpdatedOn";
            W = W + ", UpdatedOn = " + V;

            V = "";
            V2 = V2 + ", " + V;
            S2 = S2 + ", IsDeleted";
            W = W + ", IsDeleted = " + V;

            // S, holding only the name value, becomes the final argument after Substring(2) drops
            // its leading ", ". Any ", '" left inside it is rewritten to ",@SingleQuote".
            SqlDataReader dr = await Utils.I("CacRegistrationAppnAttachmentType", S2.Substring(2), V2.Substring(2), W.Substring(2), S.Substring(2).Replace(", '", ",@SingleQuote"));

            return DTO.CacRegistrationAppnAttachmentType(dr);
        }

        public static async Task<List<CacRegistrationAppnAttachmentType>> E(CacRegistrationAppnAttachmentType m)
        {
            await BusinessLogic.ValidateBeforePost(m, CrudAction.Edit);

            string S, W, V, S1;

            S = ""; W = ""; V = ""; S1 = "";

            // CacRegistrationAppnAttachmentTypeCU throws on a missing row, a different
            // SysRowVersion or a refused permission check, so nothing reaches K in those cases.
            CacRegistrationAppnAttachmentType bm = await CacRegistrationAppnAttachmentTypeCU(m); //get original record

            V = valNull(m.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // W holds the row key "EntryID = n" and is passed as the condition. S collects only
            // the columns whose formatted value differs from the stored row.
            W = W + ", EntryID = " + V;

            V = valNull(m.CacRegistrationAppnAttachmentTypeName);
            S1 = valNull(bm.CacRegistrationAppnAttachmentTypeName);
            if (V != S1) S = S + ", CacRegistrationAppnAttachmentTypeName = " + V;


            V = valNull(m.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            S1 = valNull(bm.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (V != S1) S = S + ", IsRequired = " + V;

            V = valNull(m.UpdatedBy.ToString(), true);
            S1 = valNull(bm.UpdatedBy.ToString(), true);
            if (V != S1) S = S + ", UpdatedBy = " + V;

            V = valNull(ToDateString(m.UpdatedOn));
            S1 = valNull(ToDateString(bm.UpdatedOn));
            if (V != S1) S = S + ", UpdatedOn = " + V;

            V = valNull(m.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            S1 = valNull(bm.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (V != S1) S = S + ", IsDeleted = " + V;

            // Returns null, not an empty list, when no column changed.
            if (S == "") return null;

            SqlDataReader dr = await K("CacRegistrationAppnAttachmentType", S.Substring(2), W.Substring(2).Replace(", '", ",@SingleQuote"));

            return DTO.CacRegistrationAppnAttachmentType(dr);
        }

        public static async Task<int> CacRegistrationAppnAttachmentTypeDelete(CacRegistrationAppnAttachmentType m)
        {
            await BusinessLogic.ValidateBeforePost(m, CrudAction.Delete);

            string S, W;

            S = ""; W = "";

            // Reloads the stored record only for the checks that
            // CacRegistrationAppnAttachmentTypeCU performs; the result is not used afterwards.
            CacRegistrationAppnAttachmentType bm = await CacRegistrationAppnAttachmentTypeCU(m); //get original record

            W = m.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(W)) W = "NULL";
            // The condition sent to M is "EntryID = n" once Substring(2) drops the leading ", ".
            S = S + ", EntryID = " + W;

            int i = await M("CacRegistrationAppnAttachmentType", S.Substring(2).Replace(", '", ",@SingleQuote"));

            return i;

        }

        #endregion

        #region "ALL"

        /// <summary>
        /// Returns one page of attachments from the ALL query, with pID passed as its first
        /// argument.
        /// </summary>
        public static async Task<List<CacRegistrationAppnAttachment>> CacRegistrationAppnAttachment(string pID, int pStart, int pLength)
        {
            SqlDataReader dr = await V(global::ErpWeb.Services.Models.CacRegistrationAppnAttachment.ALL(pID, pStart, pLength));

            return DTO.CacRegistrationAppnAttachment(dr);
        }

        public static async Task<List<CacRegistrationAppnAttachment>> CacRegistrationAppnAttachment(string pID, int pStart, int pLength, string pQueryString)
        {
            // pQueryString is appended directly after the ALL query text, so IsFilterCondition
            // must accept it first or an exception is thrown.
            if (!IsFilterCondition(pQueryString)) throw new Exception("Invalid filter");
            SqlDataReader dr = await V(global::ErpWeb.Services.Models.CacRegistrationAppnAttachment.ALL(pID, pStart, pLength) + pQueryString);

            return DTO.CacRegistrationAppnAttachment(dr);
        }

        #endregion

        #region "PQM"

        public static async Task<List<CacRegistrationAppnAttachment>> PQM(string pID, string pName)
        {
            int loginID;

            // pID must be the word null in any case, or an integer. The parsed value is discarded
            // and pID itself is placed in the query. Both arguments must be non-null because
            // ToLower is called on them.
            if (pID.ToLower() != "null")
            {
                if (!int.TryParse(pID, out loginID))
                {
                    throw new Exception("LoginID should be an integer!");
                }
            }

            // Names longer than 250 characters are refused unless the value is the word null.
            if (pName.ToLower() != "null" && pName.Length > 250)
            {
                throw new Exception("Invalid Search! Search BY Login Name length should not be greater than 250 characters.");
            }

            // Example: pID "12" and pName "NULL" give "... WHERE EntryID = 12 AND REGISTRATIONNO
            // IS NULL". Any other name goes through SingleQuotesExceptNull and is compared with
            // "=".
            SqlDataReader dr = await V("SELECT *, CONCAT(Firstname, ' ',LastName) FullName FROM Erp_Models_CacRegistrationAppnAttachment WHERE EntryID = " + pID + " AND REGISTRATIONNO" + (pName.ToLower() == "null" ? " IS NULL" : " = " + SingleQuotesExceptNull(pName)));

            return DTO.CacRegistrationAppnAttachment(dr);
        }

        #endregion //PQM

        #region "RQM"

        public static async Task<List<CacRegistrationAppnAttachment>> RQM(string pName, string pSortOrder, int pSortIndex, int pStart, int pLength)
        {
            // Removes every non-word character from the sort order, so "desc " becomes "desc"; a
            // null sort order becomes an empty string.
            string sortOrder = Regex.Replace(pSortOrder ?? "", @"\W", "");

            // The cleaned sort order and the sort index are joined to the ALL text through empty
            // strings, so "desc" and 2 add "desc2".
            SqlDataReader dr = await V(global::ErpWeb.Services.Models.CacRegistrationAppnAttachment.ALL(pName, pStart, pLength) + "" + sortOrder + "" + pSortIndex.ToString(CultureInfo.InvariantCulture));

            return DTO.CacRegistrationAppnAttachment(dr);
        }

        #endregion
    }

}
