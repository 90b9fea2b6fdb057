using System.Linq;
using System;
using System.Globalization;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in LicenseRevocation.Mapped.cs
    [Table("tbLicenseRevocation", Schema = "dbo")]
    #endif
    public partial class LicenseRevocation 
    {

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("LicenseApplicationLicenseApplicationFK")]
        [Display(Name = "License Application")]
        [Required()]
        public Int32 LicenseApplicationFK { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Revoked")]
        [Required()]
        public DateTime DateRevoked { get; set; }

        [Display(Name = "Date Reinstated")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateReinstated { get; set; }

        
        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Revocation Reason")]
        public string RevocationReason { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Int32? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public Int32? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required()]
        [Display(Name = "Deleted?")]
        public Boolean IsDeleted { get; set; }

        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }


        #if REPEAT // built in LicenseRevocation.Mapped.cs
        public string _ModelName => "LicenseRevocation";
        public string _TableName => "tbLicenseRevocation";
        public string _SelectSQL => "SELECT * FROM tbLicenseRevocation";
        #endif

        public override string ToString()
        {
            string s = this.ToStringUrlParameters();
            s = s.Replace("LicenseRevocation?", "").Replace("EntryID=0&", "");
            s = s.Replace("&", "");
            return s;
        }

        public string ToStringJson(bool withParents = true)
        {
            string s = this.ToStringUrlParameters(withParents);
            s = s.Replace("LicenseRevocation?", "").Replace("EntryID=0&", "");
            s = s.Replace("&", "\",").Replace("=", ":\"");
            s = s.Replace("D/M/YYYY", "YYYY-MM-DD");
            return s;
        }

        #if REPEAT // built in LicenseRevocation.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            string urlAppend =
                "LicenseRevocation?"
                    + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&")

                      + ((LicenseApplicationFK >= 1) ? (withParents ? "LicenseApplicationLicenseApplicationFK=" + LicenseApplicationLicenseApplicationFK.ToStringUrlParameters(withParents) + "&" : "LicenseApplicationFK=" + LicenseApplicationFK + "&") : "")


                        + "DateRevoked=" + DateRevoked + "&"
                        + (!DateReinstated.HasValue ? "" : "DateReinstated=" + DateReinstated + "&")
                        + (string.IsNullOrEmpty(RevocationReason) ? "" : "RevocationReason=" + RevocationReason + "&")
                        + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&")
                        + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&")
                        + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&")
                        + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&")
                        + "IsDeleted=" + IsDeleted + "&"
                        + "SysRowVersion=" + SysRowVersion + "&"
                        + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                        + "SysRow=default";

            return urlAppend;
        }
        #endif

        #if REPEAT // built in LicenseRevocation.Mapped.cs
        public string ToStringUrl()
        {
            string urlAppend = this.ToStringUrlParameters(false);
            urlAppend = urlAppend.Replace("LicenseRevocation?", "").Replace("SysRow=default", "").Replace("&", "");
            return urlAppend;
        }
        #endif

        #if REPEAT // built in LicenseRevocation.Mapped.cs
        [InverseProperty("LicenseRevocationLicenseApplicationFKs")]
        [ForeignKey("LicenseApplicationFK")]
        public virtual LicenseApplication LicenseApplicationLicenseApplicationFK => LicenseApplicationFK >= 1 ? _LicenseApplicationFK ?? (_LicenseApplicationFK = DTO.LicenseApplication_X("SELECT * FROM tbLicenseApplication WHERE EntryID = " + LicenseApplicationFK).FirstOrDefault()) : null;
        #endif
        LicenseApplication _LicenseApplicationFK;
 
     

        static string _SysDataSP = "LicenseRevocation_XDataX";
        public static string SysDataSP
        {
            set => _SysDataSP = value;
            private get => _SysDataSP;
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SELECT * FROM " + SysDataSP 
                + "('" + Utils.GetSessionValue(Sessions.UserEntryID) 
                + "','" + Utils.GetSessionValue(Sessions.SessionID) 
                + "'," + Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowFirst(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP
                + "('" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "','" + Utils.GetSessionValue(Sessions.SessionID)
                + "'," + Utils.valNull(search) + ",1,1," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowLast(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP
                + "('" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "','" + Utils.GetSessionValue(Sessions.SessionID) 
                + "'," + Utils.valNull(search) + ",-1,1," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP
                + "('" + Utils.GetSessionValue(Sessions.UserEntryID) 
                + "','" + Utils.GetSessionValue(Sessions.SessionID)
                + "'," + Utils.valNull(search) + ",-2,1," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowNext(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP
                + "('" + Utils.GetSessionValue(Sessions.UserEntryID) 
                + "','" + Utils.GetSessionValue(Sessions.SessionID) 
                + "'," + Utils.valNull(search) + ",2,1," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
    }
}
