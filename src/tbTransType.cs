/*
 * Maps rows of dbo.tbTransType and turns them into text in three forms: an indented JSON-like
 * string, a cleaned JSON string and a flat key:value list, all derived from ToStringUrlParameters.
 * It also builds command strings that call the type's stored procedure, always passing the current
 * session's user and session IDs first. TransType_Search builds the same kind of call from
 * optional filter values. Nothing here runs a query; callers execute the returned strings.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace ErpWeb.Services.Models
{
    [Table("tbTransType", Schema = "dbo")]
    public class TransType
    {
        /// <summary>
        /// Every command string below uses this as "dbo.SYSDATA_TRANSTYPE_SP".
        /// </summary>
        static string SysDataSP = "SYSDATA_TRANSTYPE";
        #region "Properties"
        public string _ModelName
        {
            get { return "TransType"; }
        }
        public string _TableName
        {
            get { return "dbo.tbTransType"; }
        }
        public string _SelectSQL
        {
            get { return "SELECT * FROM dbo.tbTransType"; }
        }

        public int EntryID { get; set; }
        public string TransTypeName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        #endregion
        #region "Methods"
        /// <summary>
        /// Puts one key per line by adding a newline after each comma or "{" that comes before a
        /// quote, and before every "}". Braces inside TransTypeName are split too.
        /// </summary>
        public override string ToString()
        {
            string data = this.ToStringUrlParameters().Replace(",\"", ",\n\"").Replace("{\"", "{\n\"").Replace("}", "\n}");
            return data;
        }
        public string ToStringJson(bool withParents = true)
        {
            // "T&00" must be replaced before "T&0"; in the other order "T&00" would become "T0"
            // and never reach "@".
            string data = this.ToStringUrlParameters(withParents).Replace(",\"", ",\n\"").Replace("{\"", "{\n\"")
                .Replace("\\", "").Replace("T&00", "@").Replace("T&0", "T");
            return data;
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID of 0 or less, as on a new row, is written as null. A null or empty name
            // becomes "". Dates use DateTime's default ToString, so their format follows the
            // current culture. IsDeleted is lowercased to give true or false, and SysRowVersion is
            // written as a quoted string.
            string data = "{\"EntryID\":" + (this.EntryID >= 1 ? $"{this.EntryID}" : "null") + "," +
            "\"TransTypeName\":" + (String.IsNullOrEmpty(this.TransTypeName) ? "\"\"": $"\"{this.TransTypeName}\"") + "," +
            "\"CreatedBy\":" + (this.CreatedBy == null ? "null" : $"{this.CreatedBy}") + "," +
            "\"CreatedOn\":" + (this.CreatedOn == null ? "null" : $"\"{this.CreatedOn}\"") + "," +
            "\"UpdatedBy\":" + (this.UpdatedBy == null ? "null" : $"{this.UpdatedBy}") + "," +
            "\"UpdatedOn\":" + (this.UpdatedOn == null ? "null" : $"\"{this.UpdatedOn}\"") + "," +
            "\"IsDeleted\":" + this.IsDeleted.ToString().ToLower() + "," +
            "\"SysRowVersion\":\"" + this.SysRowVersion.ToString() + "\"}";
            return data;
        }
        public string ToStringUrl()
        {
            // Removes every brace and double quote, e.g. {"EntryID":5,"IsDeleted":false} becomes
            // EntryID:5,IsDeleted:false.
            string data = this.ToStringUrlParameters().Replace("{", "").Replace("\"", "").Replace("}", "");
            return data;
        }
        #endregion
        #region "Parameters"
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Sends the search text through Utils.valNull, with a page number and page size that
            // default to 1 and 25.
            return $"dbo.{SysDataSP}_SP '{{'\"Parameters\"':[{{'\"Name\"':'\"UserEntryID\"','\"Value\"':'{Utils.GetSessionValue(Sessions.UserEntryID)}'}},{{'\"Name\"':'\"SessionID\"','\"Value\"':'{Utils.GetSessionValue(Sessions.SessionID)}'}},{{'\"Name\"':'\"_Search\"','\"Value\"':'{Utils.valNull(search)}'}},{{'\"Name\"':'\"_PageNo\"','\"Value\"':'{pageNo}'}},{{'\"Name\"':'\"_PageSize\"','\"Value\"':'{pageSize}";
        }
        public static string RowFirst(int id, string search = "")
        {
            // Sends the current row id with a _Change marker. RowLast, RowPrevious and RowNext
            // build the same string and differ only in that marker.
            return $"dbo.{SysDataSP}_SP '{{'\"Parameters\"':[{{'\"Name\"':'\"UserEntryID\"','\"Value\"':'{Utils.GetSessionValue(Sessions.UserEntryID)}'}},{{'\"Name\"':'\"SessionID\"','\"Value\"':'{Utils.GetSessionValue(Sessions.SessionID)}'}},{{'\"Name\"':'\"_Search\"','\"Value\"':'{Utils.valNull(search)}'}},{{'\"Name\"':'\"_Change\"','\"Value\"':'<<<First>>>'}},{{'\"Name\"':'\"_CurrentID\"','\"Value\"':'{id}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"dbo.{SysDataSP}_SP '{{'\"Parameters\"':[{{'\"Name\"':'\"UserEntryID\"','\"Value\"':'{Utils.GetSessionValue(Sessions.UserEntryID)}'}},{{'\"Name\"':'\"SessionID\"','\"Value\"':'{Utils.GetSessionValue(Sessions.SessionID)}'}},{{'\"Name\"':'\"_Search\"','\"Value\"':'{Utils.valNull(search)}'}},{{'\"Name\"':'\"_Change\"','\"Value\"':'<<<Last>>>'}},{{'\"Name\"':'\"_CurrentID\"','\"Value\"':'{id}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"dbo.{SysDataSP}_SP '{{'\"Parameters\"':[{{'\"Name\"':'\"UserEntryID\"','\"Value\"':'{Utils.GetSessionValue(Sessions.UserEntryID)}'}},{{'\"Name\"':'\"SessionID\"','\"Value\"':'{Utils.GetSessionValue(Sessions.SessionID)}'}},{{'\"Name\"':'\"_Search\"','\"Value\"':'{Utils.valNull(search)}'}},{{'\"Name\"':'\"_Change\"','\"Value\"':'<<<Previous>>>'}},{{'\"Name\"':'\"_CurrentID\"','\"Value\"':'{id}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"dbo.{SysDataSP}_SP '{{'\"Parameters\"':[{{'\"Name\"':'\"UserEntryID\"','\"Value\"':'{Utils.GetSessionValue(Sessions.UserEntryID)}'}},{{'\"Name\"':'\"SessionID\"','\"Value\"':'{Utils.GetSessionValue(Sessions.SessionID)}'}},{{'\"Name\"':'\"_Search\"','\"Value\"':'{Utils.valNull(search)}'}},{{'\"Name\"':'\"_Change\"','\"Value\"':'<<<Next>>>'}},{{'\"Name\"':'\"_CurrentID\"','\"Value\"':'{id}";
        }
        #endregion
    }
    public class TransType_Search
    {
        /// <summary>
        /// An instance field here, while TransType holds the same name in a static field.
        /// </summary>
        string SysDataSP = "SYSDATA_TRANSTYPE";
        #region "Properties"
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string TransTypeName_1 { get; set; }
        public string TransTypeName_2 { get; set; }
        #endregion
        #region "Parameters"
        public string Search()
        {
            // Unlike ALL, a filter is added only when its value is non-null. Each added part
            // starts by closing the previous value, so the string stays in step whichever filters
            // are set. With only EntryID_1 = 3 set, the string ends with the SessionID entry
            // followed by one "_EntryID_1" entry holding Utils.valNull("3", true).
            return
                $"dbo.{SysDataSP}_SP " +
                $"'{{'\"Parameters\"':[" +
                $"{{'\"Name\"':'\"UserEntryID\"','\"Value\"':'{Utils.GetSessionValue(Sessions.UserEntryID)}'}}," +
                $"{{'\"Name\"':'\"SessionID\"','\"Value\"':'{Utils.GetSessionValue(Sessions.SessionID)}" +
                (this.EntryID_1 == null ? "" : $"'}},{{'\"Name\"':'\"_EntryID_1\"','\"Value\"':'{Utils.valNull(this.EntryID_1.ToString(), true)}") +
                (this.EntryID_2 == null ? "" : $"'}},{{'\"Name\"':'\"_EntryID_2\"','\"Value\"':'{Utils.valNull(this.EntryID_2.ToString(), true)}") +
                (this.TransTypeName_1 == null ? "" : $"'}},{{'\"Name\"':'\"_TransTypeName_1\"','\"Value\"':'{Utils.valNull(this.TransTypeName_1, false)}");
        }
        #endregion
    }
}
