using System.Linq;
using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
 	/// <summary>
	/// There are no comments for ReminderPhone in the schema.
	/// </summary>
        [Table("tbReminderPhone" , Schema = "dbo")]  
			    public partial class ReminderPhone 			        {
        /// <summary>
        /// There are no comments for EntryID in the schema.
        /// </summary>
        private int _entryID;
        /// <summary>
        /// There are no comments for ChatUserFK in the schema.
        /// </summary>
        private int _chatUserFK;
        /// <summary>
        /// There are no comments for PhoneNumber in the schema.
        /// </summary>
        private int _phoneNumber;
        /// <summary>
        /// There are no comments for CreatedBy in the schema.
        /// </summary>
        private Nullable<int> _createdBy;
        /// <summary>
        /// There are no comments for CreatedOn in the schema.
        /// </summary>
        private Nullable<DateTime> _createdOn;
        /// <summary>
        /// There are no comments for UpdatedBy in the schema.
        /// </summary>
        private Nullable<int> _updatedBy;
        /// <summary>
        /// There are no comments for UpdatedOn in the schema.
        /// </summary>
        private Nullable<DateTime> _updatedOn;
        /// <summary>
        /// There are no comments for IsDeleted in the schema.
        /// </summary>
        private bool _isDeleted;
        /// <summary>
        /// There are no comments for SysRowVersion in the schema.
        /// </summary>
        private long _sysRowVersion;
        /// <summary>
        /// There are no comments for SysRef in the schema.
        /// </summary>
        private string _sysRef;
        
        public ReminderPhone()
        {
        }
        
         private static string _sysDataSP = "CoreReminderPhone_SysData";
        public static string SysDataSP
        {
            set
            {
                _sysDataSP = value;
            }
            private get
            {
                return _sysDataSP;
            }
        }
        /// <summary>
        /// There are no comments for EntryID in the schema.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key] 
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
 		[Display(Name="Id")]
        public int EntryID 
        {
            get
            {
                return this._entryID;
            }
            set
            {
                this._entryID = value;
            }
        }
        /// <summary>
        /// There are no comments for ChatUserFK in the schema.
        /// </summary>
        [Required]
        [Display(Name="Chat User")] 
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            [ForeignKey("ChatUserChatUserFK")]
   		public int  ChatUserFK 
        {
            get
            {
                return this._chatUserFK;
            }
            set
            {
                this._chatUserFK = value;
            }
        }
        /// <summary>
        /// There are no comments for PhoneNumber in the schema.
        /// </summary>
        [Required]
			[Display(Name="Phone Number")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int PhoneNumber 
        {
            get
            {
                return this._phoneNumber;
            }
            set
            {
                this._phoneNumber = value;
            }
        }
        /// <summary>
        /// There are no comments for CreatedBy in the schema.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="Created By")]
        
        public Nullable<int> CreatedBy 
        {
            get
            {
                return this._createdBy;
            }
            set
            {
                this._createdBy = value;
            }
        }
        /// <summary>
        /// There are no comments for CreatedOn in the schema.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name="Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        
        public Nullable<DateTime> CreatedOn 
        {
            get
            {
                return this._createdOn;
            }
            set
            {
                this._createdOn = value;
            }
        }
        /// <summary>
        /// There are no comments for UpdatedBy in the schema.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="Updated By")]
        
        public Nullable<int> UpdatedBy 
        {
            get
            {
                return this._updatedBy;
            }
            set
            {
                this._updatedBy = value;
            }
        }
        /// <summary>
        /// There are no comments for UpdatedOn in the schema.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name="Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        
        public Nullable<DateTime> UpdatedOn 
        {
            get
            {
                return this._updatedOn;
            }
            set
            {
                this._updatedOn = value;
            }
        }
        /// <summary>
        /// There are no comments for IsDeleted in the schema.
        /// </summary>
        [Display(Name="Deleted?")]
        [Required]
        public bool IsDeleted 
        {
            get
            {
                return this._isDeleted;
            }
            set
            {
                this._isDeleted = value;
            }
        }
        /// <summary>
        /// There are no comments for SysRowVersion in the schema.
        /// </summary>
        [HiddenInput]
                [Display(Name="Sys Row Version")]
        public long SysRowVersion 
        {
            get
            {
                return this._sysRowVersion;
            }
            set
            {
                this._sysRowVersion = value;
            }
        }
        /// <summary>
        /// There are no comments for SysRef in the schema.
        /// </summary>
        [MaxLength(150)]
        [Display(Name="Sys Ref")]
        public string SysRef 
        {
            get
            {
                return this._sysRef;
            }
            set
            {
                this._sysRef = value;
            }
        }
        public string _ModelName { get { return "ReminderPhone"; } }
        public string _TableName { get { return "tbReminderPhone"; } }
        public string _SelectSQL { get { return "SELECT tbReminderPhone.* FROM tbReminderPhone "; } }
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("=", ":").Replace("\"\"", "?").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("=", ":").Replace("\"\"", "?").Replace("clientHandler:",", clientHandler:").Replace("success:", ", success:").Replace("userMessage:", ", userMessage:"); 
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return     "?"                     
      
			
            + "EntryID" + (EntryID>=1  ? "=" + EntryID.ToString() + "&" : "")
 
 

            + (ChatUserFK>=1  ? (withParents ?  "&ChatUserFK." + ChatUserChatUserFK.ToStringUrlParameters(withParents) + "&" : "&ChatUserFK=" + ChatUserFK.ToString() + "&" ) : "") 

            + "&PhoneNumber" + (PhoneNumber<1 ? "=&" : "=" + PhoneNumber.ToString() + "&")
 
                                  + "&CreatedBy" + (CreatedBy == null ? "=&" : "=" + CreatedBy + "&")
 
                                  + "&CreatedOn" + (CreatedOn == null? "=&" : "=" + CreatedOn + "&")
 
                                  + "&UpdatedBy" + (UpdatedBy == null ? "=&" : "=" + UpdatedBy + "&")
 
                                  + "&UpdatedOn" + (UpdatedOn == null? "=&" : "=" + UpdatedOn + "&")
 
						+ "&IsDeleted=" + IsDeleted
 
						+ "&SysRowVersion=" + SysRowVersion
 
            		+ "&" + (String.IsNullOrEmpty(SysRef) ? "SysRef=&" :  "SysRef=" + SysRef + "&")
 
    			      +"XHeader=XHeader";
 
        }
      
			
        public string ToStringUrl()
        {
            return     ToStringUrlParameters().Replace("?", "").Replace("XHeader=XHeader", "").Replace("&", "");
        }


 


        [ForeignKey("ChatUserFK")]
        [InverseProperty("ReminderPhoneChatUserFKs")]
        public virtual  ChatUser ChatUserChatUserFK
        {
            get
            {
                return        ChatUserFK >= 1
                    ?

                        _ChatUserChatUserFK ?? (_ChatUserChatUserFK = DTO.ChatUser_X("SELECT * FROM tbChatUser WHERE EntryID=" + this.ChatUserFK.ToString()).FirstOrDefault())
                    :
                        null;
            }
        }
 




     private ChatUser _ChatUserChatUserFK;








     public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<BillReminderCall>> BillReminderCallReminderPhoneFKs(string sqlFilter = "")
     {
           if ((sqlFilter.Trim() != "") && (!sqlFilter.Trim().ToLower().StartsWith("order "))) 
           { 
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); 
           }
           return  await DTO.BillReminderCall("SELECT * FROM tbBillReminderCall WHERE ReminderPhoneFK = " + this.EntryID + sqlFilter + " /**SORT(ORDER BY EntryID DESC)**/"); 
     }

     public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<BillReminderSms>> BillReminderSmsReminderPhoneFKs(string sqlFilter = "")
     {
           if ((sqlFilter.Trim() != "") && (!sqlFilter.Trim().ToLower().StartsWith("order "))) 
           { 
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); 
           }
           return  await DTO.BillReminderSms("SELECT * FROM tbBillReminderSms WHERE ReminderPhoneFK = " + this.EntryID + sqlFilter + " /**SORT(ORDER BY EntryID DESC)**/"); 
     }


