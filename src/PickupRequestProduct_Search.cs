using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    // Do NOT inherit from Context INSIDE business API. ok: can call other services like external APIs   not ok: Direcs to DB
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PickupRequestProduct_Search
	{

        #region Standard object properties
        //NOT OPIONAL:
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }   // One Entry ID or a range from _1 to _2
        //NOT OPIONAL:
        public int? PickupRequestFK_1 { get; set; }
        public int? PickupRequestFK_2 { get; set; }   // One PickupRequestFK ID or a range from _1 to _2
        //NOT OPIONAL:
        public int? PickupProductFK_1 { get; set; }
        public int? PickupProductFK_2 { get; set; }   // One PickupProductFK ID or a range from _1 to _2
        //NOT OPIONAL:
        public int? Qty_1 { get; set; }
        public int? Qty_2 { get; set; }   // One Qty ID or a range from _1 to _2
        //OPIONAL:
        public decimal? Price_1 { get; set; }
        public decimal? Price_2 { get; set; }   // One Price ID or a range from _1 to _2

        #endregion

        #region Tools and Data
        //Data Source
        public string SysDataSP { private get; set; } = "SYSDATAMAN_DML";


        //Internal raw SQL string:
        public string Search()
        {
            //                                      Search by variables are all Ands. If range found search between values of same type.
            return "Exec " + SysDataSP
                    +  " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID,"0")+ ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID,"0") + "'" +

                                 (!EntryID_1.HasValue    ?      "":     ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true)         ) +
                                 (!EntryID_2.HasValue    ?      "":     ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true)         ) +  // Range Search EntryID to EntryID_2
                                 (!PickupRequestFK_1.HasValue    ?      "":     ", @PickupRequestFK_1=" + Utils.valNull(PickupRequestFK_1.ToString(),true)         ) +
                                 (!PickupRequestFK_2.HasValue    ?      "":     ", @PickupRequestFK_2=" + Utils.valNull(PickupRequestFK_2.ToString(),true)         ) +  // Range Search PickupRequestFK to PickupRequestFK_2
                                 (!PickupProductFK_1.HasValue    ?      "":     ", @PickupProductFK_1=" + Utils.valNull(PickupProductFK_1.ToString(),true)         ) +
                                 (!PickupProductFK_2.HasValue    ?      "":     ", @PickupProductFK_2=" + Utils.valNull(PickupProductFK_2.ToString(),true)         ) +  // Range Search PickupProductFK to PickupProductFK_2
                                 (!Qty_1.HasValue    ?      "":     ", @Qty_1=" + Utils.valNull(Qty_1.ToString(),true)         ) +
                                 (!Qty_2.HasValue    ?      "":     ", @Qty_2=" + Utils.valNull(Qty_2.ToString(),true)         ) +  // Range Search Qty to Qty_2
                                 (!Price_1.HasValue    ?      "":     ", @Price_1=" + Utils.valNull(Price_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)         ) +
                                 (!Price_2.HasValue    ?      "":     ", @Price_2=" + Utils.valNull(Price_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)         );  // Range Search Price to Price_2

        }
        #endregion

    }  // Class Sarch
}
