using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    [Table("tbGuestRating", Schema = "dbo")]
    public partial class GuestRating
    {
        private int _EntryID;
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID
        {
            get
            {
                return _EntryID;
            }
            set
            {
                _EntryID = value;
            }
        }
        private int _GuestStayFK;
        [Display(Name = "Guest Stay")]
        [ForeignKey("GuestStayGuestStayFK")]
        [Required]
                    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int GuestStayFK
        {
            get
            {
                return _GuestStayFK;
            }
            set
            {
                _GuestStayFK = value;
            }
        }
        private int _GuestRatingItemFK;
        [Display(Name = "Guest Rating Item")]
        [Required]
                    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int GuestRatingItemFK
        {
            get
            {
                return _GuestRatingItemFK;
            }
            set
            {
                _GuestRatingItemFK = value;
            }
        }
        private int _Rating;
        [Display(Name = "Rating")]
        [Required]
                    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int Rating
        {
            get
            {
                return _Rating;
            }
            set
            {
                _Rating = value;
            }
        }
        private string _Notes;
        [Display(Name = "Notes")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                _Notes = value;
            }
        }
        private int? _CreatedBy;
        [Display(Name = "Created By")]
                    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                _CreatedBy = value;
            }
        }
        private DateTime? _CreatedOn;
        [Display(Name = "Created On")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn
        {
            get
            {
                return _CreatedOn;
            }
            set
            {
                _CreatedOn = value;
            }
        }
        private int? _UpdatedBy;
        [Display(Name = "Updated By")]
                    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        {
            get
            {
                return _UpdatedBy;
            }
            set
            {
                _UpdatedBy = value;
            }
        }
        private DateTime? _UpdatedOn;
        [Display(Name = "Updated On")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn
        {
            get
            {
                return _UpdatedOn;
            }
            set
            {
                _UpdatedOn = value;
            }
        }
        private bool _IsDeleted;
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                _IsDeleted = value;
            }
        }
        private long _SysRowVersion;
        [Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput()]
        public long SysRowVersion
        {
            get
            {
                return _SysRowVersion;
            }
            set
            {
                _SysRowVersion = value;
            }
        }
        private string _SysRef;
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef
        {
            get
            {
                return _SysRef;
            }
            set
            {
                _SysRef = value;
            }
        }


        public string _ModelName { get { return "GuestRating"; } }
        public string _TableName {get{return "tbGuestRating";}}
        public string _SelectSQL
        {
            get
            {
                string s = @"SELECT [tbGuestRating].[EntryID], [tbGuestRating].[GuestStayFK], [tbGuestRating].[GuestRatingItemFK], [tbGuestRating].[Rating], [tbGuestRating].[Notes], [tbGuestRating].[CreatedBy], [tbGuestRating].[CreatedOn], [tbGuestRating].[UpdatedBy], [tbGuestRating].[UpdatedOn], [tbGuestRating].[IsDeleted], [tbGuestRating].[SysRowVersion], [tbGuestRating].[SysRef]
                          FROM [tbGuestRating] [tbGuestRating]
                         WHERE 1=1" ;
                return s;
            }
        }


        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", ":").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ":").Replace(" ", "%20").Replace("+", "%2B").Replace("/", "%2F");
        }

        #if REPEAT // built in GuestRating.cs
        public string ToStringUrlParameters(bool withParents=false)
        {
            return  
                       "?" +                    (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                    + (GuestStayFK<1 ? "" : (withParents ? "GuestStayFK=" + GuestStayGuestStayFK.ToStringUrlParameters(withParents) + "&" : "GuestStayFK=" + GuestStayFK.ToString() + "&"))
                    + (GuestRatingItemFK<1 ? "" : (withParents ? "GuestRatingItemFK=" + GuestRatingItemGuestRatingItemFK.ToStringUrlParameters(withParents) + "&" : "GuestRatingItemFK=" + GuestRatingItemFK.ToString() + "&"))
                    + (Rating<1 ? "" : "Rating=" + Rating.ToString() + "&")
                    + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
                        + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                        + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                        + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                        + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                    + "IsDeleted=" + IsDeleted.ToString()
                    + "&" + "SysRowVersion=" + SysRowVersion.ToString()
                    + "&"
                        + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                    + ""
                ;
        }
        #endif
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");

        }

        private GuestStay _GuestStayGuestStayFK;
        #if REPEAT // built in GuestRating.cs
        [ForeignKey("GuestStayFK")]
        [InverseProperty("GuestRatingGuestStayFKs")]
        public virtual GuestStay GuestStayGuestStayFK {
            get
            {
                return (GuestStayFK<1) ? null : _GuestStayGuestStayFK ?? (_GuestStayGuestStayFK = DTO.GuestStay_X("SELECT * FROM tbGuestStay WHERE EntryID=" + GuestStayFK.ToString()).FirstOrDefault());
            }
        }
        #endif
        private GuestRatingItem _GuestRatingItemGuestRatingItemFK;
        #if REPEAT // built in GuestRating.cs
        [ForeignKey("GuestRatingItemFK")]
        [InverseProperty("GuestRatingGuestRatingItemFKs")]
        public virtual GuestRatingItem GuestRatingItemGuestRatingItemFK {
            get
            {
                return (GuestRatingItemFK<1) ? null : _GuestRatingItemGuestRatingItemFK ?? (_GuestRatingItemGuestRatingItemFK = DTO.GuestRatingItem_X("SELECT * FROM tbGuestRatingItem WHERE EntryID=" + GuestRatingItemFK.ToString()).FirstOrDefault());
            }
        }
        #endif



        private static string _SysDataSP = "SYS_DATA_SP_PLACEHOLDER";
        public static string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return " exec " + SysDataSP 
                +" XSysCategoryMenu_XML 'ALL'"
                +" ,'" +ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")+"'"
                +" ,'" +ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")+"'"
                +" ," + ErpWeb.Services.MyCode.Utils.valNull(search)
                +" ," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + "";
        }

        public static string RowFirst(int id, string search = "")
        {
            return " exec " + SysDataSP
                + " XSysCategoryMenu_XML 'ROWFIRST'"
                + " ,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'"
                + " ,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'"
                + " ," + ErpWeb.Services.MyCode.Utils.valNull(search)
                + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return " exec " + SysDataSP
                + " XSysCategoryMenu_XML 'ROWLAST'"
                + " ,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'"
                + " ,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'"
                + " ," + ErpWeb.Services.MyCode.Utils.valNull(search)
                + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return " exec " + SysDataSP
                + " XSysCategoryMenu_XML 'ROWPREVIOUS'"
                + " ,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'"
                + " ,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'"
                + " ," + ErpWeb.Services.MyCode.Utils.valNull(search)
                + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return " exec " + SysDataSP
                + " XSysCategoryMenu_XML 'ROWNEXT'"
                + " ,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'"
                + " ,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'"
                + " ," + ErpWeb.Services.MyCode.Utils.valNull(search)
                + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
