/*
 * Reads TaxClearance rows and writes TaxClearanceAttachment rows for the shared CRUD class. Reads
 * build query text for Utils.V, validate any caller text spliced into it, and map results with
 * DTO.TaxClearance. Detail(TaxClearance) adds the row-version and ownership checks that the
 * TaxClearance Edit and Delete rely on, loading through the parameterized TaxClearance(int).
 * Insert and Update run BusinessLogic.ValidateBeforePost first, then assemble column, value and
 * update lists for Utils.I or Utils.U.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using A;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region READ

        public static async Task<List<TaxClearance>> TaxClearance()
        {
            return DTO.TaxClearance(await Utils.V(Models.TaxClearance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<TaxClearance>> Detail(int EntryID)
        {
            // EntryID is an int, so the appended text is digits only, formatted with invariant
            // culture.
            return DTO.TaxClearance(await Utils.V(OTWB.B(1802825) + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<TaxClearance>> Detail(string EntityName, string PrimaryKey)
        {
            // Either argument may be the OTWB.B(1525) sentinel, compared case-insensitively.
            // Anything else must parse as Int32, since both are spliced in unquoted.
            if (EntityName.ToLower() != OTWB.B(1525) && !Int32.TryParse(EntityName, out int _))
            { throw new Exception(OTWB.B(1594571)); }
            if (PrimaryKey.ToLower() != OTWB.B(1525) && !Int32.TryParse(PrimaryKey, out int _))
            { throw new Exception(OTWB.B(1802936)); }
            return DTO.TaxClearance(await Utils.V(OTWB.B(1803019) + EntityName + OTWB.B(1802629) + PrimaryKey));
        }

        public static async Task<List<TaxClearance>> TaxClearance(string SortExpression, int PageNumber, int PageSize)
        {
            return DTO.TaxClearance(await Utils.V(Models.TaxClearance.ALL(SortExpression, PageNumber, PageSize)));
        }

        /// <summary>
        /// SearchPhrase must pass IsFilterCondition. It and SearchLimit are appended after the
        /// paged query, between the same two fragments the TaxAuthority sort overload wraps around
        /// its sort text and row count.
        /// </summary>
        public static async Task<List<TaxClearance>> Filter(string SortExpression, string SearchPhrase, int SearchLimit, int PageNumber, int PageSize)
        {
            if (!IsFilterCondition(SearchPhrase)) throw new Exception("Invalid filter");
            return DTO.TaxClearance(await Utils.V(Models.TaxClearance.ALL(SortExpression, PageNumber, PageSize) + OTWB.B(1493668) + SearchPhrase + OTWB.B(1493675) + SearchLimit.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Entitylist is appended raw after the paged query, so it is validated first.
        /// </summary>
        public static async Task<List<TaxClearance>> TaxClearance(string SortExpression, int PageNumber, int PageSize, string Entitylist)
        {
            if (!IsFilterCondition(Entitylist)) throw new Exception("Invalid filter");
            return DTO.TaxClearance(await Utils.V(Models.TaxClearance.ALL(SortExpression, PageNumber, PageSize) + Entitylist));
        }

        /// <summary>
        /// Returns the stored record for C.EntryID after the same gates as the other edit loaders:
        /// exactly one row and an equal SysRowVersion. When UpdatedBy and CreatedBy both exist and
        /// differ, the acting user also needs a Config match or a passing table check. The
        /// TaxClearance Edit and Delete depend on these throws to stop stale or foreign changes.
        /// </summary>
        public static async Task<TaxClearance> Detail(TaxClearance C)
        {
            List<TaxClearance> LO;
            TaxClearance O;
            // Resolves to TaxClearance(int) at the end of this class, which passes EntryID as a
            // SqlParameter.
            LO = await CRUD.TaxClearance(C.EntryID);
            if (LO == null || LO.Count != 1) { throw new Exception(OTWB.B(1492669)); }
            O = LO[0];
            if (O.SysRowVersion != C.SysRowVersion) { throw new Exception(OTWB.B(1492740)); }

            if (C.UpdatedBy.HasValue && O.CreatedBy.HasValue && O.CreatedBy.Value != C.UpdatedBy.Value)
            {

                List<Config> oCFG = await DTO.Config(OTWB.B(14533) + C.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // A Config match ends the checks and allows the change.
                if (oCFG != null && oCFG.Count > 0)
                { return O; }

                DataTable DTUSER = null;
                List<UserData> UserEntryRights = await DTO.UserData(
                    OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) +
                    OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) +
                    OTWB.B(393186) + O.CreatedBy.Value.ToString() +
                    OTWB.B(16452) + 1.ToString() +
                    OTWB.B(16477) + 1.ToString());

                // If the creator lookup finds no active, non-deleted user, the table check is
                // skipped and O is returned.
                if (UserEntryRights != null && UserEntryRights.Count > 0 && UserEntryRights[0].IsActive && !UserEntryRights[0].IsDeleted)
                {
                    DTUSER = await Utils.GetDTAsync(OTWB.B(1492892) + C.UpdatedBy.Value.ToString() + OTWB.B(2226) + O.CreatedBy.Value.ToString() + OTWB.B(1492969));
                    // A null table, no rows, or a first cell equal to the OTWB.B(1534) value all
                    // refuse the change.
                    if (DTUSER == null || DTUSER.Rows.Count == 0 || DTUSER.Rows[0][0].ToString() == OTWB.B(1534)) { throw new Exception(OTWB.B(1492988)); }
                    DTUSER = null;
                }
            }
            return O;
        }
        #endregion

        #region CREATE

        /// <summary>
        /// Builds psv (column fragments), pfv (values), pvv (update pairs) and ppk, a condition
        /// built only from TaxClearanceFK and Filename, then passes them to Utils.I for one table.
        /// FileData is not part of the insert.
        /// </summary>
        public static async Task<List<TaxClearanceAttachment>> Insert(TaxClearanceAttachment C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
            string psv, ppk, ppv, pfv, pvv;
            psv = ""; ppk = ""; ppv = ""; pfv = ""; pvv = "";

            ppv = Utils.valNull(C.TaxClearanceFK.ToString(CultureInfo.InvariantCulture), true);
            ppk = ppk + OTWB.B(1803161) + ppv; pfv = pfv + OTWB.B(2226) + ppv; psv += OTWB.B(1803206);
            pvv = pvv + OTWB.B(1803239) + ppv;

            ppv = Utils.valNull(C.Filename);
            ppk = ppk + OTWB.B(1510186) + ppv; pfv = pfv + OTWB.B(2226) + ppv; psv += OTWB.B(1510219);
            pvv = pvv + OTWB.B(1510240) + ppv;

            ppv = Utils.valNull(C.FileSize.ToString(), true);
            pfv = pfv + OTWB.B(2226) + ppv; psv += OTWB.B(1510267);
            pvv = pvv + OTWB.B(1510288) + ppv;

            ppv = Utils.valNull(C.MimeType);
            pfv = pfv + OTWB.B(2226) + ppv; psv += OTWB.B(1510315);
            pvv = pvv + OTWB.B(1510336) + ppv;

            ppv = Utils.valNull(C.Notes);
            pfv = pfv + OTWB.B(2226) + ppv; psv += OTWB.B(1493949);
            pvv = pvv + OTWB.B(1493964) + ppv;

            ppv = Utils.valNull(C.AttachmentType.ToString(), true);
            pfv = pfv + OTWB.B(2226) + ppv; psv += OTWB.B(1510363);
            pvv = pvv + OTWB.B(1510396) + ppv;

            ppv = Utils.valNull(C.CreatedBy.ToString(), true);
            pfv = pfv + OTWB.B(2226) + ppv; psv += OTWB.B(1492285);
            pvv = pvv + OTWB.B(1492308) + ppv;

            ppv = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            pfv = pfv + OTWB.B(2226) + ppv; psv += OTWB.B(1492337);
            pvv = pvv + OTWB.B(1492360) + ppv;

            // The last three fields take fixed values, using the same fragments as the TaxCategory
            // Create, so a new attachment never takes these from C.
            ppv = OTWB.B(1525);
            pfv = pfv + OTWB.B(2226) + ppv; psv += OTWB.B(1492389);
            pvv = pvv + OTWB.B(1492412) + ppv;

            ppv = OTWB.B(1525);
            pfv = pfv + OTWB.B(2226) + ppv; psv += OTWB.B(1492441);
            pvv = pvv + OTWB.B(1492464) + ppv;

            ppv = OTWB.B(1534);
            pfv = pfv + OTWB.B(2226) + ppv; psv += OTWB.B(1492493);
            pvv = pvv + OTWB.B(1492516) + ppv;

            // Substring(2) drops two characters from each list and Substring(5) drops five from
            // ppk. The first fragment of each must therefore begin with a prefix of that length.
            return DTO.TaxClearanceAttachment(await Utils.I(OTWB.B(1803278), psv.Substring(2), pfv.Substring(2), pvv.Substring(2), ppk.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }
        #endregion

        #region UPDATE

        /// <summary>
        /// Compares C against the record returned by ValidateChange and writes only the differing
        /// fields through Utils.U. When nothing differs, it returns a list holding the stored
        /// record O, not C.
        /// </summary>
        public static async Task<List<TaxClearanceAttachment>> Update(TaxClearanceAttachment C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Update);
            TaxClearanceAttachment O = await ValidateChange(C);
            string psv, pfv, pvv;
            psv = ""; pfv = ""; pvv = "";
            // The EntryID step runs first because the guard below tests the pvv it leaves; when
            // EntryID is unchanged, pvv is still empty.
            if (C.EntryID != O.EntryID) { pvv = Utils.valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true); pfv += OTWB.B(1492136) + pvv; psv += OTWB.B(1492153); pvv = OTWB.B(1492156) + pvv; }
            if (!pvv.EndsWith(OTWB.B(1492629)))
            {
                // pfv and psv are appended for each changed field, while pvv is reassigned in each
                // branch and replaced again by the timestamp step below.
                if (C.EntityName != O.EntityName) { pvv = Utils.valNull(C.EntityName); pfv += OTWB.B(1492635) + pvv; psv += OTWB.B(1492648); pvv = OTWB.B(1803264) + pvv; }
                if (C.PrimaryKey != O.PrimaryKey) { pvv = Utils.valNull(C.PrimaryKey, true); pfv += OTWB.B(1803315) + pvv; psv += OTWB.B(1803320); pvv = OTWB.B(1492675) + pvv; }
                if (C.TaxClearanceFK != O.TaxClearanceFK) { pvv = Utils.valNull(C.TaxClearanceFK.ToString(CultureInfo.InvariantCulture), true); pfv += OTWB.B(1492692) + pvv; psv += OTWB.B(1492709); pvv = OTWB.B(1492712) + pvv; }
                if (C.Filename != O.Filename) { pvv = Utils.valNull(C.Filename); pfv += OTWB.B(1492731) + pvv; psv += OTWB.B(1492744); pvv = OTWB.B(1510557) + pvv; }
                // FileData goes through Utils.FormatBytea between two fixed fragments and adds
                // nothing to pvv.
                if (C.FileData != O.FileData) { pfv += OTWB.B(1510562) + Utils.FormatBytea(C.FileData) + OTWB.B(1510579); psv += OTWB.B(1510582); }
                if (C.FileSize != O.FileSize) { pvv = Utils.valNull(C.FileSize.ToString(), true); pfv += OTWB.B(1492784) + pvv; psv += OTWB.B(1492801); pvv = OTWB.B(1493279) + pvv; }
                if (C.MimeType != O.MimeType) { pvv = Utils.valNull(C.MimeType); pfv += OTWB.B(1493302) + pvv; psv += OTWB.B(1493315); pvv = OTWB.B(1510664) + pvv; }
                if (C.Notes != O.Notes) { pvv = Utils.valNull(C.Notes); pfv += OTWB.B(1493341) + pvv; psv += OTWB.B(1493372); pvv = OTWB.B(1493892) + pvv; }
                if (C.AttachmentType != O.AttachmentType) { pvv = Utils.valNull(C.AttachmentType.ToString(), true); pfv += OTWB.B(1510691) + pvv; psv += OTWB.B(1510724); pvv = OTWB.B(1493921) + pvv; }
                if (C.CreatedBy != O.CreatedBy) { pvv = Utils.valNull(C.CreatedBy.ToString(), true); pfv += OTWB.B(1493942) + pvv; psv += OTWB.B(1493965); pvv = OTWB.B(1493990) + pvv; }
                if (C.CreatedOn != O.CreatedOn) { pvv = Utils.valNull(Utils.ToDateString(C.CreatedOn)); pfv += OTWB.B(1493996) + pvv; psv += OTWB.B(1494019); pvv = OTWB.B(1494044) + pvv; }
                // A changed UpdatedBy, UpdatedOn or IsDeleted writes a fixed value, not C's.
                if (C.UpdatedBy != O.UpdatedBy) { pvv = OTWB.B(1525); pfv += OTWB.B(1494056) + pvv; psv += OTWB.B(1494079); pvv = OTWB.B(1494104) + pvv; }
                if (C.UpdatedOn != O.UpdatedOn) { pvv = OTWB.B(1525); pfv += OTWB.B(1494116) + pvv; psv += OTWB.B(1494139); pvv = OTWB.B(1494164) + pvv; }
                if (C.IsDeleted != O.IsDeleted) { pvv = OTWB.B(1534); pfv += OTWB.B(1494176) + pvv; psv += OTWB.B(1494199); pvv = OTWB.B(1494224) + pvv; }
                // With at least one change, a current-time field is added. The statement is then
                // built from a template filled with O.EntryID, O.ConcurrencyFK and the current
                // time.
                if (!pfv.Equals(string.Empty))
                {
                    pvv = Utils.valNull(DateTime.Now.ToDateTimeString());
                    pfv += OTWB.B(1510770) + pvv; psv += OTWB.B(1510793); 
                    pvv = OTWB.B(1510800) + pvv;

                    string CRUDSQL = Utils.Replace(OTWB.B(1803367), OTWB.B(1494659), O.EntryID.ToString(CultureInfo.InvariantCulture), OTWB.B(1494683), O.ConcurrencyFK.ToString(CultureInfo.InvariantCulture), OTWB.B(1494100), DateTime.Now.ToDateTimeString());
                    // Each list loses two leading characters before the parts are joined onto the
                    // template.
                    return DTO.TaxClearanceAttachment(await Utils.U(CRUDSQL + psv.Substring(2) + pfv.Substring(2) + pvv.Substring(2)));
                }
            }
            return new List<TaxClearanceAttachment> { O };
        }

        #endregion

        /// <summary>
        /// Unlike the other readers, EntryID travels as a SqlParameter rather than as spliced text.
        /// </summary>
        public static async Task<List<TaxClearance>> TaxClearance(int EntryID)
        {
            return DTO.TaxClearance(await Utils.V("SELECT * FROM [dbo].[tbTaxClearance] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
