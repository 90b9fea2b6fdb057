/*
 * Maps one row of the attachment-type table and turns it into text and stored-procedure command
 * strings. ToStringUrlParameters builds a comma-separated run of "key":value pairs and leaves out
 * unset fields; ToString, ToStringJson and ToStringUrl reshape that run with string replacements.
 * The relation method loads attachments by putting this row's EntryID into a SELECT and awaiting
 * DTO. The static SysDataSP is shared by every instance and every static command builder, so
 * setting it changes the procedure named in all commands built afterwards.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbCacBodMeetingAttachmentType", Schema = "dbo")]
    public class CacBodMeetingAttachmentType
    {

        public CacBodMeetingAttachmentType()
        {
        }


        #region Properties

        /// <summary>
        /// ToStringUrlParameters treats values below 1 as unset and leaves this key out.
        /// </summary>
        public Int32 EntryID {get; set;}
        public String CacBodMeetingAttachmentTypeName {get; set;}
        /// <summary>
        /// Always emitted, lower-cased to true or false, even when it holds its default.
        /// </summary>
        public Boolean IsRequired {get; set;}
        public Int32? CreatedBy {get; set;}
        public DateTime? CreatedOn {get; set;}
        public Int32? UpdatedBy {get; set;}
        public DateTime? UpdatedOn {get; set;}
        public Boolean IsDeleted {get; set;}
        public Int64 SysRowVersion {get; set;}

        #endregion


        #region Model
        /// <summary>
        /// The model and table names are fixed literals; _SelectSQL adds an empty _ModelName column
        /// to every selected row.
        /// </summary>
        public string _ModelName { get { return "CacBodMeetingAttachmentType"; } }
        public string _TableName { get { return "tbCacBodMeetingAttachmentType"; } }
        public string _SelectSQL { get { return "SELECT *, '' _ModelName FROM tbCacBodMeetingAttachmentType"; } }



        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
            // Removing every double quote leaves bare key:value pairs, so values containing commas
            // or colons can't be told apart from separators.
            return (ToStringUrlParameters(withParents: false)
                    .Replace("\"CacBodMeetingCacBodMeetingFK\":{", "\"CacBodMeetingCacBodMeetingFK_tbCacBodMeeting\":{")
                    .Replace(",\"_ModelName\":\"CacBodMeetingAttachmentType\"", "")
                    .Replace("\"", ""));
        }

        /// <summary>
        /// Unlike ToString, this keeps the double quotes, and withParents is passed straight
        /// through.
        /// </summary>
        public string ToStringJson(Boolean withParents = true)
        {
            return (ToStringUrlParameters(withParents)
                    .Replace("\"CacBodMeetingCacBodMeetingFK\":{", "\"CacBodMeetingCacBodMeetingFK_tbCacBodMeeting\":{")
                    .Replace(",\"_ModelName\":\"CacBodMeetingAttachmentType\"", "")
                    .Replace(",\"Page\":0", "").Replace(",\"Count\":0", "").Replace(",\"Pages\":[]", ""));
        }



        public string ToStringUrlParameters(bool withParents = false)
        {
            // Example: EntryID 5, name Board, IsRequired true, SysRowVersion 7 and every other
            // field null or false gives
            // "_ModelName":"CacBodMeetingAttachmentType","EntryID":5,"CacBodMeetingAttachmentTypeName":"Board","IsRequired":true,"IsDeleted":false,"SysRowVersion":7
            // with no surrounding braces. Dates use the default DateTime.ToString, so their format
            // follows the current culture.
            return ""
                + "\"_ModelName\":\"CacBodMeetingAttachmentType\""
                + (this.EntryID < 1 ? "" : ",\"EntryID\":" + this.EntryID.ToString() + "")
                + (string.IsNullOrEmpty(this.CacBodMeetingAttachmentTypeName) ? "" : ",\"CacBodMeetingAttachmentTypeName\":\"" + this.CacBodMeetingAttachmentTypeName + "\"")
                + ",\"IsRequired\":" + this.IsRequired.ToString().ToLower() + ""
                + (this.CreatedBy == null ? "" : ",\"CreatedBy\":" + this.CreatedBy.ToString() + "")
                + (this.CreatedOn == null ? "" : ",\"CreatedOn\":\"" + this.CreatedOn.ToString() + "\"")
                + (this.UpdatedBy == null ? "" : ",\"UpdatedBy\":" + this.UpdatedBy.ToString() + "")
                + (this.UpdatedOn == null ? "" : ",\"UpdatedOn\":\"" + this.UpdatedOn.ToString() + "\"")
                + ",\"IsDeleted\":" + this.IsDeleted.ToString().ToLower()
                + ",\"SysRowVersion\":" + this.SysRowVersion.ToString()
                + "";
        }        
        
        /// <summary>
        /// Same pairs as ToString, with all quotes stripped.
        /// </summary>
        public string ToStringUrl()
        {
            return (ToStringUrlParameters(withParents: false)
                    .Replace(",\"_ModelName\":\"CacBodMeetingAttachmentType\"", "")
                    .Replace(",\"Page\":0", "").Replace("\"", ""));
        }


        #endregion

        #region Relations



        /// <summary>
        /// CacBodMeetingAttachment Attachments (One To Many)
        /// </summary>
        /// <param name="sqlFilter">Extra SQL condition appended to the filter.</param>
        public virtual async Task<ICollection<CacBodMeetingAttachment>> CacBodMeetingAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // sqlFilter is appended directly after the EntryID, so a non-empty filter has to start
            // with its own connective such as " AND ...". The empty default matches on
            // AttachmentType alone.
            return await DTO.CacBodMeetingAttachment("SELECT * FROM CacBodMeetingAttachment WHERE AttachmentType = " + this.EntryID.ToString() + sqlFilter);
        }

        #endregion




        #region SQL Commands

        private static string _SysDataSP = "Sp_Express_Data";
        /// <summary>
        /// Anyone can set it, but only this class can read it.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }





        /// <summary>
        /// SQL Command ALL
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Parts in order: the procedure name, the session user id (default "0"), the quoted
            // session id (default "0"), the fixed pair 3,3, the search value, then paging. Numbers
            // are formatted with the invariant culture, so pageNo 2 and pageSize 25 always give
            // "@pageNo=2, @pageSize=25".
            return "exec " + SysDataSP + ""
                + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ",3,3 " + ", " + Utils.valNull(search)
                + ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
                + "";
        }


        /// <summary>
        /// SQL Command Row First
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // The row-navigation builders differ from ALL only in the second fixed code and in
            // sending @EntryID where ALL sends paging. This one uses 15.
            return "exec " + SysDataSP + ""
                + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ",3,15 " + ", " + Utils.valNull(search)
                + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture) + ""
                + "";
        }


        /// <summary>
        /// SQL Command Row Last
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // Same shape as RowFirst, with code 14.
            return "exec " + SysDataSP + ""
                + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ",3,14 " + ", " + Utils.valNull(search)
                + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture) + ""
                + "";
        }


        /// <summary>
        /// SQL Command Row Previous
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Same shape as RowFirst, with code 16.
            return "exec " + SysDataSP + ""
                + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ",3,16 " + ", " + Utils.valNull(search)
                + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture) + ""
                + "";
        }


        /// <summary>
        /// SQL Command Row Next
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // Same shape as RowFirst, with code 17.
            return "exec " + SysDataSP + ""
                + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ",3,17 " + ", " + Utils.valNull(search)
                + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture) + ""
                + "";
        }



        #endregion
    }

}
