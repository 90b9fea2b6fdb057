/*
 * Maps rows of dbo.tbTripRating to an object and turns that object into pipe-separated parameter
 * strings for display, URLs or JSON-safe transport. The three reference getters fetch the trip,
 * rating item and trip passenger rows on first use and cache them, and the serializers call those
 * getters when parents are requested. The static query helpers build colon-separated command
 * strings from a procedure name, session user and session ids, search text, and paging or a row id
 * for stepping between rows. TripRating_Search builds the same command layout from optional lower
 * and upper bounds, using its own procedure name.
 */
using System.Linq;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
    #region Entity Model Class
    /// <summary>
    /// The table and schema given here must match _TableName and the literal table names in the
    /// parent lookups, because nothing links those strings.
    /// </summary>
    [Table("tbTripRating", Schema = "dbo")]
    public class TripRating
    {
        #region Entity vars
        /// <summary>
        /// The key written to parameter strings, shown as Id by ToString and ToStringJson. A value
        /// below 1 counts as unset in every serializer.
        /// </summary>
        public int EntryID { get; set; } //FC
        /// <summary>
        /// Holds the EntryID of a tbTrip row. A value below 1 means no parent, so the getter
        /// returns null and the serializers omit the field.
        /// </summary>
        public int TripFK { get; set; } //FK
        /// <summary>
        /// Holds the EntryID of a tbTripRatingItem row, with the same rule that a value below 1
        /// means none.
        /// </summary>
        public int TripRatingItemFK { get; set; } //FK
        /// <summary>
        /// Zero or negative ratings are left out of the parameter strings as if unset, so a rating
        /// of 0 cannot be told apart from a missing one.
        /// </summary>
        public int AssignedRating { get; set; } //FC
        /// <summary>
        /// Looked up against tbTripPassengers EntryID by TripPassengersRatedBy.
        /// </summary>
        public int RatedBy { get; set; } //FK
        public string Notes { get; set; } //FC
        /// <summary>
        /// The four audit fields are nullable, and each is written only when it holds a value. The
        /// dates use the current culture's DateTime.ToString format.
        /// </summary>
        public Nullable<int> CreatedBy { get; set; } //FC
        public Nullable<DateTime> CreatedOn { get; set; } //FC
        public Nullable<int> UpdatedBy { get; set; } //FC
        public Nullable<DateTime> UpdatedOn { get; set; } //FC
        /// <summary>
        /// Always written, as "True" or "False", even when false.
        /// </summary>
        public bool IsDeleted { get; set; } //FC
        /// <summary>
        /// Always written, so a new object shows SysRowVersion=0.
        /// </summary>
        public long SysRowVersion { get; set; } //FC
        public string SysRef { get; set; } //FC

        // T.EntryID, T.TripFK, T.TripRatingItemFK, T.AssignedRating, T.RatedBy, T.Notes, T.CreatedBy, T.CreatedOn, T.UpdatedBy, T.UpdatedOn, T.IsDeleted, T.SysRowVersion, T.SysRef
        #endregion
        #region Entity reference vars
        private Trip _TripTripFK;
        /// <summary>
        /// These backing fields hold the loaded parents. No shown code clears them, so they stay
        /// set for the object's lifetime.
        /// </summary>
        private TripRatingItem _TripRatingItemTripRatingItemFK;
        private TripPassengers _TripPassengersRatedBy;
        #endregion

        #region Entity virtual properties
        /// <summary>
        /// ToStringUrlParameters writes the literal "TripRating" rather than reading this property,
        /// so the two must be changed together.
        /// </summary>
        public string _ModelName { get { return "TripRating"; } }
        public string _TableName { get { return "tbTripRating"; } }
        /// <summary>
        /// The select aliases the table as T, which matches the column list noted above the entity
        /// fields.
        /// </summary>
        public string _SelectSQL { get { return "SELECT EntryID, TripFK, TripRatingItemFK, AssignedRating, RatedBy, Notes, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM " + _TableName + " AS T"; } }
        #endregion

        /// <summary>
        /// Leaves keys at 0 and nullable fields null. ToStringUrlParameters then traces to
        /// "{modelName}=TripRating|EntryID=IsDeleted=False|SysRowVersion=0|".
        /// </summary>
        public TripRating()
        {
        }

        #region ToStringUrlParameters & ToStringJson
        /// <summary>
        /// For EntryID 3, TripFK 9 and AssignedRating 4, this gives
        /// "{className}=TripRatingId=3TripFK=9AssignedRating=4IsDeleted=FalseSysRowVersion=0".
        /// </summary>
        public override string ToString()
        {
            // Renames EntryID to Id and the model marker to the class marker, then drops every "|"
            // separator, so the result is for display and cannot be split back into fields.
            return ToStringUrlParameters(false).Replace("EntryID=", "Id=").Replace("{modelName}=", "{className}=").Replace("|", "");
        }
        // This format is to help in cases where "&" causes issues with url parsers.
        public string ToStringJson(bool withParents = true)
        {
            // Braces become %7B/%7D and "&" becomes {AMP}, so nested parent strings survive URL
            // parsing. Parents are included by default, which can load every referenced row.
            return ToStringUrlParameters(withParents).Replace("EntryID=", "Id=").Replace("{modelName}=", "{className}=").Replace("{", "%7B").Replace("}", "%7D").Replace("&", "{AMP}");
        }
        // This format is the usual
        public string ToStringUrlParameters(bool withParents = false)
        {
            // A numeric key below 1, a null nullable value, or an empty string leaves that field
            // out. IsDeleted and SysRowVersion are always written. "EntryID=" is always written,
            // but its value and trailing "|" appear only when EntryID is 1 or more. With
            // withParents set, each foreign key is replaced by the parent's own parameter string,
            // which loads that parent through its lazy getter. For example, EntryID 3, TripFK 9
            // and AssignedRating 4 give
            // "{modelName}=TripRating|EntryID=3|TripFK=9|AssignedRating=4|IsDeleted=False|SysRowVersion=0|".
            return
                "{modelName}=TripRating" +
                "|EntryID=" + (EntryID < 1 ? "" : EntryID.ToString() + "|") + 
                (TripFK < 1 ? "" : !withParents ? "TripFK=" + TripFK.ToString() + "|" : "TripTripFK=" + TripTripFK.ToStringUrlParameters(withParents) + "|") + 
                (TripRatingItemFK < 1 ? "" : withParents ? "TripRatingItemTripRatingItemFK=" + TripRatingItemTripRatingItemFK.ToStringUrlParameters(withParents) + "|" : "TripRatingItemFK=" + TripRatingItemFK.ToString() + "|") + 
                (AssignedRating < 1 ? "" : "AssignedRating=" + AssignedRating.ToString() + "|") + 
                (RatedBy < 1 ? "" : withParents ? "TripPassengersRatedBy=" + TripPassengersRatedBy.ToStringUrlParameters(withParents) + "|" : "RatedBy=" + RatedBy.ToString() + "|") + 
                (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "|") + 
                (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "|") + 
                (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "|") + 
                (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "|") + 
                (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "|") + 
                "IsDeleted=" + IsDeleted.ToString() + "|" + 
                "SysRowVersion=" + SysRowVersion.ToString() + "|" + 
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "|") + 
                ""
            ;
        }
        /// <summary>
        /// For the same EntryID 3, TripFK 9 and AssignedRating 4, this gives
        /// "TripRatingEntryID=3TripFK=9AssignedRating=4IsDeleted=FalseSysRowVersion=0".
        /// </summary>
        public string ToStringUrl()
        {
            // Removes the model marker key and all separators while keeping the model name text.
            return ToStringUrlParameters(false).Replace("{modelName}=", "").Replace("|", "");
        }

        #endregion

        #region Entity reference helper


        /// <summary>
        /// The data annotations name TripFK as the key and TripRatingTripFKs as the collection on
        /// Trip for mapping. If the lookup finds no row, FirstOrDefault yields null, nothing is
        /// cached, and every later access runs the query again.
        /// </summary>
        [ForeignKey("TripFK"), InverseProperty("TripRatingTripFKs")]
        public virtual Trip TripTripFK
        {
            // Loads the parent on first access and caches it, so a later change to TripFK does not
            // reload the parent. It takes the first row of the lookup, so it relies on at least
            // one matching row existing.
            get { return (TripFK < 1 ? null : (_TripTripFK ?? (_TripTripFK = DTO.Trip_X("SELECT * FROM tbTrip WHERE EntryID=" + TripFK.ToString()).FirstOrDefault()))); }
        }

        /// <summary>
        /// Pairs with TripRatingTripRatingItemFKs on TripRatingItem. When withParents is set, the
        /// serializer passes it on to this item's ToStringUrlParameters, so that item's own parents
        /// are loaded too.
        /// </summary>
        [ForeignKey("TripRatingItemFK"), InverseProperty("TripRatingTripRatingItemFKs")]
        public virtual TripRatingItem TripRatingItemTripRatingItemFK
        {
            // Caches the first matching item on first access. It is not refreshed if
            // TripRatingItemFK changes later.
            get { return (TripRatingItemFK < 1 ? null : (_TripRatingItemTripRatingItemFK ?? (_TripRatingItemTripRatingItemFK = DTO.TripRatingItem_X("SELECT * FROM tbTripRatingItem WHERE EntryID=" + TripRatingItemFK.ToString()).FirstOrDefault()))); }
        }

        /// <summary>
        /// Pairs with TripRatingRatedBys on TripPassengers. An empty lookup returns null and is
        /// retried on the next access, the same as the other getters.
        /// </summary>
        [ForeignKey("RatedBy"), InverseProperty("TripRatingRatedBys")]
        public virtual TripPassengers TripPassengersRatedBy
        {
            // RatedBy is resolved against trip passenger entries, not users. The result is cached
            // after the first lookup.
            get { return (RatedBy < 1 ? null : (_TripPassengersRatedBy ?? (_TripPassengersRatedBy = DTO.TripPassengers_X("SELECT * FROM tbTripPassengers WHERE EntryID=" + RatedBy.ToString()).FirstOrDefault()))); }
        }

        #endregion


        #region SQLS
        //================================================== SQLs ============================================================
        static string _SysDataSP = "ErpWeb.sp_Select"; public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Produces
        /// "Select:&lt;procedure&gt;:&lt;user&gt;:&lt;session&gt;:&lt;search&gt;:&lt;page&gt;:&lt;size&gt;".
        /// The defaults request page 1 with 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // SysDataSP is static here, so setting it changes the procedure used by every later
            // TripRating query in the process.
            return "Select:" + SysDataSP
                    + ":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                    + ":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")
                    + ":" + ErpWeb.Services.MyCode.Utils.valNull(search)
                    + ":" + pageNo
                    + ":" + pageSize
            ;
        }
        /// <summary>
        /// The navigation helpers share one layout and differ only in the leading verb. The id
        /// comes last so the procedure can step relative to that row within the same search.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "First:" + SysDataSP + ":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ":" + ErpWeb.Services.MyCode.Utils.valNull(search) + ":" + id; }
        /// <summary>
        /// Each helper gives
        /// "&lt;Verb&gt;:&lt;procedure&gt;:&lt;user&gt;:&lt;session&gt;:&lt;search&gt;:&lt;id&gt;".
        /// For example, RowLast(7) gives
        /// "Last:ErpWeb.sp_Select:&lt;user&gt;:&lt;session&gt;:&lt;valNull of search&gt;:7", and
        /// "0" is passed as the fallback for both session values.
        /// </summary>
        public static string RowLast(int id, string search = "") { return "Last:" + SysDataSP + ":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ":" + ErpWeb.Services.MyCode.Utils.valNull(search) + ":" + id; }
        public static string RowPrevious(int id, string search = "") { return "Previous:" + SysDataSP + ":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ":" + ErpWeb.Services.MyCode.Utils.valNull(search) + ":" + id; }
        public static string RowNext(int id, string search = "") { return "Next:" + SysDataSP + ":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ":" + ErpWeb.Services.MyCode.Utils.valNull(search) + ":" + id; }
        #endregion
    }

    #region Json Serialization helper class
    /// <summary>
    /// Collects optional bounds, for example bound from JSON. Only the properties that are set add
    /// terms to the string that Search returns.
    /// </summary>
    public class TripRating_Search
    {
        /// <summary>
        /// This is an instance field, separate from the static TripRating.SysDataSP, so setting one
        /// never changes the procedure the other uses. The getter is private, so only Search reads
        /// it.
        /// </summary>
        string _SysDataSP = "ErpWeb.sp_Select"; public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// The _1 property of each pair is the lower bound and the _2 property is the upper bound.
        /// Either may be set alone, giving a one-sided range.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? TripFK_1 { get; set; }
        public int? TripFK_2 { get; set; }
        public int? TripRatingItemFK_1 { get; set; }
        public int? TripRatingItemFK_2 { get; set; }
        /// <summary>
        /// For example, AssignedRating_1 3 and AssignedRating_2 5 add "|AssignedRating&gt;=" and
        /// "|AssignedRating&lt;=" terms, each followed by valNull's result for "3" or "5".
        /// </summary>
        public int? AssignedRating_1 { get; set; }
        public int? AssignedRating_2 { get; set; }
        public int? RatedBy_1 { get; set; }
        public int? RatedBy_2 { get; set; }
        /// <summary>
        /// Notes_1 goes to valNull with false, while every numeric bound goes with true, so text
        /// and numbers pass through valNull differently.
        /// </summary>
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        #endregion
        /// <summary>
        /// Numeric pairs become &gt;= and &lt;= range terms, and Notes adds a single &gt;= term
        /// from Notes_1. Null bounds add nothing, and only the EntryID term starts without "|".
        /// </summary>
        public string Search()
        {

            // The filter terms take the place that the search text has in ALL, with no paging
            // fields after them. For example, EntryID_1 10 and EntryID_2 20 give
            // "Select:ErpWeb.sp_Select:<user>:<session>:EntryID>=…|EntryID<=…", with each value as
            // returned by valNull.
            return "Select:" + SysDataSP
                        + ":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                        + ":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ":"
                        + (EntryID_1 == null ? "" : "EntryID>=" + ErpWeb.Services.MyCode.Utils.valNull((EntryID_1).ToString(), true)) +
                        (EntryID_2 == null ? "" : "|EntryID<=" + ErpWeb.Services.MyCode.Utils.valNull((EntryID_2).ToString(), true)) +
                        (TripFK_1 == null ? "" : "|TripFK>=" + ErpWeb.Services.MyCode.Utils.valNull((TripFK_1).ToString(), true)) +
                        (TripFK_2 == null ? "" : "|TripFK<=" + ErpWeb.Services.MyCode.Utils.valNull((TripFK_2).ToString(), true)) +
                        (TripRatingItemFK_1 == null ? "" : "|TripRatingItemFK>=" + ErpWeb.Services.MyCode.Utils.valNull((TripRatingItemFK_1).ToString(), true)) +
                        (TripRatingItemFK_2 == null ? "" : "|TripRatingItemFK<=" + ErpWeb.Services.MyCode.Utils.valNull((TripRatingItemFK_2).ToString(), true)) +
                        (AssignedRating_1 == null ? "" : "|AssignedRating>=" + ErpWeb.Services.MyCode.Utils.valNull((AssignedRating_1).ToString(), true)) +
                        (AssignedRating_2 == null ? "" : "|AssignedRating<=" + ErpWeb.Services.MyCode.Utils.valNull((AssignedRating_2).ToString(), true)) +
                        (RatedBy_1 == null ? "" : "|RatedBy>=" + ErpWeb.Services.MyCode.Utils.valNull((RatedBy_1).ToString(), true)) +
                        (RatedBy_2 == null ? "" : "|RatedBy<=" + ErpWeb.Services.MyCode.Utils.valNull((RatedBy_2).ToString(), true)) +
                        (Notes_1 == null ? "" : "|Notes>=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false));
        }
    }
    #endregion
}
