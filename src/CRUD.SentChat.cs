/*
 * CRUD helpers for SentChat rows. PUT and DELETE validate through BusinessLogic, then call
 * POST_BY_PK, which reloads the row by EntryID and rejects a SysRowVersion mismatch. When the
 * updater is not the creator, POST_BY_PK also runs config, user-group and menu-access lookups that
 * may throw. PUT sends only the columns whose formatted text changed. The SentChat overloads read
 * through Utils.V, and some of them check caller text with IsFilterCondition or IsColumnName
 * before appending it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// ENTRY is checked against the stored row through POST_BY_PK first, and INDB is then the
        /// baseline for every comparison. EntryID only forms the condition and is never compared.
        /// </summary>
        public static async Task<List<SentChat>> PUT(SentChat ENTRY)
        {
            await BusinessLogic.ValidateBeforePost(ENTRY, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string COLVALS = "", WHERECLS = "", N = "", O = "";
            SentChat INDB = await POST_BY_PK(ENTRY);

            N = ErpWeb.Services.MyCode.Utils.valNull(ENTRY.EntryID.ToString(CultureInfo.InvariantCulture), true); WHERECLS = WHERECLS + " AND ENTRYID = " + N;
            // N holds the new text and O the stored text for the current field. A column is added
            // only when they differ; for example, a changed ChatMessage adds ", CHATMESSAGE = "
            // plus its formatted value.
            N = ErpWeb.Services.MyCode.Utils.valNull(ENTRY.SenderFK.ToString(CultureInfo.InvariantCulture), true);
            O = ErpWeb.Services.MyCode.Utils.valNull(INDB.SenderFK.ToString(CultureInfo.InvariantCulture), true);
            if (N != O) COLVALS = COLVALS + ", SENDERFK = " + N;
            N = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ENTRY.TimeSent));
            O = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(INDB.TimeSent));
            if (N != O) COLVALS = COLVALS + ", TIMESENT = " + N;
            N = ErpWeb.Services.MyCode.Utils.valNull(ENTRY.ChatMessage);
            O = ErpWeb.Services.MyCode.Utils.valNull(INDB.ChatMessage);
            if (N != O) COLVALS = COLVALS + ", CHATMESSAGE = " + N;
            N = ErpWeb.Services.MyCode.Utils.valNull(ENTRY.UpdatedBy.ToString(), true);
            O = ErpWeb.Services.MyCode.Utils.valNull(INDB.UpdatedBy.ToString(), true);
            if (N != O) COLVALS = COLVALS + ", UPDATEDBY = " + N;
            N = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ENTRY.UpdatedOn));
            O = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(INDB.UpdatedOn));
            if (N != O) COLVALS = COLVALS + ", UPDATEDON = " + N;
            N = ErpWeb.Services.MyCode.Utils.valNull(ENTRY.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            O = ErpWeb.Services.MyCode.Utils.valNull(INDB.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (N != O) COLVALS = COLVALS + ", ISDELETED = " + N;
            N = ErpWeb.Services.MyCode.Utils.valNull(ENTRY.ParentFK.ToString(), true);
            O = ErpWeb.Services.MyCode.Utils.valNull(INDB.ParentFK.ToString(), true);
            if (N != O) COLVALS = COLVALS + ", PARENTFK = " + N;
            N = ErpWeb.Services.MyCode.Utils.valNull(ENTRY.IsBroadcast.ToString(CultureInfo.InvariantCulture), true);
            O = ErpWeb.Services.MyCode.Utils.valNull(INDB.IsBroadcast.ToString(CultureInfo.InvariantCulture), true);
            if (N != O) COLVALS = COLVALS + ", ISBROADCAST = " + N;

            // When nothing changed, the method returns null without calling Utils.K.
            if (COLVALS == "")
                return null;

            // COLVALS loses its leading ", " and WHERECLS its leading " AND ", so " AND ENTRYID =
            // 12" becomes "ENTRYID = 12". Any "@" in the condition is removed.
            var sqlr = await ErpWeb.Services.MyCode.Utils.K("SENTCHAT"
                                         , COLVALS.Substring(2)
                                         , WHERECLS.Substring(5).Replace("@", ""));
            return DTO.SentChat(sqlr);
        }

        public static async Task<int> DELETE(SentChat ENTRY)
        {
            await BusinessLogic.ValidateBeforePost(ENTRY, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string DEBUG = "", oldEntryID = "";
            // POST_BY_PK is awaited for its checks: its row-count, row-version and rights
            // exceptions stop the delete before Utils.M runs.
            await POST_BY_PK(ENTRY);

            oldEntryID = ENTRY.EntryID.ToString(CultureInfo.InvariantCulture);
            // An empty ID text becomes "null", so the condition kept in DEBUG still has a
            // right-hand side.
            if (string.IsNullOrEmpty(oldEntryID))
                oldEntryID = "null";
            DEBUG = DEBUG + " AND ENTRYID = " + oldEntryID;

            return await ErpWeb.Services.MyCode.Utils.M("SENTCHAT"
                                         , DEBUG.Substring(5).Replace("@", ""));
        }

        /// <summary>
        /// Returns the stored row for ENTRY.EntryID only after these gates: exactly one row
        /// (otherwise MC1000), a matching SysRowVersion (otherwise MC2010), and the rights chain
        /// below when the updater is someone other than the creator.
        /// </summary>
        public static async Task<SentChat> POST_BY_PK(SentChat ENTRY)
        {
            List<SentChat> oX = await SentChat(ENTRY.EntryID);
            if (!(oX != null && oX.Count == 1))
                throw new Exception(ErpWeb.Services.MyCode.Utils.MsgCode.MC1000.ToString());

            var dto = oX[0];
            if (!(dto.SysRowVersion == ENTRY.SysRowVersion))
                throw new Exception(ErpWeb.Services.MyCode.Utils.MsgCode.MC2010.ToString());

            // The rights chain is skipped when UpdatedBy or CreatedBy has no value, or when the
            // two are equal.
            if (ENTRY.UpdatedBy.HasValue && dto.CreatedBy.HasValue && dto.CreatedBy.Value != ENTRY.UpdatedBy.Value)
            {
                var vuSENDERFK = await DTO.Config("SELECT * FROM CONFIG WHERE USERFK = " + ENTRY.UpdatedBy.Value.ToString() + " AND ISDELETED = 0");
                // Any non-deleted CONFIG row for the updater ends the check without further
                // queries.
                if (vuSENDERFK == null || vuSENDERFK.Count == 0)
                {
                    // The session user is matched, using session values, against the creator's
                    // user group. The match needs active status and membership in a group with
                    // ADMTRANSFERCOPY = 1.
                    var cGantiKepunyaan = await DTO.UserData("SELECT * FROM USERDATA WHERE ENTRYID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                        + " AND SESSIONGUID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")
                        + "' AND USERGROUPFK IN (SELECT USERGROUPFK FROM USERDATA WHERE ENTRYID = " + dto.CreatedBy.Value.ToString()
                        + ") AND ISACTIVE = " + 1.ToString()
                        + " AND USERGROUPFK IN (SELECT ENTRYID FROM USERGROUP WHERE ADMTRANSFERCOPY = " + 1.ToString() + ")");
                    // Only a qualifying, active, not-deleted row leads to the access-level query.
                    // With none, the method returns the stored row without throwing.
                    if (cGantiKepunyaan != null && cGantiKepunyaan.Count > 0 && cGantiKepunyaan[0].IsActive && !cGantiKepunyaan[0].IsDeleted)
                    {
                        DataTable vLvl5 = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT AccessLevel FROM fn_mnGetMenuUserAccess('MN_CHAT'," + ENTRY.UpdatedBy.Value.ToString() + "," + dto.CreatedBy.Value.ToString() + ")", false, "", "");
                        // The change is refused when the menu access function returns no row, or
                        // returns an AccessLevel whose text is "5"; any other level passes.
                        if (vLvl5 == null || vLvl5.Rows.Count == 0 || vLvl5.Rows[0][0].ToString() == "5")
                        {
                            throw new Exception(ErpWeb.Services.MyCode.Utils.MsgCode.MC2001.ToString());
                        }
                    }
                }
            }

            return dto;
        }

        /// <summary>
        /// Default first page with an empty filter and the Utils default page number and size.
        /// </summary>
        public static async Task<List<SentChat>> SentChat()
        {
            var sqlr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SentChat.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SentChat(sqlr);
        }

        public static async Task<List<SentChat>> SentChat(int ENTRYID)
        {
            // TOP 1 caps the result at one row, so the list has zero or one entries, which is what
            // POST_BY_PK tests for.
            var sqlr = await ErpWeb.Services.MyCode.Utils.V("SELECT TOP 1 * FROM SENTCHAT WHERE ENTRYID = " + ENTRYID.ToString(CultureInfo.InvariantCulture));
            return DTO.SentChat(sqlr);
        }

        public static async Task<List<SentChat>> SentChat(string QS, string QSDATE)
        {
            // QS and QSDATE each accept the word "null" in any letter case, or else must parse as
            // an int or a DateTime. The raw strings are what get spliced in, so these checks
            // decide the allowed text.
            if (QS.ToLower() != "null" && !int.TryParse(QS, out int EID))
                throw new Exception(ErpWeb.Services.MyCode.Utils.MsgCode.MC5000.ToString());

            if (QSDATE.ToLower() != "null" && !DateTime.TryParse(QSDATE, out DateTime QTIMESENT))
            {
                throw new Exception(ErpWeb.Services.MyCode.Utils.MsgCode.MC5001.ToString());
            }

            // "null" turns into IS NULL for either column. Otherwise ENTRYID uses = and TIMESENT
            // uses <=, so QS "42" with QSDATE "null" gives "... WHERE ENTRYID = 42 AND TIMESENT IS
            // NULL", capped at 100 rows.
            var sqlr = await ErpWeb.Services.MyCode.Utils.V(" SELECT   TOP 100 * FROM SENTCHAT WHERE ENTRYID"
                + (QS.ToLower() == "null" ? " IS NULL" : " = " + QS)
                + " AND TIMESENT"
                + (QSDATE.ToLower() == "null" ? " IS NULL" : " <= " + ErpWeb.Services.MyCode.Utils.valNull(QSDATE)));
            return DTO.SentChat(sqlr);
        }

        public static async Task<List<SentChat>> SentChat(string WHERECLS, int PAGENUM, int PAGESIZE)
        {
            // WHERECLS and the paging values go to SentChat.ALL unchanged.
            var sqlr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SentChat.ALL(WHERECLS, PAGENUM, PAGESIZE));
            return DTO.SentChat(sqlr);
        }

        public static async Task<List<SentChat>> SentChat(string WHERECLS, string FIELDNAME, int FIELDVALUE, int PAGENUM, int PAGESIZE)
        {
            // FIELDNAME is spliced in as an identifier, so IsColumnName must accept it, and the
            // value is written in invariant digits. For example, "ParentFK" with 9 appends " AND
            // ParentFK = 9".
            if (!IsColumnName(FIELDNAME)) throw new ArgumentException("Invalid column name.", nameof(FIELDNAME));
            var sqlr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SentChat.ALL(WHERECLS, PAGENUM, PAGESIZE) + " AND " + FIELDNAME + " = " + FIELDVALUE.ToString(CultureInfo.InvariantCulture));
            return DTO.SentChat(sqlr);
        }

        public static async Task<List<SentChat>> SentChat(string WHERECLS, int PAGENUM, int PAGESIZE, string ORDERBYCLS)
        {
            // ORDERBYCLS is appended after the ALL text, so IsFilterCondition must accept it;
            // otherwise "Invalid filter" is thrown before Utils.V runs.
            if (!IsFilterCondition(ORDERBYCLS)) throw new Exception("Invalid filter");
            var sqlr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SentChat.ALL(WHERECLS, PAGENUM, PAGESIZE) + ORDERBYCLS);
            return DTO.SentChat(sqlr);
        }
    }
}
