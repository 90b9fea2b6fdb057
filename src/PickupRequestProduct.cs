/*
 * Represents one row of tbPickupRequestProduct, which links a pickup request to a pickup product
 * with a quantity, an optional price and audit columns. ToStringUrlParameters flattens the row
 * into a query-string form, and ToString, ToStringJson and ToStringUrl each post-process that
 * string. The two parent rows are loaded lazily by SQL text passed to DTO and cached in private
 * fields. The static methods only build "Exec" command strings for the procedure held in the
 * static SysDataSP, which is shared by every caller, so setting it changes all later strings.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>MODEL Model</summary>
    [Table("tbPickupRequestProduct", Schema = "dbo")]
    public partial class PickupRequestProduct
    {

		#region Constructors


        public string _ModelName { get { return "PickupRequestProduct"; } } 
        public string _TableName { get { return "tbPickupRequestProduct"; } } 
        public string _SelectSQL { get { return "RealEstateMarket.PickupRequestProduct_L"; } }  //List with inner table

        /// <summary>Default constructor.</summary>
        public PickupRequestProduct() {}

        /// <summary>
        /// The leading "?" is dropped, "+" becomes "%2b", and only "&amp; " followed by a space
        /// becomes "&amp;amp ". Parents are not expanded here because the default withParents is
        /// false.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("+", "%2b").Replace("& ", "&amp ").Replace("?",""); }

        //JSON does not like quotes and dashes
        public string ToStringJson(bool withParents = true) { 
            // withParents defaults to true here, so each parent getter may run a query. Each
            // nested parent string keeps its own leading "?", because only the outer call strips
            // nothing but "+", "& ", quotes and newlines.
            return ToStringUrlParameters(withParents).Replace("+", "%2b").Replace("& ", "&amp ")
                                                     .Replace("\"", "&quot;").Replace("\'","&#39;")
                                                     .Replace("\n","<br>"); 
        }

        //string format: every property is encapsulated in this object 
        //withParents: Include External Row Data
        public string ToStringUrlParameters(bool withParents = false) {

            // A value below 1 or a missing value is written as a bare name, but a foreign key
            // below 1 is left out. Example, with withParents false: EntryID=5, PickupRequestFK=0,
            // PickupProductFK=7, Qty=2 and all else unset gives
            // "?EntryID=5&PickupProductFK=7&Qty=2&Price&CreatedBy&CreatedOn&UpdatedBy&UpdatedOn&IsDeleted=False&SysRowVersion=0&SysRef&".
            // Decimals and dates are formatted by the current culture.
            return              "?" +
                         (EntryID < 1                    ? "EntryID&" : "EntryID=" + EntryID              + "&" )+   //Type Int can't be null
               (  PickupRequestFK < 1                    ?  "" :          withParents  ?       PickupRequestPickupRequestFK.ToStringUrlParameters(withParents) + "&" :      "PickupRequestFK=" + (PickupRequestFK)              + "&" )+
               (  PickupProductFK < 1                    ?  "" :          withParents  ?       PickupProductPickupProductFK.ToStringUrlParameters(withParents) + "&" :      "PickupProductFK=" + (PickupProductFK)              + "&" )+
                         (Qty < 1                        ?  "Qty&" :                                                                                                         "Qty=" + Qty              + "&" )+
                (!Price.HasValue                         ? "Price&" :                                                                                                     "Price=" + Price              + "&" )+
               (!CreatedBy.HasValue                      ?   "CreatedBy&" :                                                                                               "CreatedBy=" + CreatedBy              + "&" )+
               (!CreatedOn.HasValue                      ?   "CreatedOn&" :                                                                                               "CreatedOn=" + CreatedOn              + "&" )+
               (!UpdatedBy.HasValue                      ?   "UpdatedBy&" :                                                                                               "UpdatedBy=" + UpdatedBy              + "&" )+
               (!UpdatedOn.HasValue                      ?   "UpdatedOn&" :                                                                                               "UpdatedOn=" + UpdatedOn              + "&" )+
                    "IsDeleted=" + IsDeleted              + "&" +   //Type Bool can't be null
                    "SysRowVersion=" + SysRowVersion              + "&" +   //Type Long can't be null
               (   string.IsNullOrEmpty(SysRef)          ?       "SysRef&" :                                                                                                      "SysRef=" + SysRef              + "&" )+
                        "";
        }

        //Simple string, without parents or row marks: ?,&.
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?","").Replace("&",""); }

        #endregion Constructors

        #region External Data - PickupRequestPickupRequestFK
        /// <summary>
        /// These attributes pair this reference with the PickupRequestProductPickupRequestFKs
        /// collection on PickupRequest through the PickupRequestFK column.
        /// </summary>
        [InverseProperty("PickupRequestProductPickupRequestFKs")]
        [ForeignKey("PickupRequestFK")]
        //Related PickupRequest table
        public virtual PickupRequest PickupRequestPickupRequestFK 
        {
            get 
            {
                // When PickupRequestFK is below 1 the result is null and no query runs. Otherwise
                // the first hit is stored in the field. A null result is not stored, so a missing
                // row is queried again on every access. The cache is never cleared when
                // PickupRequestFK changes.
                return (PickupRequestFK < 1 ? null : M_PickupRequestPickupRequestFK ?? (M_PickupRequestPickupRequestFK = DTO.PickupRequest_X("SELECT * FROM tbPickupRequest WHERE EntryID=" + PickupRequestFK).FirstOrDefault() ));
            }
        } 
        /// <summary>
        /// This is the only cache for the request parent. The property has no setter, so only the
        /// getter fills it.
        /// </summary>
        private PickupRequest M_PickupRequestPickupRequestFK;
        #endregion

        #region External Data - PickupProductPickupProductFK
        /// <summary>
        /// These attributes pair this reference with
        /// PickupProduct.PickupRequestProductPickupProductFKs through the PickupProductFK column.
        /// </summary>
        [InverseProperty("PickupRequestProductPickupProductFKs")]
        [ForeignKey("PickupProductFK")]
        //Related PickupProduct table
        public virtual PickupProduct PickupProductPickupProductFK 
        {
            get 
            {
                // The getter follows the same rules as the request parent: null below 1, query on
                // first use, and no caching of a null result.
                return (PickupProductFK < 1 ? null : M_PickupProductPickupProductFK ?? (M_PickupProductPickupProductFK = DTO.PickupProduct_X("SELECT * FROM tbPickupProduct WHERE EntryID=" + PickupProductFK).FirstOrDefault() ));
            }
            // A caller can preload the product here to skip the query. The getter still returns
            // null while PickupProductFK is below 1, whatever was set.
            set { M_PickupProductPickupProductFK = value; }
        } 
        private PickupProduct M_PickupProductPickupProductFK;
        #endregion

        #region External Data - Data Set

        // Change this to your stored procedure name, or use string parameter
        public static string SysDataSP { private get; set; } = "SYSDATAMAN_DML";

        //Get query string: paging
        //DataResult: use similar structure for all pagin results in DB stored procedure resultsets
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The user id and session id come from Utils.GetSessionValue with "0" as the second
            // argument. The session id is the only value put in quotes. Page numbers use the
            // invariant culture, so they never pick up group separators.
            return "Exec " + SysDataSP
                    + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                    + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" 
                    + ",@DataSource='PickupRequestProduct', @mode='L', @search=" + Utils.valNull(search)
                    + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                   ; 
        }

        //Get the database position for this object in the resulset so next and previous can be called
        public static string RowFirst(int id, string search = "")
        {
            // This builds the same prefix as ALL without paging. The row is passed as @rowID, so
            // the procedure can locate it within the filtered list.
            return "Exec " + SysDataSP
                    + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                    + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" 
                    + ",@DataSource='PickupRequestProduct', @mode='L', @search=" + Utils.valNull(search) 
                    + ",@rowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                   ;
        }

        /// <summary>
        /// RowLast, RowPrevious and RowNext differ from RowFirst only in the parameter name that
        /// carries the id.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP
                    + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                    + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" 
                    + ",@DataSource='PickupRequestProduct', @mode='L', @search=" + Utils.valNull(search) 
                    + ",@rowIDLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                   ;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP
                    + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                    + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" 
                    + ",@DataSource='PickupRequestProduct', @mode='L', @search=" + Utils.valNull(search) 
                    + ",@rowIDPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                   ;
        }

        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP
                    + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                    + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" 
                    + ",@DataSource='PickupRequestProduct', @mode='L', @search=" + Utils.valNull(search) 
                    + ",@rowIDNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                   ;
        }

        #endregion

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        /// <summary>
        /// A null value here, as in the other nullable audit columns, is written as a bare name by
        /// ToStringUrlParameters.
        /// </summary>
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Values below 1 are treated as unset, both when serializing and in no other place.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// A value below 1 means no product parent: the getter returns null and the serializer
        /// omits the key.
        /// </summary>
        public int PickupProductFK { get; set; }
        /// <summary>
        /// A value below 1 means no request parent, handled the same way as PickupProductFK.
        /// </summary>
        public int PickupRequestFK { get; set; }
        public decimal? Price { get; set; }
        /// <summary>
        /// 0 serializes the same as a missing quantity, as a bare "Qty&amp;".
        /// </summary>
        public int Qty { get; set; }
        /// <summary>
        /// null and empty both serialize as a bare "SysRef&amp;".
        /// </summary>
        public string SysRef { get; set; }
        /// <summary>
        /// This is always written, even when 0, because a long cannot be null.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    } //Class
}
