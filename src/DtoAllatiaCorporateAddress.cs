/*
 * Maps rows of dbo.tbAllatiaCorporateAddress to objects and builds SQL command text for reading
 * them. AllatiaCorporateAddress holds one row's columns and renders them as key/value strings. The
 * first time its parent property is read, it loads the parent account through
 * DTO.AllatiaAccountCorporate_X. Its static methods and AllatiaCorporateAddress_Search.Search only
 * return exec strings for a search stored procedure; the caller runs them. Each string starts with
 * the current user's entry ID and session ID, read from the session.
 */
using System.Linq;
using System;
using System.Data.SqlClient;
using System.Web.Configuration;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The Table attribute ties the entity to dbo.tbAllatiaCorporateAddress, the same table named
    /// by _TableName and _SelectSQL.
    /// </summary>
    [Table("tbAllatiaCorporateAddress", Schema = "dbo")]
    public class AllatiaCorporateAddress
    {
        #region Global Private Variables

        /// <summary>
        /// Caches the parent account once the parent property has loaded it, so later reads skip
        /// the query.
        /// </summary>
        private AllatiaAccountCorporate _AllatiaAccountCorporateAllatiaAccountCorporateFK = null; //AllatiaAccountCorporateAllatiaAccountCorporateFK 

        #endregion

        #region Global Public Variables

        public Int32 EntryID { get; set; } //EntryID 
        public Int32 Id { get; set; } //Id 
        public Int32 AllatiaAccountCorporateId { get; set; } //AllatiaAccountCorporateId 
        /// <summary>
        /// The foreign-key value that the parent property uses to look up tbAllatiaAccountCorporate
        /// by EntryID. A value below 1 means there is no parent.
        /// </summary>
        public Int32 AllatiaAccountCorporateFK { get; set; } //AllatiaAccountCorporateAllatiaAccountCorporateFK 
        public string CorporateAddress { get; set; } //CorporateAddress 
        public Int32? CreatedBy { get; set; } //CreatedBy 
        public DateTime? CreatedOn { get; set; } //CreatedOn 
        public Int32? UpdatedBy { get; set; } //UpdatedBy 
        public DateTime? UpdatedOn { get; set; } //UpdatedOn 
        public bool IsDeleted { get; set; } //IsDeleted 
        public Int64 SysRowVersion { get; set; } //SysRowVersion 
        public string SysRef { get; set; } //SysRef 

        public string _ModelName { get { return (@"AllatiaCorporateAddress"); } }

        public string _TableName { get { return (@"tbAllatiaCorporateAddress"); } }

        public string _SelectSQL { get { return (@"SELECT * FROM [dbo].[tbAllatiaCorporateAddress]"); } }

        /// <summary>
        /// Static, so one procedure name is shared by every instance and every static call in the
        /// process.
        /// </summary>
        private static string _SysDataSP = "AllatiaCorporateAddress_Search"; //stored procedure name

        #endregion

        public override string ToString()
        {
            // Gives a readable one-line form. With EntryID 5 and Id 0, the string starts
            // ",EntryID:5,Id:null,...", because '=' becomes ':', '&' becomes ',' and quotes are
            // dropped.
            return ToStringUrlParameters().Replace("=", ":").Replace("&", ",").Replace("'", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Drops the leading comma, adds "{", turns quotes into double quotes, renames
            // SysRowVersion to RowVersion and turns the closing ';' into '}'. Parents are nested
            // by default here, unlike in ToStringUrlParameters.
            return ("{" + ToStringUrlParameters(withParents).TrimStart(',')).Replace("=", ":").Replace("&", ",").Replace("'", "\"")
                .Replace("SysRowVersion", "RowVersion").Replace(";", "}"); //for Json
        }

        public string ToStringUrlParameters(Boolean withParents = false)
        {
            // The base format behind ToString, ToStringJson and ToStringUrl. It starts with ','
            // and ends with ';'. Values sit in single quotes, and unset values are written as
            // null. For these integer keys, values below 1 count as unset, and the FK pair is left
            // out entirely when it is unset.
            return "," +
                   (EntryID < 1 ? @"EntryID=null" : "EntryID='" + EntryID.ToString() + "'") + //EntryID
                   (Id < 1 ? @"&Id=null" : "&Id='" + Id.ToString() + "'") + //Id
                   (AllatiaAccountCorporateId < 1 ? @"&AllatiaAccountCorporateId=null" : "&AllatiaAccountCorporateId='" + AllatiaAccountCorporateId.ToString() + "'") + //AllatiaAccountCorporateId
                   (AllatiaAccountCorporateFK < 1 ? "" : withParents ? "&AllatiaAccountCorporateFK={" + AllatiaAccountCorporateAllatiaAccountCorporateFK.ToStringUrlParameters(withParents).TrimStart('?').TrimEnd('}', '&') + "}" : "&AllatiaAccountCorporateFK='" + AllatiaAccountCorporateFK.ToString() + "'") + //AllatiaAccountCorporateAllatiaAccountCorporateFK
                   (string.IsNullOrEmpty(CorporateAddress) ? @"&CorporateAddress=null" : "&CorporateAddress='" + CorporateAddress + "'") + //CorporateAddress
                   (CreatedBy == null ? @"&CreatedBy=null" : "&CreatedBy='" + CreatedBy.ToString() + "'") + //CreatedBy
                   (CreatedOn == null ? @"&CreatedOn=null" : "&CreatedOn='" + CreatedOn.ToString() + "'") + //CreatedOn
                   (UpdatedBy == null ? @"&UpdatedBy=null" : "&UpdatedBy='" + UpdatedBy.ToString() + "'") + //UpdatedBy
                   (UpdatedOn == null ? @"&UpdatedOn=null" : "&UpdatedOn='" + UpdatedOn.ToString() + "'") + //UpdatedOn
                   "&IsDeleted='" + IsDeleted.ToString() + //IsDeleted
                   "'&SysRowVersion='" + SysRowVersion.ToString() + "'" + //SysRowVersion
                   (string.IsNullOrEmpty(SysRef) ? @"&SysRef=null" : "&SysRef='" + SysRef + "'") + //SysRef
                   ";";
        }

        public string ToStringUrl()
        {
            // Strips every comma, semicolon and quote, including any inside values such as
            // CorporateAddress, to leave "EntryID=5&Id=null&..." form.
            return ToStringUrlParameters().Replace(",", "").Replace(";", "").Replace("'", "");
        }

        #region Parent Objects

        //-------------------------------- tbAllatiaCorporateAddress Related Parents ------------------------------//

        [ForeignKey("AllatiaAccountCorporateFK")]  // ForeignKey
        [InverseProperty("AllatiaCorporateAddressAllatiaAccountCorporateFKs")] // Inverseproperty
        public virtual AllatiaAccountCorporate AllatiaAccountCorporateAllatiaAccountCorporateFK
        {
            get
            {
                // Returns null without querying when there is no foreign key.
                if (AllatiaAccountCorporateFK < 1)
                {
                    return null;
                }

                // Loads only on the first read. The cached parent is returned afterwards even if
                // AllatiaAccountCorporateFK changes later.
                if (_AllatiaAccountCorporateAllatiaAccountCorporateFK == null)
                {
                    // Takes the first matching row of the query. If none match, the field stays
                    // null and the query runs again on the next read.
                    _AllatiaAccountCorporateAllatiaAccountCorporateFK = DTO.AllatiaAccountCorporate_X("SELECT * FROM tbAllatiaAccountCorporate WHERE EntryID = " + AllatiaAccountCorporateFK.ToString()).FirstOrDefault();
                }

                return _AllatiaAccountCorporateAllatiaAccountCorporateFK;
            }
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// The getter is private, so outside code can replace the shared procedure name but cannot
        /// read it.
        /// </summary>
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; } //stored procedure name

        //-------------------------- *ALL* default search ------------------------//
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Builds paged text such as "exec AllatiaCorporateAddress_Search
            // <user>,'<session>',@Search=...,@PageNo=1,@PageSize=25". The search argument passes
            // through Utils.valNull.
            return @"exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                  ",@Search=" + Utils.valNull(search) + 
                  ",@PageNo=" + pageNo.ToString() +
                  ",@PageSize=" + pageSize.ToString();
        }

        //-------------------------- *ROW* Get First Row ------------------------//
        public static string RowFirst(int id, string search = "")
        {
            // Same prefix and @Search as ALL, but asks for a row position relative to id through
            // @RowFirstId instead of paging.
            return @"exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
            ",@Search=" + Utils.valNull(search) + 
            ",@RowFirstId=" + id.ToString();
        }

        //-------------------------- *ROW* Get Last Row ------------------------//
        public static string RowLast(int id, string search = "")
        {
            // Passes id as @RowLastId, with the same prefix and search as RowFirst.
            return @"exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
            ",@Search=" + Utils.valNull(search) + 
            ",@RowLastId=" + id.ToString();
        }

        //-------------------------- *ROW* Get Previous Row ------------------------//
        public static string RowPrevious(int id, string search = "")
        {
            // Passes id as @RowPreviousId.
            return @"exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
            ",@Search=" + Utils.valNull(search) + 
            ",@RowPreviousId=" + id.ToString();
        }

        //-------------------------- *ROW* Get Next Row ------------------------//
        public static string RowNext(int id, string search = "")
        {
            // Passes id as @RowNextId.
            return @"exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
            ",@Search=" + Utils.valNull(search) + 
            ",@RowNextId=" + id.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Filter model for the search procedure. Bind(Exclude) keeps MVC model binding from filling
    /// SysDataSP from request values.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class AllatiaCorporateAddress_Search
    {
        #region Global Private Variables

        /// <summary>
        /// Instance-level copy of the procedure name, so changing it on one search object leaves
        /// others and the entity's static name unchanged.
        /// </summary>
        private string _SysDataSP = "AllatiaCorporateAddress_Search";

        #endregion

        #region Global Public Variables

        /// <summary>
        /// Each column has a _1 and a _2 filter. Each one is sent as its own named procedure
        /// parameter.
        /// </summary>
        public Int32? EntryID_1 { get; set; } //EntryID
        public Int32? EntryID_2 { get; set; }
        public Int32? Id_1 { get; set; } //Id
        public Int32? Id_2 { get; set; }
        public Int32? AllatiaAccountCorporateId_1 { get; set; } //AllatiaAccountCorporateId
        public Int32? AllatiaAccountCorporateId_2 { get; set; }
        public Int32? AllatiaAccountCorporateFK_1 { get; set; } //AllatiaAccountCorporateAllatiaAccountCorporateFK
        public Int32? AllatiaAccountCorporateFK_2 { get; set; }
        public string CorporateAddress_1 { get; set; } //CorporateAddress
        public string CorporateAddress_2 { get; set; }

        #endregion

        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        public string Search()
        {
            // Adds a named parameter only for filters that are not null, so an empty search object
            // yields just the exec prefix. Numbers go through Utils.valNull with true.
            // CorporateAddress_1 gets an N prefix so SQL Server reads it as a Unicode literal.
            return @"exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                   (EntryID_1 == null ? "" : ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                   (EntryID_2 == null ? "" : ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                   (Id_1 == null ? "" : ",@Id_1 = " + Utils.valNull(Id_1.ToString(), true)) +
                   (Id_2 == null ? "" : ",@Id_2 = " + Utils.valNull(Id_2.ToString(), true)) +
                   (AllatiaAccountCorporateId_1 == null ? "" : ",@AllatiaAccountCorporateId_1 = " + Utils.valNull(AllatiaAccountCorporateId_1.ToString(), true)) +
                   (AllatiaAccountCorporateId_2 == null ? "" : ",@AllatiaAccountCorporateId_2 = " + Utils.valNull(AllatiaAccountCorporateId_2.ToString(), true)) +
                   (AllatiaAccountCorporateFK_1 == null ? "" : ",@AllatiaAccountCorporateFK_1 = " + Utils.valNull(AllatiaAccountCorporateFK_1.ToString(), true)) +
                   (AllatiaAccountCorporateFK_2 == null ? "" : ",@AllatiaAccountCorporateFK_2 = " + Utils.valNull(AllatiaAccountCorporateFK_2.ToString(), true)) +
                   (CorporateAddress_1 == null ? "" : ",@CorporateAddress_1 = N" + Utils.valNull(CorporateAddress_1));
        }
    }
}
