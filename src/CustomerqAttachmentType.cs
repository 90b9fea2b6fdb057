/*
 * Maps rows of dbo.tbCustomerqAttachmentType and builds SQL text for reading them. The entity
 * class writes its fields into one delimited string, which ToString, ToStringJson and ToStringUrl
 * each reshape by character replacement. It also loads its related attachment rows through
 * DTO.CustomerqAttachment_X on a worker thread. Static methods build EXEC statements against the
 * procedure in SysDataSP, passing the session's user and session IDs, a search text, and either
 * paging values or a row-navigation anchor. The _Search class builds the same kind of statement
 * from only those filter properties that are set.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    [Table("tbCustomerqAttachmentType", Schema = "dbo")]
    public partial class CustomerqAttachmentType
    {

        public CustomerqAttachmentType()
        {
        }

        public string _ModelName { get { return "CustomerqAttachmentType"; } }

        public string _TableName { get { return "tbCustomerqAttachmentType"; } }

        public string _SelectSQL { get { return "SELECT * FROM dbo.tbCustomerqAttachmentType"; } }

        public override string ToString()
        {
            // Removing the newlines leaves fields joined only by their leading ampersands, e.g.
            // EntryID 5 and name Pdf give
            // "&EntryID=5&CustomerqAttachmentTypeName=Pdf&IsRequired=False..." with the closing
            // brace still at the end.
            return ToStringUrlParameters().Replace("§", "&").Replace(":None", "").Replace("\n", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // The newlines stay in this output; double quotes become single quotes first, so only
            // the ¼ markers turn into double quotes.
            return ToStringUrlParameters(withParents).Replace("§", "&").Replace(":None", "").Replace("\"", "'").Replace("={", "{").Replace("¼", "\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field is written as "&Name=value" plus a newline, but a null value, an empty
            // name or an EntryID below 1 gives just "&Name=" with no newline. The two booleans and
            // SysRowVersion are always written.
            return "" +
                "&EntryID=" + (EntryID < 1 ? "" : EntryID.ToString() + "\n") +
                "&CustomerqAttachmentTypeName=" + (string.IsNullOrEmpty(CustomerqAttachmentTypeName) ? "" : CustomerqAttachmentTypeName + "\n") +
                "&IsRequired=" + IsRequired.ToString() + "\n" +
                "&CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString() + "\n") +
                "&CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString() + "\n") +
                "&UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString() + "\n") +
                "&UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString() + "\n") +
                "&IsDeleted=" + IsDeleted.ToString() + "\n" +
                "&SysRowVersion=" + SysRowVersion.ToString() + "\n" +
                "}" +
                ""
                ;
        }

        public string ToStringUrl()
        {
            // Every ampersand, brace and newline is dropped, including any inside the name, so
            // fields run together as "EntryID=5CustomerqAttachmentTypeName=Pdf...".
            return ToStringUrlParameters().Replace("&", "").Replace("}", "").Replace("\n", "");
        }

        public virtual async Task<ICollection<CustomerqAttachment>> CustomerqAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // The filter is wrapped in parentheses so an OR inside it cannot bypass the type
            // match. Filter "a=1 OR b=2" with EntryID 5 gives "WHERE (a=1 OR b=2) AND
            // AttachmentType = 5", and a blank filter gives "WHERE AttachmentType = 5".
            return await Task.Run(() => DTO.CustomerqAttachment_X("SELECT * FROM tbCustomerqAttachment WHERE " + (string.IsNullOrWhiteSpace(sqlFilter) ? "" : "(" + sqlFilter + ") AND ") + "AttachmentType = " + EntryID));
        }

        /// <summary>
        /// Static and publicly settable, so one assignment changes the procedure call built by
        /// every later ALL and Row method in the process.
        /// </summary>
        public static string SysDataSP { private get; set; } = "dbSaaSV53115_PH_Demo.dbo.spEdi @DtoName = '_CustomerqAttachmentType'";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Numbers are formatted with the invariant culture, so pageNo 2 and pageSize 25 always
            // yield ", @_PageNo = 2, @_PageSize = 25".
            return "EXEC " + SysDataSP +
                ", @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", @_Search = " + Utils.valNull(search) +
                ", @_PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                ", @_PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // The four Row methods differ only in which procedure parameter carries id; the
            // procedure, not this code, decides which row comes back.
            return "EXEC " + SysDataSP +
                ", @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", @_Search = " + Utils.valNull(search) +
                ", @_RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                ", @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", @_Search = " + Utils.valNull(search) +
                ", @_RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                ", @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", @_Search = " + Utils.valNull(search) +
                ", @_RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                ", @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", @_Search = " + Utils.valNull(search) +
                ", @_RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }



        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CustomerqAttachmentTypeName { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CustomerqAttachmentType_Search
    {

        public CustomerqAttachmentType_Search()
        {
        }

        /// <summary>
        /// The Bind attribute on the class excludes this property from MVC model binding, so
        /// request values do not set it.
        /// </summary>
        public string SysDataSP { private get; set; } = "dbSaaSV53115_PH_Demo.dbo.spEdi @DtoName = '_CustomerqAttachmentType'";

        public string Search()
        {
            // A null filter property leaves its parameter out of the statement altogether. The two
            // EntryID bounds go to the @Search_EntryID_FK parameters, and only the name is passed
            // to valNull with false.
            return ("" +
                "EXEC " + SysDataSP +
                ", @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                (EntryID_1 == null ? "" : ", @Search_EntryID_FK_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", @Search_EntryID_FK_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                (CustomerqAttachmentTypeName_1 == null ? "" : ", @CustomerqAttachmentTypeName_1 = " + Utils.valNull(CustomerqAttachmentTypeName_1, false)) +
                (IsRequired_1 == null ? "" : ", @IsRequired_1 = " + Utils.valNull(IsRequired_1.ToString(), true)) +
                "");
        }
        public string CustomerqAttachmentTypeName_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
    }
}
