/*
 * Maps one tbHotelStays row and builds query and display text around it. Parent rows for Hotel,
 * Guest and Identification are fetched lazily through the DTO helpers and cached per instance, and
 * attachment rows are fetched on demand with a filter built from EntryID. The ToString family
 * turns the row's fields into a slash-separated Name=value string, optionally nesting parent rows,
 * and then reshapes it for JSON-like or URL use. Static methods build EXEC text for the list and
 * row-navigation actions of the procedure named in the shared SysDataSP, which must be set before
 * they are used.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbHotelStays", Schema = "dbo")]
    public partial class HotelStays
    {

        #region ModelMetadata

        public string _ModelName { get { return "HotelStays"; } }
        public string _TableName { get { return "tbHotelStays"; } }
        public string _SelectSQL { get { return "SELECT *, CONVERT(BIT,0) AS _DataSync_IsLocalChanged, CONVERT(BIT,0) AS _DataSync_IsMarkDeleted, CONVERT(BIT,0) AS _DataSync_IsMarkSynced FROM " + _TableName; } }

        #endregion


        #region ParentChild_Relationships

        /// <summary>
        /// Child Table HotelStaysAttachment , Field HotelStaysFK
        /// </summary>
        public virtual async Task<ICollection<HotelStaysAttachment>> HotelStaysAttachmentHotelStaysFKs(string sqlFilter="")
        {
			ICollection<HotelStaysAttachment> result = null;
			
			var f = "HotelStaysEntryID={EntryID}";
			// The caller's filter is wrapped in parentheses so an OR inside it cannot widen the
			// match beyond this stay: for EntryID 42 and sqlFilter "Kind=1" the text becomes
			// "HotelStaysEntryID=42 AND (Kind=1)". The placeholder is replaced only after the
			// filter is appended, so a {EntryID} token inside sqlFilter is filled in too. Nothing
			// is cached, so each call queries again.
			if (!string.IsNullOrEmpty(sqlFilter))
				f += " AND (" + sqlFilter + ")";
			result = await DTO.HotelStaysAttachment(this.EntryIDFmt(f));

            return result;
        }

        /// <summary>
        /// The text with {EntryID} replaced by this row's EntryID.
        /// </summary>
        public string EntryIDFmt(string format)
        {
            // Every occurrence of the placeholder is replaced, not just the first.
            return format.Replace("{EntryID}", EntryID.ToString());
        }


        [ForeignKey("Hotel")]
        [InverseProperty("HotelStaysHotels")]
        public virtual CorporateLocation CorporateLocationHotel
        {
            get
            {
                // A Hotel of zero or below means there is no parent, so null is returned without a
                // query.
                if(this.Hotel < 1)
                    return null;

                // Only a found row is cached; when the lookup returns nothing the field stays null
                // and the next read queries again.
                if (_CorporateLocationHotel == null)
                {
                    var t = "CorporateLocationEntryID=" + this.Hotel.ToString();
                    _CorporateLocationHotel = DTO.CorporateLocation_X(t).FirstOrDefault();
                }

                return _CorporateLocationHotel;
            }
        }
        private  CorporateLocation _CorporateLocationHotel;

        [ForeignKey("Guest")]
        [InverseProperty("HotelStaysGuests")]
        public virtual Noncorporate NoncorporateGuest
        {
            get
            {
                // Same rule as CorporateLocationHotel: a value below 1 returns null without a
                // query, and a miss is retried on the next read.
                if(Guest < 1)
                    return null;

                if (_NoncorporateGuest == null)
                {
                    var t = "NoncorporateEntryID=" + Guest.ToString();
                    _NoncorporateGuest = DTO.Noncorporate_X(t).FirstOrDefault();
                }

                return _NoncorporateGuest;
            }
        }
        private  Noncorporate _NoncorporateGuest;

        [ForeignKey("Identification")]
        [InverseProperty("HotelStaysIdentifications")]
        public virtual NoncorporateIdentification NoncorporateIdentificationIdentification
        {
            get
            {
                if(Identification < 1)
                    return null;

                if (_NoncorporateIdentificationIdentification == null)
                {
                    var t = "NoncorporateIdentificationEntryID=" + Identification.ToString();
                    _NoncorporateIdentificationIdentification = DTO.NoncorporateIdentification_X(t).FirstOrDefault();
                }

                return _NoncorporateIdentificationIdentification;
            }
        }
        private  NoncorporateIdentification _NoncorporateIdentificationIdentification;

        #endregion


        #region ToString

        /// <summary>
        /// Display Url Json friendly. This same string can be use to pass parameters to API
        /// Usefull for debugging parameters to API
        /// </summary>
        public override string ToString()
        {
            // Single quotes are doubled before double quotes become single quotes; in the other
            // order the converted quotes would be doubled as well. Every slash is then removed, so
            // the segment boundaries disappear.
            return ToStringUrlParameters().Replace("'", "''").Replace("\"", "'").Replace("/","");
        }

        /// <summary>
        /// withParents defaults to true here, unlike ToStringUrlParameters, so parent rows are
        /// fetched through the lazy getters unless the caller passes false.
        /// </summary>
        public string ToStringJson(bool withParents=true)
        {
            var s = ToStringUrlParameters(withParents);
            // The quote replacements run first, so the double quotes inserted for & stay double.
            // Each = becomes a double quote, a colon and a single quote, and slashes are removed
            // last.
            s = s.Replace("'", "''")
                 .Replace("\"", "'")
                 .Replace("&", "\",\"")
                 .Replace("=", "\":'")
                 .Replace("/", "");

            return s;
        }

        /// <summary>
        /// Display URL friendly
        /// </summary>
        public string ToStringUrlParameters(bool withParents=false)
        {

            // Begins with a slash, and each field is written as Name=value followed by a slash. An
            // EntryID below 1 is shown as 1. Foreign keys below 1 are left out; otherwise, with
            // withParents, the parent's own string is nested in brackets, which goes through the
            // lazy getters and may query. Nullable fields and empty text always write their key
            // but add the value and slash only when present, so a missing Checkout gives
            // "Checkout=" run straight into the next key.
            var s = "/" +
            "EntryID=" + (EntryID < 1 ? "1" : EntryID.ToString()) + "/"

            + (this.Hotel < 1 ? "" : (withParents ? "Hotel=[" + CorporateLocationHotel.ToStringUrlParameters(withParents) + "]/" : "Hotel=" + this.Hotel.ToString() + "/"))
            + (Guest < 1 ? "" : (withParents ? "Guest=[" + NoncorporateGuest.ToStringUrlParameters(withParents) + "]/" : "Guest=" + Guest.ToString() + "/"))
            + "Checkin=" + Checkin.ToString() + "/"
            + "Checkout=" + (!Checkout.HasValue ? "" : Checkout.ToString() + "/")
            + (Identification < 1 ? "" : (withParents ? "Identification=[" + NoncorporateIdentificationIdentification.ToStringUrlParameters(withParents) + "]/" : "Identification=" + Identification.ToString() + "/"))
            + "Notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes + "/")
            + "CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString() + "/")
            + "CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString() + "/")
            + "UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString() + "/")
            + "UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString() + "/")
            + "IsDeleted=" + IsDeleted.ToString() + "/"
            + "SysRowVersion=" + SysRowVersion.ToString() + "/"
            + "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "/")
            + "/";

            // For EntryID 0, Hotel 3, Guest 0 and withParents false the string begins
            // "/EntryID=1/Hotel=3/Checkin=". With SysRef set it ends in two slashes, because a
            // final slash follows SysRef's segment.
            return s;
        }

        public string ToStringUrl()
        {
            // Gives the parameter string without parent rows, with every slash removed and no
            // quote handling.
            return ToStringUrlParameters().Replace("/", "").Replace("/", "").Replace("/", "");
        }

        #endregion


        #region Methods

        public static string ALL(string search="", int pageNo = 1, int pageSize=25)
        {
            // The user and session IDs are read from session state on every call, with "1" as the
            // fallback argument. Page number and size are written in the invariant culture.
            var B = "EXEC " + SysDataSP + " @DataAction = 'ALL'"
                   + ",@UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") 
                   + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
                   + ",@Search = " + MyCode.Utils.valNull(search)
                   + ",@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
                   + ",@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
            return B;
        }

        public static string RowFirst(int id, string search = "")
        {
            var B = "EXEC " + SysDataSP + " @DataAction = 'FIRST'"
                + ",@UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
                 + ",@Search = " + MyCode.Utils.valNull(search)
                 + ",@ModelFilter = " + id.ToString(CultureInfo.InvariantCulture);
            return B;
        }

        public static string RowLast(int id, string search = "")
        {
            var B = "EXEC " + SysDataSP + " @DataAction = 'LAST'"
                + ",@UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
                 + ",@Search = " + MyCode.Utils.valNull(search)
                 + ",@ModelFilter = " + id.ToString(CultureInfo.InvariantCulture);
            return B;
        }

        public static string RowPrevious(int id, string search = "")
        {
            var B = "EXEC " + SysDataSP + " @DataAction = 'PREVIOUS'"
                + ",@UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
                + ",@Search = " + MyCode.Utils.valNull(search)
                + ",@ModelFilter= " + id.ToString(CultureInfo.InvariantCulture);
            return B;
        }

        public static string RowNext(int id, string search = "")
        {
            var B = "EXEC " + SysDataSP + " @DataAction = 'NEXT'"
                + ",@UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
                + ",@Search = " + MyCode.Utils.valNull(search)
                + ",@ModelFilter = " + id.ToString(CultureInfo.InvariantCulture);
            return B;
        }

        #endregion
        public DateTime Checkin { get; set; }
        public DateTime? Checkout { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public int Guest { get; set; }
        public int Hotel { get; set; }
        public int Identification { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Static, so one procedure name is shared by every HotelStays instance and by the static
        /// builders above, which read it at call time.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
