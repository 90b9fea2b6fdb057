using System.Linq;
using System.Web.Mvc;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using System.Collections.Generic;
using System;
using Newtonsoft.Json.Converters;

namespace ErpWeb.Services.Models
{
    [Table("tbEventsActivity", Schema = "dbo")]
    public partial class EventsActivity
    {
        public EventsActivity( )
        {
        }

        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; } = 0;
        
        [ForeignKey("EventsEventsFK")]
        [Display(Name = "Events")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int EventsFK { get; set; } = 0;

        [Display(Name = "Event Date")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? EventDate { get; set; } = null;

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; } = null;

        [Display(Name = "Created On")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; } = null;

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; } = null;

        [Display(Name = "Updated On")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; } = null;

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; } = false;

        [HiddenInput] 
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; } = 0;

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; } = null;

        public string _ModelName { get { return A.OTWB.B(410928); } }
        public string _TableName { get { return A.OTWB.B(410957); } }
        public string _SelectSQL { get { return A.OTWB.B(410990); } }

        #if REPEAT // built in EventsActivity.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            string url = A.OTWB.B(8419) 
                + (EntryID >= 1 ? A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461) : A.OTWB.B(15109)) 
                + (EventsFK < 1 ? "" : withParents ? A.OTWB.B(411088) + EventsEventsFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(411061) + EventsFK.ToString() + A.OTWB.B(6461))
                + (!EventDate.HasValue ? A.OTWB.B(411144) : A.OTWB.B(411115) + EventDate.ToString() + A.OTWB.B(6461)) 
                + (!CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461)) 
                + (!CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461)) 
                + (!UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461)) 
                + (!UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461)) 
                + A.OTWB.B(16108) + IsDeleted 
                + A.OTWB.B(16137) + SysRowVersion + A.OTWB.B(6461) 
                + (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461)) 
                + A.OTWB.B(16224);
            return url;
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
        }

        #if REPEAT // built in EventsActivity.cs
        public virtual async Task<ICollection<EventsTicket>> EventsTicketEventsActivityFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(A.OTWB.B(1490789)))
            {
                sqlFilter = A.OTWB.B(1479106) + sqlFilter;
            }
            var records = await DTO.EventsTicket(A.OTWB.B(1490536) + EntryID + sqlFilter + A.OTWB.B(1490921));
            return records;
        }
        #endif

        #if REPEAT // built in EventsActivity.cs
        [InverseProperty("EventsActivityEventsFKs")]
        [ForeignKey("EventsFK")]
        public virtual Events EventsEventsFK
        {
            get
            {
                return EventsFK >= 1 ? _EventsEventsFK ?? (_EventsEventsFK = DTO.Events_X(A.OTWB.B(411175) + EventsFK).FirstOrDefault()) : null;
            }
        } Events _EventsEventsFK = null;
        #endif

        private static string _SysDataSP = A.OTWB.B(411266);
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in EventsActivity.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in EventsActivity.cs
        public static string RowFirst(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in EventsActivity.cs
        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in EventsActivity.cs
        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in EventsActivity.cs
        public static string RowNext(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EventsActivity_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "EventsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EventsFK_1 { get; set; }

        [Display(Name = "EventDate")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? EventDate_1 { get; set; }


        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "EventsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EventsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EventsFK_2 { get; set; }

        [Display(Name = "EventDate")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "EventDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? EventDate_2 { get; set; }

        string _SysDataSP = A.OTWB.B(411266);
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in EventsActivity_Search.cs
        public string Search()
        {
            string search = A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
            + (EntryID_1.HasValue ? A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
            + (EntryID_2.HasValue ? A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
            + (EventsFK_1.HasValue ? A.OTWB.B(411307) + ErpWeb.Services.MyCode.Utils.valNull(EventsFK_1.ToString(), true) : "")
            + (EventsFK_2.HasValue ? A.OTWB.B(411340) + ErpWeb.Services.MyCode.Utils.valNull(EventsFK_2.ToString(), true) : "")
            + (EventDate_1.HasValue ? A.OTWB.B(411373) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EventDate_1)) : "")
            + (EventDate_2.HasValue ? A.OTWB.B(411408) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EventDate_2)) : "");
            return search;
        }
        #endif
    }
}
