/*
 * Reads, updates and deletes TaxAuditAttachment rows by building SQL text and mapping the
 * resulting SqlDataReader with DTO.TaxAuditAttachment. UPDATE and DELETE both run
 * BusinessLogic.ValidateBeforePost and then GetCurrent. GetCurrent re-reads the row by EntryID,
 * enforces the row-version match and, for edits by someone other than the creator, may consult the
 * user and access-rights tables. UPDATE then writes only the columns whose text differs from the
 * stored row, while DELETE removes the row by EntryID through Utils.M. If GetCurrent throws,
 * either call stops before its write.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row after the existence, version and permission checks. UPDATE uses
        /// the result as the baseline for change detection.
        /// </summary>
        private static async Task<TaxAuditAttachment> GetCurrent(TaxAuditAttachment taxAuditAttachment)
        {
            List<TaxAuditAttachment> l;
            l = await CRUD.TaxAuditAttachment(taxAuditAttachment.EntryID);

            // Zero rows and more than one row for the EntryID both throw, so a duplicated key is
            // treated like a missing one.
            if (l is null || l.Count != 1) throw new Exception("TaxAuditAttachment bulunamadı");
            TaxAuditAttachment m = l[0];
            if (m.SysRowVersion != taxAuditAttachment.SysRowVersion) throw new Exception("TaxAuditAttachment database versiyonu eski, TaxAuditAttachment güncellenemedi");

            // These checks apply only when UpdatedBy and the stored CreatedBy are both set and
            // differ.
            if (taxAuditAttachment.UpdatedBy.HasValue && m.CreatedBy.HasValue && m.CreatedBy.Value != taxAuditAttachment.UpdatedBy.Value) /* Dosyayı yükleyen kişi dışında başkası datayı güncellemiş mi */
            {
                /* Giriş yapmış kullanıcıyı bul */
                List<Config> loggedUser = await DTO.Config("Select * From Users Where EntryID = " + taxAuditAttachment.UpdatedBy.Value.ToString() + " order  by EntryID desc");

                // When any Users row matches UpdatedBy, the stored row is returned at once and the
                // queries below are not run.
                if (loggedUser != null && loggedUser.Count > 0)
                {
                    return m;
                }

                // ROW_NUMBER over EntryID DESC with BETWEEN 1 AND 1 keeps only the newest UserData
                // row matching the session ids and the stored creator id.
                List<UserData> userback = await DTO.UserData("SELECT * FROM (SELECT *,ROW_NUMBER() OVER (ORDER BY EntryID DESC) AS RowNumber FROM UserData WHERE EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID= '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND UserEntryID =" + m.CreatedBy.Value.ToString() + " ) q WHERE RowNumber BETWEEN " + 1.ToString() + " AND " + 1.ToString()); /* Aktif kullanıcıyı bul */

                /* Kendinden Önceki Kullanıcı Kaydı Aktif Mi */
                if (userback != null && userback.Count > 0 && userback[0].IsActive && !userback[0].IsDeleted)
                {
                    // Looks up IsAuthorized for UpdatedBy on the TaxAudit table, with the stored
                    // creator id in OpAccessRightTypeFK and the Table access type.
                    DataTable dr = await Utils.GetDTAsync("SELECT IsAuthorized FROM TableAccessRights LEFT JOIN Defines On Defines.EntryID = TableAccessRights.TableDefineFK Where TableAccessRights.EntryID = " + taxAuditAttachment.UpdatedBy.Value.ToString() + " And Defines.Table_Name = 'TaxAudit' And TableAccessRights.OpAccessRightTypeFK = " + m.CreatedBy.Value.ToString() + " And TableAccessRights.AccessRightType = " + TableAccessRights.Types.Table.ToString());
                    // Only the first cell of the first row decides: a null table, no rows or the
                    // text "False" throws, and any other value lets the edit through.
                    if (dr == null || dr.Rows.Count == 0 || dr.Rows[0][0].ToString() == "False") throw new Exception("Datayı güncellemek için yetkiniz yok");
                    dr = null;
                }

                loggedUser = null;
                userback = null;
            }
            // Also reached when the ids match, when either id is missing, or when the UserData row
            // is absent, inactive or deleted.
            return m;
        }

        public static async Task<List<TaxAuditAttachment>> TaxAuditAttachment()
        {
            // Empty filter with the default page number and page size.
            SqlDataReader r = await Utils.V(ErpWeb.Services.Models.TaxAuditAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxAuditAttachment(r);
        }

        public static async Task<List<TaxAuditAttachment>> TaxAuditAttachment(String where, Int32 pageNumber, Int32 recordCount)
        {
            SqlDataReader r = await Utils.V(ErpWeb.Services.Models.TaxAuditAttachment.ALL(where, pageNumber, recordCount));
            return DTO.TaxAuditAttachment(r);
        }

        public static async Task<List<TaxAuditAttachment>> TaxAuditAttachment(int EntryID)
        {
            // EntryID lookup used by GetCurrent. It can return several rows, which GetCurrent
            // rejects.
            SqlDataReader r = await Utils.V("SELECT * FROM tbTaxAuditAttachment WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxAuditAttachment(r);
        }

        /// <summary>
        /// Looks rows up by the pair TaxAuditFK and Filename. The text "null", in any letter case,
        /// selects IS NULL instead of equality. For example, ("null", "a.pdf") produces TaxAuditFK
        /// IS NULL AND Filename = followed by the SingleQuotesExceptNull form of a.pdf.
        /// </summary>
        public static async Task<List<TaxAuditAttachment>> TaxAuditAttachment(String taxAuditFK, String filename)
        {
            if (taxAuditFK.ToLower() != "null" && !int.TryParse(taxAuditFK, out _)) /* TaxAuditFK veriyorsak türü int mi değilmi */
            {
                throw new Exception("TaxAuditFK int olmalı");
            }

            // Filenames longer than 250 characters throw before any query text is built.
            if (filename.ToLower() != "null" && filename.Length > 250)
            {
                throw new Exception("columns sadece EntryID veya * olabilir");
            }

            SqlDataReader r = await Utils.V("SELECT * FROM tbTaxAuditAttachment WHERE TaxAuditFK" + (taxAuditFK.ToLower() == "null" ? " IS NULL" : " = " + taxAuditFK) + " AND Filename" + (filename.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(filename)));
            return DTO.TaxAuditAttachment(r);
        }

        public static async Task<List<TaxAuditAttachment>> TaxAuditAttachment(String where, String column, Int32 value, Int32 pageNumber, Int32 recordCount)
        {
            // column is placed into the query as a name, so IsColumnName must accept it. value is
            // an int formatted with the invariant culture.
            if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
            SqlDataReader r = await Utils.V(ErpWeb.Services.Models.TaxAuditAttachment.ALL(where, pageNumber, recordCount) + " AND " + column + " = " + value.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxAuditAttachment(r);
        }

        public static async Task<List<TaxAuditAttachment>> TaxAuditAttachment(String where, Int32 pageNumber, Int32 recordCount, String suffix)
        {
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            SqlDataReader r = await Utils.V(ErpWeb.Services.Models.TaxAuditAttachment.ALL(where, pageNumber, recordCount) + suffix);
            return DTO.TaxAuditAttachment(r);
        }

        /// <summary>
        /// Builds an UPDATE that sets only changed columns. Each field is converted with valNull in
        /// the same way on the new side and the stored side, so equal values give equal text. For
        /// example, if only Notes changes from a to b, UpdateSet ends as ", Notes = " followed by
        /// the valNull text of b, and Substring(2) passes "Notes = ..." on to Utils.K.
        /// </summary>
        public static async Task<List<TaxAuditAttachment>> UPDATE(TaxAuditAttachment taxAuditAttachment)
        {
            
            /* Dinamik SQL Alanlar */
            string UpdateList = "";
            string UpdateSet = "";
            string newValue = "";
            string oldValue = "";

            // Validation runs before the stored row is read and before any SQL text is built.
            await BusinessLogic.ValidateBeforePost(taxAuditAttachment, CrudAction.Edit);

            /* Mevcut durumu alınıyor */
            var current = await GetCurrent(taxAuditAttachment);
            /* Verileri dolaşıyoruz sonra boş ise null ekliyoruz */

            newValue = valNull(taxAuditAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID only forms the WHERE text and is never compared, so this method cannot
            // change it.
            UpdateList = UpdateList + "WHERE EntryID = " + newValue;

            newValue = valNull(taxAuditAttachment.TaxAuditFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(current.TaxAuditFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) UpdateSet = UpdateSet + ", TaxAuditFK = " + newValue;

            newValue = valNull(taxAuditAttachment.Filename);
            oldValue = valNull(current.Filename);
            if (newValue != oldValue) UpdateSet = UpdateSet + ", Filename = " + newValue;

            newValue = valNull(taxAuditAttachment.FileSize.ToString(), true);
            oldValue = valNull(current.FileSize.ToString(), true);
            if (newValue != oldValue) UpdateSet = UpdateSet + ", FileSize = " + newValue;

            newValue = valNull(taxAuditAttachment.MimeType);
            oldValue = valNull(current.MimeType);
            if (newValue != oldValue) UpdateSet = UpdateSet + ", MimeType = " + newValue;

            newValue = valNull(taxAuditAttachment.Notes);
            oldValue = valNull(current.Notes);
            if (newValue != oldValue) UpdateSet = UpdateSet + ", Notes = " + newValue;

            newValue = valNull(taxAuditAttachment.AttachmentType.ToString(), true);
            oldValue = valNull(current.AttachmentType.ToString(), true);
            if (newValue != oldValue) UpdateSet = UpdateSet + ", AttachmentType = " + newValue;

            newValue = valNull(taxAuditAttachment.UpdatedBy.ToString(), true);
            oldValue = valNull(current.UpdatedBy.ToString(), true);
            if (newValue != oldValue) UpdateSet = UpdateSet + ", UpdatedBy = " + newValue;

            newValue = valNull(Utils.ToDateString(taxAuditAttachment.UpdatedOn));
            oldValue = valNull(Utils.ToDateString(current.UpdatedOn));
            if (newValue != oldValue) UpdateSet = UpdateSet + ", UpdatedOn = " + newValue;

            newValue = valNull(taxAuditAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) UpdateSet = UpdateSet + ", IsDeleted = " + newValue;

            if (UpdateSet == "") { return null; }   /* Kaydedilmek istenen veri ile tablodaki verinin eski değeri aynı ise işlem sonlanır */
            // UpdateList.Substring(5) drops the leading WHERE, so "WHERE EntryID = 7" becomes "
            // EntryID = 7".
            SqlDataReader result = await Utils.K("tbTaxAuditAttachment", UpdateSet.Substring(2), UpdateList.Substring(5).Replace("WHERE", "WHERE"));
            
            return DTO.TaxAuditAttachment(result);
        }

        /// <summary>
        /// Deletes by EntryID and returns the int that Utils.M produces.
        /// </summary>
        public static async Task<int> DELETE(TaxAuditAttachment taxAuditAttachment)
        {
            await BusinessLogic.ValidateBeforePost(taxAuditAttachment, CrudAction.Delete);

            string where = "";

            TaxAuditAttachment current;
            // GetCurrent runs for its checks: a missing row, a stale SysRowVersion or a refused
            // permission throws before Utils.M is reached.
            current = await GetCurrent(taxAuditAttachment);

            string EntryID = taxAuditAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID))
            {
                EntryID = "null";
            }
            where = where + "WHERE EntryID = " + EntryID;

            // As in UPDATE, Substring(5) removes the leading WHERE from the condition text.
            return await Utils.M("tbTaxAuditAttachment", where.Substring(5).Replace("WHERE", "WHERE"));
        }
    }
}
