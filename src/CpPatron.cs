/*
 * Holds one row of dbo.tbCpPatron, which links a chat user to a home courier address. It loads
 * parent objects on first read and fetches child rows through DTO. Every text form derives from
 * ToStringUrlParameters, which writes raw key numbers or, with withParents, nests the parents' own
 * strings. The static ALL and Row methods only build Exec text for dbo.[1Search_tbCpPatron] with
 * the session's user and session IDs and a search string; they run nothing.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbCpPatron", Schema = "dbo")]
    public class CpPatron
    {
        public CpPatron()
        { }

        /// <summary>
        /// A value below 1 counts as unassigned, and the serializer writes "[null]" for it.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// Below 1 means no parent: the navigation getter returns null and the serializer omits the
        /// field.
        /// </summary>
        public int ChatUserFK { get; set; }
        /// <summary>
        /// Same rule as ChatUserFK: below 1, the address getter returns null and the field is left
        /// out.
        /// </summary>
        public int HomeAddress { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// This cache is filled on the first non-null read and never cleared here, so after
        /// changing ChatUserFK the getter keeps returning the earlier parent.
        /// </summary>
        private ChatUser _ChatUserChatUserFK;
        private CourierAddress _CourierAddressHomeAddress;

        /// <summary>
        /// Static, so setting it redirects ALL and every Row method for all callers, while the
        /// _Search classes keep their own copy per instance.
        /// </summary>
        public static string SysDataSP { private get; set; } = "dbo.[1Search_tbCpPatron]";

        public string _ModelName { get { return "CpPatron"; } }
        public string _TableName { get { return "tbCpPatron"; } }

        public string _SelectSQL { get { return "Select * From [dbo].[tbCpPatron]" ; } }

        public override string ToString()
        {
            // Strips every ampersand from the no-parents form, so fields run together: EntryID 5
            // with ChatUserFK 3 gives "EntryID=5ChatUserFK=3".
            return this.ToStringUrlParameters().Replace("[null]", "null").Replace("\"{{", "{{").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so a call may query the database for both
            // parents.
            return this.ToStringUrlParameters(withParents).Replace("[null]", "null").Replace("\"{{", "{{").Replace("}}\"", "}}")
                .Replace("[{", "{").Replace("}]", "}");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each present value is wrapped as "&name=value&", so neighbours meet as "&&". A null
            // value is "[null]" with no trailing ampersand, giving "&EntryID=[null]&CreatedBy=".
            // The later text methods rely on these exact markers.
            return "&EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "&" : "[null]")
+ (ChatUserFK < 1 ? "" : (
 withParents ?
"&ChatUserChatUserFK=" + ChatUserChatUserFK.ToStringUrlParameters(withParents)  + "&"
: "&ChatUserFK=" + ChatUserFK.ToString() + "&"))
+ (HomeAddress < 1 ? "" : (
 withParents ?
"&CourierAddressHomeAddress=" + CourierAddressHomeAddress.ToStringUrlParameters(withParents)  + "&"
: "&HomeAddress=" + HomeAddress.ToString() + "&"))
+ ("&CreatedBy=" + (CreatedBy == null ? "[null]" : CreatedBy.ToString() + "&"))
+ ("&CreatedOn=" + (CreatedOn == null ? "[null]" : CreatedOn.ToString() + "&"))
+ ("&UpdatedBy=" + (UpdatedBy == null ? "[null]" : UpdatedBy.ToString() + "&"))
+ ("&UpdatedOn=" + (UpdatedOn == null ? "[null]" : UpdatedOn.ToString() + "&"))
+ "&IsDeleted=" + IsDeleted.ToString()
+ "&SysRowVersion=" + SysRowVersion.ToString()
+ "&" + (string.IsNullOrEmpty(this.SysRef) ? "SysRef=[null]" : "SysRef=" + SysRef + "&")
+ ""
;
        }

        public string ToStringUrl()
        {
            // Trace: "&EntryID=5&&ChatUserFK=3&" loses its "&EntryID=" prefix, then each "[null]&"
            // pair, then every "&", leaving "5ChatUserFK=3".
            return this.ToStringUrlParameters().Replace("&EntryID=", "").Replace("[null]&", "").Replace("&", "");
        }

        public virtual async Task<ICollection<CpRider>> CpRiderPatronFKs(string sqlFilter = "")
        {
            // sqlFilter is appended right after the PatronFK condition, so it must start with a
            // connector such as " And ". Each call queries again with no caching.
            return await DTO.CpRider(" And (PatronFK = " + this.EntryID.ToString() + ")" + sqlFilter); // reverse navigation
        }

        public virtual async Task<ICollection<CpVehicle>> CpVehiclePatronFKs(string sqlFilter = "")
        {
            // Same pattern as CpRiderPatronFKs, here for vehicles whose PatronFK equals EntryID.
            return await DTO.CpVehicle(" And (PatronFK = " + this.EntryID.ToString() + ")" + sqlFilter); // reverse navigation
        }

        // ChatUser
        [InverseProperty(nameof(ChatUser.CpPatronChatUserFKs))]
        [ForeignKey(nameof(ChatUserFK))]
        public virtual ChatUser ChatUserChatUserFK {
            // Takes the first ChatUser_X row whose EntryID matches, or null. A null result is not
            // cached, so the query runs again on every read until a row is found.
            get { return ChatUserFK < 1 ? null : _ChatUserChatUserFK ?? (_ChatUserChatUserFK = DTO.ChatUser_X( "And EntryID = " + this.ChatUserFK.ToString() ).FirstOrDefault()); }
        }
        // CourierAddress
        [InverseProperty(nameof(CourierAddress.CpPatronHomeAddresss))]
        [ForeignKey(nameof(HomeAddress))]
        public virtual CourierAddress CourierAddressHomeAddress {
            // Same lazy load for the address, cached in _CourierAddressHomeAddress; a missing row
            // is queried again on each read.
            get { return HomeAddress < 1 ? null : _CourierAddressHomeAddress ?? (_CourierAddressHomeAddress = DTO.CourierAddress_X( "And EntryID = " + this.HomeAddress.ToString() ).FirstOrDefault()); }
        }

        // Selects

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Page number and size are written in invariant culture; the defaults ask for page 1
            // with 25 rows.
            return " Exec " + SysDataSP +
            " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            " , @UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            " , @Search=" + Utils.valNull(search) +
            " , @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            " , @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return " Exec " + SysDataSP +
            " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            " , @UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            " , @Search=" + Utils.valNull(search) +
            " , @First=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return " Exec " + SysDataSP +
            " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            " , @UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            " , @Search=" + Utils.valNull(search) +
            " , @Last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return " Exec " + SysDataSP +
            " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            " , @UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            " , @Search=" + Utils.valNull(search) +
            " , @Previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return " Exec " + SysDataSP +
            " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            " , @UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            " , @Search=" + Utils.valNull(search) +
            " , @Next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

    }
}
