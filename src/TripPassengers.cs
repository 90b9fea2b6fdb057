/*
 * Maps one row of tbTripPassengers to an object and builds the query text that reads it and its
 * related rows. The four parent properties turn a foreign-key value into a parent object through
 * DTO query helpers, loading it on first use and caching it. The serialization methods can recurse
 * into those parents. The static methods never touch the database: they return EXEC strings for
 * the shared data procedure, made from session values plus paging or row-navigation arguments, and
 * leave running them to the caller.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
  [System.ComponentModel.DataAnnotations.Schema.Table("tbTripPassengers", Schema = "dbo")]
  public class TripPassengers
  {
    /// <summary>
    /// Procedure name that every static command builder below places after EXEC.
    /// </summary>
    private static string SysDataSP = "SYS_DATA_SP";

    public string _ModelName { get { return "TripPassengers"; } }
    public string _TableName { get { return "tbTripPassengers"; } }
    public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbTripPassengers]"; } }

    public int EntryID { get; set; }
    public int TripFK { get; set; }
    public Nullable<int> TripTicketFK { get; set; }
    public Nullable<decimal> AmountPaid { get; set; }
    public Nullable<byte> TripRating { get; set; }
    public Nullable<int> IcePaymentFK { get; set; }
    public int ChatLoginFK { get; set; }
    public Nullable<int> CreatedBy { get; set; }
    public Nullable<DateTime> CreatedOn { get; set; }
    public Nullable<int> UpdatedBy { get; set; }
    public Nullable<DateTime> UpdatedOn { get; set; }
    public bool IsDeleted { get; set; }
    public long SysRowVersion { get; set; }
    public string SysRef { get; set; }

    /// <summary>
    /// Doubles backslashes, turns newlines into literal \n and drops double quotes entirely.
    /// Parents are left out because withParents defaults to false here.
    /// </summary>
    public override string ToString() { return ToStringUrlParameters().Replace("\\", @"\\").Replace("\n", "\\n").Replace("\"", ""); }
    /// <summary>
    /// Unlike ToString, this includes parents by default and keeps quotes by escaping them. The
    /// percent-encoded quote (%22) and backslash (%5C) are also rewritten as escaped characters.
    /// </summary>
    public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("\\", @"\\").Replace("\n", "\\n").Replace("\"", "\\\"").Replace("%5C %22", @"%5C%5C %22").Replace("%22", "\\\"").Replace("%5C", @"\\"); }
    /// <summary>
    /// Joins key=value pairs with '&amp;', opening with EntryID (null below 1) and ending with a
    /// bare 'EntryID='. Unset nullable scalars appear as '=null', but unset foreign keys are
    /// omitted. With withParents, each key becomes the parent's own recursive serialization.
    /// Example: EntryID 0, TripFK 5, ChatLoginFK 0, other nullables null, SysRowVersion 3 and
    /// SysRef empty give
    /// 'EntryID=null&amp;TripFK=5&amp;AmountPaid=null&amp;TripRating=null&amp;CreatedBy=null&amp;CreatedOn=null&amp;UpdatedBy=null&amp;UpdatedOn=null&amp;IsDeleted=False&amp;SysRowVersion=3&amp;SysRef=null&amp;EntryID='.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false) { return "EntryID=" + (this.EntryID < 1 ? "null&" : this.EntryID.ToString() + "&") + (TripFK < 1  ? "" : !withParents ? "TripFK=" + this.TripFK.ToString() + "&" : "TripTripFK=" + this.TripTripFK.ToStringUrlParameters(withParents) + "&") + (!TripTicketFK.HasValue ? "" : withParents ? "TripTicketTripTicketFK=" + this.TripTicketTripTicketFK.ToStringUrlParameters(withParents) + "&" : "TripTicketFK=" + this.TripTicketFK.ToString() + "&") + (!AmountPaid.HasValue ? "AmountPaid=null&" : "AmountPaid=" + this.AmountPaid.ToString() + "&") + (!this.TripRating.HasValue ? "TripRating=null&" : "TripRating=" + this.TripRating.ToString() + "&") + (!IcePaymentFK.HasValue ? "" : withParents ? "IcePaymentIcePaymentFK=" + this.IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + "&" : "IcePaymentFK=" + this.IcePaymentFK.ToString() + "&") + (ChatLoginFK < 1  ? "" : withParents ? "ChatLoginChatLoginFK=" + this.ChatLoginChatLoginFK.ToStringUrlParameters(withParents) + "&" : "ChatLoginFK=" + this.ChatLoginFK.ToString() + "&") +  (!CreatedBy.HasValue ? "CreatedBy=null&" : "CreatedBy=" + this.CreatedBy.ToString() + "&") + (!CreatedOn.HasValue ? "CreatedOn=null&" : "CreatedOn=" + this.CreatedOn.ToString() + "&") + (!UpdatedBy.HasValue ? "UpdatedBy=null&" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") + (!UpdatedOn.HasValue ? "UpdatedOn=null&" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") + "IsDeleted=" + this.IsDeleted.ToString() + "&" + "SysRowVersion=" + this.SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(this.SysRef) ? "SysRef=null&" : "SysRef=" + SysRef + "&") + "EntryID="; }
    /// <summary>
    /// Strips every 'EntryID=null', 'EntryID=' and '&amp;'. An ID of 7 leaves '7' at the front, and
    /// the remaining keys run straight into each other.
    /// </summary>
    public string ToStringUrl() { return ToStringUrlParameters().Replace("EntryID=null", "").Replace("EntryID=", "").Replace("&", ""); }

    /// <summary>
    /// Returns a collection of TripRating, where the 'RatedBy' column is equal to the current ID.
    /// </summary>
    /// <param name="sqlFilter">Any extra sql to filter by</param>
    /// <returns></returns>
    public virtual async Task<ICollection<Models.TripRating>> TripRatingRatedBys(string sqlFilter = "")
    {
      // Queries again on every call, with no caching. sqlFilter is appended after the WHERE
      // condition unchanged, so it must begin with its own connector, such as ' AND ...'.
      return await DTO.TripRating("Select * from [tbTripRating] where [RatedBy] = '" + this.EntryID.ToString() + "'" + sqlFilter);

    }

    /// <summary>
    /// Cache for TripTripFK, filled on first read and never cleared. Changing TripFK afterwards
    /// still returns the previously loaded Trip.
    /// </summary>
    Trip _TripTripFK;
    /// <summary>
    /// Gets a single Trip that is related to this Models.TripPassengers.
    /// </summary>

    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("TripPassengersTripFKs")]
    [System.ComponentModel.DataAnnotations.Schema.ForeignKey("TripFK")]
    public virtual Models.Trip TripTripFK
    {
      get
      {
        // A TripFK below 1 returns null without querying. If no row matches, FirstOrDefault yields
        // null, nothing is cached, and the next read queries again.
        return TripFK < 1 ? null : _TripTripFK == null ? _TripTripFK = Models.DTO.Trip_X("Select * from [tbTrip] where [EntryID] = " + this.TripFK.ToString()).FirstOrDefault() : _TripTripFK;
      }
    }
    TripTicket _TripTicketTripTicketFK;
    /// <summary>
    /// Gets a single TripTicket that is related to this Models.TripPassengers.
    /// </summary>

    [System.ComponentModel.DataAnnotations.Schema.ForeignKey("TripTicketFK")]
    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("TripPassengersTripTicketFKs")]
    public virtual Models.TripTicket TripTicketTripTicketFK
    {
      get
      {
        // Same loading rule as TripTripFK, except that a missing TripTicketFK value, rather than
        // one below 1, is what skips the query.
        return !TripTicketFK.HasValue ? null : _TripTicketTripTicketFK == null ? _TripTicketTripTicketFK = Models.DTO.TripTicket_X("Select * from [tbTripTicket] where [EntryID] = " + this.TripTicketFK.ToString()).FirstOrDefault() : _TripTicketTripTicketFK;
      }
    }
    IcePayment _IcePaymentIcePaymentFK;
    /// <summary>
    /// Gets a single IcePayment that is related to this Models.TripPassengers.
    /// </summary>

    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("TripPassengersIcePaymentFKs")]
    [System.ComponentModel.DataAnnotations.Schema.ForeignKey("IcePaymentFK")]
    public virtual Models.IcePayment IcePaymentIcePaymentFK
    {
      get
      {
        return !IcePaymentFK.HasValue ? null : _IcePaymentIcePaymentFK == null ? _IcePaymentIcePaymentFK = Models.DTO.IcePayment_X("Select * from [tbIcePayment] where [EntryID] = " + this.IcePaymentFK.ToString()).FirstOrDefault() : _IcePaymentIcePaymentFK;
      }
    }
    ChatLogin _ChatLoginChatLoginFK;
    /// <summary>
    /// Gets a single ChatLogin that is related to this Models.TripPassengers.
    /// </summary>

    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("TripPassengersChatLoginFKs")]
    [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ChatLoginFK")]
    public virtual Models.ChatLogin ChatLoginChatLoginFK
    {
      get
      {
        // ChatLoginFK cannot be null, so a value below 1 marks 'no parent', as with TripFK.
        return ChatLoginFK < 1 ? null : _ChatLoginChatLoginFK == null ? _ChatLoginChatLoginFK = Models.DTO.ChatLogin_X("Select * from [tbChatLogin] where [EntryID] = " + this.ChatLoginFK.ToString()).FirstOrDefault() : _ChatLoginChatLoginFK;
      }
    }


    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      // The user entry ID from the session is inserted as is. The session ID goes through
      // SingleQuotesExceptNull and the search text through valNull. Page numbers use invariant
      // culture, so local number formatting never reaches the SQL. The defaults ask for page 1 of
      // 25 rows.
      return "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ", @Search = " + MyCode.Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// These four builders repeat ALL's session and search arguments without paging. Each adds one
    /// named argument holding the given row id.
    /// </summary>
    public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ", @Search = " + MyCode.Utils.valNull(search) + ", @RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ", @Search = " + MyCode.Utils.valNull(search) + ", @RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ", @Search = " + MyCode.Utils.valNull(search) + ", @RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ", @Search = " + MyCode.Utils.valNull(search) + ", @RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }


  }
}
