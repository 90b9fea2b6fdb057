/*
 * Maps one signatory-email row to an entity and turns it into text: a fixed column SELECT,
 * flattened key=value strings, and EXEC calls to a selection stored procedure. All static builders
 * share one static procedure name, and its public setter redirects every later call in the
 * process. Reading the parent signatory runs one lookup and keeps the result in a private field.
 * The companion search class sends only the filter properties that are non-null to the same
 * procedure.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Bound to dbo.tbAllatiaSignatoryEmail, with AllatiaAccountSignatoryFK pointing at the parent
    /// signatory's EntryID.
    /// </summary>
    [Table("tbAllatiaSignatoryEmail", Schema = "dbo")]
    public class AllatiaSignatoryEmail
    {        
        #region ATTRIBUTES
       
        public int Id { get; set; }
        
        public int EntryID { get; set; }
       
        public int AllatiaAccountSignatoryId { get; set; }
       
        public int AllatiaAccountSignatoryFK { get; set; }
       
        public string SignatoryEmail { get; set; }
       
        public System.Nullable<int> CreatedBy { get; set; }
       
        public System.Nullable<System.DateTime> CreatedOn { get; set; }
       
        public System.Nullable<int> UpdatedBy { get; set; }
       
        public System.Nullable<System.DateTime> UpdatedOn { get; set; }
       
        public bool IsDeleted { get; set; }
       
        public long SysRowVersion { get; set; }
       
        public string SysRef { get; set; }

        #endregion
                      
        #region INTERNAL
               
        /// <summary>
        /// Holds the parent once it has been found, so repeated reads of the navigation property
        /// cost a single query.
        /// </summary>
        private Models.AllatiaAccountSignatory _AllatiaAccountSignatoryAllatiaAccountSignatoryFK;

        #endregion

        #region CONSTRUCTORS
        public AllatiaSignatoryEmail() { }
        
        /// <summary>
        /// One static value for the type, read by ALL and every Row method. Assigning SysDataSP
        /// changes it for every caller.
        /// </summary>
        private static string _SysDataSP = "dbo.AllatiaSignatoryEmail_SEL";
        public string _ModelName
        {
            get
            {
                return "AllatiaSignatoryEmail";
            }
        }
        public string _TableName
        {
            get
            {
                return "tbAllatiaSignatoryEmail";
            }
        }
        /// <summary>
        /// Selects twelve columns from alias E in the same order as the properties, split across
        /// two lines with Environment.NewLine.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                string _SQL = "";
                _SQL += "SELECT		E.Id, E.EntryID, E.AllatiaAccountSignatoryId, E.AllatiaAccountSignatoryFK, E.SignatoryEmail, E.CreatedBy, E.CreatedOn, E.UpdatedBy "+Environment.NewLine;
                _SQL += ", E.UpdatedOn, E.IsDeleted, E.SysRowVersion, E.SysRef FROM tbAllatiaSignatoryEmail E"+Environment.NewLine;
                return _SQL;
            }
        }
        /// <summary>
        /// Strips every '&amp;' from the string without parent fields, so with EntryID 2 and Id 0
        /// the output starts "AllatiaSignatoryEmail.EntryID=2AllatiaSignatoryEmail.Id=null".
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("WebApp.Models.","").Replace("ErpWeb.Services.Models.","").Replace("&","");
        }
        /// <summary>
        /// Includes parent fields by default, keeps '&amp;' between pairs, drops
        /// "system."/"System." and rewrites every "Null" as "null", including inside the email
        /// text.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("WebApp.Models.","").Replace("ErpWeb.Services.Models.","").Replace("system.","").Replace("System.","").Replace("Null","null");
        }
        /// <summary>
        /// Builds "&amp;AllatiaSignatoryEmail.Name=value" pairs with EntryID first. Keys below 1
        /// and null nullables become null, and IsDeleted and SysRowVersion are always written.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string _strModel = "";
            // Keys below 1 are treated as unset: EntryID 0 prints "EntryID=null" and EntryID 12
            // prints "EntryID=12".
            _strModel += "&AllatiaSignatoryEmail.EntryID=" + (this.EntryID >= 1 ? this.EntryID.ToString()+"" : "null");
            _strModel += "&AllatiaSignatoryEmail.Id=" + (this.Id >=1 ? this.Id.ToString()+"" : "null");
            _strModel += "&AllatiaSignatoryEmail.AllatiaAccountSignatoryId=" + (this.AllatiaAccountSignatoryId >=1 ? this.AllatiaAccountSignatoryId.ToString()+"" : "null");
            // A key below 1 drops the FK pair completely. With withParents true the value is the
            // parent's own parameter string, which reads the navigation property and may hit the
            // database. With withParents false and FK 8 it is
            // "&AllatiaSignatoryEmail.AllatiaAccountSignatoryFK=8".
            _strModel += (this.AllatiaAccountSignatoryFK < 1 ? "" : (withParents ? "&AllatiaSignatoryEmail.AllatiaAccountSignatoryFK=" + this.AllatiaAccountSignatoryAllatiaAccountSignatoryFK.ToStringUrlParameters(withParents) : "&AllatiaSignatoryEmail.AllatiaAccountSignatoryFK=" + this.AllatiaAccountSignatoryFK.ToString()+""));
            // A null or empty email prints as nothing after '=', while a null or empty SysRef
            // prints null.
            _strModel += "&AllatiaSignatoryEmail.SignatoryEmail=" + (String.IsNullOrEmpty(this.SignatoryEmail) ? "" : this.SignatoryEmail+"");
            _strModel += "&AllatiaSignatoryEmail.CreatedBy=" + (this.CreatedBy == null ? "null" : this.CreatedBy.ToString()+"");
            _strModel += "&AllatiaSignatoryEmail.CreatedOn=" + (this.CreatedOn == null ? "null" : this.CreatedOn.ToString()+"");
            _strModel += "&AllatiaSignatoryEmail.UpdatedBy=" + (this.UpdatedBy == null ? "null" : this.UpdatedBy.ToString()+"");
            _strModel += "&AllatiaSignatoryEmail.UpdatedOn=" + (this.UpdatedOn == null ? "null" : this.UpdatedOn.ToString()+"");
            _strModel += "&AllatiaSignatoryEmail.IsDeleted=" + this.IsDeleted.ToString();
            _strModel += "&AllatiaSignatoryEmail.SysRowVersion=" + this.SysRowVersion.ToString();
            _strModel += "&AllatiaSignatoryEmail.SysRef=" + (String.IsNullOrEmpty(this.SysRef) ? "null" : this.SysRef+"");            
            return _strModel;
        }
        /// <summary>
        /// Deletes each "&amp;AllatiaSignatoryEmail." prefix and then any remaining '&amp;', so
        /// fields are joined with no delimiter, e.g. "EntryID=2Id=null...".
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("&AllatiaSignatoryEmail.","").Replace("&","");
        }
        #endregion

        #region GET/SET
        /// <summary>
        /// Read-only parent navigation. InverseProperty ties it to the parent's
        /// AllatiaSignatoryEmailAllatiaAccountSignatoryFKs collection.
        /// </summary>
        [InverseProperty("AllatiaSignatoryEmailAllatiaAccountSignatoryFKs")]
        [ForeignKey("AllatiaAccountSignatoryFK")]
        public virtual Models.AllatiaAccountSignatory AllatiaAccountSignatoryAllatiaAccountSignatoryFK
        {
            get
            {
                // Without a key of at least 1, null is returned and neither the cache nor the
                // database is used.
                if(this.AllatiaAccountSignatoryFK >= 1)
                {
                    if(_AllatiaAccountSignatoryAllatiaAccountSignatoryFK == null)
                    {
                        // Matches the parent on EntryID and keeps only the first row. When nothing
                        // matches, the field stays null and the next read repeats the query.
                        _AllatiaAccountSignatoryAllatiaAccountSignatoryFK = DTO.AllatiaAccountSignatory_X("SELECT * FROM tbAllatiaAccountSignatory WHERE EntryID=" + this.AllatiaAccountSignatoryFK.ToString()).FirstOrDefault();
                    }
                    return _AllatiaAccountSignatoryAllatiaAccountSignatoryFK;
                }
                return null;
            }
        }

        #endregion

        #region QUERY METHODS
       
        /// <summary>
        /// The private getter means callers can set the procedure name but cannot read it back
        /// through this property.
        /// </summary>
        public static string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        
        /// <summary>
        /// Sends the session user's entry ID, the session ID through SingleQuotesExceptNull, the
        /// search text through valNull, and page number and size. Calling with no arguments asks
        /// for page 1 with 25 rows, and the invariant culture keeps the digits locale-independent.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            string _SQL = "";
            _SQL = "EXEC " + _SysDataSP + " "
                    + " @xEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @xSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                    + ", @xSearch=" + MyCode.Utils.valNull(search)
                    + ", @xPageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                    + ", @xPageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
            return _SQL;
        }
        
        public static string RowFirst(int id, string search = "")
        {            
            string _SQL = "";
            _SQL = "EXEC " + _SysDataSP + " "
                    + " @xEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @xSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                    + ", @xSearch=" + MyCode.Utils.valNull(search)
                    + ", @xGetFirst=" + id.ToString(CultureInfo.InvariantCulture);
            return _SQL;
        }
        
        public static string RowLast(int id, string search = "")
        {
            string _SQL = "";
            _SQL = "EXEC " + _SysDataSP + " "
                    + " @xEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @xSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                    + ", @xSearch=" + MyCode.Utils.valNull(search)
                    + ", @xGetLast=" + id.ToString(CultureInfo.InvariantCulture);
            return _SQL;
        }
        
        public static string RowPrevious(int id, string search = "")
        {
            string _SQL = "";
            _SQL = "EXEC " + _SysDataSP + " "
                    + " @xEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @xSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                    + ", @xSearch=" + MyCode.Utils.valNull(search)
                    + ", @xGetPrevious=" + id.ToString(CultureInfo.InvariantCulture);
            return _SQL;
        }
        
        public static string RowNext(int id, string search = "")
        {
            string _SQL = "";            
            _SQL = "EXEC " + _SysDataSP + " "
                    + " @xEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @xSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                    + ", @xSearch=" + MyCode.Utils.valNull(search)
                    + ", @xGetNext=" + id.ToString(CultureInfo.InvariantCulture);
            return _SQL;
        }

        #endregion
    }

    /// <summary>
    /// Bind(Exclude) keeps posted form values from setting SysDataSP, leaving the procedure name
    /// under code control only.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class AllatiaSignatoryEmail_Search
    {
        #region ATTRIBUTES
       
        /// <summary>
        /// The _1 and _2 properties of each field are sent as two distinct filter arguments, and
        /// any that are null are not sent.
        /// </summary>
        public System.Nullable<int> Id_1 { get; set; }
       
        public System.Nullable<int> Id_2 { get; set; }
       
        public System.Nullable<int> AllatiaAccountSignatoryId_1 { get; set; }
       
        public System.Nullable<int> AllatiaAccountSignatoryId_2 { get; set; }
       
        public System.Nullable<int> AllatiaAccountSignatoryFK_1 { get; set; }
       
        public System.Nullable<int> AllatiaAccountSignatoryFK_2 { get; set; }
       
        public string SignatoryEmail_1 { get; set; }
       
        public System.Nullable<int> EntryID_1 { get; set; }
       
        public System.Nullable<int> EntryID_2 { get; set; }

       
        /// <summary>
        /// Instance field, separate from the entity's static name, so each search object can target
        /// its own procedure.
        /// </summary>
        private string _SysDataSP = "dbo.AllatiaSignatoryEmail_SEL";
        #endregion
        
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        
        public string Search()
        {
            string _SQL = "";
            // The email filter is tested only for null, so an empty string still becomes an
            // argument. Unlike the numeric filters, it is passed to valNull without the true flag.
            _SQL = "EXEC " + _SysDataSP + " "
                    + " @xEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @xSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                    + (this.EntryID_1 == null ? "" : ", @xFilter_EntryID_1=" + MyCode.Utils.valNull(this.EntryID_1.ToString(), true))
                    + (this.EntryID_2 == null ? "" : ", @xFilter_EntryID_2=" + MyCode.Utils.valNull(this.EntryID_2.ToString(), true))
                    + (this.Id_1 == null ? "" : ", @xFilter_Id_1=" + MyCode.Utils.valNull(this.Id_1.ToString(), true))
                    + (this.Id_2 == null ? "" : ", @xFilter_Id_2=" + MyCode.Utils.valNull(this.Id_2.ToString(), true))
                    + (this.AllatiaAccountSignatoryId_1 == null ? "" : ", @xFilter_AllatiaAccountSignatoryId_1=" + MyCode.Utils.valNull(this.AllatiaAccountSignatoryId_1.ToString(), true))
                    + (this.AllatiaAccountSignatoryId_2 == null ? "" : ", @xFilter_AllatiaAccountSignatoryId_2=" + MyCode.Utils.valNull(this.AllatiaAccountSignatoryId_2.ToString(), true))
                    + (this.AllatiaAccountSignatoryFK_1 == null ? "" : ", @xFilter_AllatiaAccountSignatoryFK_1=" + MyCode.Utils.valNull(this.AllatiaAccountSignatoryFK_1.ToString(), true))
                    + (this.AllatiaAccountSignatoryFK_2 == null ? "" : ", @xFilter_AllatiaAccountSignatoryFK_2=" + MyCode.Utils.valNull(this.AllatiaAccountSignatoryFK_2.ToString(), true))
                    + (this.SignatoryEmail_1 == null ? "" : ", @xFilter_SignatoryEmail_1=" + MyCode.Utils.valNull(this.SignatoryEmail_1));
            return _SQL;
        }
    }
}
