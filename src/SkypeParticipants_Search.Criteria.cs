using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SkypeParticipants_Search
    {
        public SkypeParticipants_Search()
        {
        }
    
        private string SPname = "SkypeParticipants_Data";

        
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_1 { get; set; }

        
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "SkypeTopicFK")]
        public Nullable<int> SkypeTopicFK_1 { get; set; }

        
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "SkypeUserFK")]
        public Nullable<int> SkypeUserFK_1 { get; set; }

        
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "DateAdded")]
        public Nullable<System.DateTime> DateAdded_1 { get; set; }

        
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "ParticipantsID")]
        public Nullable<int> ParticipantsID_1 { get; set; }
    
    
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_2 { get; set; }

        
        [GenericCompare(CompareToPropertyName = "SkypeTopicFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "SkypeTopicFK")]
        public Nullable<int> SkypeTopicFK_2 { get; set; }

        
        [GenericCompare(CompareToPropertyName = "SkypeUserFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "SkypeUserFK")]
        public Nullable<int> SkypeUserFK_2 { get; set; }

        
        [GenericCompare(CompareToPropertyName = "DateAdded_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "DateAdded")]
        public Nullable<System.DateTime> DateAdded_2 { get; set; } 

        
        [GenericCompare(CompareToPropertyName = "ParticipantsID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name = "ParticipantsID")]
        public Nullable<int> ParticipantsID_2 { get; set; }

        public string SysDataSP
        {
            set { SPname = value; }
            private get { return SPname; }
        }

        #if REPEAT // built in SkypeParticipants_Search.cs
        public string Search()
        {
            return "exec dbo." + SysDataSP + " 'Search', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                    + (EntryID_1 != null ? ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                    + (EntryID_2 == null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                    + (SkypeTopicFK_1 == null ? "" : ", @SkypeTopicFK_1=" + MyCode.Utils.valNull(SkypeTopicFK_1.ToString(), true))
                    + (SkypeTopicFK_2 == null ? "" : ", @SkypeTopicFK_2=" + MyCode.Utils.valNull(SkypeTopicFK_2.ToString(), true))
                    + (SkypeUserFK_1 == null ? "" : ", @SkypeUserFK_1=" + MyCode.Utils.valNull(SkypeUserFK_1.ToString(), true))
                    + (SkypeUserFK_2 == null ? "" : ", @SkypeUserFK_2=" + MyCode.Utils.valNull(SkypeUserFK_2.ToString(), true))
                    + (DateAdded_1 == null ? "" : ", @DateAdded_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateAdded_1)))
                    + (DateAdded_2 == null ? "" : ", @DateAdded_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateAdded_2)))
                    + (ParticipantsID_1 == null ? "" : ", @ParticipantsID_1=" + MyCode.Utils.valNull(ParticipantsID_1.ToString(), true))
                    + (ParticipantsID_2 == null ? "" : ", @ParticipantsID_2=" + MyCode.Utils.valNull(ParticipantsID_2.ToString(), true));
        }
        #endif
    }
}
