/*
 * Maps one courier address row of dbo.tbCourierAddress and builds the text that other layers pass
 * on: a SELECT that joins the street view, flattened parameter strings (URL, tilde-separated,
 * JSON-like) and calls to a table-valued routine whose name is held in the static SysDataSP. The
 * parent street is loaded lazily through DTO.CourierStreet_X and cached, and ToStringUrlParameters
 * can inline that street's own parameters. Child lists come from DataHelper and RESTFul.GET, the
 * latter keyed by this record's flattened fields. CourierAddress_Search turns paired _1/_2 filter
 * values into one call of the same routine.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    //// Courier Location Address
    /// </summary>
    [Table("tbCourierAddress", Schema = "dbo")]
    public partial class CourierAddress
    {
        /// <summary>
        /// Static, so the routine name is shared by every instance and every caller of ALL and the
        /// Row methods; it is read and written only through SysDataSP.
        /// </summary>
        private static string sysDataSP = "spCourierAddress";

        public int EntryID { get; set; }

        public int CourierStreetFK { get; set; }

        public string FlatApt { get; set; }

        public string NearbyLandmark { get; set; }

        public decimal? Lat { get; set; }

        public decimal? Lng { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        public string SysRef { get; set; }

        public string _ModelName
        {
            get
            {
                return "CourierAddress";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbCourierAddress";
            }
        }

        public string _SelectSQL
        {
            get
            {
                // Aliases turn the underscored column names into property names so rows map onto
                // this class. The LEFT JOIN keeps addresses whose street has no match in
                // veCourierStreet, returning null for CourierStreetFK_veCourierStreet.
                return "SELECT " +
                                "Entry.Entry_ID as EntryID, " +
                                "veCourierStreetFK.CourierStreet as CourierStreetFK_veCourierStreet, " +
                                "Entry.CourierStreet_FK as CourierStreetFK, " +
                                "Entry.FlatApt, " +
                                "Entry.NearbyLandmark, " +
                                "Entry.Lat, " +
                                "Entry.Lng, " +
                                "Entry.Created_By_FK as CreatedBy, " +
                                "Entry.Created_On as CreatedOn, " +
                                "Entry.Updated_By_FK as UpdatedBy, " +
                                "Entry.Updated_On as UpdatedOn, " +
                                "Entry.Is_Deleted as IsDeleted, " +
                                "Entry.Sys_Row_Version as SysRowVersion, " +
                                "Entry.Sys_Ref as SysRef " +
                       "FROM [dbo].[tbCourierAddress] AS Entry " +
                       "LEFT JOIN [dbo].[veCourierStreet] AS veCourierStreetFK ON Entry.CourierStreet_FK = veCourierStreetFK.Entry_ID ";
            }
        }


        public override string ToString()
        {
            // Trace: with EntryID 5, CourierStreetFK 3, IsDeleted false and SysRowVersion 7, the
            // parameters become "~=5~CourierStreetFK=3~IsDeleted=False~SysRowVersion=7", because
            // removing "Entry_ID" leaves its "=5".
            return ToStringUrlParameters(withParents: false).Replace("?", "").Replace("&", "~").Replace("Entry_ID", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // The result has no surrounding braces. Trace for EntryID 5, no street, IsDeleted
            // false, SysRowVersion 7: ",Entry_ID:5,IsDeleted:False,SysRowVersion:7". The "_FK"
            // rewrite only touches names that contain "_FK", which this class's own keys do not.
            string data = ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "~").Replace("_FK",".id").Replace("=", ":").Replace("~", ",");
            return data;
        }

        public string ToStringUrlParameters(bool withParents = false)
        {

            // Each pair is skipped when its value is unset: ids below 1, null or empty strings,
            // nullable values without a value. IsDeleted and SysRowVersion are always written.
            // With withParents true, the street id pair is replaced by the street's own
            // parameters, and that read triggers the lazy load of CourierStreetCourierStreetFK.
            return "?"
               + (EntryID < 1 ? "" : "&Entry_ID=" + EntryID.ToString())

               + (CourierStreetFK < 1 ? "" : (!withParents ? "&CourierStreetFK=" + CourierStreetFK.ToString() : CourierStreetCourierStreetFK.ToStringUrlParameters(withParents: withParents).Replace("?", "&")))
               + (string.IsNullOrEmpty(FlatApt) ? "" : "&FlatApt=" + FlatApt)
               + (string.IsNullOrEmpty(NearbyLandmark) ? "" : "&NearbyLandmark=" + NearbyLandmark)
               + (!Lat.HasValue ? "" : "&Lat=" + Lat.ToString())
               + (!Lng.HasValue ? "" : "&Lng=" + Lng.ToString())
               + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString())
               + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString())
               + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString())
               + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString())
               + "&IsDeleted=" + IsDeleted.ToString()
               + "&SysRowVersion=" + SysRowVersion.ToString()
               + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef);
        }

        public string ToStringUrl()
        {
            // Every "?" and "&" is removed, so pairs run together, for example
            // "Entry_ID=5IsDeleted=FalseSysRowVersion=7".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }


        public virtual async Task<ICollection<CpPatron>> CpPatronHomeAddresss(string sqlFilter = "")
        {
            // Passes this record's EntryID as the key value for "HomeAddress", along with the
            // caller's filter text.
            return await DataHelper.ObjectListAsync<CpPatron>(null, "HomeAddress", EntryID, sqlFilter);
        }

        public virtual async Task<ICollection<CourierCustomerAddress>> CourierCustomerAddressCourierAddressFKs(string sqlFilter = "")
        {
            // The filter goes in first, then this record's joined fields. With no filter:
            // "?&Entry_ID=5IsDeleted=FalseSysRowVersion=7".
            string Params="?"
                          +(string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter)
                          +"&" + this.ToStringUrl();

            // Any "~" in the filter is turned into "&" here before the GET.
            return await RESTFul.GET<ICollection<CourierCustomerAddress>>(
              "CourierCustomerAddressCourierAddressFKs" + Params.Replace("~", "&"));
        }



        /// <summary>
        /// Navigation properties.
        /// </summary>

        private CourierStreet _CourierStreetCourierStreetFK;

        [ForeignKey("CourierStreetFK")]
        [InverseProperty("CourierAddressCourierStreetFKs")]
        public virtual CourierStreet CourierStreetCourierStreetFK
        {
            get
            {
                // Returns null without querying when CourierStreetFK is below 1. A found street is
                // kept in the field and returned on later reads, even if CourierStreetFK changes
                // afterwards. When the query finds nothing, the field stays null, so the next read
                // queries again.
                return CourierStreetFK < 1 ? null :
                    _CourierStreetCourierStreetFK != null ? _CourierStreetCourierStreetFK :
                  (_CourierStreetCourierStreetFK = DTO.CourierStreet_X("SELECT * FROM tbCourierStreet WHERE EntryID=" + CourierStreetFK.ToString()).FirstOrDefault());
            }
        }



        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Arguments, in order: user id, quoted session id, search, page number, page size. For
            // page 2 of 25 the text ends in ",2,25)". Invariant culture keeps the number text
            // independent of the server's culture.
            return "" + "select * "
                    + " from " + SysDataSP
                    + "( "
                    + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)   //-- 0
                    + ","
                    + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))     //-- 0
                    + ","
                    + "" + ErpWeb.Services.MyCode.Utils.valNull(search) + ""        //-- search
                    + ","
                    + pageNo.ToString(CultureInfo.InvariantCulture)                      //-- @pageNo
                    + ","
                    + pageSize.ToString(CultureInfo.InvariantCulture) + ")";                   //-- @pageSize                     
        }




        public static string RowFirst(int id, string search = "")
        {
            // Same first three arguments as ALL, then 1 as the row-status argument and the id, so
            // the routine gets five arguments here instead of ALL's paging pair.
            return "" + "select * "
              + " from " + SysDataSP
              + "( "
                    + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)   //-- 0
                    + ","
                    + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))     //-- 0
                    + ","
                    + "" + ErpWeb.Services.MyCode.Utils.valNull(search) + ""        //-- search
              + "," + "1" //-- @RowStatus
              + "," + id.ToString(CultureInfo.InvariantCulture) + ")"; //-- @EntryID                                      
        }

        public static string RowLast(int id, string search = "")
        {
            // Differs from RowFirst only in passing 2 as the row-status argument.
            return "" + "select * "
                   + " from " + SysDataSP
                   + "( "
                    + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)   //-- 0
                    + ","
                    + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))     //-- 0
                    + ","
                    + "" + ErpWeb.Services.MyCode.Utils.valNull(search) + ""        //-- search
                   + "," + "2" //-- @RowStatus
                   + "," + id.ToString(CultureInfo.InvariantCulture) + ")"; //-- @EntryID
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Differs from RowFirst only in passing 3 as the row-status argument.
            return "" + "select * "
                   + " from " + SysDataSP
                   + "( "
                    + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)   //-- 0
                    + ","
                    + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))     //-- 0
                    + ","
                    + "" + ErpWeb.Services.MyCode.Utils.valNull(search) + ""        //-- search
                   + "," + "3" //-- @RowStatus
                   + "," + id.ToString(CultureInfo.InvariantCulture) + ")"; //-- @EntryID
        }

        public static string RowNext(int id, string search = "")
        {

            // Differs from RowFirst only in passing 4 as the row-status argument.
            return "" + "select * "
            + " from " + SysDataSP
            + "( "
                    + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)   //-- 0
                    + ","
                    + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))     //-- 0
                    + ","
                    + "" + ErpWeb.Services.MyCode.Utils.valNull(search) + ""        //-- search
            + "," + "4" //-- @RowStatus
            + "," + id.ToString(CultureInfo.InvariantCulture) + ")"; //-- @EntryID
        }
        /// <summary>
        /// Neither this property nor the ones below it appear in _SelectSQL or
        /// ToStringUrlParameters, so they are left out of the query columns, URLs and JSON built
        /// here.
        /// </summary>
        public string ContactNumber { get; set; }
        // Read by BusinessLogic.CourierAgent-CourierAddress.cs; not a column of this table
        public string ContactPerson { get; set; }
        public int? CourierServiceProviderFK { get; set; }
        public int? CoverageBarangayFK { get; set; }
        public int? CoverageStreetFK { get; set; }
        public int? CoverageTownFK { get; set; }
        public bool IsMain { get; set; }
        public int? PickupStreetFK { get; set; }
        /// <summary>
        /// Setting this changes the routine used by ALL and the four Row methods for every caller
        /// in the process, not just one instance.
        /// </summary>
        public static string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }
    }


    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CourierAddress_Search
    {
        /// <summary>
        /// Per-instance copy, independent of CourierAddress.SysDataSP. The Bind attribute keeps MVC
        /// model binding from filling it from a request.
        /// </summary>
        private string sysDataSP = "spCourierAddress";

        public string SysDataSP
        {
            // The private getter means only Search reads the routine name, while callers may still
            // set it.
            private get
            {
                return sysDataSP;
            }
            set
            {
                sysDataSP = value;
            }
        }

        /// <summary>
        //// Courier Location Address
        /// </summary>

        public int? EntryID_1 { get; set; }

        public int? EntryID_2 { get; set; }

        public int? CourierStreetFK_1 { get; set; }

        public int? CourierStreetFK_2 { get; set; }

        public string FlatApt_1 { get; set; }

        public string FlatApt_2 { get; set; }

        public string NearbyLandmark_1 { get; set; }

        public string NearbyLandmark_2 { get; set; }

        public decimal? Lat_1 { get; set; }

        public decimal? Lat_2 { get; set; }

        public decimal? Lng_1 { get; set; }

        public decimal? Lng_2 { get; set; }

        /// <summary>
        /// Build the query string to be used in the persistence call.
        /// </summary>
        /// <returns></returns>
        public string Search()
        {
            // Twelve arguments in a fixed order that must match the routine's parameter list:
            // user, session, then the filter values. Unset ids become null before valNull. Unset
            // decimals become "" through "?? \"\"". Decimals use invariant culture, so a latitude
            // prints as "14.5" whatever the server culture.
            return "" + "select * "
                    + " from " + this.SysDataSP
                    + "( "
                    + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)   //-- 0
                    + ","
                    + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))     //-- 0
                    + "," + Utils.valNull(this.EntryID_1?.ToString(), isNumeric: true)
                    + "," + Utils.valNull(this.EntryID_2?.ToString(), isNumeric: true)
                    + "," + Utils.valNull(this.CourierStreetFK_1?.ToString(), isNumeric: true)
                    + "," + Utils.valNull(this.CourierStreetFK_2?.ToString(), isNumeric: true)
                    + "," + Utils.valNull(this.FlatApt_1?.ToString())
                    + "," + Utils.valNull(this.NearbyLandmark_1?.ToString())
                    + "," + Utils.valNull(this.Lat_1?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true)
                    + "," + Utils.valNull(this.Lat_2?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true)
                    + "," + Utils.valNull(this.Lng_1?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true)
                    + "," + Utils.valNull(this.Lng_2?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true) + ")"
                    ;
        }
    }
}
