/*
 * Maps rows of dbo.tbPgSelf to objects and builds the text of stored-procedure calls for them.
 * PgSelf holds a row's columns, renders them as bracketed or key=value strings, and has static
 * builders for exec statements that list rows or move to the first, last, previous or next row.
 * PgSelf_Search builds the same kind of call from filter values bound from a request. Every
 * builder only returns a string and runs nothing; the procedure name comes from SysDataSP, and the
 * user and session values come from Utils.GetSessionValue.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Data.SqlClient;
    using System.Threading.Tasks;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json;


    #region Database
    #pragma warning disable 1591

    /// <summary>
    /// Binds the class to the tbPgSelf table in the dbo schema.
    /// </summary>
    [Table("tbPgSelf", Schema = "dbo")]
    public class PgSelf
    {
        #region Generated Constructors 

        public PgSelf()
        {




        }


        #endregion

        #region Generated Properties 

        /// <summary>
        /// An EntryID below 1 is left out of every string form, so an unsaved row prints no id.
        /// </summary>
        public int EntryID { get; set; }
        public string Href { get; set; }
        public string Title { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }

        /// <summary>
        /// This field is static, so a value set through SysDataSP changes the procedure name for
        /// all later PgSelf builder calls in the process, not just for one object.
        /// </summary>
        static string sys_data_sp = "PgSelf";
        public static string SysDataSP { private get { return sys_data_sp; } set { sys_data_sp = value; } }

        public string _ModelName { get { return "PgSelf"; } }
        public string _TableName { get { return "tbPgSelf"; } }
        /// <summary>
        /// The text ends with a space, so anything appended to it stays separated.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbPgSelf "; } }



        public override string ToString()
        {
            // Starts from ToStringUrlParameters and then removes every ']', so the fields run
            // together. For example, "[EntryID=5]Href=/a]IsDeleted=False]SysRowVersion=7]]"
            // becomes "[EntryID=5Href=/aIsDeleted=FalseSysRowVersion=7".
            return ToStringUrlParameters().Replace("\"", "`").Replace(": null", ": \"\"").Replace("]", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Turns each '=' into ": " and then renames the "EntryID:" key to "Id:". The ']'
            // separators are kept. For example, "EntryID=5]" becomes "Id: 5]". Any '=' or '&'
            // inside Href or Title is rewritten in the same way.
            return ToStringUrlParameters(withParents).Replace("\"", "`").Replace(": null", ": \"\"")
                                                     .Replace("=", ": ").Replace("&", ", ")
                                                     .Replace("EntryID:", "Id:");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Nullable fields with no value, and empty strings, are left out. IsDeleted and
            // SysRowVersion are always written. Each part ends with ']', and the whole string is
            // wrapped in one more pair of brackets.
            return "["
                + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + ']')
                + (string.IsNullOrEmpty(Href) ? "" : "Href=" + Href + ']')
                + (!string.IsNullOrEmpty(Title) ? "Title=" + Title + ']' : "")
                + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + ']')
                + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + ']')
                + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + ']')
                + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + ']')
                + "IsDeleted=" + IsDeleted.ToString() + ']'
                + "SysRowVersion=" + SysRowVersion.ToString() + ']'
                + "]";
        }


        /// <summary> Returns Only the Properties of the object
        /// </summary>
        public string ToStringUrl()
        { return ToStringUrlParameters().Replace("[", "").Replace("]", "").Replace("\"", ""); }




        // child tables
        #region Generated Table Children 





        public virtual async Task<ICollection<PgLinks>> PgLinksPgSelfFKs(string sqlFilter = "")
        { return await PgLinks.PgLinksPgSelfFKs(this.EntryID, sqlFilter); }



        #endregion




        #endregion

        #region Generated SqlMethods 





        /// <summary>
        /// ALL [IdentityCRUD]
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Gives the session user and session id as arguments, passing "1" as the second
            // argument of GetSessionValue. Page numbers are formatted with the invariant culture
            // so the digits do not depend on the server locale.
            return "exec " + SysDataSP + " @Action='ALL', @UserId=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                                                + ", @SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                                                + ", @Search=" + Utils.valNull(search) + ", @SkipRows=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @MaxRows=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// ID   [IdentityCRUD]
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // Uses the '_ID' action with the given id. Otherwise it has the same layout as ALL.
            return "exec " + SysDataSP + " @Action='_ID', @UserId=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                                                + ", @SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                                                + ", @Search=" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// LAST [IdentityCRUD]
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // The same call with the 'LAST' action. The id is passed here as well.
            return "exec " + SysDataSP + " @Action='LAST', @UserId=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                                                + ", @SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                                                + ", @Search=" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// PREVIOUS [IdentityCRUD]
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // The 'PREVIOUS' action. The given id is passed as @id.
            return "exec " + SysDataSP + " @Action='PREVIOUS', @UserId=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                                                + ", @SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                                                + ", @Search=" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// NEXT [IdentityCRUD]
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // The 'NEXT' action. The given id is passed as @id.
            return "exec " + SysDataSP + " @Action='NEXT', @UserId=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                                                + ", @SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                                                + ", @Search=" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        #endregion

    }


    #region ModelFilter_and_Scaffolding 

    /// <summary>
    /// Keeps model binding from setting SysDataSP from request data.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PgSelf_Search
    {
        /// <summary>
        /// The filter values. Each value is sent to the procedure only when it is set.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public string Href_1 { get; set; }
        public string Title_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string Href_2 { get; set; }
        public string Title_2 { get; set; }

        #region Generated ViewModel 

        /// <summary>
        /// Unlike in PgSelf, this field belongs to each instance, so changing it affects only this
        /// search object.
        /// </summary>
        string sys_data_sp = "PgSelf";
        public string SysDataSP { private get { return sys_data_sp; } set { sys_data_sp = value; } }




        /// <summary> SEARCH model Behind SQLs
        /// </summary>
        /// <returns>_SearchModelFor  PgSelf</returns>
        public string Search()
        {
            // Appends an optional parameter only when its value is present. Strings are checked
            // against null only, so an empty Href_1 is still sent. The id filters pass true as the
            // second argument of valNull, while the string filters pass false.
            return "exec " + SysDataSP + " @Action='ALL', @UserId=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                                                + ", @SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + (!EntryID_1.HasValue
                 ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue
                 ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (Href_1 == null
                 ? "" : ", @Href_1=" + Utils.valNull(Href_1, false)) + (Title_1 == null
                 ? "" : ", @Title_1=" + Utils.valNull(Title_1, false));
        }

        #endregion


    }

    #endregion

    #pragma warning restore 1591
    #endregion


}
