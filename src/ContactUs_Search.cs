using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.Web.Security;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ContactUs_Search
    {
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 {
            get;
            set;
        }
        [MaxLength(50)]
        [Display(Name = "FirstName")]
        public string FirstName_1 {
            get;
            set;
        }
        [MaxLength(50)]
        [Display(Name = "LastName")]
        public string LastName_1 {
            get;
            set;
        }
        [Display(Name = "TelephoneNumber")]
        [MaxLength(50)]
        public string TelephoneNumber_1 {
            get;
            set;
        }
        [Display(Name = "Email")]
        [MaxLength(150)]
        public string Email_1 {
            get;
            set;
        }
        [MaxLength(400)]
        [Display(Name = "Subject")]
        public string Subject_1 {
            get;
            set;
        }
        [Display(Name = "Body")]
        [MaxLength(4000)]
        public string Body_1 {
            get;
            set;
        }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 {
            get;
            set;
        }
        [MaxLength(50)]
        [Display(Name = "FirstName")]
        public string FirstName_2 {
            get;
            set;
        }
        [Display(Name = "LastName")]
        [MaxLength(50)]
        public string LastName_2 {
            get;
            set;
        }
        [MaxLength(50)]
        [Display(Name = "TelephoneNumber")]
        public string TelephoneNumber_2 {
            get;
            set;
        }
        [MaxLength(150)]
        [Display(Name = "Email")]
        public string Email_2 {
            get;
            set;
        }
        [MaxLength(400)]
        [Display(Name = "Subject")]
        public string Subject_2 {
            get;
            set;
        }
        [Display(Name = "Body")]
        [MaxLength(4000)]
        public string Body_2 {
            get;
            set;
        }

        public ContactUs_Search() { }

        string _SysDataSP = "spApiContactUs";

        public string SysDataSP {
            private get {
                return _SysDataSP;
            }
            set {
                _SysDataSP = value;
            }
        }

        #if REPEAT // built in OSSEntities.cs
        public string Search() {
            return @"EXEC " + SysDataSP + @" " + Utils.GetSessionValue(Sessions.UserEntryID) + @", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                    (EntryID_1 == null ? "" : @", " + Utils.valNull(EntryID_1.ToString(), true)) +
                    (EntryID_2 == null ? "" : @", " + Utils.valNull(EntryID_2.ToString(), true)) +
                    (FirstName_1 == null ? "" : @", " + Utils.valNull(FirstName_1, false)) +
                    (LastName_1 == null ? "" : @", " + Utils.valNull(LastName_1, false)) +
                    (TelephoneNumber_1 == null ? "" : @", " + Utils.valNull(TelephoneNumber_1, false)) +
                    (Email_1 == null ? "" : @", " + Utils.valNull(Email_1, false)) +
                    (Subject_1 == null ? "" : @", " + Utils.valNull(Subject_1, false)) +
                    "";
        }
        #endif

    }
}
