/*
 * Maps one row of dbo.tbVerificationAuthorisation to an entity whose attributes drive MVC display
 * and validation, and adds a separate range-search model. ToStringUrlParameters is the single
 * serializer, and ToString, ToStringUrl and ToStringJson all post-process its output. The two
 * parent properties load their Customer and VerifyResource on first read, through DTO queries
 * keyed by the foreign-key columns, and keep them in private fields. The static helpers and Search
 * only build the text of a stored-procedure call. That text combines the session's user and
 * session values with paging, navigation or range arguments.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;

using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.Common;
using Newtonsoft.Json;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// EntryID is a database identity, so it stays 0 on a new unsaved object, and
    /// ToStringUrlParameters then leaves it out.
    /// </summary>
    [Table(name:"tbVerificationAuthorisation", Schema = "dbo")]
    public class VerificationAuthorisation
    {
        public VerificationAuthorisation() { }
        //Keys
        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        
        //Fields
        [Display(Name = "Customer")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required()]
        [ForeignKey("CustomerCustomerFK")]
        public int CustomerFK {get; set; }
        
            
        /// <summary>
        /// Unlike CustomerFK, this column has no ForeignKey attribute of its own. The link is
        /// declared on VerifyResourceVerifyResourceFK, which names this column.
        /// </summary>
        [Display(Name = "Verify Resource")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required()]
        public int VerifyResourceFK {get; set; }
        
        /// <summary>
        /// Required and non-nullable, so it is always serialized, even when left at
        /// DateTime.MinValue. It displays as day, abbreviated month name and four-digit year.
        /// </summary>
        [Display(Name = "Date Granted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Required()]
        public DateTime DateGranted {get; set; }
        
        /// <summary>
        /// Nullable, unlike DateGranted, so a null value is dropped from the serialized string
        /// rather than written empty.
        /// </summary>
        [Display(Name = "Date Revoked")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateRevoked {get; set; }
        
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy {get; set; }
        
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn {get; set; }
        
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy {get; set; }
        
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn {get; set; }
        
        /// <summary>
        /// A plain bool, so it is always written as True or False.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; }

        [System.Web.Mvc.HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// A null or empty value is omitted from the serialized string.
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }


        public string _ModelName { get { return "VerificationAuthorisation"; } }
        public string _TableName { get { return "[dbo].[tbVerificationAuthorisation]"; } }
        public string _SelectSQL
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Strips the braces and every ampersand, so the fields run together. For example,
        /// "{&amp;EntryID=5&amp;CustomerFK=7..." becomes "EntryID=5CustomerFK=7...".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{","").Replace("}","").Replace("&","");
        }

        /// <summary>
        /// withParents defaults to true here, so each set key is replaced by the parent's own
        /// serialized text, which reads the parent properties and may run their queries. All braces
        /// are removed and ampersands become commas, so the output starts with a comma, as in
        /// ",EntryID=5,DateGranted=...".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("&", ",").Replace("&amp;", ",").Replace("&#38;", ",");
        }

        /// <summary>
        /// Writes "{", one "&amp;Name=value" pair per field, then "}". It skips keys below 1, null
        /// nullable values and a null or empty SysRef, while DateGranted, IsDeleted and
        /// SysRowVersion always appear. Dates use the current culture. With withParents, a key of 1
        /// or more becomes the parent's own output, recursing with the same flag.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
        
                
                + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "")
                
                + (CustomerFK < 1 ? "" : withParents ? "&CustomerCustomerFK=" + this.CustomerCustomerFK.ToStringUrlParameters(withParents) + "" : "&CustomerFK=" + CustomerFK.ToString() + "")
                
                + (VerifyResourceFK < 1 ? "" : withParents ? "&VerifyResourceVerifyResourceFK=" + this.VerifyResourceVerifyResourceFK.ToStringUrlParameters(withParents) + "" : "&VerifyResourceFK=" + VerifyResourceFK.ToString() + "")
                
                + "&DateGranted=" + DateGranted.ToString() + ""
                
                + (!DateRevoked.HasValue ? "" : "&DateRevoked=" + DateRevoked.ToString() + "")
                
                + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")
                
                + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")
                
                + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
                
                + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
                
                + "&IsDeleted=" + IsDeleted.ToString()
                + "&SysRowVersion=" + SysRowVersion.ToString() + ""
                + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "")
                + "}";
        }


        /// <summary>
        /// Returns the same text as ToString.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&","");
        }




        /// <summary>
        /// Queries log rows whose VerificationAuthorisationFK equals this EntryID. Nothing is
        /// cached, so every call sends a new query.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<VerificationLog>> VerificationLogVerificationAuthorisationFKs(string sqlFilter = "")
        {
            return DTO.VerificationLog_X("SELECT * FROM tbVerificationLog WHERE VerificationAuthorisationFK=" + this.EntryID );
        }
        
        /// <summary>
        /// Returns null without querying when CustomerFK is below 1. Otherwise it returns
        /// cCustomerFK or loads and stores the first matching row. If no row matches,
        /// FirstOrDefault gives null, the cache stays empty and the next read queries again. A
        /// loaded customer is kept for the life of the instance, even if CustomerFK changes later.
        /// </summary>
        [InverseProperty("VerificationAuthorisationCustomerFKs")]
        [ForeignKey("CustomerFK")]
        public virtual Customer CustomerCustomerFK
        {
            get{
                return CustomerFK < 1 ? null : cCustomerFK ?? (cCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.CustomerFK).FirstOrDefault());
            }
        }

        Customer cCustomerFK;

        
        /// <summary>
        /// Same load-once rule as CustomerCustomerFK, keyed by VerifyResourceFK and cached in
        /// cVerifyResourceFK.
        /// </summary>
        [InverseProperty("VerificationAuthorisationVerifyResourceFKs")]
        [ForeignKey("VerifyResourceFK")]
        public virtual VerifyResource VerifyResourceVerifyResourceFK
        {
            get{
                return VerifyResourceFK < 1 ? null : cVerifyResourceFK ?? (cVerifyResourceFK = DTO.VerifyResource_X("SELECT * FROM tbVerifyResource WHERE EntryID=" + this.VerifyResourceFK).FirstOrDefault());
            }
        }

        VerifyResource cVerifyResourceFK;


        /// <summary>
        /// Static, so one value serves every instance and every static helper below, and the
        /// helpers read this field directly.
        /// </summary>
        static string sSysDataSP = "[dbo].[spVerificationAuthorisationSysData]";//SysData Stored Procedure Name
        /// <summary>
        /// Setting this changes the procedure named by ALL and every Row helper for the whole
        /// process. Its getter is private.
        /// </summary>
        public static string SysDataSP { set { sSysDataSP = value; } private get { return sSysDataSP; } }//Store Procedure Name for Sys Data stuff
        /// <summary>
        /// With the defaults, the text holds the procedure name, the quoted user and session
        /// values, search through Utils.valNull, then 1 and 25. The numbers use the invariant
        /// culture so they stay plain digits.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return " " + sSysDataSP + "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"

                + "," + Utils.valNull(search)
                
                + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) 
                + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) 
                + "";
        }
        /// <summary>
        /// Same layout as ALL, except that the fourth argument is a fixed code and the fifth is id.
        /// RowFirst(42) ends with ",1,42".
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return " " + sSysDataSP + "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"

                + "," + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",1" 
                + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) 
                + "";
        }
        /// <summary>
        /// Uses the code -1, so RowLast(42) ends with ",-1,42".
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return " " + sSysDataSP + "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"

                + "," + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",-1" 
                + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) 
                + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return " " + sSysDataSP + "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"

                + "," + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",-2" 
                + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) 
                + "";
        }
        /// <summary>
        /// Uses the code 2. The call texts of the four Row helpers differ only in this code (1, -1,
        /// -2 or 2), so the codes have to stay distinct.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return " " + sSysDataSP + "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"

                + "," + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",2" 
                + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) 
                + "";
        }
    }

    /// <summary>
    /// Bind Exclude stops MVC model binding from filling SysDataSP from request data, so posted
    /// forms can set the range bounds but not the procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VerificationAuthorisation_Search
    {
        
        //Fields
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        
        /// <summary>
        /// Each _1 field is a range start and its _2 partner the end. A null bound is left out of
        /// Search.
        /// </summary>
        [Display(Name = "CustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1 { get; set; }
        
    
        [Display(Name = "VerifyResourceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VerifyResourceFK_1 { get; set; }
        
        [Display(Name = "DateGranted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateGranted_1 { get; set; }
        
        [Display(Name = "DateRevoked")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateRevoked_1 { get; set; }
        
        //Search To Values

        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// GenericCompare ties each end bound to its start bound using GreaterThanOrEqual.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "VerifyResourceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "VerifyResourceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VerifyResourceFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "DateGranted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DateGranted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateGranted_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "DateRevoked_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DateRevoked")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateRevoked_2 { get; set; }


        /// <summary>
        /// This field belongs to each instance, unlike the static one in VerificationAuthorisation,
        /// so changing it affects only this search object.
        /// </summary>
        string sSysDataSP = "[dbo].[spVerificationAuthorisationSysData]";//SysData Stored Procedure Name
        public string SysDataSP { set { sSysDataSP = value; } private get { return sSysDataSP; }  }//Store Procedure Name for Sys Data stuff
        /// <summary>
        /// Appends ",'Name=" and a value for each non-null bound, in a fixed order: EntryID,
        /// CustomerFK, VerifyResourceFK, DateGranted, DateRevoked, each start before its end.
        /// Integers pass through Utils.valNull with true, and dates go through Utils.ToDateString
        /// first. With every bound null, only the procedure name and the session values remain.
        /// </summary>
        public string Search()
        {
            return " " + sSysDataSP + "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"

                + (! EntryID_1.HasValue ? "" : ",'EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
            
                + (! EntryID_2.HasValue ? "" : ",'EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
            
                + (! CustomerFK_1.HasValue ? "" : ",'CustomerFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_1.ToString(), true))
            
                + (! CustomerFK_2.HasValue ? "" : ",'CustomerFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_2.ToString(), true))
            
                + (! VerifyResourceFK_1.HasValue ? "" : ",'VerifyResourceFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(VerifyResourceFK_1.ToString(), true))
            
                + (! VerifyResourceFK_2.HasValue ? "" : ",'VerifyResourceFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(VerifyResourceFK_2.ToString(), true))
            
                + (! DateGranted_1.HasValue ? "" : ",'DateGranted_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateGranted_1)))
            
                + (! DateGranted_2.HasValue ? "" : ",'DateGranted_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateGranted_2)))
            
                + (! DateRevoked_1.HasValue ? "" : ",'DateRevoked_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRevoked_1)))
            
                + (! DateRevoked_2.HasValue ? "" : ",'DateRevoked_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRevoked_2)))
            ;
        }
    }
}
