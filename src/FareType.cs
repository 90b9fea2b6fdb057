using A;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in FareType.Mapped.cs
    [Table("tbFareType", Schema = "dbo")]
    #endif
    public partial class FareType
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _FareTypeName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _IsDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long _SysRowVersion;

        static string _SysDataSP = OTWB.B(416936);

        #if REPEAT // built in FareType.Mapped.cs
        public string _ModelName
        {
            get
            {
                return OTWB.B(416767);
            }
        }
        #endif

        #if REPEAT // built in FareType.Mapped.cs
        public string _TableName
        {
            get
            {
                return OTWB.B(416784);
            }
        }
        #endif

        #if REPEAT // built in FareType.Mapped.cs
        public string _SelectSQL
        {
            get
            {
                return OTWB.B(416805);
            }
        }
        #endif

        public override string ToString()
        {
            string s = ToStringUrlParameters(false);

            s = s.Replace(OTWB.B(10112), OTWB.B(4394));
            s = s.Replace(OTWB.B(15062), OTWB.B(8419));
            s = s.Replace(OTWB.B(6461), "");
            return s;
        }

        public string ToStringJson(bool withParents = true)
        {
            string s = ToStringUrlParameters(withParents);

            s = s.Replace(OTWB.B(10112), OTWB.B(4394));
            s = s.Replace(OTWB.B(15062), OTWB.B(8419));
            s = s.Replace(OTWB.B(3788), OTWB.B(11900));
            s = s.Replace(OTWB.B(15067), OTWB.B(3604));
            s = s.Replace(OTWB.B(15074), OTWB.B(15079));
            return s;
        }

        #if REPEAT // built in FareType.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            string s = OTWB.B(8419);
            s += ((EntryID < 1) ? OTWB.B(15109) : (OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461)));
            s += ((string.IsNullOrEmpty(FareTypeName)) ? OTWB.B(416899) : (OTWB.B(416864) + FareTypeName + OTWB.B(6461)));
            s += ((CreatedBy == null) ? OTWB.B(15897) : (OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461)));
            s += ((CreatedOn == null) ? OTWB.B(15957) : (OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461)));
            s += ((UpdatedBy == null) ? OTWB.B(16017) : (OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461)));
            s += ((UpdatedOn == null) ? OTWB.B(16077) : (OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461)));
            s += OTWB.B(16108);
            s += IsDeleted.ToString();
            s += OTWB.B(16137);
            s += SysRowVersion.ToString();
            s += OTWB.B(24877);
            return s;
        }
        #endif

        public string ToStringUrl()
        {
            string s = ToStringUrlParameters();

            s = s.Replace(OTWB.B(8419), "");
            s = s.Replace(OTWB.B(16224), "");
            s = s.Replace(OTWB.B(6461), "");
            return s;
        }

        #if REPEAT // built in FareType.Mapped.cs
        public virtual async Task<ICollection<RouteFare>> RouteFareFareTypeFKs(string sqlFilter = "")
        {
            return await DTO.RouteFare_Collection(sqlFilter + OTWB.B(379911) + _EntryID.ToString(), true, true, 1);
        }
        #endif

        #if REPEAT // built in FareType.Mapped.cs
        public virtual async Task<ICollection<TripTicket>> TripTicketFareTypeFKs(string sqlFilter = "")
        {
            return await DTO.TripTicket_Collection(sqlFilter + OTWB.B(380872) + _EntryID.ToString(), true, true, 1);
        }
        #endif

        #if REPEAT // built in FareType.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in FareType.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in FareType.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in FareType.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in FareType.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }

    public partial class FareType_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _FareTypeName_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _FareTypeName_2;

        string _SysDataSP = OTWB.B(416936);

        public FareType_Search()
        {
        }

        #if REPEAT // built in FareType_Search.cs
        public string Search()
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + ((EntryID_1 == null) ? "" : OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) + ((EntryID_2 == null) ? "" : OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) + ((FareTypeName_1 == null) ? "" : OTWB.B(416965) + Utils.valNull(FareTypeName_1, false));
        }
        #endif
    }
}
