/*
 * Maps rows of the tbTaxFilingAttachmentType table to an object, turns that object into
 * query-string-style text, and builds the statements that call the stored procedure named in
 * SysDataSP. ToString, ToStringJson and ToStringUrl each call ToStringUrlParameters and then
 * rewrite its output. The static SQL builders read the user and session ids from session values,
 * so they need an active session and SysDataSP set before they run. TaxFilingAttachmentType_Search
 * holds optional filter values and turns each one that is set into an extra procedure parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Binds the class to the dbo.tbTaxFilingAttachmentType table.
    /// </summary>
    [Table("tbTaxFilingAttachmentType", Schema = "dbo")]
    public class TaxFilingAttachmentType
    {
        public string _ModelName { get { return "TaxFilingAttachmentType"; } }
        public string _TableName { get { return "tbTaxFilingAttachmentType"; } }

        /// <summary>
        /// Joins vPerson twice to add the creator's and updater's full names, and casts
        /// SysRowVersion to a bigint named SysRowID. The joins are left joins, so a row whose
        /// CreatedBy or UpdatedBy has no matching person is still returned.
        /// </summary>
        public string _SelectSQL { get { return @"select ""TaxFilingAttachmentType"".*
,(""CreatedByJ"".""FirstName""  || ' ' || ""CreatedByJ"".""LastName"")  AS _CreatedBy
,(""UpdatedByJ"".""FirstName""  || ' ' || ""UpdatedByJ"".""LastName"")  AS _UpdatedBy
,CAST(""TaxFilingAttachmentType"".""SysRowVersion"" AS BIGINT) AS SysRowID
from ""tbTaxFilingAttachmentType"" ""TaxFilingAttachmentType""
 left join ""vPerson"" ""CreatedByJ"" on ""CreatedByJ"".""EntryID"" =""TaxFilingAttachmentType"".""CreatedBy"" 
 left join ""vPerson"" ""UpdatedByJ"" on ""UpdatedByJ"".""EntryID"" =""TaxFilingAttachmentType"".""UpdatedBy"" 
"; } }

        /// <summary>
        /// Same query text as _SelectSQL, held in a static field that all instances share.
        /// </summary>
        static string _SearchSQL = @"select ""TaxFilingAttachmentType"".*
,(""CreatedByJ"".""FirstName""  || ' ' || ""CreatedByJ"".""LastName"")  AS _CreatedBy
,(""UpdatedByJ"".""FirstName""  || ' ' || ""UpdatedByJ"".""LastName"")  AS _UpdatedBy
,CAST(""TaxFilingAttachmentType"".""SysRowVersion"" AS BIGINT) AS SysRowID
from ""tbTaxFilingAttachmentType"" ""TaxFilingAttachmentType""
 left join ""vPerson"" ""CreatedByJ"" on ""CreatedByJ"".""EntryID"" =""TaxFilingAttachmentType"".""CreatedBy"" 
 left join ""vPerson"" ""UpdatedByJ"" on ""UpdatedByJ"".""EntryID"" =""TaxFilingAttachmentType"".""UpdatedBy"" 
";

        /// <summary>
        /// ToStringUrlParameters writes any value below 1 as empty, so 0 becomes
        /// "EntryID=&amp;amp;".
        /// </summary>
        public int EntryID { get; set; }
        public string TaxFilingAttachmentTypeName { get; set; }
        public bool IsRequired { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// ToStringUrlParameters writes this value under the key Active.
        /// </summary>
        public bool IsDeleted { get; set; }
        /// <summary>
        /// ToStringUrlParameters writes this value under the key SysRowID.
        /// </summary>
        public long SysRowVersion { get; set; }

        
        #region Conversions

        public override string ToString()
        {
            // Example: EntryID 5, name "Vat", IsRequired false gives
            // "=&EntryID=5&TaxFilingAttachmentTypeName=Vat&IsRequired=False&…", because the final
            // replace turns each "&amp;" into "&".
            return ToStringUrlParameters().Replace("=null&", "=&").Replace("{}", "{[recursed]}").Replace("&amp;", "&");
        }

        /// <summary>
        /// Escapes double quotes and newlines as well, so the result can be placed inside a JSON
        /// string literal.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Used for output formatter, where [:= character is not allowed and also {} not wanted
            return ToStringUrlParameters(withParents)
                .Replace("=null&", "=&")
                .Replace("{}", "{[recursed]}")
                .Replace("[:=", "[recurse:=")
                .Replace("\"", "\\\"")
                .Replace("\n", "\\n");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Starts with "=&" and then writes every field as "Key=value&amp;" in a fixed order. A
            // null or empty value keeps its key with an empty value, so the set of keys never
            // changes. Booleans print as True or False. Dates use DateTime.ToString in the current
            // culture.
            return String.Concat(
             "=&"
            , (EntryID < 1) ? "EntryID=&amp;" : "EntryID=" + EntryID.ToString() + "&amp;"
            , string.IsNullOrEmpty(TaxFilingAttachmentTypeName) ? "TaxFilingAttachmentTypeName=&amp;" : "TaxFilingAttachmentTypeName="+TaxFilingAttachmentTypeName+"&amp;"
            ,"IsRequired="
            , IsRequired.ToString()
            ,"&amp;"
            , CreatedBy  == null ? "CreatedBy=&amp;" : "CreatedBy="+CreatedBy .ToString()+"&amp;"
            , CreatedOn  == null ? "CreatedOn=&amp;" : "CreatedOn="+CreatedOn .ToString()+"&amp;"
            , UpdatedBy  == null ? "UpdatedBy=&amp;" : "UpdatedBy="+UpdatedBy .ToString()+"&amp;"
            , UpdatedOn  == null ? "UpdatedOn=&amp;" : "UpdatedOn="+UpdatedOn .ToString()+"&amp;"
            , "Active="
            , IsDeleted.ToString()
            ,"&amp;"
            , "SysRowID="
            , SysRowVersion.ToString()
             ,"&amp;"
            );
        }

        public string ToStringUrl()
        {
            // Deletes every "=&" and "&amp;" sequence from the parameter text. For example,
            // "EntryID=5&amp;" becomes "EntryID=5".
            return ToStringUrlParameters().Replace("=&", "").Replace("&amp;", "");
        }

        #endregion Conversions

        #region Navigation

        /// <summary>
        /// Adds sqlFilter directly after the WHERE clause with no separator, so a filter must begin
        /// with something like " AND …". With the default empty filter, the query returns every
        /// attachment whose AttachmentType equals this EntryID.
        /// </summary>
        public virtual async Task<ICollection<TaxFilingAttachment>> TaxFilingAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return DTO.TaxFilingAttachment_X(
             "SELECT * FROM tbTaxFilingAttachment WHERE AttachmentType=" + EntryID.ToString()
            + sqlFilter);
        }
        #endregion Navigation

        #region SQL


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // FormattableString.Invariant formats the numbers with invariant culture. With pageNo
            // 2 and pageSize 25, the statement ends in "@pageNo=2, @pageSize=25". The session id
            // passes through SingleQuotesExceptNull and the search text through valNull.
            return System.FormattableString.Invariant($@"exec {SysDataSP} @DataAction=""rpt_Data"", @UserEntryID={GetSessionValue(Sessions.UserEntryID)}, @SessionID={SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))}, @search={valNull(search)}, @pageNo={pageNo}, @pageSize={pageSize}");
        }

        public static string RowFirst(int id, string search = "")
        {
            // Uses the same prefix as ALL and adds @command="first" with the given id instead of
            // paging values. The three methods that follow change only the command word.
            return System.FormattableString.Invariant($@"exec {SysDataSP} @DataAction=""rpt_Data"", @UserEntryID={GetSessionValue(Sessions.UserEntryID)}, @SessionID={SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))}, @search={valNull(search)}, @command=""first"", @id={id}");
        }

        public static string RowLast(int id, string search = "")
        {
            return System.FormattableString.Invariant($@"exec {SysDataSP} @DataAction=""rpt_Data"", @UserEntryID={GetSessionValue(Sessions.UserEntryID)}, @SessionID={SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))}, @search={valNull(search)}, @command=""last"", @id={id}");
        }
        public static string RowPrevious(int id, string search = "")
        {
            return System.FormattableString.Invariant($@"exec {SysDataSP} @DataAction=""rpt_Data"", @UserEntryID={GetSessionValue(Sessions.UserEntryID)}, @SessionID={SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))}, @search={valNull(search)}, @command=""previous"", @id={id}");
        }
        public static string RowNext(int id, string search = "")
        {
            return System.FormattableString.Invariant($@"exec {SysDataSP} @DataAction=""rpt_Data"", @UserEntryID={GetSessionValue(Sessions.UserEntryID)}, @SessionID={SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))}, @search={valNull(search)}, @command=""next"", @id={id}");
        }

        #endregion SQL
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
    /// <summary>
    /// Stops MVC model binding from setting SysDataSP from request data.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TaxFilingAttachmentType_Search
    {
        /// <summary>
        /// Optional filter values. A null value adds no parameter to the statement that Search
        /// builds.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string TaxFilingAttachmentTypeName_1 { get; set; }
        public string TaxFilingAttachmentTypeName_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public bool? IsRequired_2 { get; set; }


        /// <summary>
        /// An instance copy of the select text defined on TaxFilingAttachmentType.
        /// </summary>
        string _SelectSQL = @"select ""TaxFilingAttachmentType"".*
,(""CreatedByJ"".""FirstName""  || ' ' || ""CreatedByJ"".""LastName"")  AS _CreatedBy
,(""UpdatedByJ"".""FirstName""  || ' ' || ""UpdatedByJ"".""LastName"")  AS _UpdatedBy
,CAST(""TaxFilingAttachmentType"".""SysRowVersion"" AS BIGINT) AS SysRowID
from ""tbTaxFilingAttachmentType"" ""TaxFilingAttachmentType""
 left join ""vPerson"" ""CreatedByJ"" on ""CreatedByJ"".""EntryID"" =""TaxFilingAttachmentType"".""CreatedBy"" 
 left join ""vPerson"" ""UpdatedByJ"" on ""UpdatedByJ"".""EntryID"" =""TaxFilingAttachmentType"".""UpdatedBy"" 
";


        #region SQL
        public string Search()
        {
            // Uses this object's SysDataSP, not the static one on TaxFilingAttachmentType, so it
            // must be set here. Each non-null filter adds ", @Name=" followed by valNull's
            // rendering: ids and booleans pass true, and the name passes false. For example,
            // EntryID_1 = 3 appends ", @EntryID_1=" with valNull("3", true).
            return System.FormattableString.Invariant($@"exec {SysDataSP} @DataAction=""rpt_Data"", @UserEntryID={GetSessionValue(Sessions.UserEntryID)}, @SessionID={SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))}")
                + (EntryID_1 == null ? "" : $@", @EntryID_1={valNull(EntryID_1.ToString(), true)}")
                + (EntryID_2 == null ? "" : $@", @EntryID_2={valNull(EntryID_2.ToString(), true)}")
                + (TaxFilingAttachmentTypeName_1 == null ? "" : $@", @TaxFilingAttachmentTypeName_1={valNull(TaxFilingAttachmentTypeName_1, false)}")
                + (IsRequired_1 == null ? "" : $@", @IsRequired_1={valNull(IsRequired_1.ToString(), true)}")
                ;
        }
        #endregion SQL
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
