/*
 * Maps a plate license type row (table tbPlateLicenseType, schema dbo) and builds text from it by
 * joining property values with B fragments. ToStringUrlParameters is the base form: each property
 * adds one fragment when its value is absent, or a prefix, the value and a closing fragment
 * otherwise. ToString, ToStringJson and ToStringUrl post-process that text with Replace chains.
 * The static row and paging builders and PlateLicenseType_Search put together strings from a data
 * name, the session user and session IDs, the search text and paging or row values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using static A.OTWB;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbPlateLicenseType", Schema = "dbo")]
    public class PlateLicenseType
    {
        public int EntryID { get; set; }
        public string PlateLicenseTypeName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }

        public string _ModelName { get { return B(0x1375AF); } }
        public string _TableName { get { return B(0x1375D0); } }
        public string _SelectSQL { get { return B(0x1375F5); } }


        
		  public override string ToString()
        {
            // The three Replace calls run in sequence, so each one sees the output of the one
            // before; the last removes its fragment entirely.
            return ToStringUrlParameters().Replace(B(0x2780), B(0x112A)).Replace(B(0x3AD6), B(0x20E3)).Replace(B(0x193D), "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // The first two replacements match ToString; three more follow, all applied to the
            // output of the earlier ones.
            return ToStringUrlParameters(withParents).Replace(B(0x2780), B(0x112A)).Replace(B(0x3AD6), B(0x20E3)).Replace(B(0xECC), B(0x2E7C)).Replace(B(0x3ADB), B(0xE14)).Replace(B(0x3AE2), B(0x3AE7));
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // EntryID of zero or below counts as absent, as does a null or empty name; EntryID 5
            // gives B(0x3AEC) + "5" + B(0x193D). IsDeleted and SysRowVersion are not nullable, so
            // they are always written. The dates use DateTime.ToString(), which formats with the
            // current culture.
            return B(0x20E3) +                        (EntryID < 1 ? B(0x3B05) :  B(0x3AEC) + EntryID.ToString() + B(0x193D)) +
                   (string.IsNullOrEmpty(PlateLicenseTypeName) ?        B(0x137673) : B(0x137640) + PlateLicenseTypeName + B(0x193D)) +
                   (!CreatedBy.HasValue ?  B(0x3E19) : B(0x3DFC) + CreatedBy.ToString() + B(0x193D)) +
                   (!CreatedOn.HasValue ?  B(0x3E55) : B(0x3E38) + CreatedOn.ToString() + B(0x193D)) +
                   (!UpdatedBy.HasValue ?  B(0x3E91) : B(0x3E74) + UpdatedBy.ToString() + B(0x193D)) +
                   (!UpdatedOn.HasValue ?  B(0x3ECD) : B(0x3EB0) + UpdatedOn.ToString() + B(0x193D)) + B(0x3EEC) +
                                                     IsDeleted.ToString() +  B(0x3F09) + 
                                                     SysRowVersion.ToString() + B(0x612D);
        }

        public string ToStringUrl()
        {
            // Removing B(0x193D) also strips the fragment that closes every present value.
            return ToStringUrlParameters().Replace(B(0x20E3), "").Replace(B(0x3F60), "").Replace(B(0x193D), "");
        }
        #region VehiclePlateLicenseRatePlateLicenseTypeFKs
        /// <summary>
        /// The extra filter is joined with B(0x40E3) only when sqlFilter is exactly ""; a null
        /// filter is not "" and still appends the joiner. Each call awaits a new lookup and caches
        /// nothing.
        /// </summary>
        public virtual async Task<ICollection<VehiclePlateLicenseRate>> VehiclePlateLicenseRatePlateLicenseTypeFKs(string sqlFilter = "") => await DTO.VehiclePlateLicenseRate(B(0x178D0D) + EntryID.ToString() + (sqlFilter == "" ? "" : B(0x40E3) + sqlFilter));
        #endregion

        #region Sql static configs
        //We have this weird object passed between data layer classes, to make it easy/possible to configure which dbo to use when retrieving .NET object from Sql View
        private static string sysDataSP = B(0x1376A8);
        /// <summary>
        /// The getter is private, so only this class reads the value. The setter is public and
        /// static, so a change affects every string built afterwards in the process.
        /// </summary>
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

        /// <summary>
        /// Page number and size are formatted with the invariant culture so their digits do not
        /// vary with the current culture. Called with defaults, it asks for page 1 of 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return B(0x165A) + SysDataSP                                 + B(0x3FF5) +
                Utils.GetSessionValue(Sessions.UserEntryID, B(0x5F5))  + B(0x4008) +
                Utils.GetSessionValue(Sessions.SessionID, B(0x5F5))    + B(0x402B) +
                Utils.valNull(search)                                   + B(0x4044) + pageNo.ToString(CultureInfo.InvariantCulture) + B(0x405D) +
                pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The four row builders share ALL's prefix up to the search text and then differ only in
        /// the fragment placed before the id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return B(0x165A) + SysDataSP                                 + B(0x3FF5) +
                Utils.GetSessionValue(Sessions.UserEntryID, B(0x5F5))  + B(0x4008) +
                Utils.GetSessionValue(Sessions.SessionID, B(0x5F5))    + B(0x402B) +
                Utils.valNull(search)                                   + B(0x407A) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return B(0x165A) + SysDataSP                                 + B(0x3FF5) +
                Utils.GetSessionValue(Sessions.UserEntryID, B(0x5F5))  + B(0x4008) +
                Utils.GetSessionValue(Sessions.SessionID, B(0x5F5))    + B(0x402B) +
                Utils.valNull(search)                                   + B(0x4097) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return B(0x165A) + SysDataSP                                 + B(0x3FF5) +
                Utils.GetSessionValue(Sessions.UserEntryID, B(0x5F5))  + B(0x4008) +
                Utils.GetSessionValue(Sessions.SessionID, B(0x5F5))    + B(0x402B) +
                Utils.valNull(search)                                   + B(0x40B2) + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The id is formatted with the invariant culture, the same way as in the other row
        /// builders.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return B(0x165A) + SysDataSP                                 + B(0x3FF5) +
                Utils.GetSessionValue(Sessions.UserEntryID, B(0x5F5))  + B(0x4008) +
                Utils.GetSessionValue(Sessions.SessionID, B(0x5F5))    + B(0x402B) +
                Utils.valNull(search)                                   + B(0x40D5) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
    }

    /// <summary>
    /// Excluding SysDataSP stops MVC model binding from setting it from request values.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PlateLicenseType_Search
    {
        /// <summary>
        /// This instance field starts with the same fragment as the static PlateLicenseType setting
        /// but is separate, so changing one does not change the other.
        /// </summary>
        private string sysDataSP = B(0x1376A8);
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        public int? EntryID_1 { get; set; }
        public string PlateLicenseTypeName_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string PlateLicenseTypeName_2 { get; set; }
        /// <summary>
        /// A filter is appended only when it is non-null. IDs go through valNull with true and the
        /// name with false. With only EntryID_1 = 3, the result is the session prefix plus
        /// B(0x411D) + valNull("3", true).
        /// </summary>
        public string Search()
        {
            return B(0x165A) + SysDataSP + B(0x3FF5) +
                   Utils.GetSessionValue(Sessions.UserEntryID, B(0x5F5)) + B(0x4008) +
                   Utils.GetSessionValue(Sessions.SessionID, B(0x5F5)) + 
                   (EntryID_1 == null ?              "" : B(0x411D) + Utils.valNull(EntryID_1.ToString(), true)) +
                   (EntryID_2 == null ?              "" : B(0x413C) + Utils.valNull(EntryID_2.ToString(), true)) + 
                   (PlateLicenseTypeName_1 == null ? "" : B(0x1376D5) + Utils.valNull(PlateLicenseTypeName_1, false) );
        }
    }
}
