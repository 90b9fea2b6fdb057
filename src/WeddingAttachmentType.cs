/*
 * Maps the tbWeddingAttachmentType table to an entity, renders an entity as marker-delimited
 * name:value text, and builds EXEC statements for one stored procedure. ToStringUrlParameters
 * produces the base text, and ToString, ToStringJson and ToStringUrl only post-process it with
 * string replacements. The static ALL and Row* builders and the search class's Search method all
 * call the procedure named SysDataSP followed by _WeddingAttachmentType_ALL, reading the user and
 * session ids from the session store. SysDataSP is static on the entity but per instance on the
 * search class, and each must be set before its builders run. The returned strings are SQL text,
 * and nothing here executes them.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbWeddingAttachmentType", Schema = "dbo")]
    public partial class WeddingAttachmentType
    {
        // Column names of this table, read by name in DTO.WasteBilling-WhtOnBankInterestRemittance.cs (Field.X.FieldName()).
        public enum Field
        {
            EntryID,
            WeddingAttachmentTypeName,
            IsRequired,
            CreatedBy,
            CreatedOn,
            UpdatedBy,
            UpdatedOn,
            IsDeleted,
            SysRowVersion
        }
        public string _ModelName {get { return "WeddingAttachmentType"; }}
        public string _TableName {get { return "tbWeddingAttachmentType"; }}
        /// <summary>
        /// Selects every column with no WHERE clause, and the trailing space keeps any text a
        /// caller appends separate from the table name.
        /// </summary>
        public string _SelectSQL {get { return @"SELECT tbWeddingAttachmentType.* FROM tbWeddingAttachmentType "; }}

        public override string ToString()
        {
            // Pluralises the type name where it sits between markers and strips a marker-wrapped
            // "ErpWeb.Services." and the plain model namespace prefix, so a marker-wrapped
            // WeddingAttachmentType becomes WeddingAttachmentTypes.
            return ToStringUrlParameters().Replace(((char)26) + "WeddingAttachmentType" + ((char)26) + "", ((char)26) + "WeddingAttachmentTypes" + ((char)26) + "").Replace(((char)26) + "ErpWeb.Services" + ((char)26) + ".", "").Replace("ErpWeb.Services.Models.", "");
        }

        public string ToStringJson(bool withParents=true)
        {
            // Does the same pluralising and prefix stripping as ToString, then writes .NET boolean
            // text in lowercase, so IsRequired True becomes true.
            return ToStringUrlParameters(withParents).Replace(((char)26) + "WeddingAttachmentType" + ((char)26) + "", ((char)26) + "WeddingAttachmentTypes" + ((char)26) + "").Replace(((char)26) + "ErpWeb.Services" + ((char)26) + ".", "").Replace("True", "true").Replace("False", "false").Replace("false,", "");
        }

        public string ToStringUrlParameters(bool withParents=false)
        {
            // Each field name is followed by one (char)26 marker, and each present value is
            // wrapped in a pair of markers. An EntryID below 1, an empty name and unset nullable
            // fields are written as unmarked null. IsRequired, IsDeleted and SysRowVersion always
            // carry a value. For example, EntryID 0 renders as EntryID, a marker, then :null.
            return ((char)26) + "" +
                "EntryID" + ((char)26) + ":" + ((EntryID < 1) ? "null" : (((char)26) + "" + EntryID + ((char)26) + "")) + ", " +
                "WeddingAttachmentTypeName" + ((char)26) + ":" + ((string.IsNullOrEmpty(WeddingAttachmentTypeName))?"null":(((char)26) + "" + WeddingAttachmentTypeName + ((char)26))) + ", " +
                "IsRequired" + ((char)26) + ":" + ((char)26) + "" + IsRequired + ((char)26) + ", " +
                "CreatedBy" + ((char)26) + ":" + (!CreatedBy.HasValue?"null":(((char)26) + "" + CreatedBy + ((char)26))) + ", " +
                "CreatedOn" + ((char)26) + ":" + (!CreatedOn.HasValue?"null":(((char)26) + "" + CreatedOn + ((char)26))) + ", " +
                "UpdatedBy" + ((char)26) + ":" + (!UpdatedBy.HasValue?"null":(((char)26) + "" + UpdatedBy + ((char)26))) + ", " +
                "UpdatedOn" + ((char)26) + ":" + (!UpdatedOn.HasValue?"null":(((char)26) + "" + UpdatedOn + ((char)26))) + ", " +
                "IsDeleted" + ((char)26) + ":" + ((char)26) + "" + IsDeleted + ((char)26) + ", " +
                "SysRowVersion" + ((char)26) + ":" + ((char)26) + "" + SysRowVersion + ((char)26) + "" +
            "";
        }
        public string ToStringUrl()
        {
            // Removes every marker, leaving plain pairs such as EntryID:5, IsDeleted:False.
            return ToStringUrlParameters().Replace(((char)26) + "", "").Replace(((char)26) + "", "");
        }


        //CHILDS
        public virtual async Task<ICollection<WeddingAttachment>> WeddingAttachmentAttachmentTypes(string sqlFilter="")
        {
            return null;
        }
        
        

        public static string ALL(
            string search = ""
            ,int pageNo = 1, int pageSize = 25)
        {
            // The user id and session id come from the session, with "0" as the fallback. The
            // session id passes through SingleQuotesExceptNull and search passes through valNull.
            // Page values use the invariant culture so their text does not depend on the thread
            // culture, and the defaults give ,@pageNo=1 ,@pageSize=25.
            return @"
EXEC "+SysDataSP+@"_WeddingAttachmentType_ALL @UserFK="+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")+@",@SessionID="+MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))+@"
,@search="+MyCode.Utils.valNull(search)+@"
,@pageNo="+pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+@" ,@pageSize="+pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(
            int id
            ,string search = "")
        {
            // Makes the same call as ALL without paging and adds @id, formatted with the invariant
            // culture.
            return @"
EXEC "+SysDataSP+@"_WeddingAttachmentType_ALL @UserFK="+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")+@",@SessionID="+MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))+@"
,@search="+MyCode.Utils.valNull(search)+@" 
,@id="+id.ToString(System.Globalization.CultureInfo.InvariantCulture)+@"";
        }
        public static string RowLast(
            int id
            ,string search = "")
        {
            // Differs from RowFirst only in passing the id as @idLast.
            return @"
EXEC "+SysDataSP+@"_WeddingAttachmentType_ALL @UserFK="+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")+@",@SessionID="+MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))+@"
,@search="+MyCode.Utils.valNull(search)+@" 
,@idLast="+id.ToString(System.Globalization.CultureInfo.InvariantCulture)+@"";
        }
        public static string RowPrevious(
            int id
            ,string search = "")
        {
            // Differs from RowFirst only in passing the id as @idPrevious.
            return @"
EXEC "+SysDataSP+@"_WeddingAttachmentType_ALL @UserFK="+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")+@",@SessionID="+MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))+@"
,@search="+MyCode.Utils.valNull(search)+@" 
,@idPrevious="+id.ToString(System.Globalization.CultureInfo.InvariantCulture)+@"";
        }
        public static string RowNext(
            int id
            ,string search = "")
        {
            // Differs from RowFirst only in passing the id as @idNext.
            return @"
EXEC "+SysDataSP+@"_WeddingAttachmentType_ALL @UserFK="+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")+@",@SessionID="+MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))+@"
,@search="+MyCode.Utils.valNull(search)+@" 
,@idNext="+id.ToString(System.Globalization.CultureInfo.InvariantCulture)+@"";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// ToStringUrlParameters treats a value below 1 as having no id.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        /// <summary>
        /// Always rendered in ToStringUrlParameters, with no null case.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string WeddingAttachmentTypeName { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WeddingAttachmentType_Search
    {
        public WeddingAttachmentType_Search() { }
        
        public string Search() {
            // Uses this instance's SysDataSP, not the entity's static one, and appends a
            // newline-prefixed parameter only for each criterion that is set. A null criterion
            // adds nothing, while an empty WeddingAttachmentTypeName_1 is still sent because only
            // null is tested. For example, with only EntryID_1 = 7 the text gains one line,
            // ,@EntryID_1= followed by valNull of "7" with true.
            return @"
EXEC "+SysDataSP+@"_WeddingAttachmentType_ALL @UserFK="+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")+@",@SessionID="+MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
+ (!EntryID_1.HasValue ? "" : "\n ,@EntryID_1="+MyCode.Utils.valNull(EntryID_1.ToString(),true))
+ (!EntryID_2.HasValue ? "" : "\n ,@EntryID_2="+MyCode.Utils.valNull(EntryID_2.ToString(),true))
+ (WeddingAttachmentTypeName_1 == null ? "" : "\n ,@WeddingAttachmentTypeName_1="+MyCode.Utils.valNull(WeddingAttachmentTypeName_1,false))
+ (!IsRequired_1.HasValue ? "" : "\n ,@IsRequired_1="+MyCode.Utils.valNull(IsRequired_1.ToString(),true));
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public string WeddingAttachmentTypeName_1 { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
