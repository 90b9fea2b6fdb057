/*
 * Maps a pensioner attachment type row and turns it into text: query-string renderings of its
 * columns, a SQL query for the attachments linked to it, and stored procedure call strings for
 * paging, row navigation and search. Each procedure builder starts from SysDataSP and adds the
 * caller's user id and session id, read from the session. PensionerAttachmentType_Search holds
 * optional search criteria and adds only the ones that are filled to the same kind of call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Pensioner Attachment Types
    /// </summary>
    [Table("tbPensionerAttachmentType", Schema = "dbo")]
    public partial class PensionerAttachmentType
    {
        public string _ModelName { get { return "PensionerAttachmentType"; } }
        public string _TableName { get { return "tbPensionerAttachmentType"; } }
        public string _SelectSQL { get { return "SELECT tb.* FROM tbPensionerAttachmentType tb"; } }


        public override string ToString()
        {
            // Drops tabs and line feeds from the parameter form and turns carriage returns into
            // "&", so a multi-line value cannot break the single-line result.
            return ToStringUrlParameters().Replace(((char)9).ToString(), "").Replace(((char)13).ToString(), "&").Replace(((char)10).ToString(), "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Does the same cleanup as ToString, and also turns double quotes into single quotes
            // and removes character code 14.
            return ToStringUrlParameters(withParents).Replace(((char)9).ToString(), "").Replace(((char)13).ToString(), "&").Replace(((char)10).ToString(), "").Replace((char)34, '\'').Replace(((char)14).ToString(), @"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every pair ends with "&", and the text also starts with one. EntryID is left out
            // when below 1, while null values still give an empty pair. Example: EntryID 5, name
            // "Doc", IsRequired true, nothing else set, SysRowVersion 3 gives
            // "&EntryID=5&PensionerAttachmentTypeName=Doc&IsRequired=True&CreatedBy=&CreatedOn=&UpdatedBy=&UpdatedOn=&IsDeleted=False&SysRowVersion=3&".
            return "&" +
                (EntryID < 1 ? "" : @"EntryID=" + EntryID.ToString() + "&") +
                (string.IsNullOrEmpty(PensionerAttachmentTypeName) ? @"PensionerAttachmentTypeName=&" : @"PensionerAttachmentTypeName=" + PensionerAttachmentTypeName + "&") +
                @"IsRequired=" +
                IsRequired.ToString() +
                "&" + (!CreatedBy.HasValue ? @"CreatedBy=&" : @"CreatedBy=" + CreatedBy.ToString() + "&") +
                (!CreatedOn.HasValue ? @"CreatedOn=&" : @"CreatedOn=" + CreatedOn.ToString() + "&") +
                (!UpdatedBy.HasValue ? @"UpdatedBy=&" : @"UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (!UpdatedOn.HasValue ? @"UpdatedOn=&" : @"UpdatedOn=" + UpdatedOn.ToString() + "&") +
                @"IsDeleted=" +
                IsDeleted.ToString() +
                "&" + @"SysRowVersion=" +
                SysRowVersion.ToString() + "&";
        }

        public string ToStringUrl()
        {
            // Removing every "&" leaves the name=value pairs joined with nothing between them.
            return ToStringUrlParameters().Replace(@"&", "").Replace(@"&", "").Replace(@"&", "");
        }

        public virtual async Task<ICollection<PensionerAttachment>> PensionerAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // Matches attachments whose AttachmentType equals this EntryID. A non-empty sqlFilter
            // is wrapped in parentheses before it is ANDed on, so an OR inside it stays inside
            // that group.
            return await DTO.PensionerAttachment("select tb.* from tbPensionerAttachment tb where AttachmentType=" + EntryID.ToString() + (sqlFilter == null || sqlFilter == "" ? "" : " and (" + sqlFilter + ")"));
        }

        #region SP Main
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Gives "<SysDataSP> @UserEntryID=…,@SessionID=…,@Search=…,@PageNo=…,@PageSize=…". The
            // numbers use the invariant culture with format "0", so no group separators appear. A
            // null SysDataSP adds nothing at the front.
            return SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString("0", System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString("0", System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // RowFirst, RowLast, RowPrevious and RowNext build the same prefix as ALL. They differ
            // only in the last parameter name that carries the id: @FirstId, @LastId, @PreviousId
            // or @NextId.
            return SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@FirstId=" + id.ToString("0", System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@LastId=" + id.ToString("0", System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@PreviousId=" + id.ToString("0", System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@NextId=" + id.ToString("0", System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Values below 1 are left out of ToStringUrlParameters; this is also the key
        /// PensionerAttachmentAttachmentTypes filters on.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public string PensionerAttachmentTypeName { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }

    /// <summary>
    /// Holding Pensioner Attachment Types that supports the Search on Pensioner Attachment Types
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PensionerAttachmentType_Search
    {
        /// <summary>
        /// A null criterion means the field is not searched on.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string PensionerAttachmentTypeName_1 { get; set; }
        public bool? IsRequired_1 { get; set; }

        public string Search()
        {
            // Example: with only PensionerAttachmentTypeName_1 set to "A", the call ends with
            // ",@PensionerAttachmentTypeName_1=" followed by Utils.valNull("A"). This SysDataSP is
            // an instance property, separate from the static one, and the Bind attribute keeps
            // model binding from filling it from request data.
            return SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            (EntryID_1 == null ? "" : @",@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : @",@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true)) +
            (PensionerAttachmentTypeName_1 == null ? "" : @",@PensionerAttachmentTypeName_1=" + Utils.valNull(this.PensionerAttachmentTypeName_1)) +
            (IsRequired_1 == null ? "" : @",@IsRequired_1=" + Utils.valNull(this.IsRequired_1.ToString(), true));
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
