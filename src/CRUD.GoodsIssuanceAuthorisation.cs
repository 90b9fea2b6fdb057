/*
 * Reads goods issuance authorisations by id, page, lookup keys or sort field, and edits or deletes
 * one after re-checking it against the stored row. Reads build a command for Utils.V with
 * double-quoted identifiers and map the reader through DTO.GoodsIssuanceAuthorisation. Edit and
 * delete run BusinessLogic.ValidateBeforePost, then GetRecordForUpdate, and only then call Utils.K
 * or Utils.M with the table name. GetRecordForUpdate throws on a missing or changed row or a
 * refused cross-user edit.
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
        public static async Task<List<GoodsIssuanceAuthorisation>> GoodsIssuanceAuthorisation()
        {
            return DTO.GoodsIssuanceAuthorisation(await Utils.V(Models.GoodsIssuanceAuthorisation.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<GoodsIssuanceAuthorisation>> GoodsIssuanceAuthorisation(int EntryID)
        {
            // The id is inlined as invariant-culture digits, e.g. 42 gives WHERE "EntryID"=42.
            return DTO.GoodsIssuanceAuthorisation(await Utils.V("SELECT * FROM \"tbGoodsIssuanceAuthorisation\" WHERE \"EntryID\"=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<GoodsIssuanceAuthorisation>> GoodsIssuanceAuthorisation(string FirstID, string OnDate, string SecondID)
        {
            int number;
            DateTime date;
            // Each argument is either the word null in any case or must parse: FirstID and
            // SecondID as ints, OnDate as a DateTime in the current culture. The ids are inserted
            // unquoted and OnDate goes through SingleQuotesExceptNull. Example: ("5", "null", "9")
            // gives EXEC "GoodsIssuanceAuthorisationsLookup" 5, then
            // SingleQuotesExceptNull("null"), then 9.
            if (FirstID.ToLower() != "null" && !int.TryParse(FirstID, out number))
                throw new Exception("Invalid first id");
            if (OnDate.ToLower() != "null" && !DateTime.TryParse(OnDate, out date))
                throw new Exception("Invalid date");
            if (SecondID.ToLower() != "null" && !int.TryParse(SecondID, out number))
                throw new Exception("Invalid second id");
            return DTO.GoodsIssuanceAuthorisation(await Utils.V("EXEC \"GoodsIssuanceAuthorisationsLookup\" " + FirstID + ", " + Utils.SingleQuotesExceptNull(OnDate) + ", " + SecondID));
        }

        public static async Task<List<GoodsIssuanceAuthorisation>> GoodsIssuanceAuthorisation(string Filter, int from, int to)
        {
            // from fills ALL's page-number slot and to fills its page-size slot.
            return DTO.GoodsIssuanceAuthorisation(await Utils.V(Models.GoodsIssuanceAuthorisation.ALL(Filter, from, to)));
        }

        public static async Task<List<GoodsIssuanceAuthorisation>> GoodsIssuanceAuthorisation(string Filter, string SortField, int Reverse, int from, int to)
        {
            // SortField is double-quoted with embedded quotes doubled, so Notes with Reverse 1
            // gives ORDER BY "Notes" DESC. Any nonzero Reverse means descending, and a null
            // SortField leaves the quotes empty.
            return DTO.GoodsIssuanceAuthorisation(await Utils.V(Models.GoodsIssuanceAuthorisation.ALL(Filter, from, to) + " ORDER BY \"" + SortField?.Replace("\"", "\"\"") + "\" " + (Reverse != 0 ? "DESC" : "ASC")));
        }

        /// <summary>
        /// Returns null when no compared field differs; otherwise only the changed columns are
        /// sent.
        /// </summary>
        public static async Task<List<GoodsIssuanceAuthorisation>> PostGoodsIssuanceAuthorisation(GoodsIssuanceAuthorisation Record)
        {
            await BusinessLogic.ValidateBeforePost(Record, Utils.CrudAction.Edit);
            string Fields = "", Values = "", Val = "", _Val = "";
            //
            GoodsIssuanceAuthorisation _Record = await CRUD.GetRecordForUpdate(Record); // to be updated
            // Values becomes " AND "EntryID"=42"; Substring(5) removes " AND " and every comma is
            // padded with spaces before it is passed as the key.
            Values += " AND \"EntryID\"=" + (Val = Utils.valNull(Record.EntryID.ToString(CultureInfo.InvariantCulture), true));
            // Each field is compared in its valNull form against the stored copy. CreatedBy and
            // CreatedOn are not compared, so this path never changes them.
            if ((Val = Utils.valNull(Record.GoodsReceivedNotesFK.ToString(CultureInfo.InvariantCulture), true)) != (_Val = Utils.valNull(_Record.GoodsReceivedNotesFK.ToString(CultureInfo.InvariantCulture), true)))
                Fields += ", \"GoodsReceivedNotesFK\"=" + Val;
            if ((Val = Utils.valNull(Utils.ToDateString(Record.AuthorisationDate))) != (_Val = Utils.valNull(Utils.ToDateString(_Record.AuthorisationDate))))
                Fields += ", \"AuthorisationDate\"=" + Val;
            if ((Val = Utils.valNull(Utils.ToDateString(Record.ExpectedReturnDate))) != (_Val = Utils.valNull(Utils.ToDateString(_Record.ExpectedReturnDate))))
                Fields += ", \"ExpectedReturnDate\"=" + Val;
            if ((Val = Utils.valNull(Record.QuantityAuthorised.ToString(CultureInfo.InvariantCulture), true)) != (_Val = Utils.valNull(_Record.QuantityAuthorised.ToString(CultureInfo.InvariantCulture), true)))
                Fields += ", \"QuantityAuthorised\"=" + Val;
            if ((Val = Utils.valNull(Record.AuthorisedTo.ToString(CultureInfo.InvariantCulture), true)) != (_Val = Utils.valNull(_Record.AuthorisedTo.ToString(CultureInfo.InvariantCulture), true)))
                Fields += ", \"AuthorisedTo\"=" + Val;
            if ((Val = Utils.valNull(Record.AuthorisedBy.ToString(), true)) != (_Val = Utils.valNull(_Record.AuthorisedBy.ToString(), true)))
                Fields += ", \"AuthorisedBy\"=" + Val;
            if ((Val = Utils.valNull(Record.ApprovedBy.ToString(), true)) != (_Val = Utils.valNull(_Record.ApprovedBy.ToString(), true)))
                Fields += ", \"ApprovedBy\"=" + Val;
            if ((Val = Utils.valNull(Record.Notes)) != (_Val = Utils.valNull(_Record.Notes)))
                Fields += ", \"Notes\"=" + Val;
            if ((Val = Utils.valNull(Record.UpdatedBy.ToString(), true)) != (_Val = Utils.valNull(_Record.UpdatedBy.ToString(), true)))
                Fields += ", \"UpdatedBy\"=" + Val;
            if ((Val = Utils.valNull(Utils.ToDateString(Record.UpdatedOn))) != (_Val = Utils.valNull(Utils.ToDateString(_Record.UpdatedOn))))
                Fields += ", \"UpdatedOn\"=" + Val;
            if ((Val = Utils.valNull(Record.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) != (_Val = Utils.valNull(_Record.IsDeleted.ToString(CultureInfo.InvariantCulture), true)))
                Fields += ", \"IsDeleted\"=" + Val;
            //
            return Fields == "" ? null : DTO.GoodsIssuanceAuthorisation(await Utils.K("tbGoodsIssuanceAuthorisation", Fields.Substring(2), Values.Substring(5).Replace(",", " , ")));
        }

        public static async Task<int> DeleteGoodsIssuanceAuthorisation(GoodsIssuanceAuthorisation Record)
        {
            await BusinessLogic.ValidateBeforePost(Record, Utils.CrudAction.Delete);
            string Filter = "", Val = "";
            GoodsIssuanceAuthorisation _Record = await CRUD.GetRecordForUpdate(Record); // to be updated
            // The key " AND "EntryID"=42" is trimmed by Substring(5); GetRecordForUpdate has
            // already thrown on a missing or stale row.
            Val = Record.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Val))
                Val = "null";
            Filter += " AND \"EntryID\"=" + Val;
            return await Utils.M("tbGoodsIssuanceAuthorisation", Filter.Substring(5).Replace(",", " , "));
        }

        private static async Task<GoodsIssuanceAuthorisation> GetRecordForUpdate(GoodsIssuanceAuthorisation Record)
        {
            List<GoodsIssuanceAuthorisation> Records = await CRUD.GoodsIssuanceAuthorisation(Record.EntryID);
            // Exactly one stored row must exist, and its SysRowVersion must match the caller's
            // copy.
            if (Records == null || Records.Count != 1)
                throw new Exception("Record not found");
            GoodsIssuanceAuthorisation Current = Records[0];
            if (Current.SysRowVersion != Record.SysRowVersion)
                throw new Exception("Record was changed by another user");
            if (Record.UpdatedBy.HasValue && Current.CreatedBy.HasValue && Current.CreatedBy.Value != Record.UpdatedBy.Value)
            {
                // A Config row with key EditOthersRecords for the editor returns the stored row at
                // once, skipping the remaining checks.
                List<Config> Configs = await DTO.Config(" AND \"UserID\"=" + Record.UpdatedBy.Value.ToString() + " AND \"Key\"='EditOthersRecords'");
                if (Configs != null && Configs.Count > 0)
                    return Current;
                List<UserData> Users = await DTO.UserData("UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + "&EntryID=" + Current.CreatedBy.Value.ToString() + "&From=" + 1.ToString() + "&To=" + 1.ToString());
                // With no UserData row, or an inactive or deleted first row, no further check is
                // made and the stored row is returned.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable Table = await Utils.GetDTAsync("SELECT \"CanEditRecordsOf\"(" + Record.UpdatedBy.Value.ToString() + ", " + Current.CreatedBy.Value.ToString() + ")", false, "", "");
                    // CanEditRecordsOf is called with the editor first and the creator second; no
                    // row, or a first cell of "0", refuses the change.
                    if (Table == null || Table.Rows.Count == 0 || Table.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record");
                }
            }
            return Current;
        }

    }
}
