/*
 * Builds the text of a stored-procedure call that searches shipment item rows from optional pairs
 * of filter values bound from a request. Each property pair with suffixes _1 and _2 becomes a
 * named argument only when it has a value, and unset ones are left out of the call. Search starts
 * with the bracket-quoted procedure name held in SysDataSP, a fixed search mode and the current
 * user and session from session state. It then appends each set filter in declaration order. The
 * method only returns the string; executing it happens elsewhere.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from model binding means posted form or query values cannot change which
    /// procedure the command names, so it keeps its default unless code sets it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ShipmentItem_Search
    {
      
        /// <summary>
        /// Every filter is a _1/_2 pair sent under its own parameter name; the class does not
        /// compare the two values or require both, so how a pair is read is up to the procedure.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ShipmentFK_1 { get; set; }
        public int? ShipmentFK_2 { get; set; }
        public int? MaterialTypeFK_1 { get; set; }
        public int? MaterialTypeFK_2 { get; set; }
        public short? NoOfPieces_1 { get; set; }
        public short? NoOfPieces_2 { get; set; }
        public decimal? GeneralCargoWeight_1 { get; set; }
        public decimal? GeneralCargoWeight_2 { get; set; }
        public decimal? GeneralCargoVolume_1 { get; set; }
        public decimal? GeneralCargoVolume_2 { get; set; }
        public decimal? GeneralCargoLength_1 { get; set; }
        public decimal? GeneralCargoLength_2 { get; set; }
        public decimal? GeneralCargoWidth_1 { get; set; }
        public decimal? GeneralCargoWidth_2 { get; set; }
        public decimal? GeneralCargoHeight_1 { get; set; }
        public decimal? GeneralCargoHeight_2 { get; set; }
        public decimal? ContainerNetWeight_1 { get; set; }
        public decimal? ContainerNetWeight_2 { get; set; }
        public decimal? ContainerGrossWeight_1 { get; set; }
        public decimal? ContainerGrossWeight_2 { get; set; }
        public int? SealTo_AddressLocationFK_1 { get; set; }
        public int? SealTo_AddressLocationFK_2 { get; set; }
        /// <summary>
        /// Dates go through Utils.ToDateString instead of DateTime.ToString, so their text form is
        /// set by that helper.
        /// </summary>
        public DateTime? Delivery_Date_1 { get; set; }
        public DateTime? Delivery_Date_2 { get; set; }
        public int? DeliverTo_AddressLocationFK_1 { get; set; }
        public int? DeliverTo_AddressLocationFK_2 { get; set; }
        public int? TaskTypeFK_1 { get; set; }
        public int? TaskTypeFK_2 { get; set; }
        /// <summary>
        /// Search reads this value on each call and brackets it, so the default tbShipmentItems
        /// appears in the command as [tbShipmentItems].
        /// </summary>
        public string SysDataSP { get; set; } = "tbShipmentItems";

        /// <summary>
        /// A public parameterless constructor lets the MVC model binder create the object before it
        /// fills the properties.
        /// </summary>
        public ShipmentItem_Search()
        {
        }

        /// <summary>
        /// Gives the same string for unchanged properties and session, because nothing here is
        /// modified while building it.
        /// </summary>
        public string Search() {
            // Session values are read at call time, so the method needs a request with session
            // state. The user ID is inserted as returned, and the session ID goes through
            // SingleQuotesExceptNull. A filter is appended only when it is not null; for example,
            // with only ShipmentFK_1 = 5 and TaskTypeFK_2 = 3 set, the tail is ", @ShipmentFK_1="
            // and ", @TaskTypeFK_2=", each followed by the valNull form of its number. Decimal
            // values use ToString, which formats with the current thread culture.
            return "EXEC " + QuoteProcedureName(SysDataSP) + " @SysMode='Search'" + 
                          ", @SysUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + 
                          ", @SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                              ((EntryID_1 != null) ? (", @EntryID_1=" + Utils.valNull(EntryID_1.ToString())) : "") +
                              ((EntryID_2 != null) ? (", @EntryID_2=" + Utils.valNull(EntryID_2.ToString())) : "") +
                              ((ShipmentFK_1 != null) ? (", @ShipmentFK_1=" + Utils.valNull(ShipmentFK_1.ToString())) : "") +
                              ((ShipmentFK_2 != null) ? (", @ShipmentFK_2=" + Utils.valNull(ShipmentFK_2.ToString())) : "") +
                              ((MaterialTypeFK_1 != null) ? (", @MaterialTypeFK_1=" + Utils.valNull(MaterialTypeFK_1.ToString())) : "") +
                              ((MaterialTypeFK_2 != null) ? (", @MaterialTypeFK_2=" + Utils.valNull(MaterialTypeFK_2.ToString())) : "") +
                              ((NoOfPieces_1 != null) ? (", @NoOfPieces_1=" + Utils.valNull(NoOfPieces_1.ToString())) : "") +
                              ((NoOfPieces_2 != null) ? (", @NoOfPieces_2=" + Utils.valNull(NoOfPieces_2.ToString())) : "") +
                              ((GeneralCargoWeight_1 != null) ? (", @GeneralCargoWeight_1=" + Utils.valNull(GeneralCargoWeight_1.ToString())) : "") +
                              ((GeneralCargoWeight_2 != null) ? (", @GeneralCargoWeight_2=" + Utils.valNull(GeneralCargoWeight_2.ToString())) : "") +
                              ((GeneralCargoVolume_1 != null) ? (", @GeneralCargoVolume_1=" + Utils.valNull(GeneralCargoVolume_1.ToString())) : "") +
                              ((GeneralCargoVolume_2 != null) ? (", @GeneralCargoVolume_2=" + Utils.valNull(GeneralCargoVolume_2.ToString())) : "") +
                              ((GeneralCargoLength_1 != null) ? (", @GeneralCargoLength_1=" + Utils.valNull(GeneralCargoLength_1.ToString())) : "") +
                              ((GeneralCargoLength_2 != null) ? (", @GeneralCargoLength_2=" + Utils.valNull(GeneralCargoLength_2.ToString())) : "") +
                              ((GeneralCargoWidth_1 != null) ? (", @GeneralCargoWidth_1=" + Utils.valNull(GeneralCargoWidth_1.ToString())) : "") +
                              ((GeneralCargoWidth_2 != null) ? (", @GeneralCargoWidth_2=" + Utils.valNull(GeneralCargoWidth_2.ToString())) : "") +
                              ((GeneralCargoHeight_1 != null) ? (", @GeneralCargoHeight_1=" + Utils.valNull(GeneralCargoHeight_1.ToString())) : "") +
                              ((GeneralCargoHeight_2 != null) ? (", @GeneralCargoHeight_2=" + Utils.valNull(GeneralCargoHeight_2.ToString())) : "") +
                              ((ContainerNetWeight_1 != null) ? (", @ContainerNetWeight_1=" + Utils.valNull(ContainerNetWeight_1.ToString())) : "") +
                              ((ContainerNetWeight_2 != null) ? (", @ContainerNetWeight_2=" + Utils.valNull(ContainerNetWeight_2.ToString())) : "") +
                              ((ContainerGrossWeight_1 != null) ? (", @ContainerGrossWeight_1=" + Utils.valNull(ContainerGrossWeight_1.ToString())) : "") +
                              ((ContainerGrossWeight_2 != null) ? (", @ContainerGrossWeight_2=" + Utils.valNull(ContainerGrossWeight_2.ToString())) : "") +
                              ((SealTo_AddressLocationFK_1 != null) ? (", @SealTo_AddressLocationFK_1=" + Utils.valNull(SealTo_AddressLocationFK_1.ToString())) : "") +
                              ((SealTo_AddressLocationFK_2 != null) ? (", @SealTo_AddressLocationFK_2=" + Utils.valNull(SealTo_AddressLocationFK_2.ToString())) : "") +
                              ((Delivery_Date_1 != null) ? (", @Delivery_Date_1=" + Utils.valNull(Utils.ToDateString(Delivery_Date_1))) : "") +
                              ((Delivery_Date_2 != null) ? (", @Delivery_Date_2=" + Utils.valNull(Utils.ToDateString(Delivery_Date_2))) : "") +
                              ((DeliverTo_AddressLocationFK_1 != null) ? (", @DeliverTo_AddressLocationFK_1=" + Utils.valNull(DeliverTo_AddressLocationFK_1.ToString())) : "") +
                              ((DeliverTo_AddressLocationFK_2 != null) ? (", @DeliverTo_AddressLocationFK_2=" + Utils.valNull(DeliverTo_AddressLocationFK_2.ToString())) : "") +
                              ((TaskTypeFK_1 != null) ? (", @TaskTypeFK_1=" + Utils.valNull(TaskTypeFK_1.ToString())) : "") +
                              ((TaskTypeFK_2 != null) ? (", @TaskTypeFK_2=" + Utils.valNull(TaskTypeFK_2.ToString())) : "");
        }

        /// <summary>
        /// Wraps each dot-separated part of the name in square brackets so SQL reads it as an
        /// identifier.
        /// </summary>
        private static string QuoteProcedureName(string name)
        {
            // A null name becomes an empty string, which splits into one empty part and returns
            // "[]".
            string[] parts = (name ?? "").Split('.');
            // A closing bracket is doubled so it stays inside the identifier; for example, dbo.a]b
            // becomes [dbo].[a]]b].
            for (int i = 0; i < parts.Length; i++)
                parts[i] = "[" + parts[i].Replace("]", "]]") + "]";
            // Parts are rejoined with dots in their original order, so a two-part name keeps its
            // schema prefix.
            return string.Join(".", parts);
        }
    }

}
