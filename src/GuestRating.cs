using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in GuestRating.Mapped.cs
    [Table("tbGuestRating", Schema = "dbo")]
    #endif
    public partial class GuestRating
    {
        public GuestRating()
        {
        }



        #if REPEAT // built in GuestRating.Mapped.cs
        public string _ModelName { get { return "GuestRating"; } }
        public string _TableName { get { return "tbGuestRating"; } }
        public string _SelectSQL { get { return "EntryID, GuestStayFK, GuestRatingItemFK, Rating, Notes, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef"; } }
        #endif



        #if REPEAT // built in GuestRating.Mapped.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("new GuestRating(", "").Replace("where=", "(").Replace("&", "");
        }
        #endif


        /// <summary>
        /// Json as string.
        /// </summary>
        #if REPEAT // built in GuestRating.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("new GuestRating(", "").Replace("where=", "(").Replace("id=", "").Replace(")", "").Replace("{json-old}", "{json-new}");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            var str = "(";

            str += this.EntryID < 1 ? "" : "id=" + this.EntryID.ToString() + "&";

            str += this.GuestStayFK < 1 ? "" : withParents ? "GuestStayGuestStayPK=" + this.GuestStayGuestStayFK.ToStringUrlParameters(withParents) + "&" : "GuestStayFK=" + this.GuestStayFK.ToString() + "&";

            str += this.GuestRatingItemFK < 1 ? "" : withParents ? "GuestRatingItemGuestRatingItemPK=" + this.GuestRatingItemGuestRatingItemFK.ToStringUrlParameters(withParents) + "&" : "GuestRatingItemFK=" + this.GuestRatingItemFK.ToString() + "&";

            str += this.Rating < 1 ? "" : "Rating=" + this.Rating.ToString() + "&";

            str += string.IsNullOrEmpty(this.Notes) ? "" : "Notes=" + this.Notes + "&";

            str += this.CreatedBy == null ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&";

            str += this.CreatedOn == null ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&";

            str += this.UpdatedBy == null ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&";

            str += this.UpdatedOn == null ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&";

            str += "IsDeleted=" + this.IsDeleted.ToString() + "&";

            str += "SysRowVersion=" + this.SysRowVersion.ToString() + "&";

            str += string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&";

            str += ")";

            return str;
        }


        #if REPEAT // built in GuestRating.Mapped.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("(", "").Replace(")", "").Replace("&", "");
        }
        #endif

        [ForeignKey("GuestStayFK")]
        [InverseProperty("GuestRatingGuestStayFKs")]
        public virtual GuestStay GuestStayGuestStayFK
        {
            get
            {
                return this.GuestStayFK < 1 ? null : this._GuestStayGuestStayFK == null ? this._GuestStayGuestStayFK = DTO.GuestStay_X("SELECT * FROM tbGuestStay WHERE EntryID=" + this.GuestStayFK.ToString()).FirstOrDefault() : this._GuestStayGuestStayFK;
            }
        }

        #if REPEAT // built in GuestRating.Mapped.cs
        private GuestStay _GuestStayGuestStayFK;
        #endif

        [ForeignKey("GuestRatingItemFK")]
        [InverseProperty("GuestRatingGuestRatingItemFKs")]
        public virtual GuestRatingItem GuestRatingItemGuestRatingItemFK
        {
            get
            {
                return this.GuestRatingItemFK < 1 ? null : this._GuestRatingItemGuestRatingItemFK == null ? this._GuestRatingItemGuestRatingItemFK = DTO.GuestRatingItem_X("SELECT * FROM tbGuestRatingItem WHERE EntryID=" + this.GuestRatingItemFK.ToString()).FirstOrDefault() : this._GuestRatingItemGuestRatingItemFK;
            }
        }

        #if REPEAT // built in GuestRating.Mapped.cs
        private GuestRatingItem _GuestRatingItemGuestRatingItemFK;
        #endif



        /// <summary>
        /// Gets or sets the stored procedure used to manage the data.
        /// </summary>
        #if REPEAT // built in GuestRating.Mapped.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        private static string _SysDataSP = "sysX_DataProcedure";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Json=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in GuestRating.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Json=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @CMD='First', @CurrentRecord=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in GuestRating.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Json=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @CMD='Last', @CurrentRecord=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in GuestRating.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Json=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @CMD='Previous', @CurrentRecord=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in GuestRating.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Json=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @CMD='Next', @CurrentRecord=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }
}
