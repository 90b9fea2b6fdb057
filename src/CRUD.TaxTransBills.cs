/*
 * Updates, deletes and reads TaxTransBills rows. Edit and Delete validate first, then call
 * GetByKey, which loads the stored row, checks its SysRowVersion and, when the editor is not the
 * creator, checks Config and UserRights. Edit sends only the columns whose formatted value
 * changed. The readers cover the default page, a single id, a keyword with ordering, paging, a
 * column filter, and an appended condition.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using Newtonsoft.Json;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Execute CRUD Operations
        public static async Task<List<TaxTransBills>> Edit(TaxTransBills T)
        {
            await BusinessLogic.ValidateBeforePost(T, Utils.CrudAction.Edit);

            /*
            Get old Data
            Get Old and New Data
            Compare Data
            Check for Change Rights
            */

            string _ModifiedFields = "";
            // Holds the row key as " And EntryID = n"; Substring(5) later removes the leading "
            // And ".
            string _ModifiedFieldsValue = "";
            string _new = "";
            string _old = "";
            // GetByKey throws when the row is missing, changed since it was read, or not editable
            // by this user, so nothing below runs in those cases.
            TaxTransBills Old = await GetByKey(T);

            _new = Utils.valNull(T.EntryID.ToString(CultureInfo.InvariantCulture), true);
            _ModifiedFieldsValue = _ModifiedFieldsValue + " And EntryID = " + _new;


            // Convert.ToString gives an empty string for a null value, so an unset key on either
            // side compares as empty text.
            _new = Utils.valNull(Convert.ToString(T.TaxTransPayeeFK), true);
            _old = Utils.valNull(Convert.ToString(Old.TaxTransPayeeFK), true);
            if (_new != _old) _ModifiedFields = _ModifiedFields + ", TaxTransPayeeFK = " + _new;
            _new = Utils.valNull(Convert.ToString(T.CustomerEmailFK), true);
            _old = Utils.valNull(Convert.ToString(Old.CustomerEmailFK), true);
            if (_new != _old) _ModifiedFields = _ModifiedFields + ", CustomerEmailFK = " + _new;
            _new = Utils.valNull(Utils.ToDateString(T.InvoiceDate));
            _old = Utils.valNull(Utils.ToDateString(Old.InvoiceDate));
            if (_new != _old) _ModifiedFields = _ModifiedFields + ", InvoiceDate = " + _new;
            // The null-conditional call and ?? "" turn a missing amount into empty text instead of
            // throwing.
            _new = Utils.valNull(T.InvoiceAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            _old = Utils.valNull(Old.InvoiceAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (_new != _old) _ModifiedFields = _ModifiedFields + ", InvoiceAmount = " + _new;
            _new = Utils.valNull(T.InvoiceRef);
            _old = Utils.valNull(Old.InvoiceRef);
            if (_new != _old) _ModifiedFields = _ModifiedFields + ", InvoiceRef = " + _new;
            _new = Utils.valNull(T.Notes);
            _old = Utils.valNull(Old.Notes);
            if (_new != _old) _ModifiedFields = _ModifiedFields + ", Notes = " + _new;
            _new = Utils.valNull(Convert.ToString(T.UpdatedBy), true);
            _old = Utils.valNull(Convert.ToString(Old.UpdatedBy), true);
            if (_new != _old) _ModifiedFields = _ModifiedFields + ", UpdatedBy = " + _new;
            _new = Utils.valNull(Utils.ToDateString(T.UpdatedOn));
            _old = Utils.valNull(Utils.ToDateString(Old.UpdatedOn));
            if (_new != _old) _ModifiedFields = _ModifiedFields + ", UpdatedOn = " + _new;
            _new = Utils.valNull(Convert.ToString(T.IsDeleted), true);
            _old = Utils.valNull(Convert.ToString(Old.IsDeleted), true);
            if (_new != _old) _ModifiedFields = _ModifiedFields + ", IsDeleted = " + _new;

            // Returns null, not an empty list, when no field changed.
            if (_ModifiedFields == "")
            {
                return null;
            }
            else
            {
                // The key text has each single quote doubled before it is passed to Utils.K along
                // with the changed column pairs.
                SqlDataReader Results = await Utils.K("TaxTransBills", _ModifiedFields.Substring(2), _ModifiedFieldsValue.Substring(5).Replace("'", "''"));
                return DTO.TaxTransBills(Results);
            }
        }

        /// <summary>
        /// Validates, runs the GetByKey checks, and deletes by EntryID alone, returning the int
        /// from Utils.M.
        /// </summary>
        public static async Task<int> Delete(TaxTransBills T)
        {
            await BusinessLogic.ValidateBeforePost(T, Utils.CrudAction.Delete);

            string _ModifiedFieldsValue = "";
            string _new = "";
            TaxTransBills Old = await GetByKey(T);

            _new = T.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_new)) _new = "null";

            _ModifiedFieldsValue = _ModifiedFieldsValue + " And EntryID = " + _new;
            return await Utils.M("TaxTransBills", _ModifiedFieldsValue.Substring(5).Replace("'", "''"));
        }

        /// <summary>
        /// Requires exactly one row and an equal SysRowVersion. The rights checks run only when
        /// UpdatedBy and the stored CreatedBy are both set and differ. For example, with updater 7,
        /// creator 3, no Config rows for user 7, an active and non-deleted user 3, and a UserRights
        /// count of 0, it throws. If the creator's user record is not active, no rights check is
        /// made.
        /// </summary>
        public static async Task<TaxTransBills> GetByKey(TaxTransBills T)
        {
            List<TaxTransBills> Rows = await TaxTransBills(T.EntryID);
            if (Rows == null || Rows.Count != 1) throw new Exception("Record Not Found");

            TaxTransBills Current = Rows[0];
            if (!(Current.SysRowVersion == T.SysRowVersion)) throw new Exception("Record Was Changed By Another User");

            if (T.UpdatedBy.HasValue && Current.CreatedBy.HasValue && Current.CreatedBy.Value != T.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config("Where UserFK = " + T.UpdatedBy.Value.ToString() + " And IsDeleted = 0");
                if (Configs != null && Configs.Count > 0) return Current;

                List<UserData> Users = await DTO.UserData("UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + "&KeyWord=" + Current.CreatedBy.Value.ToString() + "&Page=" + 1.ToString() + "&RpP=" + 1.ToString());
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable Rights = await Utils.GetDTAsync("Select Count(*) From UserRights Where UserFK = " + T.UpdatedBy.Value.ToString() + " And SubordinateFK = " + Current.CreatedBy.Value.ToString() + " And IsDeleted = 0", false, "", "");
                    if (Rights == null || Rights.Rows.Count == 0 || Rights.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You Have No Rights To Change This Record");
                    }
                }
            }

            return Current;
        }
        #endregion

        #region Fetch Data
        public static async Task<List<TaxTransBills>> TaxTransBills()
        {
            SqlDataReader Results = await Utils.V(Models.TaxTransBills.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxTransBills(Results);
        }

        public static async Task<List<TaxTransBills>> TaxTransBills(int EntryID)
        {
            SqlDataReader Results = await Utils.V("Select * From TaxTransBills Where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxTransBills(Results);
        }

        public static async Task<List<TaxTransBills>> TaxTransBills(string KeyWord, string OrderKey, string OrderType)
        {
            // KeyWord and OrderKey must be "null" or integers, and OrderType is limited to 50
            // characters unless it is "null".
            if (KeyWord.ToLower() != "null" && !int.TryParse(KeyWord, out int _guard)) throw new Exception("KeyWord Is Not An Integer");
            if (OrderKey.ToLower() != "null" && !int.TryParse(OrderKey, out _guard)) throw new Exception("OrderKey Is Not An Integer");
            if (OrderType.ToLower() != "null" && OrderType.Length > 50) throw new Exception("OrderType Length Exceeds The Maximum Expected Length");

            // Only "desc" or "asc", in any case and with surrounding spaces, add a direction;
            // anything else adds none.
            string _direction = OrderType.Trim().ToLower() == "desc" ? " Desc" : (OrderType.Trim().ToLower() == "asc" ? " Asc" : "");
            string _orderBy = OrderKey.ToLower() == "null" ? "" : " Order By " + OrderKey + _direction;
            // KeyWord "15", OrderKey "2" and OrderType "DESC" give "Select * From TaxTransBills
            // Where EntryID = 15 Order By 2 Desc", which orders by the second column. A KeyWord of
            // "null" becomes "IS NULL".
            SqlDataReader Results = await Utils.V("Select * From TaxTransBills Where EntryID" + (KeyWord.ToLower() == "null" ? " IS NULL" : " = " + KeyWord) + _orderBy);
            return DTO.TaxTransBills(Results);
        }

        public static async Task<List<TaxTransBills>> TaxTransBills(string KeyWord, int Page, int RpP)
        {
            SqlDataReader Results = await Utils.V(Models.TaxTransBills.ALL(KeyWord, Page, RpP));
            return DTO.TaxTransBills(Results);
        }

        public static async Task<List<TaxTransBills>> TaxTransBills(string KeyWord, string FilterField, int FilterValue, int Page, int RpP)
        {
            if (!IsColumnName(FilterField)) throw new ArgumentException("Invalid column name.", nameof(FilterField));
            // The field must pass IsColumnName, and the int value is written with invariant
            // culture.
            SqlDataReader Results = await Utils.V(Models.TaxTransBills.ALL(KeyWord, Page, RpP) + " And " + FilterField + " = " + FilterValue.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxTransBills(Results);
        }

        public static async Task<List<TaxTransBills>> TaxTransBills(string KeyWord, int Page, int RpP, string Condition)
        {
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            // The condition is appended directly after the ALL text, so IsFilterCondition must
            // accept it first.
            SqlDataReader Results = await Utils.V(Models.TaxTransBills.ALL(KeyWord, Page, RpP) + Condition);
            return DTO.TaxTransBills(Results);
        }
        #endregion
    }
}
