/*
 * Maps one row of dbo.tbPhysicalVerification, which records an actual quantity, with an optional
 * expected quantity, for a goods received note. Validation and display attributes support MVC
 * forms. Related rows for the receipt note, the verifying and confirming people and the posting
 * chart are loaded lazily through DTO calls built from each related type's _SelectSQL, then cached
 * on the instance. The ToString family flattens the fields into query-string text, and the JSON
 * variant rewrites that text by substitution. The static methods only build the text of a shared
 * stored procedure call for paging and for first, last, previous and next navigation; they run
 * nothing themselves.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbPhysicalVerification", Schema="dbo")]
    public class PhysicalVerification
    {
        /// <summary>
        /// Caches for the lazy navigation properties below. Each stays null until its getter first
        /// runs with a usable key.
        /// </summary>
        private GoodsReceivedNotes _goodsReceivedNotesGoodsReceivedNotesFK;
        private Noncorporate _noncorporateVerifiedBy;
        private Noncorporate _noncorporateConfirmedBy;
        private PostingChart _postingChartPostingChartDifferenceFK;

        public PhysicalVerification() {}
        /// <summary>
        /// Shared by every instance and by all the static query builders; it changes only through
        /// the SysDataSP setter.
        /// </summary>
        private static string _sysDataSP = @"VELLANO_sel_sys_data_JSON_datas";
        /// <summary>
        /// Database-generated identity. Values below 1 count as unsaved and are left out of
        /// ToStringUrlParameters.
        /// </summary>
        [Key]
        [Display(Name="Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int EntryID { get; set; }
        /// <summary>
        /// The ForeignKey attribute names the navigation property that loads the row for this key.
        /// </summary>
        [ForeignKey("GoodsReceivedNotesGoodsReceivedNotesFK")]
        [Display(Name="Goods Received Notes")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int GoodsReceivedNotesFK { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [Display(Name="Verification Date")]
        [Required]
        public DateTime VerificationDate { get; set; }
        [Display(Name="Expected Quantity")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public Nullable<int> ExpectedQuantity { get; set; }
        [Display(Name="Actual Quantity")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int ActualQuantity { get; set; }
        [Display(Name="Verified By")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int VerifiedBy { get; set; }
        [Display(Name="Confirmed By")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public Nullable<int> ConfirmedBy { get; set; }
        [Display(Name="Posting Chart Difference")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public Nullable<int> PostingChartDifferenceFK { get; set; }
        [MaxLength(150)]
        [Display(Name="Notes")]
        public string Notes { get; set; }
        [Display(Name="Created By")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }
        [Display(Name="Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public Nullable<DateTime> CreatedOn { get; set; }
        [Display(Name="Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }
        [Display(Name="Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public Nullable<DateTime> UpdatedOn { get; set; }
        [Required]
        [Display(Name="Deleted?")]
        public bool IsDeleted { get; set; }
        [HiddenInput]
        [Display(Name="Sys Row Version")]
        public long SysRowVersion { get; set; }
        [MaxLength(150)]
        [Display(Name="Sys Ref")]
        public string SysRef { get; set; }

        public string _ModelName { get { return "PhysicalVerification"; } }
        public string _TableName { get { return "tbPhysicalVerification"; } }
        public string _SelectSQL { get { return "EXEC [VELLANO_sel_tbPhysicalVerification_datas] @skip_take=1, @Entry_Id="; } }

        /// <summary>
        /// Starts from the parameter string without parents, drops the model-name prefix, then
        /// removes every ampersand, so pairs such as "EntryID=5" and "GoodsReceivedNotesFK=12" run
        /// together.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("PhysicalVerification?", "").Replace("?skip=1&take=1", "").Replace("&", "");
        }

        /// <summary>
        /// Unlike the other string forms, this one includes parents by default, so each set foreign
        /// key fetches its related row. The order of replacements matters: "=" becomes the JSON
        /// separator before the skip and take pair is removed, so the removal searches for that
        /// pair in its already rewritten form. Parent strings are nested inside, and their own "?"
        /// markers become separators too.
        /// </summary>
        public string ToStringJson(bool withParents=true)
        {
            return ToStringUrlParameters(withParents).Replace("PhysicalVerification?", "{ \"_ModelName\":\"PhysicalVerification\", ").Replace("?", ", \"").Replace("=", "\": \"").Replace("skip\": \"1&take\": \"1", "" ).Replace("&", "\", \"");
        }

        /// <summary>
        /// Int keys and ActualQuantity are left out when below 1, and nullable ints when they have
        /// no value. Notes, the audit fields, IsDeleted, SysRowVersion and SysRef always appear,
        /// empty when unset. With withParents, each set key is replaced by the related object's own
        /// parameter string, which triggers its lazy load. Dates are written with the current
        /// culture's ToString.
        /// </summary>
        public string ToStringUrlParameters(bool withParents=false)
        {
            return "PhysicalVerification?skip=1&take=1" + (this.EntryID < 1 ? "" : "&EntryID=" + this.EntryID + "") + (this.GoodsReceivedNotesFK < 1 ? "" : withParents ? "&GoodsReceivedNotesGoodsReceivedNotesFK=" +GoodsReceivedNotesGoodsReceivedNotesFK.ToStringUrlParameters(withParents)+"" : "&GoodsReceivedNotesFK=" + this.GoodsReceivedNotesFK + "") + "&VerificationDate=" + this.VerificationDate.ToString() + "" + (!this.ExpectedQuantity.HasValue ? "" : "&ExpectedQuantity=" + this.ExpectedQuantity + "") + (this.ActualQuantity < 1 ? "" : "&ActualQuantity=" + this.ActualQuantity + "") + (this.VerifiedBy < 1 ? "" : withParents ? "&NoncorporateVerifiedBy=" +NoncorporateVerifiedBy.ToStringUrlParameters(withParents)+"" : "&VerifiedBy=" + this.VerifiedBy + "") + (!this.ConfirmedBy.HasValue ? "" : withParents ? "&NoncorporateConfirmedBy=" +NoncorporateConfirmedBy.ToStringUrlParameters(withParents)+"" : "&ConfirmedBy=" + this.ConfirmedBy + "") + (!this.PostingChartDifferenceFK.HasValue ? "" : withParents ? "&PostingChartPostingChartDifferenceFK=" +PostingChartPostingChartDifferenceFK.ToStringUrlParameters(withParents)+"" : "&PostingChartDifferenceFK=" + this.PostingChartDifferenceFK + "") + (string.IsNullOrEmpty(this.Notes) ? "&Notes=" : "&Notes=" + this.Notes + "") + (!this.CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy=" + this.CreatedBy + "") + (!this.CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn=" + this.CreatedOn + "") + (!this.UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy=" + this.UpdatedBy + "") + (!this.UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn=" + this.UpdatedOn + "") + "&IsDeleted=" + this.IsDeleted.ToString() + "&SysRowVersion=" + this.SysRowVersion + "" + (string.IsNullOrEmpty(this.SysRef) ? "&SysRef=" : "&SysRef=" + this.SysRef + "") + "";
        }

        /// <summary>
        /// Produces the same text as ToString.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("PhysicalVerification?", "").Replace("?skip=1&take=1", "").Replace("&", "");
        }

        public virtual async System.Threading.Tasks.Task<ICollection<PhysicalVerificationAttachment>> PhysicalVerificationAttachmentPhysicalVerificationFKs(string sqlFilter = "")
        {
            return await DTO.PhysicalVerificationAttachment("EXEC VELLANO_sel_tbPhysicalVerificationAttachment_datas @sql=\"Select * from [tbPhysicalVerificationAttachment] where (PhysicalVerificationFK=" + EntryID + ") " + sqlFilter + "\"");
        }

        [ForeignKey("GoodsReceivedNotesFK")]
        [InverseProperty("PhysicalVerificationGoodsReceivedNotesFKs")]
        public virtual GoodsReceivedNotes GoodsReceivedNotesGoodsReceivedNotesFK
        {
            get
            {
                // A key below 1 means no receipt note is linked, so no query is made.
                if (this.GoodsReceivedNotesFK < 1) return null;
                // Loads once by appending the key to the related type's select text and keeping
                // the first row. The cached object is kept even if the key changes later.
                if (_goodsReceivedNotesGoodsReceivedNotesFK == null)
                    _goodsReceivedNotesGoodsReceivedNotesFK = DTO.GoodsReceivedNotes_X(new GoodsReceivedNotes()._SelectSQL + this.GoodsReceivedNotesFK.ToString()).FirstOrDefault();
                return _goodsReceivedNotesGoodsReceivedNotesFK;
            }
        }

        [ForeignKey("VerifiedBy")]
        [InverseProperty("PhysicalVerificationVerifiedBys")]
        public virtual Noncorporate NoncorporateVerifiedBy
        {
            get
            {
                // Same rule as the receipt note: a VerifiedBy below 1 returns null without
                // querying.
                if (this.VerifiedBy < 1) return null;
                if (_noncorporateVerifiedBy == null)
                    _noncorporateVerifiedBy = DTO.Noncorporate_X(new Noncorporate()._SelectSQL + this.VerifiedBy.ToString()).FirstOrDefault();
                return _noncorporateVerifiedBy;
            }
        }

        [ForeignKey("ConfirmedBy")]
        [InverseProperty("PhysicalVerificationConfirmedBys")]
        public virtual Noncorporate NoncorporateConfirmedBy
        {
            get
            {
                // Unlike the required keys, an optional key is checked only for presence, so a
                // stored value of 0 still triggers a lookup.
                if (!this.ConfirmedBy.HasValue) return null;
                if (_noncorporateConfirmedBy == null)
                    _noncorporateConfirmedBy = DTO.Noncorporate_X(new Noncorporate()._SelectSQL + this.ConfirmedBy.ToString()).FirstOrDefault();
                return _noncorporateConfirmedBy;
            }
        }

        [ForeignKey("PostingChartDifferenceFK")]
        [InverseProperty("PhysicalVerificationPostingChartDifferenceFKs")]
        public virtual PostingChart PostingChartPostingChartDifferenceFK
        {
            get
            {
                // Returns null when no difference account is set. Otherwise the first fetched
                // posting chart row is cached like the others.
                if (!this.PostingChartDifferenceFK.HasValue) return null;
                if (_postingChartPostingChartDifferenceFK == null)
                    _postingChartPostingChartDifferenceFK = DTO.PostingChart_X(new PostingChart()._SelectSQL + this.PostingChartDifferenceFK.ToString()).FirstOrDefault();
                return _postingChartPostingChartDifferenceFK;
            }
        }

        /// <summary>
        /// Outside code can replace the procedure name but cannot read it. A new name applies to
        /// every query built here afterwards.
        /// </summary>
        public static string SysDataSP {
            private get { return _sysDataSP; } 
            set { _sysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"dbo." + SysDataSP + @" @Sn=N'PhysicalVerification', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @sSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return @"dbo." + SysDataSP + @" @Sn=N'PhysicalVerification', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @sSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @rowAt = 'first', @currentID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return @"dbo." + SysDataSP + @" @Sn=N'PhysicalVerification', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @sSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @rowAt = 'last', @currentID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"dbo." + SysDataSP + @" @Sn=N'PhysicalVerification', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @sSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @rowAt = 'previous', @currentID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return @"dbo." + SysDataSP + @" @Sn=N'PhysicalVerification', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @sSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @rowAt = 'next', @currentID=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
