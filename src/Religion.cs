/*
 * Maps a tbReligion row to a model that can render itself as text and build data procedure calls.
 * ToStringUrlParameters produces a query-string form, and ToString, ToStringJson and ToStringUrl
 * reshape that form by text replacement. The child list methods ask DataHelper for Employee and
 * Noncorporate rows whose ReligionFK equals this EntryID. The static methods build exec strings
 * around a procedure name held in shared static state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbReligion", Schema = "dbo")]
    public partial class Religion
    {
        public Religion()
        {

        }

        #region Properties
        public string _ModelName
        {
            get { return "Religion"; }
        }

        public string _TableName
        {
            get { return "tbReligion"; }
        }

        public string _SelectSQL
        {
            // RowIndex is numbered in ReligionName order. Every column is qualified with the
            // BaseTable alias, so any clause appended to this text has to use that alias too.
            get { return "SELECT Row_Number() OVER (Order By BaseTable.ReligionName) AS RowIndex, BaseTable.EntryID ,BaseTable.ReligionName ,BaseTable.CreatedBy ,BaseTable.CreatedOn ,BaseTable.UpdatedBy ,BaseTable.UpdatedOn ,BaseTable.IsDeleted ,BaseTable.SysRowVersion FROM tbReligion as BaseTable"; }
        }

        #endregion Properties

        #region Methods

        public override String ToString()
        {
            // Takes the query-string form, turns Constants.SysFldprefix into a dot and apostrophes
            // into question marks, then removes every ampersand. The pairs therefore run together
            // after the leading question mark.
            var returnString =
                ToStringUrlParameters(false).Replace(Constants.SysFldprefix, ".").Replace("'", "?")
                    .Replace("&", "") +
                "";
            return returnString;
        }

        public String ToStringJson(bool withParents = true)
        {
            // Unlike ToString, this keeps the ampersands and removes the parent/child indicator.
            // Backslashes are doubled before slashes are escaped; in the other order, the
            // backslashes added for slashes would be doubled as well.
            var returnString =
                ToStringUrlParameters(withParents).Replace(Constants.SysFldprefix, ".").Replace("'", "?")
                    .Replace(Constants.SysParentChildTableRelationshipIndicator, "").Replace(@"\", @"\\")
                    .Replace("/", @"\/") + "";
            return returnString;
        }

        public String ToStringUrlParameters(bool withParents = false)
        {
            // A row with EntryID of zero or less is sent as SysRowStatus=New instead of an id.
            // Empty names and null audit fields are left out, while IsDeleted and SysRowVersion
            // are always written. For example, EntryID 7 and ReligionName X give
            // ?EntryID=7&ReligionName=X&IsDeleted=False&SysRowVersion=0.
            var returnString = "?" +
                               (EntryID > 0
                                   ? "EntryID=" + EntryID + "&"
                                   : "SysRowStatus=New&") +
                               (String.IsNullOrEmpty(ReligionName)
                                   ? ""
                                   : "ReligionName=" + ReligionName + "&") +
                               (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&") +
                               (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&") +
                               (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&") +
                               (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&") +
                               "IsDeleted=" + IsDeleted + "&" +
                               "SysRowVersion=" + SysRowVersion +
                               "";

            return returnString;
        }

        public String ToStringUrl()
        {
            // Removes the leading question mark and every ampersand, so the example above becomes
            // EntryID=7ReligionName=XIsDeleted=FalseSysRowVersion=0.
            var returnString = (ToStringUrlParameters(false)).Replace("?", "")
                .Replace("?", "")
                .Replace("&", "") +
                               "";
            return returnString;
        }

        #endregion Methods

        #region Virtual Children and Virtual Parents

        //Religion
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Employee>>
            EmployeeReligionFKs(string sqlFilter = "")
        {
            System.Collections.Generic.ICollection<Employee> returnValue;
            // Passes the child column name, this EntryID and the caller's sqlFilter to DataHelper
            // unchanged, with null as the first argument.
            returnValue = await DataHelper.ObjectListAsync<Employee>(null, "ReligionFK", EntryID, sqlFilter);

            return returnValue;
        }

        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Noncorporate>>
            NoncorporateReligionFKs(string sqlFilter = "")
        {
            System.Collections.Generic.ICollection<Noncorporate> returnValue;
            // Does the same for Noncorporate rows, keyed on their ReligionFK column.
            returnValue = await DataHelper.ObjectListAsync<Noncorporate>(null, "ReligionFK", EntryID, sqlFilter);

            return returnValue;
        }

        #endregion Virtual Children

        #region Statics

        /// <summary>
        /// Static, so one value is shared by every Religion call string; setting SysDataSP changes
        /// it for all later calls.
        /// </summary>
        private static string _sysDataSP = "sp_Religion";

        public static string SysDataSP
        {
            // The getter is private: outside code can replace the procedure name but cannot read
            // it back.
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        public static String ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Arguments are positional: user id, quoted session id, search, page number and page
            // size. The numbers are formatted with the invariant culture, so page 2 of 25 always
            // ends the call with ,2,25.
            return "exec " + _sysDataSP + " " +
                   Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                   Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
                   Utils.valNull(search) + "," +
                   pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," +
                   pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static String RowFirst(int id, string search = "")
        {
            // Starts with the same three arguments as ALL, sends 0 in both paging positions and
            // puts the id sixth. For example, id 12 ends the call with ,0,0,12.
            return "exec " + _sysDataSP + " " +
                   Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                   Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
                   Utils.valNull(search) + "," +
                   "0," + "0," +
                   id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static String RowLast(int id, string search = "")
        {
            return "exec " + _sysDataSP + " " +
                   Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                   Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
                   Utils.valNull(search) + "," +
                   "0," + "0," +
                   id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static String RowPrevious(int id, string search = "")
        {
            return "exec " + _sysDataSP + " " +
                   Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                   Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
                   Utils.valNull(search) + "," +
                   "0," + "0," +
                   id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static String RowNext(int id, string search = "")
        {
            return "exec " + _sysDataSP + " " +
                   Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                   Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
                   Utils.valNull(search) + "," +
                   "0," + "0," +
                   id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// ToStringUrlParameters treats a value of zero or less here as a row not yet stored.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string ReligionName { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
