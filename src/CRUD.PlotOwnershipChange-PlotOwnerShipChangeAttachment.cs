/*
 * Reads plot ownership changes, and creates, updates and deletes plot ownership change
 * attachments. Each read assembles a query string for Utils.V and maps the reader with
 * DTO.PlotOwnershipChange, checking any caller-supplied part first with IsFilterCondition,
 * IsColumnName or typed parsing. The attachment writes await BusinessLogic.ValidateBeforePost with
 * the matching CrudAction. PUT and DELETE then await ChangePlotOwnerShipChangeAttachment before
 * building any change string, so an exception there stops the write. Every method wraps its main
 * work in a catch that rethrows the same exception unchanged.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region QUERY [GET DATA]
        /// <summary>
        /// Ambil data berdasarkan parameter
        /// </summary>
        /// <param name="PageNumber">Nomor Halaman</param>
        /// <param name="RowOfPage">Jumlah Baris Per Halaman</param>
        public async static Task<List<PlotOwnershipChange>> PlotOwnershipChange(string FilterText, int PageNumber, int RowOfPage)
        {
            // Returns one page of plot ownership changes for FilterText, with the page number and
            // rows per page passed to ALL.
            try
            {
                SqlDataReader dr = await Utils.V(Models.PlotOwnershipChange.ALL(FilterText, PageNumber, RowOfPage));
                return DTO.PlotOwnershipChange(dr);
            }
            catch (Exception)
            {
                // throw; rethrows the caught exception with its original stack trace, so callers
                // see the same failure they would see without the try block.
                throw;
            }
        }
        /// <summary>
        /// Ambil data berdasarkan parameter dengan tambahan kondisi
        /// </summary>
        /// <param name="PageNumber">Nomor Halaman</param>
        /// <param name="RowOfPage">Jumlah Baris Per Halaman</param>
        /// <param name="SqlWhere">Kondisi tambahan</param>
        public async static Task<List<PlotOwnershipChange>> PlotOwnershipChange(string FilterText, int PageNumber, int RowOfPage, string SqlWhere)
        {
            // SqlWhere is appended to the ALL query as given, so IsFilterCondition must accept it.
            // The check runs before the try block, and its exception propagates directly.
            if (!IsFilterCondition(SqlWhere)) throw new Exception("Invalid filter");
            try
            {
                SqlDataReader dr = await Utils.V(Models.PlotOwnershipChange.ALL(FilterText, PageNumber, RowOfPage) + SqlWhere);
                return DTO.PlotOwnershipChange(dr);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Ambil semua Data
        /// </summary>
        public async static Task<List<PlotOwnershipChange>> PlotOwnershipChange()
        {
            // Returns the first page with no filter text, using Utils.PageNumberDefault and
            // Utils.PageSizeDefault.
            try
            {
                SqlDataReader dr = await Utils.V(Models.PlotOwnershipChange.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                return DTO.PlotOwnershipChange(dr);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region FILTER
        /// <summary>
        /// Ambil data 
        /// </summary>
        /// <param name="EntryIDString">EntryID</param>
        /// <param name="CreatedOnString">CreatedOn: Waktu pembuatan data pertama kali</param>
        /// <param name="CreatedByString">CreatedBy: ID pembuat data pertama kali</param>
        /// <param name="UpdatedOnString">UpdatedOn: Waktu perubahan data</param>
        public async static Task<List<PlotOwnershipChange>> PlotOwnershipChange(string EntryIDString, string CreatedOnString, string CreatedByString, string UpdatedOnString)
        {
            // Every argument must lower-case to the exempt value OTWB.B(1525) or parse as its
            // type. EntryIDString and CreatedByString must parse as integers, and CreatedOnString
            // and UpdatedOnString as dates in the current culture. The parsed values in TPI and
            // TPD are discarded; only the original texts go into the query. A null argument throws
            // at ToLower.
            try
            {
                int TPI; DateTime TPD;
                if (EntryIDString.ToLower() != OTWB.B(1525) && !int.TryParse(EntryIDString, out TPI)) throw new Exception(OTWB.B(2008696));
                if (CreatedOnString.ToLower() != OTWB.B(1525) && !DateTime.TryParse(CreatedOnString, out TPD)) throw new Exception(OTWB.B(1902680));
                if (CreatedByString.ToLower() != OTWB.B(1525) && !int.TryParse(CreatedByString, out TPI)) throw new Exception(OTWB.B(1973566));
                if (UpdatedOnString.ToLower() != OTWB.B(1525) && !DateTime.TryParse(UpdatedOnString, out TPD)) throw new Exception(OTWB.B(2008769));
                // The four checked texts are joined with fixed fragments in the order EntryID,
                // CreatedOn, CreatedBy, UpdatedOn.
                SqlDataReader dr = await Utils.V(OTWB.B(2008862) + EntryIDString + OTWB.B(1902301) + CreatedOnString
                                                                + OTWB.B(1973113) + CreatedByString
                                                                + OTWB.B(2008275) + UpdatedOnString);
                return DTO.PlotOwnershipChange(dr);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region DETAIL
        /// <summary>
        /// Ambil data berdasarkan EntryID
        /// </summary>
        public async static Task<List<PlotOwnershipChange>> DETAIL(int EntryID)
        {
            try
            {
                // Appends the invariant-culture EntryID to a fixed fragment; the result is still a
                // list and is returned as mapped.
                SqlDataReader dr = await Utils.V(OTWB.B(2008571) + EntryID.ToString(CultureInfo.InvariantCulture));
                return DTO.PlotOwnershipChange(dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Ambil data berdasarkan kolom dan nilai [data bisa lebih dari satu]
        /// </summary>
        /// <param name="ColumnName">Nama kolom</param>
        /// <param name="Value">Nilai kolom</param>
        /// <param name="PageNumber">Nomor Halaman</param>
        /// <param name="RowOfPage">Jumlah Baris Per Halaman</param>
        public async static Task<List<PlotOwnershipChange>> DETAIL_BY(string FilterText, string ColumnName, int Value, int PageNumber, int RowOfPage)
        {
            // ColumnName is spliced between two fixed fragments after the paged ALL query for
            // FilterText, so IsColumnName must accept it; Value follows, formatted with the
            // invariant culture.
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            try
            {
                SqlDataReader dr = await Utils.V(Models.PlotOwnershipChange.ALL(FilterText, PageNumber, RowOfPage) + OTWB.B(1493668) + ColumnName + OTWB.B(1493675) + Value.ToString(CultureInfo.InvariantCulture));
                return DTO.PlotOwnershipChange(dr);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region CREATE
        /// <summary>
        /// Simpan Data
        /// </summary>
        public async static Task<List<PlotOwnerShipChangeAttachment>> POST(PlotOwnerShipChangeAttachment Row)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(Row, Utils.CrudAction.Create);
                string sqlcolumn = "";
                string sqlwhere = "";
                string EntryID = "";
                string sqlvalue = "";
                string sqlupdate = "";
                // PlotOwnerShipChangeFK is formatted with the invariant culture; its sqlwhere
                // fragment is the one whose prefix Substring(5) later trims.
                EntryID = Utils.valNull(Row.PlotOwnerShipChangeFK.ToString(CultureInfo.InvariantCulture), true);
                sqlwhere = sqlwhere + OTWB.B(2008985) + EntryID;
                sqlvalue = sqlvalue + OTWB.B(2226) + EntryID;
                sqlcolumn += OTWB.B(2009044);
                sqlupdate = sqlupdate + OTWB.B(2009091) + EntryID;
                EntryID = Utils.valNull(Row.Filename);
                sqlwhere = sqlwhere + OTWB.B(1510186) + EntryID;
                sqlvalue = sqlvalue + OTWB.B(2226) + EntryID;
                sqlcolumn += OTWB.B(1510219);
                sqlupdate = sqlupdate + OTWB.B(1510240) + EntryID;
                EntryID = Utils.valNull(Row.FileSize.ToString(), true);
                sqlvalue = sqlvalue + OTWB.B(2226) + EntryID;
                sqlcolumn += OTWB.B(1510267);
                sqlupdate = sqlupdate + OTWB.B(1510288) + EntryID;
                EntryID = Utils.valNull(Row.MimeType);
                sqlvalue = sqlvalue + OTWB.B(2226) + EntryID;
                sqlcolumn += OTWB.B(1510315);
                sqlupdate = sqlupdate + OTWB.B(1510336) + EntryID;
                EntryID = Utils.valNull(Row.Notes);
                sqlvalue = sqlvalue + OTWB.B(2226) + EntryID;
                sqlcolumn += OTWB.B(1493949);
                sqlupdate = sqlupdate + OTWB.B(1493964) + EntryID;
                EntryID = Utils.valNull(Row.AttachmentType.ToString(), true);
                sqlvalue = sqlvalue + OTWB.B(2226) + EntryID;
                sqlcolumn += OTWB.B(1510363);
                sqlupdate = sqlupdate + OTWB.B(1510396) + EntryID;
                EntryID = Utils.valNull(Row.CreatedBy.ToString(), true);
                sqlvalue = sqlvalue + OTWB.B(2226) + EntryID;
                sqlcolumn += OTWB.B(1492285);
                sqlupdate = sqlupdate + OTWB.B(1492308) + EntryID;
                EntryID = Utils.valNull(Utils.ToDateString(Row.CreatedOn));
                sqlvalue = sqlvalue + OTWB.B(2226) + EntryID;
                sqlcolumn += OTWB.B(1492337);
                sqlupdate = sqlupdate + OTWB.B(1492360) + EntryID;
                // The last three columns take fixed values, with the assignment fragments PUT uses
                // for UpdatedBy, UpdatedOn and IsDeleted, so a new attachment never takes those
                // three from Row.
                EntryID = OTWB.B(1525);
                sqlvalue = sqlvalue + OTWB.B(2226) + EntryID;
                sqlcolumn += OTWB.B(1492389);
                sqlupdate = sqlupdate + OTWB.B(1492412) + EntryID;
                EntryID = OTWB.B(1525);
                sqlvalue = sqlvalue + OTWB.B(2226) + EntryID;
                sqlcolumn += OTWB.B(1492441);
                sqlupdate = sqlupdate + OTWB.B(1492464) + EntryID;
                EntryID = OTWB.B(1534);
                sqlvalue = sqlvalue + OTWB.B(2226) + EntryID;
                sqlcolumn += OTWB.B(1492493);
                sqlupdate = sqlupdate + OTWB.B(1492516) + EntryID;
                // Substring(2) trims the first fragment's leading characters in each list, and
                // Substring(5) trims a longer prefix from sqlwhere, which always starts with the
                // PlotOwnerShipChangeFK fragment.
                SqlDataReader dr = await Utils.I(OTWB.B(2009144), sqlcolumn.Substring(2), sqlvalue.Substring(2), sqlupdate.Substring(2), sqlwhere.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
                return DTO.PlotOwnerShipChangeAttachment(dr);
            }
            catch (Exception) { throw; }
        }
        #endregion CREATE

        #region UPDATE
        /// <summary>
        /// Perbaharui Data
        /// </summary>
        public async static Task<List<PlotOwnerShipChangeAttachment>> PUT(PlotOwnerShipChangeAttachment Row)
        {
            // Updates an attachment. r is the object ChangePlotOwnerShipChangeAttachment returns
            // for Row. Each column's formatted values from Row and r are compared, and where they
            // differ the assignment carries Row's value, the one held in Eksisting. CreatedBy and
            // CreatedOn are never compared.
            try
            {
                await BusinessLogic.ValidateBeforePost(Row, Utils.CrudAction.Edit);
                string sqlcolumn = "";
                string sqlwhere = "";
                string Eksisting = "", Baru = "";
                var r = await ChangePlotOwnerShipChangeAttachment(Row);
                // The key clause is built from Row.EntryID, not from r.
                string EntryID = Utils.valNull(Row.EntryID.ToString(CultureInfo.InvariantCulture), true);
                sqlwhere += OTWB.B(1492638) + EntryID;
                Eksisting = Utils.valNull(Row.PlotOwnerShipChangeFK.ToString(CultureInfo.InvariantCulture), true);
                Baru = Utils.valNull(r.PlotOwnerShipChangeFK.ToString(CultureInfo.InvariantCulture), true);
                if (Eksisting != Baru) sqlcolumn = sqlcolumn + OTWB.B(2009091) + Eksisting;
                Eksisting = Utils.valNull(Row.Filename);
                Baru = Utils.valNull(r.Filename);
                if (Eksisting != Baru) sqlcolumn = sqlcolumn + OTWB.B(1510240) + Eksisting;
                Eksisting = Utils.valNull(Row.FileSize.ToString(), true);
                Baru = Utils.valNull(r.FileSize.ToString(), true);
                if (Eksisting != Baru) sqlcolumn = sqlcolumn + OTWB.B(1510288) + Eksisting;
                Eksisting = Utils.valNull(Row.MimeType);
                Baru = Utils.valNull(r.MimeType);
                if (Eksisting != Baru) sqlcolumn = sqlcolumn + OTWB.B(1510336) + Eksisting;
                Eksisting = Utils.valNull(Row.Notes);
                Baru = Utils.valNull(r.Notes);
                if (Eksisting != Baru) sqlcolumn = sqlcolumn + OTWB.B(1493964) + Eksisting;
                Eksisting = Utils.valNull(Row.AttachmentType.ToString(), true);
                Baru = Utils.valNull(r.AttachmentType.ToString(), true);
                if (Eksisting != Baru) sqlcolumn = sqlcolumn + OTWB.B(1510396) + Eksisting;
                Eksisting = Utils.valNull(Row.UpdatedBy.ToString(), true);
                Baru = Utils.valNull(r.UpdatedBy.ToString(), true);
                if (Eksisting != Baru) sqlcolumn = sqlcolumn + OTWB.B(1492412) + Eksisting;
                Eksisting = Utils.valNull(Utils.ToDateString(Row.UpdatedOn));
                Baru = Utils.valNull(Utils.ToDateString(r.UpdatedOn));
                if (Eksisting != Baru) sqlcolumn = sqlcolumn + OTWB.B(1492464) + Eksisting;
                Eksisting = Utils.valNull(Row.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                Baru = Utils.valNull(r.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (Eksisting != Baru) sqlcolumn = sqlcolumn + OTWB.B(1492516) + Eksisting;
                // With no differing column nothing is sent to K and the method returns null; a Row
                // whose fields all format the same as r's yields null.
                if (sqlcolumn == "")
                    return null;
                // sqlcolumn.Substring(2) and sqlwhere.Substring(5) trim the first fragment's
                // prefix; sqlwhere always holds the EntryID fragment, so it is long enough.
                SqlDataReader dr = await Utils.K(OTWB.B(2009144), sqlcolumn.Substring(2), sqlwhere.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
                return DTO.PlotOwnerShipChangeAttachment(dr);
            }
            catch (Exception) { throw; }
        }
        #endregion UPDATE

        #region DELETE
        /// <summary>
        /// Hapus Data
        /// </summary>
        public async static Task<int> DELETE(PlotOwnerShipChangeAttachment Row)
        {
            // Runs ValidateBeforePost with the Delete action and
            // ChangePlotOwnerShipChangeAttachment before anything else, so an exception from
            // either stops the call to M. Only Row.EntryID is used in the clause, and M's integer
            // is returned.
            try
            {
                await BusinessLogic.ValidateBeforePost(Row, Utils.CrudAction.Delete);
                string SWHERE = "";
                string EntryIDString = "";
                var Pengguna = await ChangePlotOwnerShipChangeAttachment(Row);
                EntryIDString = Row.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(EntryIDString)) EntryIDString = OTWB.B(1525);
                SWHERE = SWHERE + OTWB.B(1492638) + EntryIDString;
                var i = await Utils.M(OTWB.B(2009144), SWHERE.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
                return i;
            }
            catch (Exception) { throw; }
        }
        #endregion DELETE
    }
}
