/*
 * Reads and writes BankAccountSignatory rows by building query text for Utils helpers and mapping
 * the results through DTO.BankAccountSignatory. The read overloads differ in the inputs they take;
 * those that accept a filter, an OrderBy or string keys check them first with IsFilterCondition, a
 * regular expression, or int parsing and length tests. Update and Delete validate through
 * BusinessLogic.ValidateBeforePost and then call ExistingBankAccountSignatory, which throws on a
 * missing row, a SysRowVersion mismatch or a failed user check. Update sends only the changed
 * columns, and both writes target the row through an [ID] condition built from EntryID.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// EntryID is written with invariant culture directly after the procedure name; for 42 the
        /// text is "exec [BankAccountSignatoryRead]42".
        /// </summary>
        public static async Task<List<BankAccountSignatory>> BankAccountSignatory(int EntryID)
        {
            return DTO.BankAccountSignatory(await Utils.V($"exec [BankAccountSignatoryRead]" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<BankAccountSignatory>> BankAccountSignatory()
        {
            return DTO.BankAccountSignatory(await Utils.V(ErpWeb.Services.Models.BankAccountSignatory.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<BankAccountSignatory>> BankAccountSignatory(string Pk, int Fk, int Page)
        {
            return DTO.BankAccountSignatory(await Utils.V(ErpWeb.Services.Models.BankAccountSignatory.ALL(Pk, Fk, Page)));
        }

        public static async Task<List<BankAccountSignatory>> BankAccountSignatory(string Pk, string OrderBy, int SortOrder, int Fk, int Page)
        {
            // OrderBy may contain only word characters, square brackets and dots, so
            // "[dbo].[Name]" passes and "Name desc" fails on its space. A null or empty OrderBy
            // skips the check. OrderBy and SortOrder are then appended with no separator.
            if (!string.IsNullOrEmpty(OrderBy) && !Regex.IsMatch(OrderBy, @"^[\w\[\]\.]+$"))
            {
                throw new Exception("Invalid Order!");
            }
            return DTO.BankAccountSignatory(await Utils.V(ErpWeb.Services.Models.BankAccountSignatory.ALL(Pk, Fk, Page) + "" + OrderBy + "" + SortOrder.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<BankAccountSignatory>> BankAccountSignatory(string Pk, int Fk, int Page, string sWhere)
        {
            // sWhere must pass IsFilterCondition before it is appended to the ALL text.
            if (!IsFilterCondition(sWhere)) throw new Exception("Invalid filter");
            return DTO.BankAccountSignatory(await Utils.V(ErpWeb.Services.Models.BankAccountSignatory.ALL(Pk, Fk, Page) + sWhere));
        }

        public static async Task<List<BankAccountSignatory>> BankAccountSignatory(string Pk, string Fk, string Page)
        {
            // The checks run in order and the first failure throws: Pk must be "null" in any
            // letter case or an int, Fk must be "null" or at most one character, and Page must be
            // "null" or an int. For ("5", "A", "2") the text is "exec [BankAccountSignatoryAll]
            // 5," followed by SingleQuotesExceptNull("A") and then ", 2".
            if (Pk.ToLower() != "null" && !int.TryParse(Pk, out int _))
            {
                throw new Exception("Invalid Primary Key!");
            }
            else if (Fk.ToLower() != "null" && Fk.Length > 1)
            {
                throw new Exception("Invalid Criteria!");
            }
            else if (Page.ToLower() != "null" && !int.TryParse(Page, out int _))
            {
                throw new Exception("Invalid Page!");
            }
            return DTO.BankAccountSignatory(await Utils.V("exec [BankAccountSignatoryAll] " + Pk + "," + Utils.SingleQuotesExceptNull(Fk) + ", " + Page));
        }

        /// <summary>
        /// Reads the row by EntryID through the int overload, requires exactly one row with an
        /// equal SysRowVersion and returns that stored row. Every exception it throws carries an
        /// empty message.
        /// </summary>
        private static async Task<BankAccountSignatory> ExistingBankAccountSignatory(BankAccountSignatory BankAccountSignatory)
        {
            List<BankAccountSignatory> _ListBankAccountSignatory = await CRUD.BankAccountSignatory(BankAccountSignatory.EntryID);
            if (_ListBankAccountSignatory == null || _ListBankAccountSignatory.Count != 1) throw new Exception("");
            BankAccountSignatory _ExistingBankAccountSignatory = _ListBankAccountSignatory[0];
            if (!(_ExistingBankAccountSignatory.SysRowVersion == BankAccountSignatory.SysRowVersion)) throw new Exception("");
            // The user check applies only when UpdatedBy and the stored CreatedBy are both set and
            // differ.
            if (BankAccountSignatory.UpdatedBy.HasValue && _ExistingBankAccountSignatory.CreatedBy.HasValue && _ExistingBankAccountSignatory.CreatedBy.Value != BankAccountSignatory.UpdatedBy.Value)
            {
                List<Config> _Config = await DTO.Config("" + BankAccountSignatory.UpdatedBy.Value.ToString() + "");
                // A Config row for the updater ends the check at once and returns the stored row.
                if (_Config != null && _Config.Count > 0) return _ExistingBankAccountSignatory;
                List<UserData> _UserData = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "" + Utils.GetSessionValue(Sessions.SessionID, "null") + "" + _ExistingBankAccountSignatory.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                if (_UserData != null && _UserData.Count > 0 && _UserData[0].IsActive && !_UserData[0].IsDeleted)
                {
                    // Reached only for a creator who is active and not deleted; the query must
                    // return a row whose first cell is not empty.
                    DataTable _Table = await Utils.GetDTAsync("" + BankAccountSignatory.UpdatedBy.Value.ToString() + "" + _ExistingBankAccountSignatory.CreatedBy.Value.ToString() + "", false, "", "");
                    if (_Table == null || _Table.Rows.Count == 0 || _Table.Rows[0][0].ToString() == "")
                    {
                        throw new Exception("");
                    }
                }
            }
            return _ExistingBankAccountSignatory;
        }

        public static async Task<List<BankAccountSignatory>> BankAccountSignatoryUpdate(BankAccountSignatory BankAccountSignatory)
        {
            // Loads the stored row so each column can be compared in its valNull-rendered form.
            // sWhere collects only the differing column = value assignments, and fStr holds the
            // row condition.
            await BusinessLogic.ValidateBeforePost(BankAccountSignatory, Utils.CrudAction.Edit);
            string sWhere = "", fStr = "", c1 = "", c2 = "";
            BankAccountSignatory _ExistingBankAccountSignatory;
            _ExistingBankAccountSignatory = await ExistingBankAccountSignatory(BankAccountSignatory);
            // fStr becomes " AND [EntryID] = " plus the rendered EntryID. Later, Substring(5)
            // drops " AND " and Replace turns [EntryID] into [ID], so the condition names the [ID]
            // column.
            c2 = Utils.valNull(BankAccountSignatory.EntryID.ToString(CultureInfo.InvariantCulture), true); fStr = fStr + " AND [EntryID] = " + c2;
            c2 = Utils.valNull(BankAccountSignatory.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            c1 = Utils.valNull(_ExistingBankAccountSignatory.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            if (c2 != c1) sWhere = sWhere + ", CustomerBankAccountFK = " + c2;
            c2 = Utils.valNull(BankAccountSignatory.SignatoryClass);
            c1 = Utils.valNull(_ExistingBankAccountSignatory.SignatoryClass);
            if (c2 != c1) sWhere = sWhere + ", SignatoryClass = " + c2;
            c2 = Utils.valNull(BankAccountSignatory.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            c1 = Utils.valNull(_ExistingBankAccountSignatory.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            if (c2 != c1) sWhere = sWhere + ", NoncorporateFK = " + c2;
            // CreatedBy and CreatedOn are not compared, so this method never changes them.
            c2 = Utils.valNull(BankAccountSignatory.UpdatedBy.ToString(), true);
            c1 = Utils.valNull(_ExistingBankAccountSignatory.UpdatedBy.ToString(), true);
            if (c2 != c1) sWhere = sWhere + ", UpdatedBy = " + c2;
            c2 = Utils.valNull(Utils.ToDateString(BankAccountSignatory.UpdatedOn));
            c1 = Utils.valNull(Utils.ToDateString(_ExistingBankAccountSignatory.UpdatedOn));
            if (c2 != c1) sWhere = sWhere + ", UpdatedOn = " + c2;
            c2 = Utils.valNull(BankAccountSignatory.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            c1 = Utils.valNull(_ExistingBankAccountSignatory.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (c2 != c1) sWhere = sWhere + ", IsDeleted = " + c2;
            // When no column differs, the method returns null without calling Utils.K.
            if (sWhere == "") return null;
            return DTO.BankAccountSignatory(await Utils.K("BankAccountSignatory", sWhere.Substring(2), fStr.Substring(5).Replace("[EntryID]", "[ID]")));
        }

        public static async Task<int> BankAccountSignatoryDelete(BankAccountSignatory BankAccountSignatory)
        {
            await BusinessLogic.ValidateBeforePost(BankAccountSignatory, Utils.CrudAction.Delete);
            string sWhere = "";
            // Called for its checks; the returned row is not used.
            await ExistingBankAccountSignatory(BankAccountSignatory);
            string EntryID = BankAccountSignatory.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) { EntryID = "null"; }
            // For EntryID 42 this gives " AND [EntryID] = 42", which is sent as "[ID] = 42" after
            // Substring(5) and Replace.
            sWhere = sWhere + " AND [EntryID] = " + EntryID;
            return await Utils.M("BankAccountSignatory", sWhere.Substring(5).Replace("[EntryID]", "[ID]"));
        }
    }
}
