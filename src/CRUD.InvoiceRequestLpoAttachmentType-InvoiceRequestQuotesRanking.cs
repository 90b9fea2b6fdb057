/*
 * Loads, searches and checks InvoiceRequestLpoAttachmentType rows, and inserts
 * InvoiceRequestQuotesRanking rows. Edit writes nothing: it returns the stored type row after the
 * same chain of row, version and creator-rights checks used for attachments, written here with
 * literal query text. The read methods differ only in how they compose SQL around
 * Models.InvoiceRequestLpoAttachmentType.ALL or a stored procedure. Each one converts the reader
 * with DTO.InvoiceRequestLpoAttachmentType. The ranking Create builds the same four text lists as
 * the other Create methods, matching on the quote foreign key and the ranker.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region InvoiceRequestLpoAttachmentType CRUD
        #region EDIT
        /// <summary>
        /// Returns the stored row for cls.EntryID only if exactly one row exists and its
        /// SysRowVersion equals the caller's. When the updater differs from the creator, the
        /// Config, user and rights lookups must also allow it, in that order. Each failure throws
        /// an Arabic message.
        /// </summary>
        public async static Task<InvoiceRequestLpoAttachmentType>
        Edit(InvoiceRequestLpoAttachmentType cls)
        {
            List<InvoiceRequestLpoAttachmentType> cls2;
            InvoiceRequestLpoAttachmentType cls1;
            cls2 = await CRUD.InvoiceRequestLpoAttachmentType(cls.EntryID);
            if (cls2 == null || cls2.Count != 1)
                throw new Exception("إختر طلباً صحيحاً");

            cls1 = cls2[0];

            if (cls1.SysRowVersion != cls.SysRowVersion)
                throw new Exception("عدل بياناتك مدخل آخر");
            // The lookups run only when both ids are present and differ; an edit by the creator
            // skips them.
            if (cls.UpdatedBy.HasValue && cls1.CreatedBy.HasValue && cls1.CreatedBy.Value != cls.UpdatedBy.Value)
            {
                //1- الآن تحقق من أن اليوزر ضمن صلاحياته أن يرى هذا العنصر
                var ar = await DTO.Config("ViewMgmt" + cls.UpdatedBy.Value.ToString() + "!EmpMgmt0Read==1");
                // Any Config row returned for the updater grants access immediately, skipping the
                // user and rights lookups.
                if (ar != null && ar.Count > 0)
                    return cls1;

                // The session user id and session id fall back to "null" text. The session id goes
                // through SingleQuotesExceptNull while the user id is spliced as is, and the start
                // index and limit are both 1.
                var ud = await DTO.UserData("EXEC dbo.GetUserData @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                    ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                    ", @EntryID = " + cls1.CreatedBy.Value.ToString() +
                    ", @StartIndex = " + 1.ToString() +
                    ", @Limit = " + 1.ToString());
                // Only an active, non-deleted creator leads to the rights check; otherwise the row
                // is returned without it.
                if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
                {
                    // dbo.CanViewEmployee receives the updater first and the creator second. A
                    // null table, no rows, or a first cell of "0" denies access.
                    var dt = await Utils.GetDTAsync("SELECT dbo.CanViewEmployee(" + cls.UpdatedBy.Value.ToString() + ", " +
                        cls1.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("ليس لديك صلاحية على هذا العنصر");
                }
            }
            // The stored row is returned, not cls, so callers receive the database values.
            return cls1;
        }

        #endregion
        #endregion
        #region InvoiceRequestLpoAttachmentType CRUD
        #region ALL
        public async static Task<List<InvoiceRequestLpoAttachmentType>>
        InvoiceRequestLpoAttachmentType()
        {
            // First page of 25 rows with an empty search.
            var srd = (await Utils.V(Models.InvoiceRequestLpoAttachmentType.ALL(
               search: "", pageNo: 1, pageSize: 25)));
            return DTO.InvoiceRequestLpoAttachmentType(srd);
        }

        #endregion
        #region ByEntryID
        /// <summary>The row whose EntryID is given (Edit and the row checks).</summary>
        public async static Task<List<InvoiceRequestLpoAttachmentType>>
        InvoiceRequestLpoAttachmentType(int EntryID)
        {
            // EntryID is passed as a parameter, and the condition appended after _SelectSQL names
            // the column through dbo.tbInvoiceRequestLpoAttachmentType.
            var srd = (await Utils.V(new Models.InvoiceRequestLpoAttachmentType()._SelectSQL + " WHERE dbo.tbInvoiceRequestLpoAttachmentType.EntryID = @EntryID",
                new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return DTO.InvoiceRequestLpoAttachmentType(srd);
        }

        #endregion
        #region ALL
        public async static Task<List<InvoiceRequestLpoAttachmentType>>
        ALLParent(int InvoiceRequestLpoAttachmentTypeFK)
        {
            // The key is formatted with the invariant culture before being spliced in; 42, for
            // example, gives "EXEC dbo.DisplayLpoAttachmentType 42".
            var srd = (await Utils.V("EXEC dbo.DisplayLpoAttachmentType " +
                InvoiceRequestLpoAttachmentTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            return DTO.InvoiceRequestLpoAttachmentType(srd);
        }

        #endregion
        #region Search
        public async static Task<List<InvoiceRequestLpoAttachmentType>>
        InvoiceRequestLpoAttachmentType(string Search)
        {
            // Search may be "null" in any letter case; any other value longer than 150 characters
            // throws "Bad Request", and a null reference throws at ToLower.
            if (Search.ToLower() != "null" && Search.Length > 150)
                throw new Exception("Bad Request");
            var srd = (await Utils.V("EXEC GetInvoiceRequestLpoAttachmentType_BySearch @Search = " + Utils.SingleQuotesExceptNull(Search)));
            return (DTO.InvoiceRequestLpoAttachmentType(srd));
        }

        #endregion
        #region SearchAll

        public async static Task<List<InvoiceRequestLpoAttachmentType>>
        SearchAll(string SQL, int StartIndex = 1, int Limit = 25)
        {
            // SQL is passed to ALL as its search argument, with start 1 and limit 25 unless given.
            var srd = (await Utils.V(Models.InvoiceRequestLpoAttachmentType.ALL(
               search: SQL, pageNo: StartIndex, pageSize: Limit)));
            return DTO.InvoiceRequestLpoAttachmentType(srd);
        }

        #endregion
        #region SearchMore

        public async static Task<List<InvoiceRequestLpoAttachmentType>>
        More(string SQL, int StartIndex = 1, int Limit = 25, string SearchMore = "")
        {
            // SearchMore is appended after the ALL text only once IsFilterCondition accepts it.
            if (!IsFilterCondition(SearchMore)) throw new Exception("Invalid filter");
            var srd = (await Utils.V(Models.InvoiceRequestLpoAttachmentType.ALL(
               search: SQL, pageNo: StartIndex, pageSize: Limit) + SearchMore));
            return DTO.InvoiceRequestLpoAttachmentType(srd);
        }

        #endregion
        #region More2
        public async static Task<List<InvoiceRequestLpoAttachmentType>>
        More2(string SQL, string SearchMore, int ConfigFK, int StartIndex, int Limit)
        {
            // SearchMore is treated as empty when null, has its single quotes doubled, and is
            // wrapped in LIKE N'%...%'; O'Neil, for example, becomes LIKE N'%O''Neil%'. ConfigFK
            // is added as an invariant integer, and the appended text starts with AND directly
            // after the ALL output.
            var srd = (await Utils.V(Models.InvoiceRequestLpoAttachmentType.ALL(
                   search: SQL, pageNo: StartIndex, pageSize: Limit) +
                   @"AND ( t.InvoiceRequestLpoAttachmentTypeName LIKE N'%" + (SearchMore ?? "").Replace("'", "''") + @"%' ) " +
                   " AND t.ConfigFK = " + ConfigFK.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            return (DTO.InvoiceRequestLpoAttachmentType(srd));
        }

        #endregion
        #endregion
        #region InvoiceRequestQuotesRanking CRUD
        #region Create
        /// <summary>
        /// Builds the column list, value list, name = value list and an AND clause, in the same
        /// argument order as the other Create calls to Utils.I. IsDeleted and IsActive start as
        /// null and IsArchived as 0, whatever cls holds.
        /// </summary>
        public async static Task<List<InvoiceRequestQuotesRanking>> Create(InvoiceRequestQuotesRanking cls)
        {
            await BusinessLogic.ValidateBeforePost(cls, Utils.CrudAction.Create);
            string InvoiceRequestQuotesRankingInsertColumns = "", InvoiceRequestQuotesRankingInsertValues = "",
            InvoiceRequestQuotesRankingInsertExistsColumnsFilter = "",
            InvoiceRequestQuotesRankingInsertExistsValuesFilter = "",
            str = "";

            str = Utils.valNull(cls.InvoiceRequestQuotesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            InvoiceRequestQuotesRankingInsertColumns += ", InvoiceRequestQuotesFK";
            InvoiceRequestQuotesRankingInsertValues += ", " + str;
            InvoiceRequestQuotesRankingInsertExistsValuesFilter += ", InvoiceRequestQuotesFK = " + str;
            // InvoiceRequestQuotesFK and RankedBy are the only two fields added to the AND clause;
            // all others go only into the three comma lists.
            InvoiceRequestQuotesRankingInsertExistsColumnsFilter += " AND InvoiceRequestQuotesFK = " + str;


            InvoiceRequestQuotesRankingInsertColumns += ", PriceRank";
            str = Utils.valNull(cls.PriceRank.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            InvoiceRequestQuotesRankingInsertValues += ", " + str;
            InvoiceRequestQuotesRankingInsertExistsValuesFilter += ", PriceRank = " + str;


            InvoiceRequestQuotesRankingInsertColumns += ", QualityRank";
            str = Utils.valNull(cls.QualityRank.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            InvoiceRequestQuotesRankingInsertValues += ", " + str;
            InvoiceRequestQuotesRankingInsertExistsValuesFilter += ", QualityRank = " + str;


            InvoiceRequestQuotesRankingInsertColumns += ", RelationshipRank";
            str = Utils.valNull(cls.RelationshipRank.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            InvoiceRequestQuotesRankingInsertValues += ", " + str;
            InvoiceRequestQuotesRankingInsertExistsValuesFilter += ", RelationshipRank = " + str;


            InvoiceRequestQuotesRankingInsertColumns += ", OtherRank";
            // OtherRank uses the parameterless ToString, so its text follows the current culture,
            // unlike the ranks above it.
            str = Utils.valNull(cls.OtherRank.ToString(), true);
            InvoiceRequestQuotesRankingInsertValues += ", " + str;
            InvoiceRequestQuotesRankingInsertExistsValuesFilter += ", OtherRank = " + str;


            InvoiceRequestQuotesRankingInsertColumns += ", RankedBy";
            str = Utils.valNull(cls.RankedBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            InvoiceRequestQuotesRankingInsertValues += ", " + str;
            InvoiceRequestQuotesRankingInsertExistsValuesFilter += ", RankedBy = " + str;
            InvoiceRequestQuotesRankingInsertExistsColumnsFilter += " AND RankedBy = " + str;


            InvoiceRequestQuotesRankingInsertColumns += ", DateRanked";
            str = Utils.valNull(Utils.ToDateString(cls.DateRanked));
            InvoiceRequestQuotesRankingInsertValues += ", " + str;
            InvoiceRequestQuotesRankingInsertExistsValuesFilter += ", DateRanked = " + str;

            InvoiceRequestQuotesRankingInsertColumns += ", Notes";
            str = Utils.valNull(cls.Notes);
            InvoiceRequestQuotesRankingInsertValues += ", " + str;
            InvoiceRequestQuotesRankingInsertExistsValuesFilter += ", Notes = " + str;

            InvoiceRequestQuotesRankingInsertColumns += ", CreatedBy";
            str = Utils.valNull(cls.CreatedBy.ToString(), true);
            InvoiceRequestQuotesRankingInsertValues += ", " + str;
            InvoiceRequestQuotesRankingInsertExistsValuesFilter += ", CreatedBy = " + str;

            InvoiceRequestQuotesRankingInsertColumns += ", CreatedOn";
            str = Utils.valNull(Utils.ToDateString(cls.CreatedOn));
            InvoiceRequestQuotesRankingInsertValues += ", " + str;
            InvoiceRequestQuotesRankingInsertExistsValuesFilter += ", CreatedOn = " + str;

            InvoiceRequestQuotesRankingInsertColumns += ", IsDeleted";
            str = ("null");
            InvoiceRequestQuotesRankingInsertValues += ", " + str;
            InvoiceRequestQuotesRankingInsertExistsValuesFilter += ", IsDeleted = " + str;

            InvoiceRequestQuotesRankingInsertColumns += ", IsActive";
            str = ("null");
            InvoiceRequestQuotesRankingInsertValues += ", " + str;
            InvoiceRequestQuotesRankingInsertExistsValuesFilter += ", IsActive = " + str;

            InvoiceRequestQuotesRankingInsertColumns += ", IsArchived";
            str = ("0");
            InvoiceRequestQuotesRankingInsertValues += ", " + str;
            InvoiceRequestQuotesRankingInsertExistsValuesFilter += ", IsArchived = " + str;

            // Substring(2) strips the leading ", " from the comma lists and Substring(5) strips
            // the leading " AND " from the clause. Every single quote in that clause is then
            // doubled before the call.
            var srd = (await Utils.I("InvoiceRequestQuotesRanking", InvoiceRequestQuotesRankingInsertColumns.Substring(2),
                InvoiceRequestQuotesRankingInsertValues.Substring(2),
                InvoiceRequestQuotesRankingInsertExistsValuesFilter.Substring(2),
                InvoiceRequestQuotesRankingInsertExistsColumnsFilter.Substring(5).Replace(@"'", @"''")));

            return DTO.InvoiceRequestQuotesRanking(srd);
        }

        #endregion
        #endregion
    }
}
