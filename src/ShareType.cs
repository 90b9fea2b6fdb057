/*
 * Maps the dbo.tbShareType row and turns it into query text and display strings. Static methods
 * build select calls over the function named in the shared SysDataSP, always opening with the
 * quoted session user and session ids. Instance methods print the columns as name=value text, and
 * ToString, ToStringJson and ToStringUrl derive from that text by replacing characters.
 * CacCapitalChangeShareTypeFKs loads the related CacCapitalChange rows by EntryID.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using System.Threading.Tasks;

    using ErpWeb.Services.MyCode;

    [Table("tbShareType", Schema = "dbo")]
    public partial class ShareType
    {
        public ShareType()
        {
        }

        #region Properties

        /// <summary>
        /// Static, so a single value serves every caller in the process; setting it changes the
        /// function that every later ALL and Row call selects from.
        /// </summary>
        private static string _SysDataSP = "<ShareType data function>";

        public static string SysDataSP
        {
            private get => _SysDataSP;
            set => _SysDataSP = value;
        }

        #endregion Properties

        #region Generated Table Functions

        /// <summary>
        /// Arguments go in the order user id, session id, search, page number, page size; the
        /// numbers are formatted with the invariant culture so their text does not depend on the
        /// server's culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "select * from " + SysDataSP + " ('" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// The text passes search before id, the reverse of this method's parameter order. RowLast,
        /// RowPrevious and RowNext build text of the same shape from the same inputs.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "select * from " + SysDataSP + " ('" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowLast(int id, string search = "")
        {
            return "select * from " + SysDataSP + " ('" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "select * from " + SysDataSP + " ('" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowNext(int id, string search = "")
        {
            return "select * from " + SysDataSP + " ('" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        #endregion Generated Table Functions

        #region Generated Methods

        /// <summary>
        /// _TableName repeats the name given in the Table attribute, so the two must change
        /// together.
        /// </summary>
        public string _ModelName => "ShareType";
        public string _TableName => "tbShareType";
        public string _SelectSQL => "<not implemented>";

        /// <summary>
        /// Calls ToStringUrlParameters with withParents false and removes every carriage return,
        /// which is the separator between pairs, so the pairs follow one another directly.
        /// </summary>
        public override string ToString()
        {

            return ToStringUrlParameters().Replace("&#xA;", "\\n").Replace("&quot;", "\\\"").Replace("\r", "");
        }

        /// <summary>
        /// The entity replacements run first; after them, carriage returns are dropped and double
        /// quotes and newline characters are backslash-escaped.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {

            return ToStringUrlParameters(withParents).Replace("&#xA;", "\\n").Replace("&quot;", "\\\"")
            .Replace("\r", "").Replace("\"", "\\\"").Replace("\n", "\\n");
        }

        /// <summary>
        /// The text starts with a carriage return, ends each name=value pair with one, and closes
        /// with a single ampersand. For example, EntryID 0 or less prints EntryID=null while 7
        /// prints EntryID=7, and an empty ShareTypeName prints null. IsDeleted and SysRowVersion
        /// are printed as they are.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "\r" +
                "EntryID=" + ((EntryID >= 1) ? EntryID.ToString() + "\r" : "null\r") +
                "ShareTypeName=" + ((string.IsNullOrEmpty(ShareTypeName)) ? "null\r" : ShareTypeName + "\r") +
                "CreatedBy=" + ((!CreatedBy.HasValue)? "null\r" : CreatedBy.ToString() + "\r") +
                "CreatedOn=" + ((!CreatedOn.HasValue)? "null\r" : CreatedOn.ToString() + "\r") +
                "UpdatedBy=" + ((!UpdatedBy.HasValue)? "null\r" : UpdatedBy.ToString() + "\r") +
                "UpdatedOn=" + ((!UpdatedOn.HasValue)? "null\r" : UpdatedOn.ToString() + "\r") +
                "IsDeleted=" + IsDeleted.ToString() + "\r" +
                "SysRowVersion=" + SysRowVersion.ToString() + "\r" +
                "&";
        }

        /// <summary>
        /// Removes carriage returns first, then the literal EntryID=null&amp; text, then every
        /// remaining ampersand.
        /// </summary>
        public string ToStringUrl()
        {

            return ToStringUrlParameters().Replace("\r","").Replace("EntryID=null&", "").Replace("&","");
        }
        #endregion Generated Methods

        #region Async ICollection<T> Load Methods

        public virtual async Task<ICollection<CacCapitalChange>> CacCapitalChangeShareTypeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");

            return DTO.CacCapitalChange(await MyCode.Utils.V("SELECT * FROM [dbo].[tbCacCapitalChange] WHERE [ShareTypeFK] = @EntryID" + (sqlFilter == "" ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }
        #endregion Async ICollection<T> Load Methods



        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Non-nullable, so a new instance holds 0, which ToStringUrlParameters prints as null.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string ShareTypeName { get; set; }
    }
}
