using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in EventsActivity.Mapped.cs
    [Table("tbEventsActivity", Schema = "dbo")]
    #endif
    public partial class EventsActivity
    {
        #region Public Member Variables

        private Events _eventsEventsFK;
        private static string _modelName = "EventsActivity";

        // Constructor
        #if REPEAT // built in EventsActivity.Mapped.cs
        public EventsActivity()
        {
        }
        #endif

        // Public Functions
        #if REPEAT // built in EventsActivity.Mapped.cs
        public string _ModelName { get { return "EventsActivity"; } }
        public string _TableName { get { return "tbEventsActivity"; } }
        public string _SelectSQL { get { return "select * from xEventsActivity"; } }
        #endif


        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "~")
                .Replace("EventsPackage", "EventsActivity")
                .Replace("?", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "~")
                .Replace("EventsPackage", "EventsActivity")
                .Replace("\"", "'")
                .Replace("=", "\":\"")
                .Replace("~", "\",\"");
        }

        // Returns the object serialized as a URL Parameters
        #if REPEAT // built in EventsActivity.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
            (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "") +
            (EventsFK < 1 ? "" : (withParents ? "&EventsEventsFK=" + EventsEventsFK.ToStringUrlParameters(withParents) + "~" : "&EventsFK=" + EventsFK.ToString() + "")) +
            (EventDate == null ? "" : "&EventDate=" + EventDate + "") +
            (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "") +
            (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "") +
            (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "") +
            (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "") +
            "&IsDeleted=" + IsDeleted.ToString() +
            "&" + "SysRowVersion=" + SysRowVersion.ToString()
                + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "")
            + "";
        }
        #endif

        // Returns the URL to GET the object
        #if REPEAT // built in EventsActivity.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "");
        }
        #endif

        [InverseProperty("EventsActivityEventsFKs")]
        [ForeignKey("EventsFK")]
        public virtual Events EventsEventsFK
        {
            get
            {
                if (EventsFK < 1) return null;
                return _eventsEventsFK ?? (_eventsEventsFK = DTO.Events_X("SELECT * FROM tbEvents WHERE EntryID=" + EventsFK.ToString()).FirstOrDefault());
            }
        }

        public virtual async Task<ICollection<EventsTicket>> EventsTicketEventsActivityFKs(string sqlFilter = "")
        {
            return await Task.Run(() =>
            {
                try
                {
                    return new List<EventsTicket>();
                }
                catch
                {
                    // ignored
                }

                return null;
            });
        }





        #endregion Public Member Variables

        /* Generic CRUD functions
         * ______________________________________________________
         * ALL:       returns all records (SEARCH & PAGING)
         * RowFirst:  returns the first record (by id)
         * RowLast:   returns the last record (by id)
         * RowNext:   returns the next record based on the given id parameters
         * RowPrevious returns the previous record based on the given id parameters
         */

        public static string ALL(string search = "", int pageNo = 1 , int pageSize = 25)
        {
            return "sp" + SysDataSP + " "
                + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + Utils.valNull(search)
                + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "sp" + SysDataSP + " "
                + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + Utils.valNull(search)
                + ",@Id1=" + id.ToString(CultureInfo.InvariantCulture) ;
        }

        public static string RowLast(int id, string search = "")
        {
            return "sp" + SysDataSP + " "
                + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + Utils.valNull(search)
                + ",@Id2=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "sp" + SysDataSP + " "
                + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + Utils.valNull(search)
                + ",@Id2=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "sp" + SysDataSP + " "
                + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + Utils.valNull(search)
                + ",@Id2=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
