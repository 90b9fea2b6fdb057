using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class TruckRouting_Search
    {
        #if REPEAT // built in TruckRouting_Search.Criteria.cs
        private string SysDataSP = "spTruckRouting";
        #endif

        //Properties
        /// <summary>
        /// FILTER: EntryID (number)
        /// </summary>
        #if REPEAT // built in TruckRouting_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        #endif
        /// <summary>
        /// FILTER: EntryID (number)
        /// </summary>
        #if REPEAT // built in TruckRouting_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        #endif
        /// <summary>
        /// FILTER: WasteTruckFK
        /// </summary>
        #if REPEAT // built in TruckRouting_Search.Criteria.cs
        public int? WasteTruckFK_1 { get; set; }
        #endif
        /// <summary>
        /// FILTER: WasteTruckFK
        /// </summary>
        #if REPEAT // built in TruckRouting_Search.Criteria.cs
        public int? WasteTruckFK_2 { get; set; }
        #endif
        /// <summary>
        /// FILTER: AddressStreetFK
        /// </summary>
        #if REPEAT // built in TruckRouting_Search.Criteria.cs
        public int? AddressStreetFK_1 { get; set; }
        #endif
        /// <summary>
        /// FILTER: AddressStreetFK
        /// </summary>
        #if REPEAT // built in TruckRouting_Search.Criteria.cs
        public int? AddressStreetFK_2 { get; set; }
        #endif
        /// <summary>
        /// FILTER: ArrivalDateTime (Date/Time)
        /// </summary>
        #if REPEAT // built in TruckRouting_Search.Criteria.cs
        public DateTime? ArrivalDateTime_1 { get; set; }
        #endif
        /// <summary>
        /// FILTER: ArrivalDateTime (Date/Time)
        /// </summary>
        #if REPEAT // built in TruckRouting_Search.Criteria.cs
        public DateTime? ArrivalDateTime_2 { get; set; }
        #endif
        /// <summary>
        /// FILTER: DepartureDateTime (Date/Time)
        /// </summary>
        #if REPEAT // built in TruckRouting_Search.Criteria.cs
        public DateTime? DepartureDateTime_1 { get; set; }
        #endif
        /// <summary>
        /// FILTER: DepartureDateTime (Date/Time)
        /// </summary>
        #if REPEAT // built in TruckRouting_Search.Criteria.cs
        public DateTime? DepartureDateTime_2 { get; set; }
        #endif
        /// <summary>
        /// FILTER: DriverFK
        /// </summary>
        #if REPEAT // built in TruckRouting_Search.Criteria.cs
        public int? DriverFK_1 { get; set; }
        #endif
        /// <summary>
        /// FILTER: DriverFK
        /// </summary>
        #if REPEAT // built in TruckRouting_Search.Criteria.cs
        public int? DriverFK_2 { get; set; }
        #endif

        #region Queries
        //SEARCH
        public string Search()
        {
            return
                 "EXEC " + SysDataSP
                + " @userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@sessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ((this.EntryID_1==null)? "" : "" + ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true) + "")
                + ((this.EntryID_2==null)? "" : "" + ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true) + "")
                + ((this.WasteTruckFK_1==null)? "" : "" + ",@WasteTruckFK_1=" + Utils.valNull(WasteTruckFK_1.ToString(),true) + "")
                + ((this.WasteTruckFK_2==null)? "" : "" + ",@WasteTruckFK_2=" + Utils.valNull(WasteTruckFK_2.ToString(),true) + "")
                + ((this.AddressStreetFK_1==null)? "" : "" + ",@AddressStreetFK_1=" + Utils.valNull(AddressStreetFK_1.ToString(),true) + "")
                + ((this.AddressStreetFK_2==null)? "" : "" + ",@AddressStreetFK_2=" + Utils.valNull(AddressStreetFK_2.ToString(),true) + "")
                + ((this.ArrivalDateTime_1==null)? "" : "" + ",@ArrivalDateTime_1=" + Utils.valNull(Utils.ToDateString(this.ArrivalDateTime_1)) + "")
                + ((this.ArrivalDateTime_2==null)? "" : "" + ",@ArrivalDateTime_2=" + Utils.valNull(Utils.ToDateString(this.ArrivalDateTime_2)) + "")
                + ((this.DepartureDateTime_1==null)? "" : "" + ",@DepartureDateTime_1=" + Utils.valNull(Utils.ToDateString(this.DepartureDateTime_1)) + "")
                + ((this.DepartureDateTime_2==null)? "" : "" + ",@DepartureDateTime_2=" + Utils.valNull(Utils.ToDateString(this.DepartureDateTime_2)) + "")
                + ((this.DriverFK_1==null)? "" : "" + ",@DriverFK_1=" + Utils.valNull(DriverFK_1.ToString(),true) + "")
                + ((this.DriverFK_2==null)? "" : "" + ",@DriverFK_2=" + Utils.valNull(DriverFK_2.ToString(),true) + "")
                ;
        }
        #endregion //End queries
    } //EoF class
} //EoF namespace
