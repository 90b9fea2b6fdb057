using System.Linq;
using System;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbSkypeParticipants", Schema = "dbo")]
    public partial class SkypeParticipants
    {
        public SkypeParticipants()
        {
        }
    
        private static string SPname = "SkypeParticipants_Data";
    
        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }
     
        [ForeignKey("SkypeTopicSkypeTopicFK")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "Skype Topic")]
        [Required]
        public int SkypeTopicFK { get; set; }
     
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "Skype User")]
        [Required]
        public int SkypeUserFK { get; set; }
    
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "Date Added")]
        [Required]
        public System.DateTime DateAdded { get; set; }
    
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "Participants ID")]
        [Required]
        public int ParticipantsID { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "Created By")]
        public Nullable<int> CreatedBy { get; set; }
    
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "Created On")]
        public Nullable<System.DateTime> CreatedOn { get; set; }
    
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "Updated By")]
        public Nullable<int> UpdatedBy { get; set; }
    
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "Updated On")]
        public Nullable<System.DateTime> UpdatedOn { get; set; }
    
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
    
        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
    
        [ForeignKey("SkypeTopicFK")]
        [InverseProperty("SkypeParticipantsSkypeTopicFKs")]
        public virtual SkypeTopic SkypeTopicSkypeTopicFK                    // FK property
        {
            get
            {
                return SkypeTopicFK < 1 ? null : _SkypeTopicSkypeTopicFK ?? (_SkypeTopicSkypeTopicFK = DTO.SkypeTopic_X("SELECT * FROM tbSkypeTopic WHERE EntryID = " + SkypeTopicFK).FirstOrDefault());
            }

        }
        private SkypeTopic _SkypeTopicSkypeTopicFK = null;
    
        [ForeignKey("SkypeUserFK")]
        [InverseProperty("SkypeParticipantsSkypeUserFKs")]
        public virtual SkypeUser SkypeUserSkypeUserFK                    // FK property
        {
            get
            {
                return SkypeUserFK < 1 ? null : _SkypeUserSkypeUserFK ?? (_SkypeUserSkypeUserFK = DTO.SkypeUser_X("SELECT * FROM tbSkypeUser WHERE EntryID = " + SkypeUserFK).FirstOrDefault());
            }

        }
        private SkypeUser _SkypeUserSkypeUserFK = null;
    
        public string _ModelName
        {
          get
		  {
		       return "SkypeParticipants";
          }
        }
    
        public string _TableName
        {
          get
		  {
		       return "tbSkypeParticipants";
          }
        }
    
        public string _SelectSQL
        {
          get
		  {
		      return "SELECT SkypeParticipants.* FROM dbo.tbSkypeParticipants AS SkypeParticipants";
          }
        }
    
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("[", "").Replace("]","");
        }
    
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("{", "")
                .Replace("[", "")
                .Replace("]", "")
                .Replace("'", "")
                .Replace(@"\", @"\\")   /* backslash */
                ;
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return ("{")
                + (EntryID < 1 ? "" : "[EntryID:" + EntryID.ToString() + "],")
                + (SkypeTopicFK < 1 ? "" : withParents ? "[SkypeTopicSkypeTopicFK:" + SkypeTopicSkypeTopicFK.ToStringUrlParameters(withParents) + "]," : "[SkypeTopicFK:" + SkypeTopicFK.ToString() + "],")
                + (SkypeUserFK < 1 ? "" : withParents ? "[SkypeUserSkypeUserFK:" + SkypeUserSkypeUserFK.ToStringUrlParameters(withParents) + "]," : "[SkypeUserFK:" + SkypeUserFK.ToString() + "],")
                + ("[DateAdded:" + DateAdded.ToString() + "],")
                + (ParticipantsID < 1 ? "[ParticipantsID:null]," : "[ParticipantsID:" + ParticipantsID.ToString() + "],")
                + (!CreatedBy.HasValue ? "[CreatedBy:null]," : "[CreatedBy:" + CreatedBy.ToString() + "],")
                + (!CreatedOn.HasValue ? "[CreatedOn:null]," : "[CreatedOn:" + CreatedOn.ToString() + "],")
                + (!UpdatedBy.HasValue ? "[UpdatedBy:null]," : "[UpdatedBy:" + UpdatedBy.ToString() + "],")
                + (!UpdatedOn.HasValue ? "[UpdatedOn:null]," : "[UpdatedOn:" + UpdatedOn.ToString() + "],")
                + ("[IsDeleted:")
                + IsDeleted
                + "],"
                + ("[SysRowVersion:")
                + SysRowVersion
                + "]"
                + (string.IsNullOrEmpty(SysRef) ? "[SysRef:null]" : "[SysRef:" + SysRef + "]")
                + ("}");
        }

        #if REPEAT // built in SkypeParticipants.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("]","");
        }
        #endif
        
        public static string SysDataSP
        {
            set { SPname = value; }
            private get { return SPname; }
        }

        #if REPEAT // built in SkypeParticipants.cs
        public static string ALL(string search="", int pageNo = 1, int pageSize = 25)
        {
            return "exec dbo." + SysDataSP + " 'All', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +", " + MyCode.Utils.valNull(search) + ", "+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in SkypeParticipants.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec dbo." + SysDataSP + " 'First', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) +  ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in SkypeParticipants.cs
        public static string RowLast(int id, string search = "")
        {
            return "exec dbo." + SysDataSP + " 'Last', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in SkypeParticipants.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "exec dbo." + SysDataSP + " 'Previous', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in SkypeParticipants.cs
        public static string RowNext(int id, string search = "")
        {
            return "exec dbo." + SysDataSP + " 'Next', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }
}
