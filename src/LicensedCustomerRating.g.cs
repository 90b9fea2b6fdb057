using System.Linq;
using System;
using System.Globalization;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Web.Mvc;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #pragma warning disable 1591

    #region Table Model

    [Table("tbLicensedCustomerRating", Schema = @"dbo")]
    public class LicensedCustomerRating
    {
        public LicensedCustomerRating()
        {
        }

        #region Model Properties

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"Id")]
        public int EntryID { get; set; }
        public int SiteEmailSmsCriteriaFK { get; set; }
        public bool SendEmail { get; set; }
        public bool SendSms { get; set; }
        public int? AddressStateFK { get; set; }

        [Required]
        [ForeignKey("LicensedCustomerLicensedCustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"Licensed Customer")]
        public int LicensedCustomerFK { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = @"Licensed Activity Type")]
        public int LicensedActivityTypeFK { get; set; }

        [Display(Name = @"Rated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int RatedBy { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = @"Rating")]
        public int Rating { get; set; }

        [Display(Name = @"Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = @"Created On")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = @"Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = @"Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = @"Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = @"Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = @"Sys Ref")]
        public string SysRef { get; set; }

        #endregion

        #region ToString methods

        public string _ModelName { get { return @"LicensedCustomerRating"; } }
        public string _TableName { get { return @"tbLicensedCustomerRating"; } }
        public string _SelectSQL { get { return @"SELECT * FROM [dbo].[tbLicensedCustomerRating]"; } }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("?", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("?", "").Replace(": ", ":").Replace(", ", ",");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "{" +
                (EntryID < 1 ? "" : "EntryID: " + EntryID.ToString() + "? ") +
                (LicensedCustomerFK < 1 ? "" : withParents ? "LicensedCustomerLicensedCustomerFK: " + LicensedCustomerLicensedCustomerFK.ToStringUrlParameters(withParents) + "? " : "LicensedCustomerFK: " + LicensedCustomerFK.ToString() + "? ") +
                (LicensedActivityTypeFK < 1 ? "" : withParents ? "LicensedActivityTypeLicensedActivityTypeFK: " + LicensedActivityTypeLicensedActivityTypeFK.ToStringUrlParameters(withParents) + "? " : "LicensedActivityTypeFK: " + LicensedActivityTypeFK.ToString() + "? ") +
                (RatedBy < 1 ? "" : withParents ? "NoncorporateRatedBy: " + NoncorporateRatedBy.ToStringUrlParameters(withParents) + "? " : "RatedBy: " + RatedBy.ToString() + "? ") +
                (Rating < 1 ? "" : "Rating: " + Rating.ToString() + "? ") +
                (!CreatedBy.HasValue ? "" : "CreatedBy: " + CreatedBy.ToString() + "? ") +
                (!CreatedOn.HasValue ? "" : "CreatedOn: " + CreatedOn.ToString() + "? ") +
                (!UpdatedBy.HasValue ? "" : "UpdatedBy: " + UpdatedBy.ToString() + "? ") +
                (!UpdatedOn.HasValue ? "" : "UpdatedOn: " + UpdatedOn.ToString() + "? ") +
                "IsDeleted: " + IsDeleted.ToString() + "? " +
                "SysRowVersion: " + SysRowVersion.ToString() + "? " +
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef: " + SysRef + "? ") +
                "}";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("?", "");
        }

        #endregion

        #region Table Foreign Keys

        private LicensedCustomer _LicensedCustomerLicensedCustomerFK;
        private LicensedActivityType _LicensedActivityTypeLicensedActivityTypeFK;
        private Noncorporate _NoncorporateRatedBy;

        /// <summary>
        /// Parent LicensedCustomer pointed to by [LicensedCustomerRating].([LicensedCustomerFK]) 
        /// </summary>
        [ForeignKey("LicensedCustomerFK")]
        [InverseProperty("LicensedCustomerRatingLicensedCustomerFKs")]
        public virtual LicensedCustomer LicensedCustomerLicensedCustomerFK
        {
            get
            {			
                return LicensedCustomerFK < 1 ? null
                    : _LicensedCustomerLicensedCustomerFK ?? (_LicensedCustomerLicensedCustomerFK = DTO.LicensedCustomer_X("{ " + LicensedCustomerFK.ToString()).FirstOrDefault());
            } // get
        } // property
        
        /// <summary>
        /// Parent LicensedActivityType pointed to by [LicensedCustomerRating].([LicensedActivityTypeFK]) 
        /// </summary>
        [InverseProperty("LicensedCustomerRatingLicensedActivityTypeFKs")]
        [ForeignKey("LicensedActivityTypeFK")]
        public virtual LicensedActivityType LicensedActivityTypeLicensedActivityTypeFK
        {
            get
            {
                return LicensedActivityTypeFK < 1 ? null
                    : _LicensedActivityTypeLicensedActivityTypeFK ?? (_LicensedActivityTypeLicensedActivityTypeFK = DTO.LicensedActivityType_X("{ " + LicensedActivityTypeFK.ToString()).FirstOrDefault());
            } // get
        } // property
        
        /// <summary>
        /// Parent Noncorporate pointed to by [LicensedCustomerRating].([RatedBy]) 
        /// </summary>
        [ForeignKey("RatedBy")]
        [InverseProperty("LicensedCustomerRatingRatedBys")]
        public virtual Noncorporate NoncorporateRatedBy
        {
            get
            {
                return RatedBy < 1 ? null
                    : _NoncorporateRatedBy ?? (_NoncorporateRatedBy = DTO.Noncorporate_X("{ " + RatedBy.ToString()).FirstOrDefault());
            } // get
        } // property
        
        #endregion

        #region SQL Integration

        public static string SysDataSP { private get; set; } = @"esp_Erp_LicensedCustomerRating_SysData";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return  "EXEC [" + SysDataSP + "] " +
                    Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                    Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                    Utils.valNull(search) + ", " +
                    "'ALL', " +
                    pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
                    pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return  "EXEC [" + SysDataSP + "] " +
                    Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                    Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                    Utils.valNull(search) + ", " +
                    "'FIRST', " +
                    id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return  "EXEC [" + SysDataSP + "] " +
                    Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                    Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                    Utils.valNull(search) + ", " +
                    "'LAST', " +
                    id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return  "EXEC [" + SysDataSP + "] " +
                    Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                    Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                    Utils.valNull(search) + ", " +
                    "'PREV', " +
                    id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return  "EXEC [" + SysDataSP + "] " +
                    Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                    Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                    Utils.valNull(search) + ", " +
                    "'NEXT', " +
                    id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion

    } // Model

    #endregion
    
}
