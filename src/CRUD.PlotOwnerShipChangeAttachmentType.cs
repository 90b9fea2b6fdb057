/*
 * Create, read, update and delete operations for attachment type rows on the partial CRUD class.
 * Add builds a BEGIN TRAN ... COMMIT insert text and stores the returned integer as the new
 * EntryID. Edit and Delete first validate the model and then call
 * VerifyPlotOwnerShipChangeAttachmentType, which reloads the row by EntryID, rejects a changed
 * SysRowVersion and applies the creator/updater checks. Edit writes only the columns whose valNull
 * form differs from the stored row, and returns null when nothing differs. The remaining methods
 * read lists through the model's ALL builder or fixed SELECT text and convert the SqlDataReader
 * with DTO.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Base CRUD methods



        #region Get


        /// <summary>
        /// Loads the rows whose EntryID matches; VerifyPlotOwnerShipChangeAttachmentType relies on
        /// this returning exactly one row.
        /// </summary>
        public static async Task<List<PlotOwnerShipChangeAttachmentType>> PlotOwnerShipChangeAttachmentType(int EntryID)
        {
            try
            {
                SqlDataReader dr = await Utils.V(DB.SelectSQL(" * ", " PlotOwnerShipChangeAttachmentType ", " EntryID = " + EntryID.ToString()));

                return DTO.PlotOwnerShipChangeAttachmentType(dr);
            }
            catch (Exception ex)
            {
                // Exceptions from the query or the mapping are rethrown to the caller unchanged in
                // type.
                throw ex;
            }
        }



        #endregion


        #region Add

        public static async Task<PlotOwnerShipChangeAttachmentType> Add(PlotOwnerShipChangeAttachmentType _PlotOwnerShipChangeAttachmentType)
        {
            try
            {
                // Validation with CrudAction.New must pass before the insert text is built.
                await BusinessLogic.ValidateBeforePost(_PlotOwnerShipChangeAttachmentType, Utils.CrudAction.New);

               
                // The creator is taken from UpdatedBy, so whoever submits the new row is recorded
                // as its creator.
                _PlotOwnerShipChangeAttachmentType.CreatedBy = _PlotOwnerShipChangeAttachmentType.UpdatedBy;

                // The values follow the column order EntryID, name, IsRequired, Code, CreatedBy,
                // CreatedOn, UpdatedBy, UpdatedOn, then a final '0'. Empty text becomes null,
                // quotes in the name and Code are doubled, and a null nullable field yields ""
                // from ToString and so inserts null.
                string sqlupd = $"BEGIN TRAN " + DB.InsertSQLWithIdentityReturn(
                                                  $" PlotOwnerShipChangeAttachmentType ",
                                                                  $" {(string.IsNullOrEmpty(((_PlotOwnerShipChangeAttachmentType.EntryID).ToString(System.Globalization.CultureInfo.InvariantCulture))) ? $"'1'" : $"'{((_PlotOwnerShipChangeAttachmentType.EntryID).ToString(System.Globalization.CultureInfo.InvariantCulture))}'")}, " +
                 $" {(string.IsNullOrEmpty(((_PlotOwnerShipChangeAttachmentType.PlotOwnerShipChangeAttachmentTypeName).ToString(System.Globalization.CultureInfo.InvariantCulture))) ? "null" : $"'{EscapeSqlLiteral((_PlotOwnerShipChangeAttachmentType.PlotOwnerShipChangeAttachmentTypeName).ToString(System.Globalization.CultureInfo.InvariantCulture))}'")}, " +
                 $" {(string.IsNullOrEmpty(((_PlotOwnerShipChangeAttachmentType.IsRequired).ToString(System.Globalization.CultureInfo.InvariantCulture))) ? $"'0'" : $"'{((_PlotOwnerShipChangeAttachmentType.IsRequired).ToString(System.Globalization.CultureInfo.InvariantCulture))}'")}, " +
                 $" {(string.IsNullOrEmpty(((_PlotOwnerShipChangeAttachmentType.Code).ToString(System.Globalization.CultureInfo.InvariantCulture))) ? "null" : $"'{EscapeSqlLiteral((_PlotOwnerShipChangeAttachmentType.Code).ToString(System.Globalization.CultureInfo.InvariantCulture))}'")}, " +
                 $" {(string.IsNullOrEmpty(((_PlotOwnerShipChangeAttachmentType.CreatedBy).ToString())) ? "null" : $"'{((_PlotOwnerShipChangeAttachmentType.CreatedBy).ToString())}'")}, " +
                 $" {(string.IsNullOrEmpty(((_PlotOwnerShipChangeAttachmentType.CreatedOn).ToString())) ? "null" : $"'{((_PlotOwnerShipChangeAttachmentType.CreatedOn).ToString())}'")}, " +
                 $" {(string.IsNullOrEmpty(((_PlotOwnerShipChangeAttachmentType.UpdatedBy).ToString())) ? "null" : $"'{((_PlotOwnerShipChangeAttachmentType.UpdatedBy).ToString())}'")}, " +
                 $" {(string.IsNullOrEmpty(((_PlotOwnerShipChangeAttachmentType.UpdatedOn).ToString())) ? "null" : $"'{((_PlotOwnerShipChangeAttachmentType.UpdatedOn).ToString())}'")}, " +
                 $"'0'") + " COMMIT";


                // The integer awaited from Utils.M is written back as EntryID, so the returned
                // model carries the id it was stored under.
                int newEntryID = await Utils.M(sqlupd);

                _PlotOwnerShipChangeAttachmentType.EntryID = newEntryID;

                return _PlotOwnerShipChangeAttachmentType;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region  Edit

        public static async Task<List<PlotOwnerShipChangeAttachmentType>> Edit(PlotOwnerShipChangeAttachmentType _PlotOwnerShipChangeAttachmentType)
        {
            // Validation with CrudAction.Edit runs before the stored row is loaded.
            await BusinessLogic.ValidateBeforePost(_PlotOwnerShipChangeAttachmentType, Utils.CrudAction.Edit);




            string str = "", EntryIDstr = "";


            // Verification throws on a missing row, a changed SysRowVersion or a failed ownership
            // check, so no update text is built in those cases.
            PlotOwnerShipChangeAttachmentType _PlotOwnerShipChangeAttachmentType2 = await VerifyPlotOwnerShipChangeAttachmentType(_PlotOwnerShipChangeAttachmentType);



            // The key condition is kept apart from the SET list and later stripped of its leading
            // " and ".
            var EntryIDstr1 = Utils.valNull((_PlotOwnerShipChangeAttachmentType.EntryID).ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            EntryIDstr = EntryIDstr + " and EntryID=" + EntryIDstr1;

            var PlotOwnerShipChangeAttachmentTypeName1 = Utils.valNull(_PlotOwnerShipChangeAttachmentType.PlotOwnerShipChangeAttachmentTypeName);
            var PlotOwnerShipChangeAttachmentTypeName2 = Utils.valNull(_PlotOwnerShipChangeAttachmentType2.PlotOwnerShipChangeAttachmentTypeName);
            // Each column is compared in its valNull form, and only differing columns are appended
            // as " ,Col = value"; CreatedBy, CreatedOn and Code are never written here.
            if (PlotOwnerShipChangeAttachmentTypeName1 != PlotOwnerShipChangeAttachmentTypeName2)

                str = str + " ,PlotOwnerShipChangeAttachmentTypeName = " + PlotOwnerShipChangeAttachmentTypeName1;
            var IsRequired1 = Utils.valNull(_PlotOwnerShipChangeAttachmentType.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            var IsRequired2 = Utils.valNull(_PlotOwnerShipChangeAttachmentType2.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (IsRequired1 != IsRequired2)
                str = str + " ,IsRequired = " + IsRequired1;
            var UpdatedBy1 = Utils.valNull(_PlotOwnerShipChangeAttachmentType.UpdatedBy.ToString(), true);
            var UpdatedBy2 = Utils.valNull(_PlotOwnerShipChangeAttachmentType2.UpdatedBy.ToString(), true);
            if (UpdatedBy1 != UpdatedBy2)
                str = str + " ,UpdatedBy = " + UpdatedBy1;
            var UpdatedOn1 = Utils.valNull(Utils.ToDateString(_PlotOwnerShipChangeAttachmentType.UpdatedOn));
            var UpdatedOn2 = Utils.valNull(Utils.ToDateString(_PlotOwnerShipChangeAttachmentType2.UpdatedOn));
            if (UpdatedOn1 != UpdatedOn2)
                str = str + " ,UpdatedOn = " + UpdatedOn1;


            var IsDeleted1 = Utils.valNull(_PlotOwnerShipChangeAttachmentType.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            var IsDeleted2 = Utils.valNull(_PlotOwnerShipChangeAttachmentType2.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (IsDeleted1 != IsDeleted2)
                str = str + " ,IsDeleted = " + IsDeleted1;

            // A null return, rather than an empty list, signals that nothing differed and no
            // update was sent, so callers must check for null.
            if (str == "")
            {
                return null;
            }

            // Substring(2) drops the leading " ,", so a change to IsRequired alone sends
            // "IsRequired = " plus the new value. The key becomes "EntryID=..." after
            // Substring(5), with any '0' literal in it replaced by '1'.
            SqlDataReader dr = await Utils.K("PlotOwnerShipChangeAttachmentType", str.Substring(2), (EntryIDstr.Substring(5)).Replace("'0'", "'1'"));

            return DTO.PlotOwnerShipChangeAttachmentType(dr);
        }

        #endregion


        #region Delete

        public static async Task<int> Delete(PlotOwnerShipChangeAttachmentType _PlotOwnerShipChangeAttachmentType)
        {
            // The Delete validation runs first; verification then loads the row, so a stale
            // SysRowVersion stops the delete.
            await BusinessLogic.ValidateBeforePost(_PlotOwnerShipChangeAttachmentType, Utils.CrudAction.Delete);



            string str = "", EntryIDstr = "";

            var N = await VerifyPlotOwnerShipChangeAttachmentType(_PlotOwnerShipChangeAttachmentType);

            // An int always formats to a non-empty string, so the "0" fallback applies only if
            // this assignment is changed.
            EntryIDstr = _PlotOwnerShipChangeAttachmentType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(EntryIDstr))
                EntryIDstr = "0";
            str = str + " and EntryID=" + EntryIDstr;

            // For EntryID 5 the condition " and EntryID=5" becomes "EntryID=5"; the integer from
            // Utils.M is returned as the status.
            int status = await Utils.M("PlotOwnerShipChangeAttachmentType", (str.Substring(5)).Replace("'0'", "'1'"));

            return status;
        }


        #endregion


        /// <summary>
        /// Doubles each single quote for use inside a quoted SQL literal, for example a'b becomes
        /// a''b; a null value throws NullReferenceException.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value.Replace("'", "''");
        }

        #region Verify

        /// <summary>
        /// Follows the same sequence as ChangePlotOwnerShipChangeAttachment: exactly one stored
        /// row, a matching SysRowVersion, then the creator/updater checks. The query text and
        /// messages here are built from global::A.OTWB.B results, and the session defaults are "0".
        /// </summary>
        private static async Task<PlotOwnerShipChangeAttachmentType> VerifyPlotOwnerShipChangeAttachmentType(PlotOwnerShipChangeAttachmentType _PlotOwnerShipChangeAttachmentType)
        {
            List<PlotOwnerShipChangeAttachmentType> records = await PlotOwnerShipChangeAttachmentType(_PlotOwnerShipChangeAttachmentType.EntryID);

            if (records == null || records.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            PlotOwnerShipChangeAttachmentType existing = records[0];

            if (existing.SysRowVersion != _PlotOwnerShipChangeAttachmentType.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            // The checks apply only when the updater and creator ids are both present and differ.
            if (_PlotOwnerShipChangeAttachmentType.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != _PlotOwnerShipChangeAttachmentType.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + _PlotOwnerShipChangeAttachmentType.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));

                // A matching Config row returns the stored row at once and skips the creator
                // lookup.
                if (config != null && config.Count > 0)
                    return existing;

                List<UserData> creator = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, "0") + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, "0") + global::A.OTWB.B(393186) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());

                // The final check runs only for an active, non-deleted creator; otherwise the
                // stored row is returned.
                if (creator != null && creator.Count > 0 && creator[0].IsActive && !creator[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + _PlotOwnerShipChangeAttachmentType.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");

                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }

            return existing;
        }

        #endregion
        #endregion



        #region ALL

        /// <summary>
        /// Returns the first page at the default page number and size with no extra condition.
        /// </summary>
        public static async Task<List<PlotOwnerShipChangeAttachmentType>> PlotOwnerShipChangeAttachmentType()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PlotOwnerShipChangeAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.PlotOwnerShipChangeAttachmentType(dr);
        }



        #endregion


        #region ALLPaging

        /// <summary>
        /// firstResult and maxResults are passed in the page-number and page-size positions of ALL.
        /// </summary>
        public static async Task<List<PlotOwnerShipChangeAttachmentType>> ALLPaging(string Condition, int firstResult, int maxResults)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PlotOwnerShipChangeAttachmentType.ALL(Condition, firstResult, maxResults));


            return DTO.PlotOwnerShipChangeAttachmentType(dr);
        }

        #endregion


        #region ALLPagingwithOrder

        public static async Task<List<PlotOwnerShipChangeAttachmentType>> ALLPagingwithOrder(string Condition, string OrderBy, int OrderOption, int firstResult, int maxResults)
        {
            // OrderBy is appended after " order by ", so it must pass IsFilterCondition;
            // OrderOption follows it as an invariant-culture integer.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PlotOwnerShipChangeAttachmentType.ALL(Condition, firstResult, maxResults) + " order by " + OrderBy + global::A.OTWB.B(1493675) + OrderOption.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.PlotOwnerShipChangeAttachmentType(dr);

        }

        #endregion


        #region ALLPagingwithClause

        public static async Task<List<PlotOwnerShipChangeAttachmentType>> ALLPagingwithClause(string Condition, int firstResult, int maxResults, string Clause)
        {
            // Clause is appended directly after the ALL text and is accepted only if
            // IsFilterCondition approves it.
            if (!IsFilterCondition(Clause)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PlotOwnerShipChangeAttachmentType.ALL(Condition, firstResult, maxResults) + Clause);

            return DTO.PlotOwnerShipChangeAttachmentType(dr);
        }

        #endregion

        #region ALLOrder

        public static async Task<List<PlotOwnerShipChangeAttachmentType>> ALLOrder(string OrderBy)
        {
            // OrderBy may be at most 150 characters unless it is "0"; it is then quoted by
            // SingleQuotesExceptNull before being appended after order by.
            if (OrderBy.ToLower() != "0" && OrderBy.Length > 150)
                throw new Exception(global::A.OTWB.B(2010079));

            // Only rows with IsDeleted=0 are returned here.
            SqlDataReader dr = await Utils.V(@" select PlotOwnerShipChangeAttachmentType.* from PlotOwnerShipChangeAttachmentType  where IsDeleted=0 order by " + Utils.SingleQuotesExceptNull(OrderBy));

            return DTO.PlotOwnerShipChangeAttachmentType(dr);
        }
        #endregion


        #region GetByEntryID

        public static async Task<List<PlotOwnerShipChangeAttachmentType>> GetByEntryID(int EntryID)
        {
            // Matches on EntryID alone, so a soft-deleted row is still returned.
            SqlDataReader dr = await Utils.V(@" select PlotOwnerShipChangeAttachmentType.* from PlotOwnerShipChangeAttachmentType  where PlotOwnerShipChangeAttachmentType.EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.PlotOwnerShipChangeAttachmentType(dr);
        }


        #endregion
    }
}
