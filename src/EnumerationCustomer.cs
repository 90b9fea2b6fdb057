/*
 * Stores one enumeration-customer record, which links an enumeration area and a customer to a
 * date, notes, audit fields, a deleted flag and a row version. ToStringUrlParameters serialises
 * the fields into a query-string form. The compact, JSON-like and URL forms are all built from
 * that string by replacing characters. The two parent properties load the area and the customer on
 * first read through DTO queries and keep them in private fields. The static methods build EXEC
 * strings for the stored procedure named in SysDataSP, passing the session's user and session ids
 * plus search text and either paging values or a row id.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Maps to dbo.tbEnumerationCustomer for writes. Reads through _SelectSQL go to a view instead.
    /// </summary>
    [Table("tbEnumerationCustomer", Schema = "dbo")]
    public class EnumerationCustomer
    {
        #region "DB Fields"
        
        /// <summary>
        /// The database assigns the identity. The default 0 marks an unsaved row, and
        /// ToStringUrlParameters leaves out any EntryID below 1.
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; } = 0;

        /// <summary>
        /// The ForeignKey attribute names the navigation property that this key loads. A value
        /// below 1 means no parent: the navigation getter returns null and the query string leaves
        /// the key out.
        /// </summary>
        [Display(Name = "Enumeration Area")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("EnumerationAreaEnumerationAreaFK")]
        [Required()]
        public int EnumerationAreaFK { get; set; } = 0;

        [Display(Name = "Customer")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required()]
        public int CustomerFK { get; set; } = 0;

        /// <summary>
        /// DateEnumerated is always written to the query string, even when it is unset. It uses
        /// DateTime's default ToString, so the text follows the current culture.
        /// </summary>
        [Display(Name = "Date Enumerated")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required()]
        public DateTime DateEnumerated { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string Notes { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; } = null;

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; } = null;

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; } = false;

        /// <summary>
        /// Rendered as a hidden input in MVC forms so the value survives a post back. It is always
        /// written to the query string, including when it is 0.
        /// </summary>
        [System.Web.Mvc.HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; } = 0;

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }


        public string _ModelName => "EnumerationCustomer";
        public string _TableName => "tbEnumerationCustomer";
        /// <summary>
        /// Selects from vwEnumerationCustomer1, which is not the table named by _TableName.
        /// </summary>
        public string _SelectSQL => "select * from [dbo].[vwEnumerationCustomer1]";

        /// <summary>
        /// Caches for the two navigation getters. They are filled on the first read and never
        /// reset, so a key changed after that read still returns the parent loaded before.
        /// </summary>
        private EnumerationArea _enumerationAreaEnumerationAreaFK;
        private Customer _customerCustomerFK;
        #endregion

        #region "QueryString"
        /// <summary>
        /// Returns a compact string version of this object built from its query string.
        /// </summary>
        public override string ToString() => ToStringUrlParameters().Replace("&", "‚")
            .Replace("?", "ƒ")
            .Replace("/", "");

        /// <summary>
        /// Returns a JSON-like version of this object built from its query string.
        /// </summary>
        /// <param name="withParents"></param>
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("&", "‚")
            .Replace("?", "ƒ")
            .Replace("=", "\":\"")
            .Replace("/", "{\"")
            .Replace("\"\":\"", "\":[{\"");

        /// <summary>
        /// Returns a QueryString of this object's fields e.g. /EntryID=7558&CustomerFK=204&
        /// </summary>
        /// <param name="withParents"></param>
        /// <returns>/EntryID=7558&CustomerFK=204&</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each non-empty field becomes a "name=value&" pair after a leading "/". For example,
            // EntryID 7558, EnumerationAreaFK 0 and CustomerFK 204 without parents give
            // "/EntryID=7558&CustomerFK=204&DateEnumerated=…&IsDeleted=False&SysRowVersion=0&".
            // With withParents true, each key is replaced by its parent's own nested string, which
            // triggers the lazy loads.
            return "/"
        + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&")
        + (EnumerationAreaFK<1 ? "" : withParents ? "EnumerationAreaEnumerationAreaFK="+ this.EnumerationAreaEnumerationAreaFK.ToStringUrlParameters(withParents) + "&" : "EnumerationAreaFK=" + this.EnumerationAreaFK + "&")
        + (CustomerFK<1 ? "" : withParents ? "CustomerCustomerFK="+ this.CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" : "CustomerFK=" + this.CustomerFK + "&")
               + "DateEnumerated=" + this.DateEnumerated + "&"
            + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
            + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&")
            + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&")
            + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&")
            + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&")
            + "IsDeleted=" + IsDeleted + "&"
            + "SysRowVersion=" + SysRowVersion + "&"
            + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
            + "";
        }

        /// <summary>
        /// Returns a URL version of this object built from its query string.
        /// </summary>
        /// <returns></returns>
        public string ToStringUrl() => ToStringUrlParameters().Replace("/", "")
            .Replace("&", "");
        #endregion
        
    #region "Common.ModelBase Properties"

        /// <summary>
        /// The Enumeration Area this Enumeration Customer belongs to.
        /// </summary>
        [InverseProperty("EnumerationCustomerEnumerationAreaFKs")]
        [ForeignKey("EnumerationAreaFK")]
        public virtual EnumerationArea EnumerationAreaEnumerationAreaFK
        {
            get {
                // When the key is at least 1, the getter returns the cached area or queries
                // tbEnumerationArea by EntryID and stores the first row. If no row is found, null
                // is stored, so the next read queries again.
                return EnumerationAreaFK>=1 ? _enumerationAreaEnumerationAreaFK !=null ? _enumerationAreaEnumerationAreaFK : _enumerationAreaEnumerationAreaFK = DTO.EnumerationArea_X("SELECT * FROM tbEnumerationArea WHERE EntryID="+EnumerationAreaFK).FirstOrDefault() : null;
            }
        }

        /// <summary>
        /// The Customer this Enumeration Customer belongs to.
        /// </summary>
        [ForeignKey("CustomerFK")]
        [InverseProperty("EnumerationCustomerCustomerFKs")]
        public virtual Customer CustomerCustomerFK
        {
            get {
                // Works like the area getter but queries tbCustomer by CustomerFK. Keys below 1
                // return null without touching the database.
                return CustomerFK>=1 ? _customerCustomerFK !=null ? _customerCustomerFK : _customerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID="+CustomerFK).FirstOrDefault() : null;
            }
        }
        #endregion

        #region "Common.ModelBase Methods"
        
        /// <summary>
        /// This is static and shared by every instance, and only this class can read it. Setting it
        /// changes the procedure for every later ALL and Row call.
        /// </summary>
        public static string SysDataSP { private get; set; } = "xdbo.zsysspEnumerationCustomer_X";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "EXEC " + SysDataSP
            + " @xUserEntryID=" + MyCode.Utils.GetSessionValue(Models.Sessions.UserEntryID)
            + ",@xSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Models.Sessions.SessionID))
            + ",@xSearch=" + MyCode.Utils.valNull(search)
            + ",@xPageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
            + ",@xPageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
            + "";
        
        public static string RowFirst(int id, string search = "") => "EXEC " + SysDataSP
            + " @xUserEntryID=" + MyCode.Utils.GetSessionValue(Models.Sessions.UserEntryID)
            + ",@xSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Models.Sessions.SessionID))
            + ",@xSearch=" + MyCode.Utils.valNull(search)
            + ",@xIDFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        
        public static string RowLast(int id, string search = "") => "EXEC " + SysDataSP
            + " @xUserEntryID=" + MyCode.Utils.GetSessionValue(Models.Sessions.UserEntryID)
            + ",@xSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Models.Sessions.SessionID))
            + ",@xSearch=" + MyCode.Utils.valNull(search)
            + ",@xIDLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        
        public static string RowPrevious(int id, string search = "") => "EXEC " + SysDataSP
            + " @xUserEntryID=" + MyCode.Utils.GetSessionValue(Models.Sessions.UserEntryID)
            + ",@xSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Models.Sessions.SessionID))
            + ",@xSearch=" + MyCode.Utils.valNull(search)
            + ",@xIDPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        
        public static string RowNext(int id, string search = "") => "EXEC " + SysDataSP
            + " @xUserEntryID=" + MyCode.Utils.GetSessionValue(Models.Sessions.UserEntryID)
            + ",@xSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Models.Sessions.SessionID))
            + ",@xSearch=" + MyCode.Utils.valNull(search)
            + ",@xIDNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endregion

    }
}
