using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlTypes;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BilledMeter_Search
    {
        #region Properties

        /// <summary>
        ///     SqlDb type is int
        /// </summary>
        #if REPEAT // built in BilledMeter_Search.Criteria.cs
        public int? EntryID_1 { get; set; } // int
        #endif

        #if REPEAT // built in BilledMeter_Search.Criteria.cs
        public int? EntryID_2 { get; set; } // int
        #endif

        /// <summary>
        ///     SqlDb type is int
        /// </summary>
        #if REPEAT // built in BilledMeter_Search.Criteria.cs
        public int? AddressLocationFK_1 { get; set; } // int
        #endif

        #if REPEAT // built in BilledMeter_Search.Criteria.cs
        public int? AddressLocationFK_2 { get; set; } // int
        #endif

        /// <summary>
        ///     SqlDb type is int
        /// </summary>
        #if REPEAT // built in BilledMeter_Search.Criteria.cs
        public int? BilledPropertyClassFK_1 { get; set; } // int
        #endif

        #if REPEAT // built in BilledMeter_Search.Criteria.cs
        public int? BilledPropertyClassFK_2 { get; set; } // int
        #endif

        /// <summary>
        ///     SqlDb type is int
        /// </summary>
        #if REPEAT // built in BilledMeter_Search.Criteria.cs
        public int? BillGroupFK_1 { get; set; } // int
        #endif

        #if REPEAT // built in BilledMeter_Search.Criteria.cs
        public int? BillGroupFK_2 { get; set; } // int
        #endif

        /// <summary>
        ///     SqlDb type is int
        /// </summary>
        #if REPEAT // built in BilledMeter_Search.Criteria.cs
        public int? BillMeterFK_1 { get; set; } // int
        #endif

        #if REPEAT // built in BilledMeter_Search.Criteria.cs
        public int? BillMeterFK_2 { get; set; } // int
        #endif

        /// <summary>
        ///     SqlDb type is datetime
        /// </summary>
        #if REPEAT // built in BilledMeter_Search.Criteria.cs
        public DateTime? DateStarted_1 { get; set; } // datetime
        #endif

        #if REPEAT // built in BilledMeter_Search.Criteria.cs
        public DateTime? DateStarted_2 { get; set; } // datetime
        #endif

        /// <summary>
        ///     SqlDb type is datetime
        /// </summary>
        #if REPEAT // built in BilledMeter_Search.Criteria.cs
        public DateTime? DateStopped_1 { get; set; } // datetime
        #endif

        #if REPEAT // built in BilledMeter_Search.Criteria.cs
        public DateTime? DateStopped_2 { get; set; } // datetime
        #endif

        /// <summary>
        ///     SqlDb type is nvarchar(250), nullable, max length is 250
        /// </summary>
        #if REPEAT // built in BilledMeter_Search.Criteria.cs
        [StringLength(250)]
        public string Notes_1 { get; set; } // nvarchar(250)
        #endif

        #if REPEAT // built in BilledMeter_Search.Criteria.cs
        public string Notes_2 { get; set; } // nvarchar(250)
        #endif

        #if REPEAT // built in BilledMeter_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "dbo.spBilledMeter";
        #endif

        #endregion

        #region Constructors

        public BilledMeter_Search()
        {
        }

        #endregion

        #region Search

        public string Search()
        {
            return @" EXEC " + SysDataSP + @"
	                          @_UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
	                          @_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                   (EntryID_1 == null ? "" : @",
	                          @_EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                   (EntryID_2 == null ? "" : @",
	                          @_EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                   (AddressLocationFK_1 == null ? "" : @",
	                          @_AddressLocationFK_1 = " + Utils.valNull(AddressLocationFK_1.ToString(), true)) +
                   (AddressLocationFK_2 == null ? "" : @",
	                          @_AddressLocationFK_2 = " + Utils.valNull(AddressLocationFK_2.ToString(), true)) +
                   (BilledPropertyClassFK_1 == null ? "" : @",
	                          @_BilledPropertyClassFK_1 = " + Utils.valNull(BilledPropertyClassFK_1.ToString(), true)) +
                   (BilledPropertyClassFK_2 == null ? "" : @",
	                          @_BilledPropertyClassFK_2 = " + Utils.valNull(BilledPropertyClassFK_2.ToString(), true)) +
                   (BillGroupFK_1 == null ? "" : @",
	                          @_BillGroupFK_1 = " + Utils.valNull(BillGroupFK_1.ToString(), true)) +
                   (BillGroupFK_2 == null ? "" : @",
	                          @_BillGroupFK_2 = " + Utils.valNull(BillGroupFK_2.ToString(), true)) +
                   (BillMeterFK_1 == null ? "" : @",
	                          @_BillMeterFK_1 = " + Utils.valNull(BillMeterFK_1.ToString(), true)) +
                   (BillMeterFK_2 == null ? "" : @",
	                          @_BillMeterFK_2 = " + Utils.valNull(BillMeterFK_2.ToString(), true)) +
                   (DateStarted_1 == null ? "" : @",
	                          @_DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1))) +
                   (DateStarted_2 == null ? "" : @",
	                          @_DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2))) +
                   (DateStopped_1 == null ? "" : @",
	                          @_DateStopped_1 = " + Utils.valNull(Utils.ToDateString(DateStopped_1))) +
                   (DateStopped_2 == null ? "" : @",
	                          @_DateStopped_2 = " + Utils.valNull(Utils.ToDateString(DateStopped_2))) +
                   (Notes_1 == null ? "" : @",
                              @_Notes_1 = " + Utils.valNull(Notes_1, false)) +
                   "";
        }

        #endregion
    }
}
