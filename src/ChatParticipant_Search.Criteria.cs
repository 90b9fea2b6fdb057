/*
 * Holds search criteria for chat participants and turns them into an exec statement for a search
 * stored procedure. The numeric and date fields come in _1 and _2 pairs, with _2 validated as
 * greater than or equal to _1, while Alias and IsAdmin also have _1 and _2 values. Search writes
 * the user entry id and quoted session id, then lists the criteria by position, passing each one
 * through valNull whether or not it is set.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ChatParticipant_Search
    {
        /// <summary>
        /// Start of the entry id range; when null, Search still sends a slot for it.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "ChatGroupFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ChatGroupFK_1 { get; set; }

        /// <summary>
        /// Start of the join date range, shown and edited as day, short month name and four-digit
        /// year.
        /// </summary>
        [Display(Name = "DateJoined")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateJoined_1 { get; set; }

        [Display(Name = "DateLeft")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateLeft_1 { get; set; }

        /// <summary>
        /// Alias filter of up to 50 characters.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "Alias")]
        public string Alias_1 { get; set; }

        [Display(Name = "ParticipantGroupFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParticipantGroupFK_1 { get; set; }

        /// <summary>
        /// Three-state admin filter; null sends an empty slot and a value is sent as "True" or
        /// "False".
        /// </summary>
        [Display(Name = "IsAdmin")]
        public bool? IsAdmin_1 { get; set; }

        [Display(Name = "ChatUserFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ChatUserFK_1 { get; set; }

        /// <summary>
        /// End of the entry id range; validation rejects a value below EntryID_1.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "ChatGroupFK")]
        [GenericCompare(CompareToPropertyName = "ChatGroupFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ChatGroupFK_2 { get; set; }

        /// <summary>
        /// End of the join date range, checked against DateJoined_1.
        /// </summary>
        [Display(Name = "DateJoined")]
        [GenericCompare(CompareToPropertyName = "DateJoined_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateJoined_2 { get; set; }

        /// <summary>
        /// End of the leave date range, checked against DateLeft_1.
        /// </summary>
        [Display(Name = "DateLeft")]
        [GenericCompare(CompareToPropertyName = "DateLeft_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateLeft_2 { get; set; }

        /// <summary>
        /// Second alias value, with the same 50 character limit and no comparison.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "Alias")]
        public string Alias_2 { get; set; }

        [Display(Name = "ParticipantGroupFK")]
        [GenericCompare(CompareToPropertyName = "ParticipantGroupFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParticipantGroupFK_2 { get; set; }

        [Display(Name = "IsAdmin")]
        public bool? IsAdmin_2 { get; set; }

        /// <summary>
        /// End of the chat user range, checked against ChatUserFK_1.
        /// </summary>
        [Display(Name = "ChatUserFK")]
        [GenericCompare(CompareToPropertyName = "ChatUserFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ChatUserFK_2 { get; set; }

        /// <summary>
        /// Default name of the search procedure used by Search.
        /// </summary>
        private string _SysDataSP = "prSearchChatParticipant";
        /// <summary>
        /// The getter is private, so only this class reads the name, and the class-level Bind
        /// exclusion keeps model binding from setting it.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Builds one positional exec statement and runs nothing itself.
        /// </summary>
        public string Search()
        {
            // Arguments bind by position, so this order must match the procedure's parameter list
            // exactly; adding, removing or reordering a line shifts every later value into the
            // wrong parameter. Nullable values go through ?. so that a missing value reaches
            // valNull as null rather than throwing. Unlike the named style, every slot is always
            // written.
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "'" + ", " + Utils.valNull(EntryID_1?.ToString(), true)
                 + ", " + Utils.valNull(EntryID_2?.ToString(), true)
                 + ", " + Utils.valNull(ChatGroupFK_1?.ToString(), true)
                 + ", " + Utils.valNull(ChatGroupFK_2?.ToString(), true)
                 + ", " + Utils.valNull(Utils.ToDateString(DateJoined_1))
                 + ", " + Utils.valNull(Utils.ToDateString(DateJoined_2))
                 + ", " + Utils.valNull(Utils.ToDateString(DateLeft_1))
                 + ", " + Utils.valNull(Utils.ToDateString(DateLeft_2))
                 + ", " + Utils.valNull(Alias_1, false)
                 + ", " + Utils.valNull(ParticipantGroupFK_1?.ToString(), true)
                 + ", " + Utils.valNull(ParticipantGroupFK_2?.ToString(), true)
                 + ", " + Utils.valNull(IsAdmin_1?.ToString(), true)
                 + ", " + Utils.valNull(ChatUserFK_1?.ToString(), true)
                 + ", " + Utils.valNull(ChatUserFK_2?.ToString(), true)
            ;
        }
    }
}
