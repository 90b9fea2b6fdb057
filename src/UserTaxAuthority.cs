/*
 * Maps one tbUserTaxAuthority row and turns it into text: query strings, escaped strings and exec
 * spGet_GetData command text for listing, searching, paging and moving between rows.
 * ToStringUrlParameters does all the serialising, and ToString, ToStringJson and ToStringUrl only
 * post-process its output. Parent rows load lazily through the FK getters and are cached per
 * instance, and ToStringUrlParameters(true) reads them to nest each parent's own parameters. All
 * static command builders share the same session header and the same stored procedure name.
 */
using System.Linq;
using System;
using System.Data.Entity;
using System.Web;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{ // user to tax auth
    [Table("tbUserTaxAuthority", Schema = "dbo")]
    public partial class UserTaxAuthority
    {
        public int EntryID { get; set; }
        public int UserDataFK { get; set; }
        public int TaxAuthorityFK { get; set; }
        public int? TaxTypeFK { get; set; }
        public DateTime? DateStarted { get; set; }
        public DateTime? DateStopped { get; set; }
        public string TaxID { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// Always written by ToStringUrlParameters, even when false, unlike the nullable columns,
        /// which are left out when null.
        /// </summary>
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Escapes double quotes as \" and carriage returns as \r; line feeds stay raw, unlike in
        /// ToStringJson.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false)
                    .Replace("\"", "\\\"")
                    .Replace("\r", "\\r");
        }

        /// <summary>
        /// Escaping runs before the two marker replacements, so the quote and carriage return those
        /// markers produce are left unescaped; swapping the order would escape them too.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                    .Replace("\"", "\\\"")
                    .Replace("\r", "\\r")
                    .Replace("\n", "\\n")
                    .Replace("ðŸ˜½", "\"")
                    .Replace("â", "\r");
        }
        /// <summary>
        /// Builds an &amp;-separated list in which null, empty or below-1 values are skipped. Only
        /// EntryID is always present, with an empty value when below 1. Example: EntryID 5,
        /// UserDataFK 3, TaxAuthorityFK 0, everything else null, IsDeleted false and SysRowVersion
        /// 0 give "&amp;Field_EntryID=5&amp;UserDataFK=3&amp;IsDeleted=False&amp;SysRowVersion=0".
        /// With withParents, each FK is replaced by the parent's own parameter list followed by
        /// ";", which loads the parent through its getter.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                  + (EntryID >= 1 ? $"&Field_EntryID=" + this.EntryID + $"" : $"&" + $"Field_EntryID=" + $"")
                    + (UserDataFK < 1 ? "" 
                            : (withParents ? $"&user=" + this.UserDataUserDataFK.ToStringUrlParameters(withParents) + $";" : $"&UserDataFK=" + this.UserDataFK.ToString()) )
                    + (TaxAuthorityFK < 1 ? "" 
                            : (withParents ? $"&taxAuthority=" + this.TaxAuthorityTaxAuthorityFK.ToStringUrlParameters(withParents) + $";" : $"&TaxAuthorityFK=" + this.TaxAuthorityFK.ToString()) )
                    + (TaxTypeFK == null ? "" 
                            : (withParents ? $"&taxType=" + this.TaxTypeTaxTypeFK.ToStringUrlParameters(withParents) + $";" : $"&TaxTypeFK=" + this.TaxTypeFK.ToString()) )
                    +  ((this.DateStarted == null) ? $"" : $"&DateStarted=" + this.DateStarted + $"")
                    +  ((this.DateStopped == null) ? $"" : $"&DateStopped=" + this.DateStopped + $"")
                    +  ((string.IsNullOrEmpty(this.TaxID)) ? $"" : $"&TaxID=" + this.TaxID + $"")
                    +  ((this.CreatedBy == null) ? $"" : $"&CreatedBy=" + this.CreatedBy + $"")
                    +  ((this.CreatedOn == null) ? $"" : $"&CreatedOn=" + this.CreatedOn + $"")
                    +  ((this.UpdatedBy == null) ? $"" : $"&UpdatedBy=" + this.UpdatedBy + $"")
                    +  ((this.UpdatedOn == null) ? $"" : $"&UpdatedOn=" + this.UpdatedOn + $"")
                    + $"&IsDeleted=" + this.IsDeleted.ToString() + $""
                    + $"&SysRowVersion=" + this.SysRowVersion.ToString() + $""
                    +  ((string.IsNullOrEmpty(this.SysRef)) ? $"" : $"&SysRef=" + this.SysRef + $"")
                    + $""
                ;
        }

        public string ToStringUrl()
        {
            // Removes every &, so the example from ToStringUrlParameters becomes
            // "Field_EntryID=5UserDataFK=3IsDeleted=FalseSysRowVersion=0".
            return ToStringUrlParameters(false).Replace("&", "");
        }

        // get all, search, paginate
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The session user ID and session ID are read with "-1" as the fallback. The page
            // values use the invariant culture so the numbers carry no culture-specific
            // formatting.
            return ""
                + $" exec spGet_GetData @SysDataSP = '{_SysDataSP}' , " 
                + $" @SessionUserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")} , " 
                + $" @SessionID =  {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))} " 
                + $" , @SearchLong = " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + $", @PageNumber = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + $", @RowsOfPage = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

        // get first row, get single record, passing the ID
        public static string RowFirst(int id, string search = "")
        {
            // Uses the same header as ALL, but the last parameter names the row ID to fetch
            // instead of the paging values.
            return ""
                + $" exec spGet_GetData @SysDataSP = '{_SysDataSP}' , " 
                + $" @SessionUserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")} , " 
                + $" @SessionID =  {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))} " 
                + $" , @SearchLong = " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + $", @FirstRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }
        
        // got data of last row, passing the ID
        public static string RowLast(int id, string search = "")
        {
            // Differs from RowFirst only in sending the ID as @LastRowID.
            return ""
                + $" exec spGet_GetData @SysDataSP = '{_SysDataSP}' , " 
                + $" @SessionUserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")} , " 
                + $" @SessionID =  {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))} " 
                + $" , @SearchLong = " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + $", @LastRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

        // got data of prev row with given ID
        public static string RowPrevious(int id, string search = "")
        {
            // Differs from RowFirst only in sending the ID as @PrevRowID.
            return ""
                + $" exec spGet_GetData @SysDataSP = '{_SysDataSP}' , " 
                + $" @SessionUserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")} , " 
                + $" @SessionID =  {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))} " 
                + $" , @SearchLong = " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + $", @PrevRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

        // got data of next row with given ID
        public static string RowNext(int id, string search = "")
        {
            // Differs from RowFirst only in sending the ID as @NextRowID.
            return ""
                + $" exec spGet_GetData @SysDataSP = '{_SysDataSP}' , " 
                + $" @SessionUserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")} , " 
                + $" @SessionID =  {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))} " 
                + $" , @SearchLong = " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + $", @NextRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }



        public string _ModelName { get { return "UserTaxAuthority"; } }
        public string _TableName { get { return "tbUserTaxAuthority"; } }
        public string _SelectSQL { get { return @"
            SELECT     *
            FROM         tbUserTaxAuthority
            "; } }

        private static string _SysDataSP = "UserTaxAuthority_Search";

        // parent Tables
        private Models.UserData _UserDataUserDataFK;
        [ForeignKey("UserDataFK")]
        [InverseProperty("UserTaxAuthorityUserDataFKs")]
        public virtual Models.UserData UserDataUserDataFK
        {
            get
            {
                // Queries tbUserData only for keys of 1 or more. The result is cached in the
                // backing field, but because of ?? a null result is not remembered, so a missing
                // row is queried again on each read.
                if (this.UserDataFK >= 1)
                    return (this._UserDataUserDataFK ?? (this._UserDataUserDataFK = DTO.UserData_X($"SELECT * FROM tbUserData WHERE EntryID = {this.UserDataFK}").FirstOrDefault() ));
                else
                    return null;
            }
        }

        private Models.TaxAuthority _TaxAuthorityTaxAuthorityFK;
        [ForeignKey("TaxAuthorityFK")]
        [InverseProperty("UserTaxAuthorityTaxAuthorityFKs")]
        public virtual Models.TaxAuthority TaxAuthorityTaxAuthorityFK
        {
            get
            {
                // Follows the same rule as the UserData getter: keys below 1 give null, and a
                // found row is cached per instance.
                if (this.TaxAuthorityFK >= 1)
                    return (this._TaxAuthorityTaxAuthorityFK ?? (this._TaxAuthorityTaxAuthorityFK = DTO.TaxAuthority_X($"SELECT * FROM tbTaxAuthority WHERE EntryID = {this.TaxAuthorityFK}").FirstOrDefault() ));
                else
                    return null;
            }
        }

        private Models.TaxType _TaxTypeTaxTypeFK; // (tax type)
        [ForeignKey("TaxTypeFK")]
        [InverseProperty("UserTaxAuthorityTaxTypeFKs")]
        public virtual Models.TaxType TaxTypeTaxTypeFK
        {
            get
            {
                // Checks HasValue rather than >= 1, so a TaxTypeFK of 0 still runs a query, while
                // null gives null without one.
                if (this.TaxTypeFK.HasValue)
                    return (this._TaxTypeTaxTypeFK ?? (this._TaxTypeTaxTypeFK = DTO.TaxType_X($"SELECT * FROM tbTaxType WHERE EntryID = {this.TaxTypeFK}").FirstOrDefault() ));
                else
                    return null;
            }
        }




    }
}
