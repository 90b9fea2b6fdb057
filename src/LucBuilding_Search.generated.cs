using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class LucBuilding_Search
    {
        #if REPEAT // built in LucBuilding_Search.cs
        public string Search()
        {
            string SearchWhereClause = "" +
                "exec " + SysDataSP +
                    " @EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +
                    ", @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) +
                    (EntryID_1 == null ? "" : (", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))) +
                    (EntryID_2 == null ? "" : (", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))) +
                    (BilledPropertyFK_1 == null ? "" : (", @BilledPropertyFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(BilledPropertyFK_1.ToString(), true))) +
                    (BilledPropertyFK_2 == null ? "" : (", @BilledPropertyFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(BilledPropertyFK_2.ToString(), true))) +
                    (SquareMeterAreaPerFloor_1 == null ? "" : (", @SquareMeterAreaPerFloor_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SquareMeterAreaPerFloor_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))) +
                    (SquareMeterAreaPerFloor_2 == null ? "" : (", @SquareMeterAreaPerFloor_2 = " + ErpWeb.Services.MyCode.Utils.valNull(SquareMeterAreaPerFloor_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))) +
                    (FloorCount_1 == null ? "" : (", @FloorCount_1 = " + ErpWeb.Services.MyCode.Utils.valNull(FloorCount_1.ToString(), true))) +
                    (FloorCount_2 == null ? "" : (", @FloorCount_2 = " + ErpWeb.Services.MyCode.Utils.valNull(FloorCount_2.ToString(), true))) +
                    (OwnerFK_1 == null ? "" : (", @OwnerFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(OwnerFK_1.ToString(), true))) +
                    (OwnerFK_2 == null ? "" : (", @OwnerFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(OwnerFK_2.ToString(), true))) +
                "";

            return SearchWhereClause;
        } // Search()
        #endif

    } // class LucBuilding_Search

} // Namespace
