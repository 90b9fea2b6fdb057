using ErpWeb.Services.MyCode;
using System;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Filter set for owner searches. It mirrors the occupant search and adds title-type,
    /// title-document and validation-date filters.
    /// </summary>
    public partial class AddressLocationOwner_Search
    {
        /// <summary>
        /// Instance copy of the procedure name, starting with the same value as
        /// AddressLocationOwner.SysDataSP. Changing one does not change the other.
        /// </summary>
        private string sysDataSP = A.OTWB.B(245435);
        /// <summary>
        /// DBMS Stored procedure to query
        /// </summary>
        #if REPEAT // built in AddressLocationOwner_Search.Criteria.cs
        public string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }
        #endif


        /// <summary>
        /// Generates a URL query to search AddressLocationOwners table
        /// </summary>
        #if REPEAT // built in AddressLocationOwner_Search.Criteria.cs
        public string Search()
        {
            // Filters are appended in a fixed order after the user and session identifiers. Each
            // nullable filter contributes only when it has a value.
            return A.OTWB.B(5722) + SysDataSP
                    + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID)
                      + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID)
                      + ( EntryID_1 != null ? A.OTWB.B(16669) + Utils.valNull( EntryID_1.ToString())  : "" )
                      + ( EntryID_2 != null ? A.OTWB.B(16700) + Utils.valNull( EntryID_2.ToString())  : "" )
                      + ( AddressLocationFK_1 != null ? A.OTWB.B(243792) + Utils.valNull( AddressLocationFK_1.ToString())  : "" )
                      + ( AddressLocationFK_2 != null ? A.OTWB.B(243843) + Utils.valNull( AddressLocationFK_2.ToString())  : "" )
                      + ( CustomerFK_1 != null ? A.OTWB.B(182484) + Utils.valNull( CustomerFK_1.ToString())  : "" )
                      + ( CustomerFK_2 != null ? A.OTWB.B(182521) + Utils.valNull( CustomerFK_2.ToString())  : "" )
                      + ( StartDate_1 != null ? A.OTWB.B(195106) + Utils.valNull(Utils.ToDateString( StartDate_1))  : "" )
                      + ( StartDate_2 != null ? A.OTWB.B(195141) + Utils.valNull(Utils.ToDateString( StartDate_2))  : "" )
                      + ( EndDate_1 != null ? A.OTWB.B(195176) + Utils.valNull(Utils.ToDateString( EndDate_1))  : "" )
                      + ( EndDate_2 != null ? A.OTWB.B(195207) + Utils.valNull(Utils.ToDateString( EndDate_2))  : "" )
                      + ( OwnershipTitleTypeFK_1 != null ? A.OTWB.B(245488) + Utils.valNull( OwnershipTitleTypeFK_1.ToString())  : "" )
                      + ( OwnershipTitleTypeFK_2 != null ? A.OTWB.B(245545) + Utils.valNull( OwnershipTitleTypeFK_2.ToString())  : "" )
                      + ( TitleDocReference_1 == null ? "" : A.OTWB.B(245602) + Utils.valNull( TitleDocReference_1, false) )
                      + ( TitleDocLastValidated_1 != null ? A.OTWB.B(245653) + Utils.valNull(Utils.ToDateString( TitleDocLastValidated_1))  : "" )
                      + ( TitleDocLastValidated_2 != null ? A.OTWB.B(245712) + Utils.valNull(Utils.ToDateString( TitleDocLastValidated_2))  : "" );

        }
        #endif
        #region Search filters
        #if REPEAT // built in AddressLocationOwner_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? AddressLocationFK_1 { get; set; }
        public int? AddressLocationFK_2 { get; set; }
        public int? CustomerFK_1 { get; set; }
        public int? CustomerFK_2 { get; set; }
        public DateTime? StartDate_1 { get; set; }
        public DateTime? StartDate_2 { get; set; }
        public DateTime? EndDate_1 { get; set; }
        public DateTime? EndDate_2 { get; set; }
        public int? OwnershipTitleTypeFK_1 { get; set; }
        public int? OwnershipTitleTypeFK_2 { get; set; }
        #endif
        /// <summary>
        /// TitleDocReference_2 is never read by Search, so setting it has no effect on the query.
        /// </summary>
        #if REPEAT // built in AddressLocationOwner_Search.Criteria.cs
        public string TitleDocReference_1 { get; set; }
        public string TitleDocReference_2 { get; set; }
        public DateTime? TitleDocLastValidated_1 { get; set; }
        public DateTime? TitleDocLastValidated_2 { get; set; }
        #endif
        #endregion
    }
}
