/*
 * Reads ProbateAssetsMovableItems rows through overloads that build SQL text and map the Utils.V
 * reader with DTO.ProbateAssetsMovableItems. It also inserts ProbateAssetsMovableItemsDistribution
 * rows. ProbateAssetsMovableItemsCheckBeforeUpdate takes the posted record and loads the stored
 * copy by EntryID. It compares SysRowVersion, then decides whether someone other than the creator
 * may edit, returning the stored row when the edit is allowed.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region ProbateAssetsMovableItems
        public async static Task<ProbateAssetsMovableItems> ProbateAssetsMovableItemsCheckBeforeUpdate(ProbateAssetsMovableItems V)
        {
            // Exactly one stored row must come back; zero or several both throw the not-found
            // message.
            List<ProbateAssetsMovableItems> Current = await ProbateAssetsMovableItems(V.EntryID);
            if (Current == null || Current.Count != 1)
            {
                throw new Exception("The record could not be found.");
            }

            ProbateAssetsMovableItems Stored = Current[0];
            // A SysRowVersion unlike the stored one means the row changed since the caller read
            // it, so the edit is refused.
            if (Stored.SysRowVersion != V.SysRowVersion)
            {
                throw new Exception("The record was changed by another user.");
            }

            // The ownership rules run only when editor and creator are both known and differ;
            // editing one's own row, or a row lacking either id, returns the stored row at once.
            if (V.UpdatedBy.HasValue && Stored.CreatedBy.HasValue && Stored.CreatedBy.Value != V.UpdatedBy.Value)
            {
                // An editor with an undeleted Config row whose AdminUserFK is that user may edit
                // anything.
                List<Config> Admins = await DTO.Config(" WHERE AdminUserFK = " + V.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                if (Admins != null && Admins.Count > 0)
                {
                    return Stored;
                }

                // The creator is looked up with the current session's user and session id, falling
                // back to "undefined"; with no active, undeleted match the edit is allowed.
                List<UserData> Creator = await DTO.UserData(" WHERE SessionUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "undefined") + " AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "undefined") + "' AND EntryID = " + Stored.CreatedBy.Value.ToString() + " AND FormNumber = " + 1.ToString() + " AND ID = " + 1.ToString());
                if (Creator != null && Creator.Count > 0 && Creator[0].IsActive && !Creator[0].IsDeleted)
                {
                    DataTable Rights = await Utils.GetDTAsync("SELECT dbo.IsEditBlocked(" + V.UpdatedBy.Value.ToString() + ", " + Stored.CreatedBy.Value.ToString() + ")", false, "", "");
                    // For an active creator dbo.IsEditBlocked decides: an empty result or a first
                    // cell of "1" blocks. Editor 7, creator 3, no admin row and a result of 0
                    // return the stored row.
                    if (Rights == null || Rights.Rows.Count == 0 || Rights.Rows[0][0].ToString() == "1")
                    {
                        throw new Exception("You may not change a record created by another active user.");
                    }
                }
            }

            return Stored;
        }
        public async static Task<List<ProbateAssetsMovableItems>> ProbateAssetsMovableItems()
        {
            SqlDataReader R = await Utils.V(ErpWeb.Services.Models.ProbateAssetsMovableItems.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ProbateAssetsMovableItems(R);
        }
        public async static Task<List<ProbateAssetsMovableItems>> ProbateAssetsMovableItems(int Find)
        {
            // Find is written in the invariant culture right after the _ProbateAssetsMovableItems
            // text.
            SqlDataReader R = await Utils.V(_ProbateAssetsMovableItems + Find.ToString(CultureInfo.InvariantCulture));
            return DTO.ProbateAssetsMovableItems(R);
        }
        public async static Task<List<ProbateAssetsMovableItems>> ProbateAssetsMovableItems(String Find, String Code)
        {
            String WC = "";
            // "undefined" in any letter case skips the checks; otherwise Find must parse as an
            // Int32 and Code be at most 250 characters.
            if (Find.ToLower() != "undefined")
            {
                if (Int32.TryParse(Find, out Int32 FindAsInt32) == false)
                {
                    throw new Exception("Find must be a number.");
                }
            }

            if (Code.ToLower() != "undefined")
            {
                if (Code.Length > 250)
                {
                    throw new Exception("Code must not be longer than 250 characters.");
                }
            }

            // Find "5" gives "    Find = 5", an undefined Find gives "    1 = 1"; the Code test
            // from SingleQuotesExceptNull is added in every case, followed by " ORDER BY  Code".
            WC += Find.ToLower() != "undefined" ? "    Find = " + Find : "    1 = 1";
            WC += " AND Code = " + Utils.SingleQuotesExceptNull(Code);
            SqlDataReader R = await Utils.V(_ProbateAssetsMovableItems + WC + " ORDER BY  Code");

            return DTO.ProbateAssetsMovableItems(R);
        }
        public async static Task<List<ProbateAssetsMovableItems>> ProbateAssetsMovableItemsUNI(String Find, Int32 FormNumber, Int32 ID)
        {
            // FormNumber and ID fill the two ALL slots that the parameterless overload fills with
            // the default page number and size.
            SqlDataReader R = await Utils.V(ErpWeb.Services.Models.ProbateAssetsMovableItems.ALL(Find, FormNumber, ID));
            return DTO.ProbateAssetsMovableItems(R);
        }
        public async static Task<List<ProbateAssetsMovableItems>> ProbateAssetsMovableItemsUNI(String Find, String Lang, Int32 ParentID, Int32 FormNumber, Int32 ID)
        {
            // The added tests start with AND, so they extend the condition ending the ALL text;
            // ParentID is matched against ProbateAssetsMovableItemsFK.
            SqlDataReader R = await Utils.V(ErpWeb.Services.Models.ProbateAssetsMovableItems.ALL(Find, FormNumber, ID) + " AND LangFK = " + Utils.SingleQuotesExceptNull(Lang) + " AND ProbateAssetsMovableItemsFK = " + ParentID.ToString(CultureInfo.InvariantCulture));
            return DTO.ProbateAssetsMovableItems(R);
        }
        public async static Task<List<ProbateAssetsMovableItems>> ProbateAssetsMovableItemsLAN(String Find, Int32 FormNumber, Int32 ID, String WhereClause)
        {
            // WhereClause is appended raw once IsFilterCondition accepts it; a rejected clause
            // throws before any SQL is built.
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            SqlDataReader R = await Utils.V(ErpWeb.Services.Models.ProbateAssetsMovableItems.ALL(Find, FormNumber, ID) + WhereClause);
            return DTO.ProbateAssetsMovableItems(R);
        }

        #endregion ProbateAssetsMovableItems

        #region ProbateAssetsMovableItemsDistribution

        public async static Task<List<ErpWeb.Services.Models.ProbateAssetsMovableItemsDistribution>> ProbateAssetsMovableItemsDistribution(ErpWeb.Services.Models.ProbateAssetsMovableItemsDistribution V)
        {
            await BusinessLogic.ValidateBeforePost(V, Utils.CrudAction.Create);

            // colWC gathers " AND "-joined match tests, colV quoted column names, colB values,
            // colU name = value pairs; colF holds the current column's value.
            string colWC = ""; string colV = ""; string colB = ""; string colU = ""; string colF = "";

            colV += ", 'ProbateAssetsMovableItemsFK'"; colF = Utils.valNull(V.ProbateAssetsMovableItemsFK.ToString(CultureInfo.InvariantCulture), true); ; colWC = colWC + " AND ProbateAssetsMovableItemsFK = " + colF; colU = colU + ",ProbateAssetsMovableItemsFK = " + colF; colB = colB + ", " + colF;


            colV += ", 'ProbateRelativesFK'"; colF = Utils.valNull(V.ProbateRelativesFK.ToString(CultureInfo.InvariantCulture), true); ; colWC = colWC + " AND ProbateRelativesFK = " + colF; colU = colU + ",ProbateRelativesFK = " + colF; colB = colB + ", " + colF;


            // AmountDue and later columns stay out of colWC, so only the two foreign keys are
            // matched.
            colV += ", 'AmountDue'"; colF = Utils.valNull(V.AmountDue.ToString(CultureInfo.InvariantCulture), true); colU = colU + ",AmountDue = " + colF; colB = colB + ", " + colF;


            colF = Utils.valNull(V.CreatedBy.ToString(), true); colU = colU + ",CreatedBy = " + colF; colV += ", 'CreatedBy'"; colB = colB + ", " + colF;
            colF = Utils.valNull(Utils.ToDateString(V.CreatedOn)); colU = colU + ",CreatedOn = " + colF; colV += ", 'CreatedOn'"; colB = colB + ", " + colF;
            // IsActive and IsDeleted get 0 and IsEmbeded gets 1, whatever V holds.
            colF = "0"; colU = colU + ",IsActive = " + colF; colV += ", 'IsActive'"; colB = colB + ", " + colF;
            colF = "0"; colU = colU + ",IsDeleted = " + colF; colV += ", 'IsDeleted'"; colB = colB + ", " + colF;
            colF = "1"; colU = colU + ",IsEmbeded = " + colF; colV += ", 'IsEmbeded'"; colB = colB + ", " + colF;


            // Each Substring drops its list's own prefix: two characters for ", ", one for ",",
            // five for " AND ". With colF texts a and b for the keys, the condition becomes
            // "ProbateAssetsMovableItemsFK = a OR ProbateRelativesFK = b".
            SqlDataReader R = await Utils.I("ProbateAssetsMovableItemsDistribution", colV.Substring(2), colB.Substring(2), colU.Substring(1), colWC.Substring(5).Replace("AND", "OR"));
            return DTO.ProbateAssetsMovableItemsDistribution(R);
        }

        #endregion ProbateAssetsMovableItemsDistribution

    }
}
