using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ChatUser_Search
    {
        
        
        private int? mEntryID1;
        
        private string mUsername1;
        
        private string mEmailAddress1;
        
        private int? mNoncorporateFK1;
        
        private string mGender1;
        
        private System.Nullable<System.DateTime> mBirthdate1;
        
        private int? mEntryID2;
        
        private string mUsername2;
        
        private string mEmailAddress2;
        
        private int? mNoncorporateFK2;
        
        private string mGender2;
        
        private System.Nullable<System.DateTime> mBirthdate2;
        
        private string mSysDataSP = "usp_sel_ChatUser_SearchResults";
        public ChatUser_Search() {
        }
        
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="EntryID")]
        public int? EntryID_1 {
            get {
                return this.mEntryID1;
            }
            set {
                this.mEntryID1 = value;
            }
        }
        
        [Display(Name="Username")]
        [MaxLength(250)]
        public string Username_1 {
            get {
                return mUsername1;
            }
            set {
                mUsername1 = value;
            }
        }
        
        [MaxLength(150)]
        [Display(Name="EmailAddress")]
        public string EmailAddress_1 {
            get {
                return mEmailAddress1;
            }
            set {
                mEmailAddress1 = value;
            }
        }
        
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="NoncorporateFK")]
        public int? NoncorporateFK_1 {
            get {
                return this.mNoncorporateFK1;
            }
            set {
                this.mNoncorporateFK1 = value;
            }
        }
        
        [Display(Name="Gender")]
        [MaxLength(1)]
        public string Gender_1 {
            get {
                return mGender1;
            }
            set {
                mGender1 = value;
            }
        }
        
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name="Birthdate")]
        public System.Nullable<System.DateTime> Birthdate_1 {
            get {
                return this.mBirthdate1;
            }
            set {
                this.mBirthdate1 = value;
            }
        }
        
        [Display(Name="EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 {
            get {
                return this.mEntryID2;
            }
            set {
                this.mEntryID2 = value;
            }
        }
        
        [MaxLength(250)]
        [Display(Name="Username")]
        public string Username_2 {
            get {
                return mUsername2;
            }
            set {
                mUsername2 = value;
            }
        }
        
        [MaxLength(150)]
        [Display(Name="EmailAddress")]
        public string EmailAddress_2 {
            get {
                return mEmailAddress2;
            }
            set {
                mEmailAddress2 = value;
            }
        }
        
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "NoncorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="NoncorporateFK")]
        public int? NoncorporateFK_2 {
            get {
                return this.mNoncorporateFK2;
            }
            set {
                this.mNoncorporateFK2 = value;
            }
        }
        
        [Display(Name="Gender")]
        [MaxLength(1)]
        public string Gender_2 {
            get {
                return mGender2;
            }
            set {
                mGender2 = value;
            }
        }
        
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Birthdate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name="Birthdate")]
        public System.Nullable<System.DateTime> Birthdate_2 {
            get {
                return this.mBirthdate2;
            }
            set {
                this.mBirthdate2 = value;
            }
        }
        
        public string SysDataSP {
            private get {
                return mSysDataSP;
            }
            set {
                mSysDataSP = value;
            }
        }
        
        #if REPEAT // built in ChatUser_Search.cs
        public string Search() {
            return (" EXEC " + SysDataSP +
                        " @SessionUserEntryID = " + GetSessionValue(Sessions.UserEntryID) +
                        (", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))) +
                        (EntryID_1.HasValue ? (", @EntryID1 = " + valNull(EntryID_1.ToString(), true)) : "") +
                        (EntryID_2.HasValue ? (", @EntryID2 = " + valNull(EntryID_2.ToString(), true)) : "") +
                        (Username_1 != null ? (", @Username1 = " + valNull(Username_1, false)) : "") +
                        (EmailAddress_1 != null ? (", @EmailAddress1 = " + valNull(EmailAddress_1, false)) : "") +
                        (NoncorporateFK_1.HasValue ? (", @NoncorporateFK1 = " + valNull(NoncorporateFK_1.ToString(), true)) : "") +
                        (NoncorporateFK_2.HasValue ? (", @NoncorporateFK2 = " + valNull(NoncorporateFK_2.ToString(), true)) : "") +
                        (Gender_1 != null ? (", @Gender1 = " + valNull(Gender_1, false)) : "") +
                        (Birthdate_1.HasValue ? (", @Birthdate1 = " + valNull(ToDateString(Birthdate_1))) : "") +
                        (Birthdate_2.HasValue ? (", @Birthdate2 = " + valNull(ToDateString(Birthdate_2))) : ""));
        }
        #endif
    }
}
