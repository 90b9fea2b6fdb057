/*
 * Describes one row of tbBuildingAttachmentType and builds text from it. The ToString family
 * renders the fields as a "Name = value" list joined by &nbsp; markers. The static row-navigation
 * methods and BuildingAttachmentType_Search.Search build EXEC command strings from SysDataSP, the
 * session id and the user id. BuildingAttachmentAttachmentTypes loads the attachment rows whose
 * AttachmentType equals this row's EntryID. Neither SysDataSP is given a value here, so it must be
 * assigned before a command is built; otherwise the text starts with "EXEC " followed directly by
 * " ,@SessionId=".
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Globalization;
using Newtonsoft.Json.Serialization;
using System.Data.SqlClient;
using System.Dynamic;

/// <summary>
/// object model for table:tbBuildingAttachmentType(12/4/2018 9:09:01 AM)
/// </summary>
namespace ErpWeb.Services.Models
{
    [Table("tbBuildingAttachmentType", Schema = "dbo")]
    public partial class BuildingAttachmentType
    {
        #region --Properties--
        /// <summary>
        /// Values below 1 count as unsaved: ToStringUrlParameters then writes nothing after
        /// "EntryID = ", because concatenating null adds no text.
        /// </summary>
        public int EntryID { get; set; }
        public string BuildingAttachmentTypeName { get; set; }
        public Boolean IsRequired { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Boolean IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        #endregion

        #region --Navigation Properties--
        /// <summary>
        /// Uses the runtime type, so a subclass reports its own full type name rather than this
        /// class's.
        /// </summary>
        public string _ModelName
        {
            get { return this.GetType().ToString(); }
        }
        public string _TableName
        {
            get { return "dbo.tbBuildingAttachmentType"; }
        }
        public string _SelectSQL
        {
            get { return "EXEC dbo.SysDataSP @KeyString='SELECT', @TableName='tbBuildingAttachmentType'"; }
        }
        #endregion

        #region --Constructors--
        static string TableName = "dbo.tbBuildingAttachmentType";
        #endregion

        #region --Use the following util functions to maintain your parameter list--
        /// <summary>
        /// Builds the list without parents, then turns every space into &amp;nbsp; and escapes
        /// &lt;br/&gt;. For example, EntryID 5 makes the text start with
        /// "EntryID&amp;nbsp;=&amp;nbsp;5&amp;nbsp;".
        /// </summary>
        public override string ToString() //converts the class to a Url Parameters list
        {
            return this.ToStringUrlParameters().Replace(" ", "&nbsp;").Replace("<br/>", "%3Cbr/%3E").Replace(" ", "");
        }

        /// <summary>
        /// Produces the same text as ToString, but also percent-encodes double quotes, # and CR LF
        /// so that the result can travel inside a URL or a JSON string.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(" ", "&nbsp;")
                .Replace("<br/>", "%3Cbr/%3E")
                .Replace("\"", "%22")
                .Replace("#", "%23")
                .Replace("\r\n", "%0A");
        }

        /// <summary>
        /// Writes each field as "Name = value" followed by &amp;nbsp;. A null or empty value gives
        /// the word null, and text is wrapped as a Unicode SQL literal, so the name "Deed" gives
        /// "&amp;nbsp;BuildingAttachmentTypeName = N'Deed'&amp;nbsp;". Booleans print as True or
        /// False. Dates use the current culture's format, so their text changes with the server's
        /// culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) //converts the class to a Url Parameters list
        {
            return ""
             + "EntryID = " + (EntryID < 1 ? null : EntryID.ToString() + "&nbsp;")
             + "&nbsp;BuildingAttachmentTypeName = " + (string.IsNullOrEmpty(BuildingAttachmentTypeName) ? "null" : "N\'" + BuildingAttachmentTypeName + "\'" + "&nbsp;")
             + "&nbsp;IsRequired = " + IsRequired + "&nbsp;"
             + "&nbsp;CreatedBy = " + (CreatedBy == null ? "null" : CreatedBy.ToString() + "&nbsp;")
             + "&nbsp;CreatedOn = " + (CreatedOn == null ? "null" : CreatedOn.ToString() + "&nbsp;")
             + "&nbsp;UpdatedBy = " + (UpdatedBy == null ? "null" : UpdatedBy.ToString() + "&nbsp;")
             + "&nbsp;UpdatedOn = " + (UpdatedOn == null ? "null" : UpdatedOn.ToString() + "&nbsp;")
             + "&nbsp;IsDeleted = " + IsDeleted + "&nbsp;"
             + "&nbsp;SysRowVersion = " + SysRowVersion + "&nbsp;"
             + " ";
        }

        /// <summary>
        /// Removes spaces, then &amp;nbsp;, then every remaining '&amp;'. The fields therefore run
        /// together, for example "EntryID=5BuildingAttachmentTypeName=N'Deed'...", and spaces
        /// inside values are lost too.
        /// </summary>
        public string ToStringUrl() //converts the class to a Url Parameters list
        {
            return ToStringUrlParameters().Replace(" ", "").Replace("&nbsp;", "").Replace("&", "");
        }
        #endregion

        #region --Non-Standard Procedures--

        /// <summary>
        /// Runs DTO.BuildingAttachment_X on a thread-pool task, filtering on this row's EntryID.
        /// sqlFilter is appended after one space, so it must be a full continuation such as "AND
        /// IsDeleted=0". Any exception from the query is rethrown to the awaiting caller.
        /// </summary>
        public virtual async Task<ICollection<BuildingAttachment>> BuildingAttachmentAttachmentTypes(string sqlFilter = "")
        { try { return await Task.Run(() => DTO.BuildingAttachment_X("SELECT * FROM tbBuildingAttachment WHERE AttachmentType="+EntryID + " "+sqlFilter)); } catch (Exception e) { throw e; } }
        #endregion

        #region --Row Navigation--

        /// <summary>
        /// Appends search, then page number, then page size with no separator and no parameter
        /// name. Invariant culture avoids digit grouping, so pageNo 1 and pageSize 25 end the text
        /// with "125".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP +
            " ,@SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            " ,@UserId=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            "" + Utils.valNull(search) +
            "" + pageNo.ToString(CultureInfo.InvariantCulture) +
            "" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext build exactly the same text for the same id
        /// and search. The method name does not appear in the command.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
            " ,@SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            " ,@UserId=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            "" + Utils.valNull(search) +
            "" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
            " ,@SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            " ,@UserId=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            "" + Utils.valNull(search) +
            "" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
            " ,@SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            " ,@UserId=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            "" + Utils.valNull(search) +
            "" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
            " ,@SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            " ,@UserId=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            "" + Utils.valNull(search) +
            "" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
        /// <summary>
        /// Static and shared by every instance and thread, so the last value assigned is used by
        /// every command this class builds.
        /// </summary>
        public static string SysDataSP { get; set; }
    }


    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BuildingAttachmentType_Search
    {
        #region --Properties--
        /// <summary>
        /// These filter values are left out of Newtonsoft JSON output. The _1/_2 suffixes pair up
        /// values for the same column.
        /// </summary>
        [JsonIgnore]
        public int? EntryID_1 { get; set; }
        [JsonIgnore]
        public int? EntryID_2 { get; set; }
        [JsonIgnore]
        public string BuildingAttachmentTypeName_1 { get; set; }
        [JsonIgnore]
        public string BuildingAttachmentTypeName_2 { get; set; }
        [JsonIgnore]
        public Boolean? IsRequired_1 { get; set; }
        [JsonIgnore]
        public Boolean? IsRequired_2 { get; set; }
        string TableName = "dbo.tbBuildingAttachmentType";
        #endregion

        #region --Constructors--

        public BuildingAttachmentType_Search() { }

        #endregion

        public string Search()
        {
            return "EXEC " + SysDataSP +
            " ,@SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            " ,@UserId=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            (EntryID_1 == null ? "" : " ,@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : " ,@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
            (BuildingAttachmentTypeName_1 == null ? "" : " ,@BuildingAttachmentTypeName = " + Utils.valNull(BuildingAttachmentTypeName_1, false)) +
            (IsRequired_1 == null ? "" : " ,@IsRequired = " + Utils.valNull(IsRequired_1.ToString(), true)) +
            "";
        }

        /// <summary>
        /// The Bind attribute keeps MVC model binding from filling this from request data, so code
        /// must set it before Search is called.
        /// </summary>
        public string SysDataSP { get; set; }
    }


}
