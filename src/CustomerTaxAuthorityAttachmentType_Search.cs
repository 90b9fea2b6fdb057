/*
 * Holds the optional criteria of a search form for attachment types and turns them into EXEC text
 * for the procedure named in SysDataSP, appending the user and session IDs read through Utils.
 * Search adds a named argument only for criteria that carry a value, so an unset field is simply
 * absent from the command.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Keeps model binding from filling SysDataSP from request data, so posted form values do not
    /// set the procedure name; this instance property is separate from the static one on the entity
    /// class.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CustomerTaxAuthorityAttachmentType_Search
    {
        #region generated properities getter setters 

        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 {get; set;} // int
        
        
        [MaxLength(150)]
        [Display(Name = "CustomerTaxAuthorityAttachmentTypeName")]
        public string CustomerTaxAuthorityAttachmentTypeName_1 {get; set;} // nvarchar
        
        
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 {get; set;} // bit
        
        
        /// <summary>
        /// Compared with EntryID_1 through GenericCompare, so the end of the range must not be
        /// below its start; 3 to 2 is rejected.
        /// </summary>
        [GenericCompare(OperatorName =  Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName =  "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 {get; set;} // int
        
        
        [MaxLength(150)]
        [Display(Name = "CustomerTaxAuthorityAttachmentTypeName")]
        public string CustomerTaxAuthorityAttachmentTypeName_2 {get; set;} // nvarchar
        
        
        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 {get; set;} // bit
        #endregion

        // Stored procedure for search/list (all data)
        public string SysDataSP { private get;  set; } = "dbSys_USP";

        public string Search()
        {
            // The name criterion is tested for null, not empty, so an empty string is still sent;
            // IsRequired_1 set to true is passed as the text "True".
            return "EXEC " + SysDataSP + " API_Cmd=@WelnevoAPI_Cmd "
                +  ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))  
                + (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")  
                + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))  
                + (CustomerTaxAuthorityAttachmentTypeName_1 == null ? "" : ",@CustomerTaxAuthorityAttachmentTypeName_1=" + Utils.valNull(CustomerTaxAuthorityAttachmentTypeName_1))  
                + (!IsRequired_1.HasValue ? "" : ",@IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true));  
        }

    } 
        
}
