/*
 * Reads CustomerTurnover rows through several query overloads, and applies edits and deletions to
 * them. The query overloads build SQL text from the ALL builder, a key filter or the
 * CustomerTurnover_Filter function, pass it to Utils.V and map it with DTO.CustomerTurnover.
 * Update and Delete first validate through BusinessLogic.ValidateBeforePost and then call GetDTO.
 * GetDTO reloads the row by EntryID and throws on a stale SysRowVersion or a refused cross-user
 * change before the write is built.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CustomerTurnover>> CustomerTurnover()
        {
            // Uses an empty search text, with Utils.PageNumberDefault and Utils.PageSizeDefault as
            // the two paging arguments.
            return DTO.CustomerTurnover(await Utils.V(ErpWeb.Services.Models.CustomerTurnover.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<CustomerTurnover>> CustomerTurnover(string SRH, int pagindex, int pagesize)
        {
            return DTO.CustomerTurnover(await Utils.V(ErpWeb.Services.Models.CustomerTurnover.ALL(SRH, pagindex, pagesize)));
        }

        public static async Task<List<CustomerTurnover>> CustomerTurnover(string SRH, string FK, int FKID, int pagindex, int pagesize)
        {
            // FK is spliced in as a column name, so it must pass IsColumnName, and FKID is
            // formatted with the invariant culture. For example, FK "CustomerFK" with FKID 12 adds
            // " AND CustomerFK = 12".
            if (!IsColumnName(FK)) throw new ArgumentException("Invalid column name.", nameof(FK));
            return DTO.CustomerTurnover(await Utils.V(ErpWeb.Services.Models.CustomerTurnover.ALL(SRH, pagindex, pagesize) + " AND " + FK + " = " + FKID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<CustomerTurnover>> CustomerTurnover(string FK1, string FK2, string FK3)
        {
            // Each key must be the text "null" in any casing or parse as an int, and N is
            // discarded. The keys are spliced in as given, so "5", "NULL", "7" yields "SELECT *
            // FROM CustomerTurnover_Filter(5, NULL, 7)".
            int N;
            if (FK1.ToLower() != "null" && !int.TryParse(FK1, out N)) throw new Exception("Invalid value for the first key.");
            if (FK2.ToLower() != "null" && !int.TryParse(FK2, out N)) throw new Exception("Invalid value for the second key.");
            if (FK3.ToLower() != "null" && !int.TryParse(FK3, out N)) throw new Exception("Invalid value for the third key.");

            return DTO.CustomerTurnover(await Utils.V("SELECT * FROM CustomerTurnover_Filter(" + FK1 + ", " + FK2 + ", " + FK3 + ")"));
        }

        public static async Task<List<CustomerTurnover>> CS(string cs, int pagindex, int pagesize, string EXT)
        {
            // EXT must pass IsFilterCondition and is appended to the ALL query directly, with no
            // separator added.
            if (!IsFilterCondition(EXT)) throw new Exception("Invalid filter");
            return DTO.CustomerTurnover(await Utils.V(ErpWeb.Services.Models.CustomerTurnover.ALL(cs, pagindex, pagesize) + EXT));
        }

        public static async Task<List<CustomerTurnover>> CustomerTurnover(int EntryID)
        {
            return DTO.CustomerTurnover(await Utils.V("SELECT * FROM CustomerTurnover" + " WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Requires exactly one row for EntryID with a matching SysRowVersion. When the updater
        /// differs from the creator, a Config row with the updater as AdminUserID allows the change
        /// at once; otherwise an active, non-deleted creator leads to a dbo.CanEditUserRecords
        /// check.
        /// </summary>
        private static async Task<CustomerTurnover> GetDTO(CustomerTurnover obj)
        {
            var LST = await CRUD.CustomerTurnover(obj.EntryID);
            if (LST == null || LST.Count != 1) throw new Exception("Record not found.");

            var CUR = LST[0];
            if (CUR.SysRowVersion != obj.SysRowVersion) throw new Exception("The record has been changed by another user.");

            if (obj.UpdatedBy.HasValue && CUR.CreatedBy.HasValue && CUR.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                var CFG = await DTO.Config("SELECT * FROM Config WHERE AdminUserID = " + obj.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                if (CFG != null && CFG.Count > 0) return CUR;

                // The creator is looked up through UserData_Select using the session's user and
                // session IDs, with the session ID quoted, page index 1 and page size 1.
                var USR = await DTO.UserData("EXEC UserData_Select @CurUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                                             + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null")
                                             + "', @EntryID = " + CUR.CreatedBy.Value.ToString()
                                             + ", @PageIndex = " + 1.ToString() + ", @PageSize = " + 1.ToString());

                if (USR != null && USR.Count > 0 && USR[0].IsActive && !USR[0].IsDeleted)
                {
                    DataTable DT = await Utils.GetDTAsync("SELECT dbo.CanEditUserRecords(" + obj.UpdatedBy.Value.ToString() + ", " + CUR.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null table, no rows, or a first cell of "0" refuses the change. A missing,
                    // inactive or deleted creator skips this check.
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change a record created by another user.");
                }
            }

            return CUR;
        }

        public static async Task<int> Delete(CustomerTurnover CustomerTurnover)
        {
            await BusinessLogic.ValidateBeforePost(CustomerTurnover, Utils.CrudAction.Delete);

            string SET = "";
            string WHR = "";

            // GetDTO is awaited so that its checks throw before the delete is sent.
            var OLD = await GetDTO(CustomerTurnover);

            WHR = CustomerTurnover.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(WHR)) WHR = "null";
            // The condition is built with a leading " AND ", and Substring(5) removes those five
            // characters, so EntryID 42 becomes "EntryID = 42".
            SET = SET + " AND EntryID = " + WHR;

            return await Utils.M("CustomerTurnover", SET.Substring(5).Replace(", ", "#"));

        }

        public static async Task<List<CustomerTurnover>> Update(CustomerTurnover CustomerTurnover)
        {
            await BusinessLogic.ValidateBeforePost(CustomerTurnover, Utils.CrudAction.Edit);

            string SET = "";
            string LOG = "";
            string V1 = "";
            string V2 = "";

            // CurObj is the stored row, and each column below is written only when its valNull
            // text differs from it.
            var CurObj = await GetDTO(CustomerTurnover);

            V1 = Utils.valNull(CustomerTurnover.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // LOG holds only the key condition; EntryID itself is never placed in SET.
            LOG = LOG + " AND EntryID = " + V1;
            V1 = Utils.valNull(CustomerTurnover.CustomerFK.ToString(CultureInfo.InvariantCulture), true); V2 = Utils.valNull(CurObj.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            if (V1 != V2) SET += ", CustomerFK = " + V1;
            V1 = Utils.valNull(CustomerTurnover.pYear.ToString(), true); V2 = Utils.valNull(CurObj.pYear.ToString(), true);
            if (V1 != V2) SET += ", pYear = " + V1;
            V1 = Utils.valNull(CustomerTurnover.AnnualTurnOver.ToString(CultureInfo.InvariantCulture), true); V2 = Utils.valNull(CurObj.AnnualTurnOver.ToString(CultureInfo.InvariantCulture), true);
            if (V1 != V2) SET += ", AnnualTurnOver = " + V1;
            V1 = Utils.valNull(CustomerTurnover.ActivityFK.ToString(), true); V2 = Utils.valNull(CurObj.ActivityFK.ToString(), true);
            if (V1 != V2) SET += ", ActivityFK = " + V1;
            V1 = Utils.valNull(CustomerTurnover.Notes); V2 = Utils.valNull(CurObj.Notes);
            if (V1 != V2) SET += ", Notes = " + V1;
            V1 = Utils.valNull(CustomerTurnover.UpdatedBy.ToString(), true); V2 = Utils.valNull(CurObj.UpdatedBy.ToString(), true);
            if (V1 != V2) SET += ", UpdatedBy = " + V1;
            V1 = Utils.valNull(Utils.ToDateString(CustomerTurnover.UpdatedOn)); V2 = Utils.valNull(Utils.ToDateString(CurObj.UpdatedOn));
            if (V1 != V2) SET += ", UpdatedOn = " + V1;
            V1 = Utils.valNull(CustomerTurnover.IsDeleted.ToString(CultureInfo.InvariantCulture), true); V2 = Utils.valNull(CurObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (V1 != V2) SET += ", IsDeleted = " + V1;

            // When no column differs, nothing is written and the result is null.
            if (SET == "") return null;

            // SET.Substring(2) drops the leading ", ". For example, if only Notes and UpdatedOn
            // changed, the set text is "Notes = ..., UpdatedOn = ...".
            SqlDataReader dr = await Utils.K("CustomerTurnover", SET.Substring(2), LOG.Substring(5).Replace(", ", "#"));
            return DTO.CustomerTurnover(dr);
        }
    }
}
