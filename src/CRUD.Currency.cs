/*
 * Edits, deletes, reads and searches Currency records through static methods, most of them
 * overloads named Currency. Edit and CurrencyDelete validate first, then call
 * GetCurrencyFromDatabase. That method needs exactly one stored row, a matching SysRowVersion and
 * passing ownership rules. Edit then builds "Name--value" pairs only for fields that differ from
 * the stored row, plus a separate EntryID key string, and sends them to Utils.K with
 * "CurrencySave". Delete sends only the key string to Utils.M. Reads use the CurrencyGet and
 * CurrencySearch procedures or the paged text from Currency.ALL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        
        /// <summary>
        /// Edit
        /// </summary>
        public static async Task<System.Collections.Generic.List<Currency>> Currency(Currency _currency) /* Edit */
        {

            // strLogTableValues holds the EntryID key and strChangesMade collects the changed
            // fields. In each comparison strValueRun comes from the incoming record and
            // strNewValueRun from the stored one.
            string strLogTableValues = "";
            string strChangesMade = "";
            string strValueRun = "";
            string strNewValueRun = "";
            await BusinessLogic.ValidateBeforePost(_currency, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            // Besides existence, this call throws on a SysRowVersion mismatch or a denied
            // ownership check, and its result is the baseline for every comparison below.
            Currency _CurrencyFromDatabase = await GetCurrencyFromDatabase(_currency); //We get the latest record from the database so that we ensure it actully exists
            strValueRun = Utils.valNull(_currency.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strLogTableValues += ",EntryID--Adju-" + strValueRun;
            
            strValueRun=Utils.valNull(_currency.CurrencyName);
            strNewValueRun=Utils.valNull(_CurrencyFromDatabase.CurrencyName);
            // A field is appended only when its formatted incoming text differs from the formatted
            // stored text. If Code is the same on both sides nothing is added; otherwise ",Code--"
            // plus the incoming text is appended.
            if (strValueRun != strNewValueRun) strChangesMade += ",CurrencyName--" + strValueRun;

            strValueRun=Utils.valNull(_currency.Code);
            strNewValueRun=Utils.valNull(_CurrencyFromDatabase.Code);
            if (strValueRun != strNewValueRun) strChangesMade += ",Code--" + strValueRun;

            strValueRun=Utils.valNull(_currency.CurrencyMajor);
            strNewValueRun=Utils.valNull(_CurrencyFromDatabase.CurrencyMajor);
            if (strValueRun != strNewValueRun) strChangesMade += ",CurrencyMajor--" + strValueRun;

            strValueRun=Utils.valNull(_currency.CurrencyMinor);
            strNewValueRun=Utils.valNull(_CurrencyFromDatabase.CurrencyMinor);
            if (strValueRun != strNewValueRun) strChangesMade += ",CurrencyMinor--" + strValueRun;

            strValueRun=Utils.valNull(_currency.CurrencyMajorSymbol);
            strNewValueRun=Utils.valNull(_CurrencyFromDatabase.CurrencyMajorSymbol);
            if (strValueRun != strNewValueRun) strChangesMade += ",CurrencyMajorSymbol--" + strValueRun;

            strValueRun=Utils.valNull(_currency.CurrencyMinorSymbol);
            strNewValueRun=Utils.valNull(_CurrencyFromDatabase.CurrencyMinorSymbol);
            if (strValueRun != strNewValueRun) strChangesMade += ",CurrencyMinorSymbol--" + strValueRun;

            strValueRun=Utils.valNull(_currency.CurrencyMajorNameLong);
            strNewValueRun=Utils.valNull(_CurrencyFromDatabase.CurrencyMajorNameLong);
            if (strValueRun != strNewValueRun) strChangesMade += ",CurrencyMajorNameLong--" + strValueRun;

            strValueRun=Utils.valNull(_currency.CurrencyMajorNameShort);
            strNewValueRun=Utils.valNull(_CurrencyFromDatabase.CurrencyMajorNameShort);
            if (strValueRun != strNewValueRun) strChangesMade += ",CurrencyMajorNameShort--" + strValueRun;

            strValueRun=Utils.valNull(_currency.CurrencyMinorNameLong);
            strNewValueRun=Utils.valNull(_CurrencyFromDatabase.CurrencyMinorNameLong);
            if (strValueRun != strNewValueRun) strChangesMade += ",CurrencyMinorNameLong--" + strValueRun;

            strValueRun=Utils.valNull(_currency.CurrencyMinorNameShort);
            strNewValueRun=Utils.valNull(_CurrencyFromDatabase.CurrencyMinorNameShort);
            if (strValueRun != strNewValueRun) strChangesMade += ",CurrencyMinorNameShort--" + strValueRun;

            // UpdatedBy and UpdatedOn take part in the comparison, so changing only these audit
            // fields still triggers a save.
            strValueRun=Utils.valNull(_currency.UpdatedBy.ToString(), true);
            strNewValueRun=Utils.valNull(_CurrencyFromDatabase.UpdatedBy.ToString(), true);
            if (strValueRun != strNewValueRun) strChangesMade += ",UpdatedBy--" + strValueRun;

            strValueRun=Utils.valNull(Utils.ToDateString(_currency.UpdatedOn));
            strNewValueRun=Utils.valNull(Utils.ToDateString(_CurrencyFromDatabase.UpdatedOn));
            if (strValueRun != strNewValueRun) strChangesMade += ",UpdatedOn--" + strValueRun;

            strValueRun=Utils.valNull(_currency.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strNewValueRun=Utils.valNull(_CurrencyFromDatabase.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strValueRun != strNewValueRun) strChangesMade += ",IsDeleted--" + strValueRun;
            strValueRun = Utils.valNull(_currency.AddressCountryFK.ToString(), true);
            strNewValueRun = Utils.valNull(_CurrencyFromDatabase.AddressCountryFK.ToString(), true);
            if (strValueRun != strNewValueRun) strChangesMade += ",AddressCountryFK--" + strValueRun;
            List<Currency> _Currency;
            // If no field differs, no database call is made and null is returned, so callers must
            // handle a null list.
            if (strChangesMade != "")
            {
                SqlDataReader _reader;
                // Any quoted 'NULL' in the key string is replaced with bare NULL before it is sent
                // alongside the change list.
                _reader = await Utils.K("CurrencySave", strChangesMade.Substring(2), strLogTableValues.Substring(5).Replace("'NULL'", "NULL"));
                _Currency = DTO.Currency(_reader);
            }
            else _Currency = null;
            return _Currency;
        }

        /// <summary>
        /// Ownership rules apply only when UpdatedBy and the stored CreatedBy both have values and
        /// differ. Any row from ConfigGetEditOthers allows the change. Otherwise UserDataGet runs
        /// with the session user, the session id ("0" given as the default argument for both), the
        /// creator and two 1 flags. If no active, undeleted user row returns, the stored row is
        /// returned without running UserCanEditFor.
        /// </summary>
        private static async Task<Currency> GetCurrencyFromDatabase(Currency _currency)
        {
            List<Currency> _currencies = await Currency(_currency.EntryID);
            if (_currencies == null || _currencies.Count != 1) throw new Exception("The record was not found.");
            Currency _CurrencyFromDatabase = _currencies[0];
            if (_CurrencyFromDatabase.SysRowVersion != _currency.SysRowVersion) throw new Exception("The record has been changed by another user.");
            if (_currency.UpdatedBy.HasValue && _CurrencyFromDatabase.CreatedBy.HasValue && _CurrencyFromDatabase.CreatedBy.Value != _currency.UpdatedBy.Value)
            {
                List<Config> _config = await DTO.Config("EXEC ConfigGetEditOthers " + _currency.UpdatedBy.Value.ToString() + ", 1");
                if (_config != null && _config.Count > 0) return _CurrencyFromDatabase;
                List<UserData> _userData = await DTO.UserData("EXEC UserDataGet " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + _CurrencyFromDatabase.CreatedBy.Value.ToString() + ", " + 1.ToString() + ", " + 1.ToString());
                if (_userData != null && _userData.Count > 0 && _userData[0].IsActive && !_userData[0].IsDeleted)
                {
                    DataTable _access = await Utils.GetDTAsync("EXEC UserCanEditFor " + _currency.UpdatedBy.Value.ToString() + ", " + _CurrencyFromDatabase.CreatedBy.Value.ToString() + ", 1", false, "", "");
                    // A null result, an empty result, or "False" in the first cell blocks the
                    // change. Any other value lets it through.
                    if (_access == null || _access.Rows.Count == 0 || _access.Rows[0][0].ToString() == "False") throw new Exception("You are not allowed to change this record.");
                }
            }
            return _CurrencyFromDatabase;
        }

        /* Read */
        public static async Task<System.Collections.Generic.List<Currency>> Currency(int entryID)
        {
            // Single-record read through CurrencyGet. GetCurrencyFromDatabase treats any count
            // other than one as not found.
            return DTO.Currency(await Utils.V("EXEC CurrencyGet " + entryID.ToString(CultureInfo.InvariantCulture)));
        }

        /* Read */
        public static async Task<System.Collections.Generic.List<Currency>> Currency()
        { //Get the first page of records
            return DTO.Currency(await Utils.V(ErpWeb.Services.Models.Currency.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /* Search */
        public static async Task<System.Collections.Generic.List<Currency>> Currency(string searchString)
        {
            // The 150-character limit is skipped when the search text is "0". A null searchString
            // throws on ToLower. The text is quoted by SingleQuotesExceptNull before
            // CurrencySearch runs.
            if (searchString.ToLower() != "0" && searchString.Length > 150) throw new Exception("The search text is too long.");
            return DTO.Currency(await Utils.V("EXEC CurrencySearch " + Utils.SingleQuotesExceptNull(searchString)));
        }

        public static async Task<System.Collections.Generic.List<Currency>> Currency(string searchString, int pageNumber, int pageLength)
        { //Search with paging
            return DTO.Currency(await Utils.V(ErpWeb.Services.Models.Currency.ALL(searchString, pageNumber, pageLength)));
        }

        public static async Task<System.Collections.Generic.List<Currency>> Currency(string searchString, string columnName, int columnValue, int pageNumber, int pageLength)
        {
            // The column name is looked up among Currency's public instance properties, ignoring
            // case. The property's own Name goes into the SQL, so "currencyname" becomes
            // "CurrencyName". A null, empty or unknown name throws.
            PropertyInfo _column = string.IsNullOrEmpty(columnName) ? null : typeof(Currency).GetProperty(columnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (_column == null) throw new Exception("The column name is not valid.");
            // The filter is appended with " AND ", so it extends whatever condition Currency.ALL
            // already produced.
            return DTO.Currency(await Utils.V(ErpWeb.Services.Models.Currency.ALL(searchString, pageNumber, pageLength) + " AND " + _column.Name + " = " + columnValue.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Delete
        /// </summary>
        public static async Task<int> CurrencyDelete(Currency _currency) /* Delete */
        {

            // strLogTableValues carries only the EntryID key, because a delete sends no changed
            // fields.
            string strLogTableValues = "";
            string strValueRun = "";
            await BusinessLogic.ValidateBeforePost(_currency, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            // Called for its checks only: it throws if the record is missing, stale or not
            // editable by the updater.
            Currency _CurrencyFromDatabase = await GetCurrencyFromDatabase(_currency); //We get the latest record from the database so that we ensure it actully exists
            strValueRun = _currency.EntryID.ToString(CultureInfo.InvariantCulture);
            if(string.IsNullOrEmpty(strValueRun)) strValueRun = "0";
            strLogTableValues += ",EntryID--Adju-" + strValueRun;
            int _Currency;
            // The quoted 'NULL' replacement matches the edit path, and the integer from Utils.M is
            // returned unchanged.
            _Currency = await Utils.M("CurrencySave", strLogTableValues.Substring(5).Replace("'NULL'", "NULL"));
            return _Currency;
        }

    }
}
