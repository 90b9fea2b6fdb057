/*
 * Checks, reads, deletes and updates WsSynenexUserAccountsTrans rows, with most query and message
 * text built from global::A.OTWB.B results joined with ids. Delete and Update both validate
 * through BusinessLogic and then call VerifyBeforeChange. That method reloads the stored row by
 * EntryID and compares SysRowVersion. When someone other than the creator is editing, it runs
 * Config, UserData and DataTable lookups in turn. Update compares each field with the stored copy,
 * sends only the changed ones to Utils.K, and returns null when nothing differs.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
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
        /// Returns the stored row, not the argument, and Update uses it as the baseline for its
        /// comparison. It throws when EntryID matches other than exactly one row or when
        /// SysRowVersion differs.
        /// </summary>
        public static async Task<WsSynenexUserAccountsTrans> VerifyBeforeChange(WsSynenexUserAccountsTrans WsSynenexUserAccountsTrans1)
        {
            List<WsSynenexUserAccountsTrans> WsSynenexUserAccountsTransCollection;
            WsSynenexUserAccountsTransCollection =
                await WsSynenexUserAccountsTrans(WsSynenexUserAccountsTrans1.EntryID);

            if (WsSynenexUserAccountsTransCollection == null || WsSynenexUserAccountsTransCollection.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669)); 

            var Current = WsSynenexUserAccountsTransCollection[0];

            if (Current.SysRowVersion != WsSynenexUserAccountsTrans1.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));
            else
            {
                // These checks apply only when UpdatedBy and the stored CreatedBy both have values
                // and differ.
                if (WsSynenexUserAccountsTrans1.UpdatedBy.HasValue && Current.CreatedBy.HasValue &&
                    Current.CreatedBy.Value != WsSynenexUserAccountsTrans1.UpdatedBy.Value)
                {
                    List<Config> Configcollection = await DTO.Config(global::A.OTWB.B(14533) + WsSynenexUserAccountsTrans1.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));

                    // The UserData and DataTable lookups run only when Config returns nothing. Any
                    // Config row skips them, and the stored row is returned.
                    if (Configcollection == null || Configcollection.Count == 0)
                    {
                        List<UserData> UserDatacollection = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + Current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                        // The DataTable lookup runs only when the first UserData row is active and
                        // not deleted.
                        if (UserDatacollection != null && UserDatacollection.Count > 0 && UserDatacollection[0].IsActive == true &&
                            UserDatacollection[0].IsDeleted == false)
                        {
                            DataTable UserDTonSUP =
                                await Utils.GetDTAsync(global::A.OTWB.B(1492892) + WsSynenexUserAccountsTrans1.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) +
                                                Current.CreatedBy.Value.ToString() +
                                                global::A.OTWB.B(1492969), false, "", "");
                            // Throws when the table is missing or empty, or when its first cell
                            // equals the compared text.
                            if (UserDTonSUP == null || UserDTonSUP.Rows.Count == 0 ||
                                UserDTonSUP.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                                throw new Exception(global::A.OTWB.B(1492988));
                        }
                    }
                }
            }

            return Current;
        }
        /// <summary>
        /// Key lookup that VerifyBeforeChange depends on. EntryID is written as invariant-culture
        /// digits.
        /// </summary>
        public static async Task<List<WsSynenexUserAccountsTrans>> WsSynenexUserAccountsTrans(int EntryID)
        {
            return DTO.WsSynenexUserAccountsTrans( await Utils.V(global::A.OTWB.B(2074384) + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<WsSynenexUserAccountsTrans>> WsSynenexUserAccountsTrans()
        {
            return DTO.WsSynenexUserAccountsTrans(await Utils.V(ErpWeb.Services.Models.WsSynenexUserAccountsTrans.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Steps run in a fixed order: validation for CrudAction.Delete, then VerifyBeforeChange,
        /// whose exceptions stop the method before Utils.M is reached. The key comes from the
        /// argument's EntryID.
        /// </summary>
        public static async Task<int> Delete(WsSynenexUserAccountsTrans WsSynenexUserAccountsTrans1)
        {
            await BusinessLogic.ValidateBeforePost(WsSynenexUserAccountsTrans1, Utils.CrudAction.Delete);

            string DataToLog = "", ObjectKey = "";

            await VerifyBeforeChange(WsSynenexUserAccountsTrans1);
            ObjectKey = WsSynenexUserAccountsTrans1.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ObjectKey)) ObjectKey = global::A.OTWB.B(1525);
            DataToLog += global::A.OTWB.B(1492638) + ObjectKey;

            // Substring(5) drops the first five characters of DataToLog before the Replace and the
            // call.
            return await Utils.M(global::A.OTWB.B(2074323), (DataToLog).Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Returns null when no compared field differs from the stored row, so callers must handle
        /// a null list as well as an empty one.
        /// </summary>
        public static async Task<List<WsSynenexUserAccountsTrans>> Update(WsSynenexUserAccountsTrans WsSynenexUserAccountsTrans1)
        {
            await BusinessLogic.ValidateBeforePost(WsSynenexUserAccountsTrans1, Utils.CrudAction.Edit);

            var DataToLog = "";
            var Column = "";
            var DoneColumns = "";
            var NotDoneColumns = "";

            // The stored row from VerifyBeforeChange is the baseline every field is compared with.
            var Existing = await VerifyBeforeChange(WsSynenexUserAccountsTrans1);
            // DoneColumns ends up holding only the EntryID-based key text. In each block below,
            // NotDoneColumns holds the stored value of one field.
            var ObjectKey = Utils.valNull(WsSynenexUserAccountsTrans1.EntryID.ToString(CultureInfo.InvariantCulture), true);
            DoneColumns += global::A.OTWB.B(1492638) + ObjectKey;

            // Each field is formatted with the same valNull call for the new and stored values, so
            // the comparison is on formatted text. For example, stored AccountName "A" and
            // supplied "B" adds a piece ending in B's formatted value to DataToLog.
            Column = Utils.valNull(WsSynenexUserAccountsTrans1.WsSynenexUserAccountsFK.ToString(CultureInfo.InvariantCulture), true);
            NotDoneColumns = Utils.valNull(Existing.WsSynenexUserAccountsFK.ToString(CultureInfo.InvariantCulture), true);
            if (Column != NotDoneColumns)
                DataToLog += global::A.OTWB.B(2074223) + Column;

            Column = Utils.valNull(WsSynenexUserAccountsTrans1.InstitutionCode);
            NotDoneColumns = Utils.valNull(Existing.InstitutionCode);
            if (Column != NotDoneColumns)
                DataToLog += global::A.OTWB.B(2070839) + Column;

            Column = Utils.valNull(WsSynenexUserAccountsTrans1.AccountNumber);
            NotDoneColumns = Utils.valNull(Existing.AccountNumber);
            if (Column != NotDoneColumns)
                DataToLog += global::A.OTWB.B(1858539) + Column;

            Column = Utils.valNull(WsSynenexUserAccountsTrans1.AccountName);
            NotDoneColumns = Utils.valNull(Existing.AccountName);
            if (Column != NotDoneColumns)
                DataToLog += global::A.OTWB.B(1858369) + Column;

            Column = Utils.valNull(WsSynenexUserAccountsTrans1.CustomerBankAccountFK.ToString(), true);
            NotDoneColumns = Utils.valNull(Existing.CustomerBankAccountFK.ToString(), true);
            if (Column != NotDoneColumns)
                DataToLog += global::A.OTWB.B(1494491) + Column;

            // UpdatedBy, UpdatedOn and IsDeleted are compared as well. CreatedBy, CreatedOn,
            // IsLocked and IsActive are not compared and are never sent.
            Column = Utils.valNull(WsSynenexUserAccountsTrans1.UpdatedBy.ToString(), true);
            NotDoneColumns = Utils.valNull(Existing.UpdatedBy.ToString(), true);
            if (Column != NotDoneColumns)
                DataToLog += global::A.OTWB.B(1492412) + Column;

            Column = Utils.valNull(Utils.ToDateString(WsSynenexUserAccountsTrans1.UpdatedOn));
            NotDoneColumns = Utils.valNull(Utils.ToDateString(Existing.UpdatedOn));
            if (Column != NotDoneColumns)
                DataToLog += global::A.OTWB.B(1492464) + Column;

            Column = Utils.valNull(WsSynenexUserAccountsTrans1.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            NotDoneColumns = Utils.valNull(Existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Column != NotDoneColumns)
                DataToLog += global::A.OTWB.B(1492516) + Column;

            // An empty DataToLog means every compared field matched, so Utils.K is not called.
            if (DataToLog == "") return null;

            // Substring(2) drops the first two characters of the change list and Substring(5) the
            // first five of the key text before both go to Utils.K.
            return DTO.WsSynenexUserAccountsTrans(await Utils.K(global::A.OTWB.B(2074323),
                (DataToLog).Substring(2), 
                (DoneColumns).Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))
            ));
        }

        public static async Task<List<WsSynenexUserAccountsTrans>> WsSynenexUserAccountsTrans(string Columns, int PageNumber, int PageSize)
        {
            return
                DTO.WsSynenexUserAccountsTrans( await Utils.V(ErpWeb.Services.Models.WsSynenexUserAccountsTrans.ALL(Columns, PageNumber, PageSize)));
        }
        /// <summary>
        /// ColumnName must pass IsColumnName. Value is an int written with the invariant culture,
        /// so only digits and a sign follow it.
        /// </summary>
        public static async Task<List<WsSynenexUserAccountsTrans>> WsSynenexUserAccountsTransByColumn(string Columns, string ColumnName, int Value, int PageNumber, int PageSize)
        {
            if (!IsColumnName(ColumnName))
                throw new Exception("Invalid column name.");
            return DTO.WsSynenexUserAccountsTrans( await Utils.V(ErpWeb.Services.Models.WsSynenexUserAccountsTrans.ALL(Columns, PageNumber, PageSize) + global::A.OTWB.B(1493668) + ColumnName + global::A.OTWB.B(1493675) + Value.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// None of the three strings may be null, because ToLower is called on each. Each check is
        /// skipped when the lowercased text equals the global::A.OTWB.B(1525) result. Otherwise
        /// ColumnToSearch must parse as an int, and Searchquery and OrderQuery may not exceed 50
        /// characters.
        /// </summary>
        public static async Task<List<WsSynenexUserAccountsTrans>> SearchWsSynenexUserAccountsTrans(string ColumnToSearch, string Searchquery, string OrderQuery)
        {
            if (ColumnToSearch.ToLower() != global::A.OTWB.B(1525))
            {
                int resultINT = 0;
                if (!int.TryParse(ColumnToSearch, out resultINT)) throw new Exception(global::A.OTWB.B(2074473));
            }
            if (Searchquery.ToLower() != global::A.OTWB.B(1525))
            {
                if (Searchquery.Length > 50) throw new Exception(global::A.OTWB.B(2074576));
            }
            if (OrderQuery.ToLower() != global::A.OTWB.B(1525))
            {
                if (OrderQuery.Length > 50) throw new Exception(global::A.OTWB.B(1958440));
            }

            // ColumnToSearch is appended unchanged, while Searchquery and OrderQuery pass through
            // Utils.SingleQuotesExceptNull first.
            return DTO.WsSynenexUserAccountsTrans(await Utils.V(global::A.OTWB.B(2074697) + ColumnToSearch + global::A.OTWB.B(2074276) + Utils.SingleQuotesExceptNull(Searchquery) + global::A.OTWB.B(1858465) + Utils.SingleQuotesExceptNull(OrderQuery)));
        }

        /// <summary>
        /// OrderQuery is appended straight after the ALL text with no separator, and must pass
        /// IsFilterCondition first.
        /// </summary>
        public static async Task<List<WsSynenexUserAccountsTrans>> WsSynenexUserAccountsTrans(string ColumnToSearch, int PageNumber, int PageSize, string OrderQuery)
        {
            if (!IsFilterCondition(OrderQuery)) throw new Exception("Invalid filter");
            return DTO.WsSynenexUserAccountsTrans(await Utils.V(ErpWeb.Services.Models.WsSynenexUserAccountsTrans.ALL(ColumnToSearch, PageNumber, PageSize) + OrderQuery));
        }

    }
}
