/*
 * Holds notification search filters as start and end pairs and turns the filled ones into the text
 * of an EXEC call to the stored procedure named in SysDataSP. MVC model binding fills the
 * properties and checks their annotations. Search then reads the current user and session IDs from
 * session state, so it needs a live session when called.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding stops request data from choosing the procedure, so it keeps
    /// its default unless code sets it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class Notify_Search
    {
        public Notify_Search() {}

		
        /// <summary>
        /// The pattern is matched against the value's text, so 42 matches, but a negative number
        /// such as -3 fails ^\d+$.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }


        [MaxLength(500)]
        [Display(Name = "NotifyName")]
        public string NotifyName_1 { get; set; }


        [Display(Name = "Sender")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Sender_1 { get; set; }


        [Display(Name = "FrequencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FrequencyFK_1 { get; set; }


        [Display(Name = "ByEmail")]
        public bool? ByEmail_1 { get; set; }


        [Display(Name = "BySms")]
        public bool? BySms_1 { get; set; }


        [Display(Name = "ByPush")]
        public bool? ByPush_1 { get; set; }


        /// <summary>
        /// This is declared to compare against EntryID_1 with GreaterThanOrEqual, so a range of 3
        /// to 7 passes, while 7 to 3 gives the end-value error.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }


        [MaxLength(500)]
        [Display(Name = "NotifyName")]
        public string NotifyName_2 { get; set; }


        [Display(Name = "Sender")]
        [GenericCompare(CompareToPropertyName = "Sender_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Sender_2 { get; set; }


        [Display(Name = "FrequencyFK")]
        [GenericCompare(CompareToPropertyName = "FrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FrequencyFK_2 { get; set; }


        [Display(Name = "ByEmail")]
        public bool? ByEmail_2 { get; set; }


        [Display(Name = "BySms")]
        public bool? BySms_2 { get; set; }


        [Display(Name = "ByPush")]
        public bool? ByPush_2 { get; set; }

		/// <summary>
		/// The setter is public but the getter is private, so only Search reads the procedure name.
		/// </summary>
		public string SysDataSP { private get; set; } = "dbo.sp_Notify_DATA";
		public string Search()
		{
			// A nullable filter adds its parameter only when it has a value. With only EntryID_1
			// set to 5, the text is EXEC dbo.sp_Notify_DATA @SearchMode='Page', @u='…', @s='…',
			// @EntryID_1= followed by what Utils.valNull returns for "5". NotifyName_1 is added
			// whenever it is not null, so an empty string still adds the parameter. The boolean
			// filters pass through ToString as True or False.
			return 
			"EXEC " + SysDataSP + " @SearchMode='Page'"
			+ ", @u='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
			+ ", @s='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
			+ (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
			+ (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
			+ (NotifyName_1 != null ? ", @NotifyName_1=" + Utils.valNull(NotifyName_1) : "")
			+ (Sender_1.HasValue ? ", @Sender_1=" + Utils.valNull(Sender_1.ToString(), true) : "")
			+ (Sender_2.HasValue ? ", @Sender_2=" + Utils.valNull(Sender_2.ToString(), true) : "")
			+ (FrequencyFK_1.HasValue ? ", @FrequencyFK_1=" + Utils.valNull(FrequencyFK_1.ToString(), true) : "")
			+ (FrequencyFK_2.HasValue ? ", @FrequencyFK_2=" + Utils.valNull(FrequencyFK_2.ToString(), true) : "")
			+ (ByEmail_1.HasValue ? ", @ByEmail_1=" + Utils.valNull(ByEmail_1.ToString(), true) : "")
			+ (BySms_1.HasValue ? ", @BySms_1=" + Utils.valNull(BySms_1.ToString(), true) : "")
			+ (ByPush_1.HasValue ? ", @ByPush_1=" + Utils.valNull(ByPush_1.ToString(), true) : "");
		}
    }
}
