using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [Table("tbContactUs", Schema = "dbo")]
    public partial class ContactUs
    {
        public ContactUs() { }

        static string _SysDataSP = "spApiContactUs";
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        [Display(Name = "First Name")]
        [Required]
        [MaxLength(50)]
        public string FirstName { get; set; }
        [Display(Name = "Last Name")]
        [Required]
        [MaxLength(50)]
        public string LastName { get; set; }
        [Display(Name = "Telephone Number")]
        [MaxLength(50)]
        public string TelephoneNumber { get; set; }


        [EmailAddress(ErrorMessage = "Invalid Email Address")]
        [DataType(DataType.EmailAddress)]
        [Required]
        [Display(Name = "Email")]
        [MaxLength(150)]
        public string Email { get; set; }
       
        [MaxLength(400)]
        [Required]
        [Display(Name = "Subject")]
        [DataType(DataType.MultilineText)]
        public string Subject { get; set; }
        [AllowHtml]
        [Required]
        [Display(Name = "Body")]
        [DataType(DataType.MultilineText)]
        [MaxLength(4000)]
        public string Body { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        public string _ModelName { get { return "ContactUs"; } }
        public string _TableName { get { return "tbContactUs"; } }
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbContactUs] t0"; } }
        #if REPEAT // built in OSSEntities.cs
        public override string ToString() {
            return this.ToStringUrlParameters().Replace("&", ", ").Replace("=", ": ").Replace("\"", "");
        }
        #endif
        public string ToStringJson(bool withParents = true) {

            return this.ToStringUrlParameters(withParents).Replace("&", ", ").Replace("=", ": ").Replace("\"\"", "\"'").Replace("{", "'{").Replace("}", "}'");
        }

        #if REPEAT // built in OSSEntities.cs
        public string ToStringUrlParameters(bool withParents = false) {
            return "?" +
                    "&EntryID=" + (EntryID < 1 ? "" : EntryID.ToString() + "\"") +
                    "&FirstName=" + (string.IsNullOrEmpty(FirstName) ? "" : FirstName + "\"") +
                    "&LastName=" + (string.IsNullOrEmpty(LastName) ? "" : LastName + "\"") +
                    "&TelephoneNumber=" + (string.IsNullOrEmpty(TelephoneNumber) ? "" : TelephoneNumber + "\"") +
                     "&Email=" + (string.IsNullOrEmpty(Email) ? "" : Email + "\"") +
                    "&Subject=" + (string.IsNullOrEmpty(Subject) ? "" : Subject + "\"") +
                    "&Body=" + (string.IsNullOrEmpty(Body) ? "" : Body + "\"") +
                    "&CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString() + "\"") +
                    "&CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString() + "\"") +
                    "&UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString() + "\"") +
                    "&UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString() + "\"") +
                    "&IsDeleted=" + IsDeleted.ToString() + "\"" +
                    "&SysRowVersion=" + SysRowVersion.ToString() + "\"" +
                    "";
        }
        public string ToStringUrl() {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("\"", "");
        }
        #endif

        public static string SysDataSP {
            private get {
                return _SysDataSP;
            }
            set {
                _SysDataSP = value;
            }
        }
        #if REPEAT // built in OSSEntities.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return @"EXEC " + SysDataSP + @" " + Utils.GetSessionValue(Sessions.UserEntryID) + @", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", " + Utils.valNull(search) + @", " + pageNo.ToString(CultureInfo.InvariantCulture) + @", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in OSSEntities.cs
        public static string RowFirst(int id, string search = "") {
            return @"EXEC " + SysDataSP + @" " + Utils.GetSessionValue(Sessions.UserEntryID) + @", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", " + Utils.valNull(search) + @", " + "first" + @", " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "") {
            return @"EXEC " + SysDataSP + @" " + Utils.GetSessionValue(Sessions.UserEntryID) + @", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", " + Utils.valNull(search) + @", " + "last" + @", " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "") {
            return @"EXEC " + SysDataSP + @" " + Utils.GetSessionValue(Sessions.UserEntryID) + @", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", " + Utils.valNull(search) + @", " + "row_up" + @", " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "") {
            return @"EXEC " + SysDataSP + @" " + Utils.GetSessionValue(Sessions.UserEntryID) + @", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", " + Utils.valNull(search) + @", " + "row_down" + @", " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

    }
}
