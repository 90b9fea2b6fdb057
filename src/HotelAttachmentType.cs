/*
 * Maps rows of the dbo.tbHotelAttachmentType table and builds text for reaching them: a query
 * string from the current field values, and EXEC statements for the sp_tbHotelAttachmentType_ALL
 * procedure. Every EXEC builder starts with the same prefix, made of the session user, the session
 * ID and the search text, each read with "0" passed as the fallback. It then adds either paging
 * values or one row-navigation parameter that carries an entry ID. The builders only return
 * strings, and running them is left to the caller.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbHotelAttachmentType", Schema = "dbo")]
    public partial class HotelAttachmentType
    {
        /// <summary>
        /// Shared by every EXEC builder below, so changing it retargets all of them at once.
        /// </summary>
        static String SysDataSP = "sp_tbHotelAttachmentType_ALL";

        [Key]
        public int EntryID { get; set; }
        public string HotelAttachmentTypeName { get; set; }
        public bool IsRequired { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }

        /// <summary>
        /// _ModelName and _TableName are plain constants, not read from the Table attribute, so
        /// renaming the table means updating both.
        /// </summary>
        public string _ModelName
        {
            get { return "HotelAttachmentType"; }
        }

        public string _TableName
        {
            get { return "tbHotelAttachmentType"; }
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // A nonpositive EntryID, an empty name and null nullable fields are left out, while
            // the three non-nullable values always appear, so the result always ends with '&'.
            // Example: EntryID 5, IsRequired true and the rest default gives
            // "?entryID=5&isRequired=True&isDeleted=False&sysRowVersion=0&".
            return "?"
                +   (this.EntryID < 1 ? "" : "entryID="+this.EntryID.ToString()+"&")
                +   (string.IsNullOrEmpty(this.HotelAttachmentTypeName) ? "" : "hotelAttachmentTypeName="+this.HotelAttachmentTypeName+"&")
                +   "isRequired="+this.IsRequired+"&"
                +   (!this.CreatedBy.HasValue ? "" : "createdBy="+this.CreatedBy.ToString()+"&")
                +   (!this.CreatedOn.HasValue ? "" : "createdOn="+this.CreatedOn.ToString()+"&")
                +   (!this.UpdatedBy.HasValue ? "" : "updatedBy="+this.UpdatedBy.ToString()+"&")
                +   (!this.UpdatedOn.HasValue ? "" : "updatedOn="+this.UpdatedOn.ToString()+"&")
                +   "isDeleted="+this.IsDeleted+"&"
                +   "sysRowVersion="+this.SysRowVersion+"&"
                +   ""
                ;
        }

        public static string ALL(string search = "", int pageNo = Utils.PageNumberDefault, int pageSize = Utils.PageSizeDefault)
        {
            // Numbers are formatted with the invariant culture so the SQL text does not vary with
            // the server locale; pageNo 2 and pageSize 20 end the statement with "@pageNo=2,
            // @pageSize=20".
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share the ALL prefix but drop paging and
        /// differ only in which named parameter carries id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search=" + Utils.valNull(search) + ", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search=" + Utils.valNull(search) + ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search=" + Utils.valNull(search) + ", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search=" + Utils.valNull(search) + ", @RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
