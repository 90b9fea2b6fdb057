/*
 * Maps one row of tbPropertyInsuranceType and turns its values into text for the rest of the
 * program. ToStringUrlParameters writes every column as a "?&name=value" query string. ToString,
 * ToStringJson and ToStringUrl rewrite that string into search-form names, a JSON-like object or a
 * bare query. The static builders and the search class produce "exec" statements for the procedure
 * held in SysDataSP, prefixed with the session user and session id. SysDataSP must therefore be
 * assigned before any builder runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.Configuration;

namespace ErpWeb.Services.Models
{
    [Table("tbPropertyInsuranceType", Schema = "dbo")]
    public partial class PropertyInsuranceType
    { //PropertyInsuranceType

        #region Generated Constructor

        public PropertyInsuranceType()
        {
        }
        #endregion

        #region Cascade ErpWeb

        public string _ModelName
        {
            get
            { return "PropertyInsuranceType"; }
        }
        public string _TableName
        {
            get
            { return "tbPropertyInsuranceType"; }
        }
        /// <summary>
        /// Reads through the view viPropertyInsuranceType rather than the table, and leaves out
        /// soft-deleted rows by requiring IsDeleted=0.
        /// </summary>
        public string _SelectSQL
        {
            get
            { return "select * from dbo.viPropertyInsuranceType where IsDeleted=0 "; }
        }

        #endregion

        #region Generated ToString

        /// <summary>
        /// URL parameters of this record, prepared for a search query.
        /// </summary>
        /// <returns></returns>        
        public override string ToString()
        {
            // Renames IsDeleted and SysRowVersion to their search-form names. For EntryID 5, name
            // "Fire", null audit fields, IsDeleted false and version 7, the result is
            // "?&EntryID=5&InsuranceTypeName=Fire&CreatedBy=&CreatedOn=&UpdatedBy=&UpdatedOn=&Search_IsDeleted_1=false&Search_SysRowVersion_1=7".
            // The "False" replacement also touches any name text containing "False".
            var s = this.ToStringUrlParameters().Replace("&IsDeleted", "&Search_IsDeleted_1").Replace("&SysRowVersion", "&Search_SysRowVersion_1").Replace("False", "false");

            return s;
        }

        /// <summary>
        /// URL parameters of this record, rewritten as a JSON object.
        /// </summary>
        /// <returns></returns>        
        public string ToStringJson(bool withParents = true)
        {

            // Turns separators into JSON punctuation by plain text replacement, in this order.
            // "?&EntryID=5&InsuranceTypeName=Fire" first becomes
            // "?EntryID=5&InsuranceTypeName=Fire", then
            // {"EntryID":"5","InsuranceTypeName":"Fire"...}. Values are not escaped, so any &, =
            // or ? inside a name is rewritten along with the separators. Unlike ToString, "False"
            // keeps its capital here.
            var s = this.ToStringUrlParameters(withParents).Replace("?&", "?").Replace("&IsDeleted", "&Search_IsDeleted_1").Replace("&SysRowVersion", "&Search_SysRowVersion_1").Replace("&", "\",\"").Replace("=", "\":\"").Replace("?", "{\"") + "\"}";

            return s;
        }

        /// <summary>
        /// All properties of this record as URL parameters.
        /// </summary>
        /// <returns></returns>        
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Emits every column every time, in a fixed order, and leaves the value empty when it
            // is null, empty or, for EntryID, below 1. A new record with EntryID 0 therefore gives
            // "&EntryID=". Dates are formatted with the current culture.
            return "?"
                + (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() : "&EntryID=")
                + (string.IsNullOrEmpty(InsuranceTypeName) ? "&InsuranceTypeName=" : "&InsuranceTypeName=" + InsuranceTypeName)
                + (!CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString())
                + (!CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString())
                + (!UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString())
                + (!UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString())
                + "&IsDeleted=" + IsDeleted.ToString()
                + "&SysRowVersion=" + SysRowVersion.ToString();
        }

        /// <summary>
        /// All properties of this record as a query string without the leading '?'.
        /// </summary>
        /// <returns></returns>        
        public string ToStringUrl()
        {

            // Drops the leading "?&" and keeps IsDeleted and SysRowVersion under their own names.
            // It then appends fixed search values of false and 0, whatever this record holds.
            return this.ToStringUrlParameters()
                .Replace("?&", "")
                .Replace("False", "false")
                + "&Search_IsDeleted_1=false&Search_SysRowVersion_1=0";
        }

        #endregion

        #region Generated ExpandObjects

        /// <summary>
        /// Appends this record's full parameter string to the caller's filter and passes the result
        /// to DTO.PropertyInsurance. Only when exactly one row comes back does that row receive the
        /// "Default" connection string.
        /// </summary>
        public virtual async Task<ICollection<PropertyInsurance>> PropertyInsurancePropertyInsuranceTypeFKs(string sqlFilter = "")
        {
            var p = await DTO.PropertyInsurance(sqlFilter + this.ToStringUrlParameters());

            if (p.Count == 1)
                p[0].StringConnection = ConfigurationManager.ConnectionStrings["Default"].ConnectionString;

            return p;

        }

        #endregion

        #region Static

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @PageIndex=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        } //ALL

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share the same prefix. They differ only in
        /// the name of the id parameter, which tells the procedure the navigation direction.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @FirstID=" + id.ToString(CultureInfo.InvariantCulture);
        } //RowFirst

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @LastID=" + id.ToString(CultureInfo.InvariantCulture);
        } //RowLast

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @PreviousID=" + id.ToString(CultureInfo.InvariantCulture);
        } //RowPrevious

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @NextID=" + id.ToString(CultureInfo.InvariantCulture);
        } //RowNext

        #endregion

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string InsuranceTypeName { get; set; }
        /// <summary>
        /// Static, so one value is shared by the whole process. Every builder concatenates it
        /// straight after "exec".
        /// </summary>
        public static string SysDataSP { get; set; }
    } //PropertyInsuranceType

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PropertyInsuranceType_Search
    { //Search
        #region Var

        #region Range: int EntryID 

        /// <summary>
        /// Bounds of an EntryID range; each bound is sent only when it has a value.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }

        #endregion

        #region string InsuranceTypeName

        public string InsuranceTypeName_1 { get; set; }
        public string InsuranceTypeName_2 { get; set; }

        #endregion
        #endregion // End of Var

        /// <summary>
        /// Leaves any null criterion out of the call entirely instead of sending it. EntryID bounds
        /// go through valNull with its second argument set to true, while InsuranceTypeName_1 uses
        /// the default. This class's own SysDataSP is excluded from MVC model binding by the Bind
        /// attribute, so code must set it before Search is called.
        /// </summary>
        public string Search()
        {
            return "exec " + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            #region EntryID
                + (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
            #endregion

            #region InsuranceTypeName
                + (InsuranceTypeName_1 == null ? "" : ", @InsuranceTypeName_1=" + Utils.valNull(InsuranceTypeName_1))
            #endregion
                ;
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    } //PropertyInsuranceType_Search

} //Models
