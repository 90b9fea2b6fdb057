/*
 * Describes one rating item row and turns it into text in several forms. ToStringUrlParameters
 * writes a JSON-like object of the stored columns, and ToString, ToStringJson and ToStringUrl
 * derive from it by stripping braces and quotes or replacing null markers. The static ALL and Row*
 * methods only build EXEC statements for the procedure named in the shared SysDataSP, so the
 * caller must run the text. GuestRatingGuestRatingItemFKs is the only member that queries: it
 * fetches the guest ratings that point at this item's EntryID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The class maps to dbo.tbGuestRatingItem, while _SelectSQL reads through qGuestRatingItem
    /// instead of the table.
    /// </summary>
    [Table("tbGuestRatingItem", Schema = "dbo")]
    public class GuestRatingItem
    {
        public string _ModelName { get { return "GuestRatingItem"; } }
        public string _TableName { get { return "tbGuestRatingItem"; } }
        public string _SelectSQL { get { return "SELECT * FROM qGuestRatingItem"; } }

        /// <summary>
        /// The first Replace swaps a double quote for itself and changes nothing. The result is the
        /// parameter string with its opening brace and every double quote removed, e.g.
        /// EntryID:4,GuestRatingItemName:Lobby,CreatedBy:null,...
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace($"\"", @"""").Replace( "{", "").Replace( "\"", "") ; }
        /// <summary>
        /// Textual replacement turns every null, NaN and Infinity into 0 and drops the opening
        /// brace. withParents is passed on, but this class's ToStringUrlParameters never reads it,
        /// so both values give the same text.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace($"\"", @"""").Replace( "{", "").Replace( "null", "0").Replace( "NaN", "0").Replace( "Infinity", "0") ; }



        /// <summary>
        /// Writes the stored columns in fixed order. An EntryID below 1 is written as 0, an empty
        /// or null name and each missing audit value as null, and IsDeleted as lowercase true or
        /// false. CriteriaName, GuestRatingItemFK and SysRef are never written.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
                        + $"\"EntryID\":" + (this.EntryID >= 1 ? "" + this.EntryID.ToString() + "" : "0")
                        + $",\"GuestRatingItemName\":" + (string.IsNullOrEmpty(this.GuestRatingItemName) ? "null" : "\"" + this.GuestRatingItemName + "\"")
                        + $",\"CreatedBy\":" + (this.CreatedBy == null ? "null" : "" + this.CreatedBy.ToString() + "")
                        + $",\"CreatedOn\":" + (this.CreatedOn == null ? "null" : "\"" + this.CreatedOn.ToString() + "\"")
                        + $",\"UpdatedBy\":" + (this.UpdatedBy == null ? "null" : "" + this.UpdatedBy.ToString() + "")
                        + $",\"UpdatedOn\":" + (this.UpdatedOn == null ? "null" : "\"" + this.UpdatedOn.ToString() + "\"")
                        + $",\"IsDeleted\":" + this.IsDeleted.ToString().ToLower()
                        + $",\"SysRowVersion\":" + this.SysRowVersion.ToString()
                        + "}";
        }

        public string ToStringUrl()
        {
            // Always passes false and removes both braces and every quote, leaving comma-separated
            // Key:Value pairs such as EntryID:3,GuestRatingItemName:Pool,CreatedBy:null.
            return "" + this.ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("\"", "") ;
        }

        /// <summary>
        /// sqlFilter is appended right after the EntryID with no separator, so it must bring its
        /// own leading space and keyword. EntryID 7 with " AND Rating &gt; 3" gives SELECT*FROM
        /// qGuestRating WHERE GuestRatingItemFK = 7 AND Rating &gt; 3, and whatever Utils.V returns
        /// is handed to DTO.GuestRating.
        /// </summary>
        public async virtual Task<ICollection<GuestRating>> GuestRatingGuestRatingItemFKs(string sqlFilter = "")
        {
           return DTO.GuestRating(await Utils.V($"SELECT*FROM qGuestRating WHERE GuestRatingItemFK = {this.EntryID}{sqlFilter}"));
        }
        #region DATA ACCESS

        /// <summary>
        /// Static, so one assignment changes the procedure name used by every ALL and Row* call for
        /// this type; the private getter means only this class reads it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "spXSqlGuestRatingItem";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + ""
                            + " @Mode = 1, @ParamsOut = 0"
                            + ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, CS.Params[HDR.USERENTRYID])
                            + ", @UserSessionID = " + Utils.GetSessionValue(Sessions.SessionID, CS.Params[HDR.USERSESSIONID])
                            + ", @Search = " + Utils.valNull(search) 
                            + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                            + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ""
                            + " @Mode = 2, @ParamsOut = 0"
                            + ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, CS.Params[HDR.USERENTRYID])
                            + ", @UserSessionID = " + Utils.GetSessionValue(Sessions.SessionID, CS.Params[HDR.USERSESSIONID])
                            + ", @Search = " + Utils.valNull(search) 
                            + ", @CurrentID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ""
                            + " @Mode = 3, @ParamsOut = 0"
                            + ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, CS.Params[HDR.USERENTRYID])
                            + ", @UserSessionID = " + Utils.GetSessionValue(Sessions.SessionID, CS.Params[HDR.USERSESSIONID])
                            + ", @Search = " + Utils.valNull(search)
                            + ", @CurrentID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ""
                            + " @Mode = 4, @ParamsOut = 0"
                            + ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, CS.Params[HDR.USERENTRYID])
                            + ", @UserSessionID = " + Utils.GetSessionValue(Sessions.SessionID, CS.Params[HDR.USERSESSIONID])
                            + ", @Search = " + Utils.valNull(search) 
                            + ", @CurrentID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ""
                            + " @Mode = 5, @ParamsOut = 0"
                            + ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, CS.Params[HDR.USERENTRYID])
                            + ", @UserSessionID = " + Utils.GetSessionValue(Sessions.SessionID, CS.Params[HDR.USERSESSIONID])
                            + ", @Search = " + Utils.valNull(search) 
                            + ", @CurrentID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion

        // PROPERTIES: GuestRatingItem //

        [Newtonsoft.Json.JsonIgnore]
        public int EntryID { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public string GuestRatingItemName { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public int? CreatedBy { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public DateTime? CreatedOn { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public int? UpdatedBy { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public DateTime? UpdatedOn { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public bool IsDeleted { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// These three properties lack JsonIgnore, so a Newtonsoft serializer writes them while
        /// skipping the mapped columns above, yet ToStringUrlParameters never includes them.
        /// </summary>
        public string CriteriaName { get; set; }
        public int GuestRatingItemFK { get; set; }
        public string SysRef { get; set; }
    }
}