public static string ALL(string search = "" , int pageNo = 1 , int pageSize = 25) { return "EXEC \n" + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + " , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " , @Search = " + MyCode.Utils.valNull(search) + " , @Page = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + " , @Size = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) ;}


public static string RowFirst(int id , string search = "") { return "EXEC \n" + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + " , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " , @Search = " + MyCode.Utils.valNull(search) + " , @RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;}

public static string RowLast(int id, string search = "") { return "EXEC \n" + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + " , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " , @Search = " + MyCode.Utils.valNull(search) + " , @RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);  }

public static string RowPrevious(int id, string search = "") { return "EXEC \n" + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + " , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " , @Search = " + MyCode.Utils.valNull(search) + " , @RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);}

public static string RowNext(int id, string search = "") { return "EXEC \n" + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + " , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " , @Search = " + MyCode.Utils.valNull(search) + " , @RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);}


    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ReminderPhone_Search
    {
        /// <summary>
        /// There are no comments for EntryID in the schema.
        /// </summary>
        private int? _entryID_1;
        /// <summary>
        /// There are no comments for ChatUserFK in the schema.
        /// </summary>
        private int? _chatUserFK_1;
        /// <summary>
        /// There are no comments for PhoneNumber in the schema.
        /// </summary>
        private int? _phoneNumber_1;
        /// <summary>
        /// There are no comments for EntryID in the schema.
        /// </summary>
        private int? _entryID_2;
        /// <summary>
        /// There are no comments for ChatUserFK in the schema.
        /// </summary>
        private int? _chatUserFK_2;
        /// <summary>
        /// There are no comments for PhoneNumber in the schema.
        /// </summary>
        private int? _phoneNumber_2;

        

        public ReminderPhone_Search()
        {
        }
        
         private string _sysDataSP = "CoreReminderPhone_SysData";
    
        public string SysDataSP
        {
            set
            {
                _sysDataSP = value;
            }
            private get
            {
                return _sysDataSP;
            }
        }

        /// <summary>
        /// There are no comments for EntryID in the schema.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="EntryID")]
        public int? EntryID_1 
        {
            get
            {
                return this._entryID_1;
            }
            set
            {
                this._entryID_1 = value;
            }
        }
        /// <summary>
        /// There are no comments for ChatUserFK in the schema.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="ChatUserFK")]
        public int?  ChatUserFK_1 
        {
            get
            {
                return this._chatUserFK_1;
            }
            set
            {
                this._chatUserFK_1 = value;
            }
        }
        /// <summary>
        /// There are no comments for PhoneNumber in the schema.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="PhoneNumber")]
        public int? PhoneNumber_1 
        {
            get
            {
                return this._phoneNumber_1;
            }
            set
            {
                this._phoneNumber_1 = value;
            }
        }
        /// <summary>
        /// There are no comments for EntryID in the schema.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name="EntryID")]
        public int? EntryID_2 
        {
            get
            {
                return this._entryID_2;
            }
            set
            {
                this._entryID_2 = value;
            }
        }
        /// <summary>
        /// There are no comments for ChatUserFK in the schema.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="ChatUserFK")]
        [GenericCompare(CompareToPropertyName = "ChatUserFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ChatUserFK_2 
        {
            get
            {
                return this._chatUserFK_2;
            }
            set
            {
                this._chatUserFK_2 = value;
            }
        }
        /// <summary>
        /// There are no comments for PhoneNumber in the schema.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="PhoneNumber")]
        [GenericCompare(CompareToPropertyName = "PhoneNumber_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PhoneNumber_2 
        {
            get
            {
                return this._phoneNumber_2;
            }
            set
            {
                this._phoneNumber_2 = value;
            }
        }

        public string Search()
        {

            return     "EXEC \n" +
                SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
                 " , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
            (EntryID_1.HasValue ? " , @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") 
            + (!EntryID_2.HasValue ? "" : " , @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))  
            + (!ChatUserFK_1.HasValue ? "" : " , @ChatUserFK_1 = " + Utils.valNull(ChatUserFK_1.ToString(), true))  
            + (!ChatUserFK_2.HasValue ? "" : " , @ChatUserFK_2 = " + Utils.valNull(ChatUserFK_2.ToString(), true))  
            + (!PhoneNumber_1.HasValue ? "" : " , @PhoneNumber_1 = " + Utils.valNull(PhoneNumber_1.ToString(), true))  
            + (!PhoneNumber_2.HasValue ? "" : " , @PhoneNumber_2 = " + Utils.valNull(PhoneNumber_2.ToString(), true))  

            ;
        }


    
    }
    

    
    
}
