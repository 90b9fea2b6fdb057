/*
 * Maps one service record of a case filing to a database row, with MVC display and validation
 * attributes on each column and lazily loaded parent records behind its key properties. Parent
 * lookups build SQL text, run it through DTO helpers and cache the first match per instance, while
 * the attachment list is fetched fresh on each call. ToStringUrlParameters is the single
 * serializer, and the ToString, JSON and URL forms rewrite its output by text replacement. Static
 * methods only build EXEC text for a shared stored-procedure prefix and pass the session's user
 * and session ids; they do not run it.
 */
using System.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbFilingService", Schema = "dbo")]
    public class FilingService
    {
        /// <summary>
        /// Sets nothing, so a new instance has CaseFilingFK and ServedBy at 0 and both flags false,
        /// and every parent property returns null until a key is assigned.
        /// </summary>
        public FilingService()
        {
        }

        
        /// <summary>
        /// The key is filled by the database identity column, so it stays 0 on an unsaved instance;
        /// ToStringUrlParameters then writes an empty EntryID value.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID {  get; set; }

        /// <summary>
        /// The attribute names the CaseFilingCaseFilingFK navigation property, pairing this key
        /// with that property's own ForeignKey("CaseFilingFK").
        /// </summary>
        [ForeignKey("CaseFilingCaseFilingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Case Filing")]
        [Required]
        public int CaseFilingFK {  get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Served By")]
        [Required]
        public int ServedBy {  get; set; }

        /// <summary>
        /// Shown and edited as day, short month name and year, for example 05-Mar-2021; being a
        /// non-nullable DateTime, Required cannot catch a missing value, which falls back to
        /// DateTime.MinValue.
        /// </summary>
        [Display(Name = "Date Served")]
        [Required]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public System.DateTime DateServed {  get; set; }

        /// <summary>
        /// This and the next three keys are optional; null skips both the parameter and the parent
        /// lookup, while any value, even 0, triggers a query.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Applicant Served")]
        public int? ApplicantServed {  get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Defendant Served")]
        public int? DefendantServed {  get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Service Address")]
        public int? ServiceAddress {  get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Acknowledged By")]
        public int? AcknowledgedBy {  get; set; }

        [Display(Name = "Substituted Service?")]
        [Required]
        public bool IsSubstitutedService {  get; set; }

        
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy {  get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public System.DateTime? CreatedOn {  get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy {  get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public System.DateTime? UpdatedOn {  get; set; }
        
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted {  get; set; }

        /// <summary>
        /// Hidden in forms so the value posts back unchanged with the row.
        /// </summary>
        [Display(Name= "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion {  get; set; }

        [Display(Name="Sys Ref")]
        [MaxLength(150)]
        public string SysRef {  get; set; }

        public string _ModelName => "FilingService";
        public string _TableName => "tbFilingServices";


        /// <summary>
        /// Aliases the [Id] column to EntryID so returned rows map onto the key property; the list
        /// ends at SysRowVersion.
        /// </summary>
        public string _SelectSQL => "SELECT [Id] AS EntryID,CaseFilingFK,ServedBy,DateServed,ApplicantServed,DefendantServed,ServiceAddress,AcknowledgedBy,IsSubstitutedService,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion FROM tbFilingServices";

        /// <summary>
        /// Strips the leading "?", turns each "&amp;" into a quote-comma-quote separator and
        /// deletes "=", so "?&amp;EntryID=5&amp;IsDeleted=False" becomes
        /// ","EntryID5","IsDeletedFalse.
        /// </summary>
        public override string ToString(){
            return ToStringUrlParameters().Replace("?","").Replace("&","\",\"").Replace("=","") ;
        }
        
        /// <summary>
        /// Same rewrite but "=" becomes a quote-colon-quote pair, so "&amp;EntryID=5" yields
        /// ","EntryID":"5; backslashes are doubled and CRLF pairs escaped after the separators are
        /// inserted, which adds no backslashes of their own. Parents are included by default, and
        /// their nested "?" and "&amp;" are rewritten the same way.
        /// </summary>
        public string ToStringJson(bool withParents=true){
            return ToStringUrlParameters(withParents).Replace("?","").Replace("&","\",\"").Replace("=","\":\"").Replace("\\","\\\\").Replace("\r\n","\\r\\n");
        }

        /// <summary>
        /// Parent keys below 1 and null optional keys are left out entirely, while EntryID, the
        /// audit fields and SysRef always emit a key, empty when unset. With withParents true each
        /// present parent contributes its own parameter string, which calls the parent's lookup and
        /// may query the database.
        /// </summary>
        public string ToStringUrlParameters(bool withParents=false){
            return "?"+
            (EntryID<1 ? "&EntryID=" : "&EntryID="+EntryID+"") +
            (CaseFilingFK<1 ? "" : withParents ? "&CaseFilingCaseFilingFK="+(CaseFilingCaseFilingFK.ToStringUrlParameters(withParents))+"" : "&CaseFilingFK="+CaseFilingFK+"") +
            (ServedBy<1 ? "" : withParents ? "&CaseRegistrarServedBy="+(CaseRegistrarServedBy.ToStringUrlParameters(withParents))+"" : "&ServedBy="+ServedBy+"") +
            "&DateServed="+DateServed.ToString()+""+ 
            (!ApplicantServed.HasValue ? "" : withParents ? "&CaseApplicantApplicantServed="+(CaseApplicantApplicantServed.ToStringUrlParameters(withParents))+"" : "&ApplicantServed="+ApplicantServed+"") +
            (!DefendantServed.HasValue ? "" : withParents ? "&CaseDefendantDefendantServed="+(CaseDefendantDefendantServed.ToStringUrlParameters(withParents))+"" : "&DefendantServed="+DefendantServed+"") +
            (!ServiceAddress.HasValue ? "" : withParents ? "&AddressLocationServiceAddress="+(AddressLocationServiceAddress.ToStringUrlParameters(withParents))+"" : "&ServiceAddress="+ServiceAddress+"") +
            (!AcknowledgedBy.HasValue ? "" : withParents ? "&NoncorporateAcknowledgedBy="+(NoncorporateAcknowledgedBy.ToStringUrlParameters(withParents))+"" : "&AcknowledgedBy="+AcknowledgedBy+"") +
            "&IsSubstitutedService="+IsSubstitutedService+""+ 
            (!CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy="+CreatedBy+"")+ 
            (!CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn="+CreatedOn+"")+ 
            (!UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy="+UpdatedBy+"")+ 
            (!UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn="+UpdatedOn+"")+ 
            "&IsDeleted="+IsDeleted+ "&SysRowVersion=" + SysRowVersion+ 
            (string.IsNullOrEmpty(SysRef) ? "&SysRef=" :"&SysRef="+SysRef+"") + "";
        }

        /// <summary>
        /// Removes every "?", including any inside values, leaving the "&amp;"-joined pairs.
        /// </summary>
        public string ToStringUrl(){
            return ToStringUrlParameters().Replace("?","");
        }

        /// <summary>
        /// The debugger steps over this method; the list is not cached, so each call runs a new
        /// query.
        /// </summary>
        [DebuggerStepThrough]
        public virtual async Task<ICollection<FilingServiceAttachment>> FilingServiceAttachmentFilingServiceFKs(string sqlFilter=""){
        // A non-empty filter is ANDed in parentheses, so "IsDeleted = 0" with EntryID 7 gives "...
        // WHERE FilingServiceFK = '7' AND (IsDeleted = 0)".
        return await DTO.FilingServiceAttachment("SELECT * FROM tbFilingServiceAttachment WHERE FilingServiceFK = '" + this.EntryID + "'" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }

        /// <summary>
        /// Per-instance cache for the parent row; it is never cleared, so changing CaseFilingFK
        /// after the first read still returns the old parent.
        /// </summary>
        private CaseFiling _CaseFilingCaseFilingFK;
        [ForeignKey("CaseFilingFK")]
        [InverseProperty("FilingServiceCaseFilingFKs")]
        public virtual CaseFiling CaseFilingCaseFilingFK {
        get {
              // Keys below 1 return null without any query.
              if (CaseFilingFK >= 1){
                  if (_CaseFilingCaseFilingFK == null){
                      // FirstOrDefault yields null when no row matches, and a null cache makes the
                      // next read query again.
                      _CaseFilingCaseFilingFK=DTO.CaseFiling_X("SELECT * FROM tbCaseFiling WHERE EntryID = " + this.CaseFilingFK.ToString()).FirstOrDefault();
                    }
                    return _CaseFilingCaseFilingFK;
                    }
                    else return null;
                }
        }
        /// <summary>
        /// Same cache-then-query pattern as the case filing parent, keyed on ServedBy.
        /// </summary>
        private CaseRegistrar _CaseRegistrarServedBy;
        [ForeignKey("ServedBy")]
        [InverseProperty("FilingServiceServedBys")]
        public virtual CaseRegistrar CaseRegistrarServedBy {
        get {
              if (ServedBy >= 1){
                  if (_CaseRegistrarServedBy == null){
                      _CaseRegistrarServedBy=DTO.CaseRegistrar_X("SELECT * FROM tbCaseRegistrar WHERE EntryID = " + this.ServedBy.ToString()).FirstOrDefault();
                    }
                    return _CaseRegistrarServedBy;
                    }
                    else return null;
                }
        }
        /// <summary>
        /// Optional parent: only a null key skips the query, and the nullable ToString writes the
        /// bare number into the WHERE clause.
        /// </summary>
        private CaseApplicant _CaseApplicantApplicantServed;
        [ForeignKey("ApplicantServed")]
        [InverseProperty("FilingServiceApplicantServeds")]
        public virtual CaseApplicant CaseApplicantApplicantServed {
        get {
              if (ApplicantServed != null){
                  if (_CaseApplicantApplicantServed == null){
                      _CaseApplicantApplicantServed=DTO.CaseApplicant_X("SELECT * FROM tbCaseApplicant WHERE EntryID = " + this.ApplicantServed.ToString()).FirstOrDefault();
                    }
                    return _CaseApplicantApplicantServed;
                    }
                    else return null;
                }
        }
        /// <summary>
        /// Same nullable lookup pattern, keyed on DefendantServed.
        /// </summary>
        private CaseDefendant _CaseDefendantDefendantServed;
        [ForeignKey("DefendantServed")]
        [InverseProperty("FilingServiceDefendantServeds")]
        public virtual CaseDefendant CaseDefendantDefendantServed {
        get {
              if (DefendantServed != null){
                  if (_CaseDefendantDefendantServed == null){
                      _CaseDefendantDefendantServed=DTO.CaseDefendant_X("SELECT * FROM tbCaseDefendant WHERE EntryID = " + this.DefendantServed.ToString()).FirstOrDefault();
                    }
                    return _CaseDefendantDefendantServed;
                    }
                    else return null;
                }
        }
        /// <summary>
        /// Same nullable lookup pattern, keyed on ServiceAddress.
        /// </summary>
        private AddressLocation _AddressLocationServiceAddress;
        [ForeignKey("ServiceAddress")]
        [InverseProperty("FilingServiceServiceAddresss")]
        public virtual AddressLocation AddressLocationServiceAddress {
        get {
              if (ServiceAddress != null){
                  if (_AddressLocationServiceAddress == null){
                      _AddressLocationServiceAddress=DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + this.ServiceAddress.ToString()).FirstOrDefault();
                    }
                    return _AddressLocationServiceAddress;
                    }
                    else return null;
                }
        }
        /// <summary>
        /// Same nullable lookup pattern, keyed on AcknowledgedBy.
        /// </summary>
        private Noncorporate _NoncorporateAcknowledgedBy;
        [ForeignKey("AcknowledgedBy")]
        [InverseProperty("FilingServiceAcknowledgedBys")]
        public virtual Noncorporate NoncorporateAcknowledgedBy {
        get {
              if (AcknowledgedBy != null){
                  if (_NoncorporateAcknowledgedBy == null){
                      _NoncorporateAcknowledgedBy=DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + this.AcknowledgedBy.ToString()).FirstOrDefault();
                    }
                    return _NoncorporateAcknowledgedBy;
                    }
                    else return null;
                }
        }

        /// <summary>
        /// Static, so one prefix is shared by every instance and request in the process; with the
        /// default, the procedure called is dbo.s_System_Data_FilingService.
        /// </summary>
        static string _SysDataSP="s_System_Data_";
        /// <summary>
        /// Pre-populated stored procedure, but can be changed to suit your needs.
        /// </summary>
        public static string SysDataSP {
           // The getter is private, so outside code can replace the prefix but not read it back; a
           // change affects every command built afterwards.
           private get {return _SysDataSP;}
           set{_SysDataSP=value;}
        }

        /// <summary>
        /// All rows as selected by your stored procedure - pagable
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            // Mode 1 of the procedure, with the search passed through Utils.valNull and the page
            // number and size formatted with the invariant culture so they stay plain digits, for
            // example "..., 2, 25" for page 2 of 25 rows.
            return "EXEC dbo." + SysDataSP + "FilingService 1, 'json', '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', '', "+ Utils.valNull(search)+", "+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", "+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
        }
        /// <summary>
        /// First row as selected by your stored procedure
        /// </summary>
        public static string RowFirst(int id ,string search = "") {
            // Modes 2 to 5 differ only in the leading number and take the current row id in place
            // of the paging pair.
            return "EXEC dbo." + SysDataSP + "FilingService 2, 'json', '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', '', "+ Utils.valNull(search)+", "+ id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
        }
        /// <summary>
        /// Last row as selected by your stored procedure
        /// </summary>
        public static string RowLast(int id ,string search = "") {
            // Mode 3, same arguments as RowFirst.
            return "EXEC dbo." + SysDataSP + "FilingService 3, 'json', '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', '', "+ Utils.valNull(search)+", "+ id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
        }
        /// <summary>
        /// Previous row as selected by your stored procedure
        /// </summary>
        public static string RowPrevious(int id ,string search = "") {
            // Mode 4, with id as the row to step back from.
            return "EXEC dbo." + SysDataSP + "FilingService 4, 'json', '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', '', "+ Utils.valNull(search)+", "+ id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
        }
        /// <summary>
        /// Next row as selected by your stored procedure
        /// </summary>
        public static string RowNext(int id ,string search = "") {
            // Mode 5, with id as the row to step forward from.
            return "EXEC dbo." + SysDataSP + "FilingService 5, 'json', '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', '', "+ Utils.valNull(search)+", "+ id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
        }
    }
}
