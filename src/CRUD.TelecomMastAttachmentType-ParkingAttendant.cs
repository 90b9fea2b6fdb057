/*
 * Reads, deletes and reloads TelecomMastAttachmentType records, and creates and updates
 * ParkingAttendant records, inside the CRUD partial class. The reads build a query from Utils
 * constants or TelecomMastAttachmentType.ALL, await the string extension V on it, and pass the
 * SqlDataReader to DTO.TelecomMastAttachmentType. The private
 * TelecomMastAttachmentType(TelecomMastAttachmentType) overload reloads a row by EntryID and
 * applies the row version and cross-user checks. DELETE here and Edit in the attachment file both
 * call it before writing. POST and PUT validate first, then build parallel column and value
 * strings, trim their leading characters and hand them to Utils.I or Utils.K.
 */
using Microsoft.SqlServer.Server;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<TelecomMastAttachmentType>> TelecomMastAttachmentType(int EntryID)
        {
            // EntryID is formatted with the invariant culture and appended to Utils.QM. The
            // private overload below relies on this returning exactly one row for an existing ID.
            SqlDataReader dr = await (Utils.QM + EntryID.ToString(CultureInfo.InvariantCulture)).V();
            return DTO.TelecomMastAttachmentType(dr);
        }

        public static async Task<List<TelecomMastAttachmentType>> TelecomMastAttachmentType()
        {
            // Uses an empty filter with the Utils default page number and page size.
            SqlDataReader dr = await ErpWeb.Services.Models.TelecomMastAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault).V();
            return DTO.TelecomMastAttachmentType(dr);
        }

        public static async Task<List<TelecomMastAttachmentType>> TelecomMastAttachmentType(string MGCompanyRole)
        {
            // MGCompanyRole is refused only when its lower-cased form differs from Utils.N and it
            // exceeds 150 characters. A null argument throws at ToLower.
            if (MGCompanyRole.ToLower() != Utils.N && MGCompanyRole.Length > 150)
                throw new Exception(Utils.EIC);

            // The value goes through Utils.SingleQuotesExceptNull before it is appended to
            // Utils.QP.
            SqlDataReader dr = await (Utils.QP + Utils.SingleQuotesExceptNull(MGCompanyRole))
            .V();
            return DTO.TelecomMastAttachmentType(dr);
        }

        public static async Task<List<TelecomMastAttachmentType>> TelecomMastAttachmentType(string x, int PageNumber, int PageSize)
        {
            SqlDataReader dr = await (ErpWeb.Services.Models.TelecomMastAttachmentType.ALL(x, PageNumber, PageSize))
            .V();
            return DTO.TelecomMastAttachmentType(dr);
        }

        public static async Task<List<TelecomMastAttachmentType>> TelecomMastAttachmentType(string x, int PageNumber, int PageSize, string Condition)
        {
            // Condition is appended to ALL's output as given, with no check.
            SqlDataReader dr = await (ErpWeb.Services.Models.TelecomMastAttachmentType.ALL(x, PageNumber, PageSize)
            + Condition
            ).V();
            return DTO.TelecomMastAttachmentType(dr);
        }

        public static async Task<List<TelecomMastAttachmentType>> TelecomMastAttachmentType(string x, string UserEntryID, int MGCompanyRole
            , int PageNumber, int PageSize)
        {
            // Each single quote in UserEntryID is doubled before it is appended. A null
            // UserEntryID adds nothing, because the null-conditional yields null and string
            // concatenation treats null as empty.
            SqlDataReader dr = await (ErpWeb.Services.Models.TelecomMastAttachmentType.ALL(x, PageNumber, PageSize)
            + Utils.PS01 + UserEntryID?.Replace("'", "''") + Utils.PS02 + MGCompanyRole.ToString(CultureInfo.InvariantCulture)
            ).V();
            return DTO.TelecomMastAttachmentType(dr);
        }

        public static async Task<int> DELETE(TelecomMastAttachmentType _TelecomMastAttachmentType)
        {
            // Validation with the Delete action is awaited before the row is reloaded.
            await BusinessLogic.ValidateBeforePost(_TelecomMastAttachmentType, Utils.CrudAction.Delete);

            string sql = "";
            string info = "";

            // This reload guards the delete. It throws when the row is missing, duplicated or
            // stale, or fails the creator check, so Utils.M is never reached in those cases.
            TelecomMastAttachmentType c = await CRUD.TelecomMastAttachmentType(_TelecomMastAttachmentType);
            info = _TelecomMastAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(info))
                info = Utils.N;
            // Only the EntryID fragment is built. It loses its first five characters, and
            // Utils.UPD is replaced by Utils.DE, before Utils.M receives it with Utils.RTM; the
            // int from Utils.M is returned.
            sql = sql + Utils.DEI + info;

            return await Utils.M(Utils.RTM, sql.Substring(5).Replace(Utils.UPD, Utils.DE));
        }

        /// <summary>
        /// DELETE here and Edit in the attachment file both call this. It requires exactly one row
        /// for EntryID and an equal SysRowVersion. When the updater is not the creator, it runs the
        /// same Config, UserData and GetDTAsync sequence as GetOriginalRow.
        /// </summary>
        private static async Task<TelecomMastAttachmentType> TelecomMastAttachmentType(TelecomMastAttachmentType xse)
        {
            List<TelecomMastAttachmentType> a = await CRUD.TelecomMastAttachmentType(xse.EntryID);
            if (a == null || a.Count != 1)
                throw new Exception(Utils.GFD);

            TelecomMastAttachmentType x = a[0];
            if (x.SysRowVersion != xse.SysRowVersion)
                throw new Exception(Utils.ESRV);

            if (xse.UpdatedBy.HasValue && x.CreatedBy.HasValue && x.CreatedBy.Value != xse.UpdatedBy.Value)
            {
                // Any Config rows for the updater skip all creator checks.
                List<Config> Config = await DTO.Config(Utils.WFD + xse.UpdatedBy.Value.ToString() + Utils.WHE);
                if (Config == null || Config.Count == 0)
                {
                    List<UserData> c = await DTO.UserData(Utils.UL + Utils.GetSessionValue(Sessions.UserEntryID, Utils.N) + Utils.ASG + Utils.GetSessionValue(Sessions.SessionID, Utils.N) + Utils.WPE + x.CreatedBy.Value.ToString() + Utils.ENT + 1.ToString() + Utils.PSC + 1.ToString());
                    // A null or empty lookup leaves _UserData null, which skips the final query.
                    UserData _UserData = c != null && c.Count > 0 ? c[0] : null;

                    if (_UserData != null && _UserData.IsActive && !_UserData.IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(Utils.WFER + xse.UpdatedBy.Value.ToString() + Utils.DT02 + x.CreatedBy.Value.ToString() + Utils.WNE);
                        // Throws Utils.TOPR when the query returns nothing or its first cell
                        // equals Utils.S1; any other first value lets the row be returned.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == Utils.S1)
                        {
                            throw new Exception(Utils.TOPR);
                        }
                        dt = null;
                    }

                    Config = null;
                    c = null;
                }
            }
            return x;
        }

        public static async Task<List<ParkingAttendant>> POST(ParkingAttendant _ParkingAttendant)
        {
            // Validation with the Create action runs before any string is built.
            await BusinessLogic.ValidateBeforePost(_ParkingAttendant, Utils.CrudAction.Create);

            string sqlCols = "";
            string sqlColsins = "";
            string sqlValues = "";
            string sql = "";
            string info = "";

            // Each field block appends to several strings in the same order, so a new field must
            // be added to each of them at the same place. sqlColsins gets Utils.DT02 plus the
            // value, sqlCols a column fragment, and sqlValues a numbered PV prefix plus the value.
            // sql gets a prefix and value only for AttendantFK, ParkingLocationFK and TimeResumed.
            info = Utils.valNull(_ParkingAttendant.AttendantFK.ToString(CultureInfo.InvariantCulture), true);
            sql = sql + Utils.CO05 + info;
            sqlColsins = sqlColsins + Utils.DT02 + info;
            sqlCols += Utils.PA05;
            sqlValues = sqlValues + Utils.PV01 + info;

            info = Utils.valNull(_ParkingAttendant.ParkingLocationFK.ToString(CultureInfo.InvariantCulture), true);
            sql = sql + Utils.CR01 + info;
            sqlColsins = sqlColsins + Utils.DT02 + info;
            sqlCols += Utils.UNA;
            sqlValues = sqlValues + Utils.PV02 + info;

            // DateTime fields go through ToDateString before Utils.valNull, while numeric and user
            // fields pass true as the second argument.
            info = Utils.valNull(_ParkingAttendant.TimeResumed.ToDateString());
            sql = sql + Utils.CR02 + info;
            sqlColsins = sqlColsins + Utils.DT02 + info;
            sqlCols += Utils.UNU;
            sqlValues = sqlValues + Utils.PV03 + info;

            info = Utils.valNull(_ParkingAttendant.TimeClosed.ToDateString());
            sqlColsins = sqlColsins + Utils.DT02 + info;
            sqlCols += Utils.PE04;
            sqlValues = sqlValues + Utils.PV04 + info;

            info = Utils.valNull(_ParkingAttendant.CreatedBy.ToString(), true);
            sqlColsins = sqlColsins + Utils.DT02 + info;
            sqlCols += Utils.CO03;
            sqlValues = sqlValues + Utils.PV05 + info;

            info = Utils.valNull(_ParkingAttendant.CreatedOn.ToDateString());
            sqlColsins = sqlColsins + Utils.DT02 + info;
            sqlCols += Utils.TI01;
            sqlValues = sqlValues + Utils.PV06 + info;

            // The last three columns take fixed values (Utils.N twice, then Utils.S1), never input
            // values.
            info = Utils.N;
            sqlColsins = sqlColsins + Utils.DT02 + info;
            sqlCols += Utils.CO02;
            sqlValues = sqlValues + Utils.PV07 + info;

            info = Utils.N;
            sqlColsins = sqlColsins + Utils.DT02 + info;
            sqlCols += Utils.CO01;
            sqlValues = sqlValues + Utils.PV08 + info;

            info = Utils.S1;
            sqlColsins = sqlColsins + Utils.DT02 + info;
            sqlCols += Utils.DE01;
            sqlValues = sqlValues + Utils.PV09 + info;


            // sqlCols, sqlColsins and sqlValues each lose two leading characters. sql loses five
            // and has Utils.UPD replaced by Utils.DE, as in DELETE. Each Substring throws if its
            // string is shorter than the cut.
            SqlDataReader dr = await Utils.I(Utils.IPA, sqlCols.Substring(2), sqlColsins.Substring(2), sqlValues.Substring(2), sql.Substring(5).Replace(Utils.UPD, Utils.DE));
            return DTO.ParkingAttendant(dr);
        }

        public static async Task<List<ParkingAttendant>> PUT(ParkingAttendant _ParkingAttendant)
        {
            // PUT validates with the Update action, whereas the TelecomMastAttachmentType and
            // TerminationType edits use Edit.
            await BusinessLogic.ValidateBeforePost(_ParkingAttendant, Utils.CrudAction.Update);

            string sqlCols = "";
            string sqlParams = "";
            string sqlValues = "";
            string sql = "";
            string info = "";
            info = _ParkingAttendant.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(info))
                info = Utils.N;

            // EntryID goes only into sqlParams, which is cut by six characters and becomes the
            // last argument to Utils.K.
            sqlParams = sqlParams + Utils.PA01 + info; ;

            // PUT does not reload the stored row or compare values, unlike Edit. Every field is
            // appended to sqlValues behind Utils.NQ, so each call sends all columns and no
            // SysRowVersion check happens here.
            info = Utils.valNull(_ParkingAttendant.AttendantFK.ToString(CultureInfo.InvariantCulture), true);
            sql = sql + Utils.CO05 + info;
            sqlCols += Utils.PA05;
            sqlValues = sqlValues + Utils.NQ + info;

            info = Utils.valNull(_ParkingAttendant.ParkingLocationFK.ToString(CultureInfo.InvariantCulture), true);
            sql = sql + Utils.CR01 + info;
            sqlCols += Utils.UNA;
            sqlValues = sqlValues + Utils.NQ + info;

            info = Utils.valNull(_ParkingAttendant.TimeResumed.ToDateString());
            sql = sql + Utils.CR02 + info;
            sqlCols += Utils.UNU;
            sqlValues = sqlValues + Utils.NQ + info;

            info = Utils.valNull(_ParkingAttendant.TimeClosed.ToDateString());
            sql = sql + Utils.CR03 + info;
            sqlCols += Utils.PE04;
            sqlValues = sqlValues + Utils.NQ + info;

            info = Utils.valNull(_ParkingAttendant.CreatedBy.ToString(), true);
            sqlCols += Utils.CO03;
            sqlValues = sqlValues + Utils.NQ + info;

            info = Utils.valNull(_ParkingAttendant.CreatedOn.ToDateString());
            sqlCols += Utils.TI01;
            sqlValues = sqlValues + Utils.NQ + info;

            info = Utils.valNull(_ParkingAttendant.CreatedFrom.ToDateString());
            sqlCols += Utils.CO02;
            sqlValues = sqlValues + Utils.NQ + info;

            info = Utils.valNull(_ParkingAttendant.CreatedFrom.ToDateString());
            sqlCols += Utils.CO01;
            sqlValues = sqlValues + Utils.NQ + info;

            info = Utils.S1;
            sqlCols += Utils.DE01;
            sqlValues = sqlValues + Utils.NQ + info;

            // sqlValues is cut by five characters with Utils.UPD replaced by Utils.DE, sqlParams
            // is cut by six, and both are passed to Utils.K with Utils.UPA.
            SqlDataReader dr = await Utils.K(Utils.UPA, sqlValues.Substring(5).Replace(Utils.UPD, Utils.DE), sqlParams.Substring(6));
            return DTO.ParkingAttendant(dr);
        }
    }
}
