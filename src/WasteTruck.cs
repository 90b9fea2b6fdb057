/*
 * Maps a row of the tbWasteTruck table to an object and turns it into text or SQL. The vehicle and
 * owning customer are loaded on first access through DTO readers and cached in private fields,
 * while routing rows are queried again on every call. ToStringUrlParameters is the base formatter,
 * and ToString, ToStringJson and ToStringUrl reshape its output by string replacement. The static
 * paging builders and WasteTruck_Search return exec statements for the procedure named in their
 * class's SysDataSP, carrying the current session's user and session id, so SysDataSP must be set
 * before they run.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    [Table("tbWasteTruck", Schema = "dbo")]
    public partial class WasteTruck
    {
        // Column names of this table, read by name in DTO.WasteBilling-WhtOnBankInterestRemittance.cs (Field.X.FieldName()).
        public enum Field
        {
            EntryID,
            VehicleFK,
            Capacity,
            OwnerFK,
            CreatedBy,
            CreatedOn,
            UpdatedBy,
            UpdatedOn,
            IsDeleted,
            SysRowVersion,
            SysRef
        }
        public string _ModelName { get { return "WasteTruck"; } }

        public string _TableName { get { return "tbWasteTruck"; } }

        public string _SelectSQL { get { return ""; } }

        public int EntryID { get; set; }
        public int VehicleFK { get; set; }
        /// <summary>
        /// A null in any of these nullable columns means the value is absent, and
        /// ToStringUrlParameters leaves that column out of its output.
        /// </summary>
        public System.Nullable<int> Capacity { get; set; }
        public System.Nullable<int> OwnerFK { get; set; }
        public System.Nullable<int> CreatedBy { get; set; }
        public System.Nullable<DateTime> CreatedOn { get; set; }
        public System.Nullable<int> UpdatedBy { get; set; }
        public System.Nullable<DateTime> UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Caches for the parent getters below. Only those getters ever assign them.
        /// </summary>
        private Vehicle _VehicleVehicleFK;
        private Customer _CustomerOwnerFK;


        public override string ToString()
        {
            // Removes the leading '?', collapses '&&' and then drops every '&', so the pairs run
            // together. For example, EntryID 5, VehicleFK 2 and SysRowVersion 0 give
            // "EntryID=5VehicleFK=2IsDeleted=FalseSysRowVersion=0".
            return ToStringUrlParameters().Replace("?", "").Replace("&&", "&").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so parents are nested through their own
            // formatters. Traced for EntryID 5 with only the flags set, the replacements yield '",
            // EntryID = "5", IsDeleted = "False", SysRowVersion = "0'.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&&", "&").Replace("&", ", ").Replace("=", " = \"").Replace(", ", "\", ");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every emitted pair starts with '&' after a leading '?'. With withParents, a foreign
            // key is replaced by the parent's whole parameter string plus a trailing '&', which
            // nests the parent's own '?' and may produce '&&' that callers collapse. EntryID and
            // VehicleFK are written only when at least 1. IsDeleted and SysRowVersion are always
            // written. Dates use the current culture's format.
            return "?"
               + (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "" : "")

               + (VehicleFK < 1 ? "" : withParents ? "&VehicleVehicleFK=" + VehicleVehicleFK.ToStringUrlParameters(withParents) + "&" :
                          "&VehicleFK=" + VehicleFK.ToString() + "") //gives Table FK or child

               + (Capacity == null ? "" : "&Capacity=" + Capacity.ToString() + "")

               + (OwnerFK == null ? "" : withParents ? "&CustomerOwnerFK=" + CustomerOwnerFK.ToStringUrlParameters(withParents) + "&" :
                          "&OwnerFK=" + OwnerFK.ToString() + "") //gives Table FK or child

               + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")
               + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")
               + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
               + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")

               + "&IsDeleted=" + IsDeleted.ToString()

               + "&SysRowVersion=" + SysRowVersion.ToString() + ""

               + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "")

               + "";
        }
        /// <summary>
        /// Produces the same text as ToString.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&&", "&").Replace("&", "");
        }


        /// <summary>
        /// Not cached: each call awaits a new query through Utils.V, with EntryID bound as a
        /// SqlParameter, and DTO.TruckRouting converts the result. A non-empty sqlFilter is wrapped
        /// in parentheses after AND, so an OR inside it cannot widen the match beyond this truck's
        /// key.
        /// </summary>
        public virtual async Task<ICollection<TruckRouting>> TruckRoutingWasteTruckFKs(string sqlFilter = "")
        {
            var dt = DTO.TruckRouting(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbTruckRouting] WHERE WasteTruckFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return dt;
        }

        [ForeignKey("VehicleFK")]
        [InverseProperty("WasteTruckVehicleFKs")]
        public virtual Vehicle VehicleVehicleFK
        {
            get
            {
                // Queries only while the cache is empty and the key is at least 1. If no row
                // matches, FirstOrDefault leaves the cache null, so the next access queries again.
                if (_VehicleVehicleFK == null && VehicleFK >= 1)
                {
                    _VehicleVehicleFK = DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE EntryID = " + VehicleFK.ToString()).FirstOrDefault();
                }
                // A key below 1 yields null even when a parent is cached. For example, VehicleFK 0
                // returns null without any query.
                return VehicleFK >= 1 ? _VehicleVehicleFK : null;
            }
        }

        [ForeignKey("OwnerFK")]
        [InverseProperty("WasteTruckOwnerFKs")]
        public virtual Customer CustomerOwnerFK
        {
            get
            {
                // Any non-null OwnerFK triggers the lookup, including 0 or negative values, unlike
                // VehicleFK, which must be at least 1.
                if (_CustomerOwnerFK == null && OwnerFK!=null)
                {
                    _CustomerOwnerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + OwnerFK.ToString()).FirstOrDefault();
                }
                return OwnerFK != null ? _CustomerOwnerFK : null;
            }
        }

        /// <summary>
        /// The page numbers use the invariant culture, so they carry no group separators. The
        /// search text goes through Utils.valNull before it is placed in the statement.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"exec " + SysDataSP + " @_Action='ALL', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return @"exec " + SysDataSP + " @_Action='PAGE', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "")
        {
            return @"exec " + SysDataSP + " @_Action='PAGE', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return @"exec " + SysDataSP + " @_Action='PAGE', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return @"exec " + SysDataSP + " @_Action='PAGE', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @RowNext=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WasteTruck_Search
    {
        private string _selectSQL = "";

        public WasteTruck_Search()
        {
        }

        /// <summary>
        /// Each searchable column has a _1 and a _2 value. Search sends only the values that are
        /// not null.
        /// </summary>
        public System.Nullable<int> EntryID_1 { get; set; }
        public System.Nullable<int> EntryID_2 { get; set; }

        public System.Nullable<int> VehicleFK_1 { get; set; }
        public System.Nullable<int> VehicleFK_2 { get; set; }

        public System.Nullable<int> Capacity_1 { get; set; }
        public System.Nullable<int> Capacity_2 { get; set; }

        public System.Nullable<int> OwnerFK_1 { get; set; }
        public System.Nullable<int> OwnerFK_2 { get; set; }


        public string Search()
        {
            return @"exec " + SysDataSP + " @_Action='SEARCH', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))

                 + (EntryID_1 == null ? "" : " , @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) + "")
               + (EntryID_2 == null ? "" : " , @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) + "")

               + (VehicleFK_1 == null ? "" : " , @VehicleFK_1=" + Utils.valNull(VehicleFK_1.ToString(), true) + "")
               + (VehicleFK_2 == null ? "" : " , @VehicleFK_2=" + Utils.valNull(VehicleFK_2.ToString(), true) + "")

               + (Capacity_1 == null ? "" : " , @Capacity_1=" + Utils.valNull(Capacity_1.ToString(), true) + "")
               + (Capacity_2 == null ? "" : " , @Capacity_2=" + Utils.valNull(Capacity_2.ToString(), true) + "")

               + (OwnerFK_1 == null ? "" : " , @OwnerFK_1=" + Utils.valNull(OwnerFK_1.ToString(), true) + "")
               + (OwnerFK_2 == null ? "" : " , @OwnerFK_2=" + Utils.valNull(OwnerFK_2.ToString(), true) + "")

               + "";
        }


        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }

}
