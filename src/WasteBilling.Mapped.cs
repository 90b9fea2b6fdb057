/*
 * Maps one row of dbo.tbWasteBilling to an object and builds the stored-procedure command text
 * used to read such rows. The scalar properties mirror the columns and carry the annotations that
 * label and validate forms. WasteChargeWasteChargeFK loads and caches its parent charge on first
 * access, and WasteBillingPaymentsWasteBillingFKs queries this bill's payments by its EntryID. The
 * static SysDataSP name is shared by ALL and the four Row methods, which all send the session user
 * and session, @IsDeleted = 0 and the search text.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

using src = ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbWasteBilling", Schema = "dbo")]
    public partial class WasteBilling
    {
        public WasteBilling() { }

        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// This key is paired with the WasteChargeWasteChargeFK navigation property, which reads it
        /// to query spWasteChargeSelect. The digits-only pattern rejects negative values.
        /// </summary>
        [ForeignKey("WasteChargeWasteChargeFK")]
        [Required]
        [Display(Name = "Waste Charge")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int WasteChargeFK { get; set; }

        [Required]
        [Display(Name = "Amount Due")]
        [DataType(DataType.Currency)]
        public decimal AmountDue { get; set; }

        [Required]
        [DataType(DataType.Date)]
        [Display(Name = "Due Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime DueDate { get; set; }

        [MaxLength(50)]
        [Display(Name = "Web GUID")]
        public string WebGUID { get; set; }

        [Display(Name = "Fully Paid?")]
        [Required]
        public bool IsFullyPaid { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public Nullable<System.DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public Nullable<System.DateTime> UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden field, so the value travels with a posted form without being shown.
        /// </summary>
        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        public virtual async Task<ICollection<WasteBillingPayments>> WasteBillingPaymentsWasteBillingFKs(string sqlFilter = "")
        {
            // A filter that is not blank and does not begin with "order by" (in any letter case,
            // after trimming) gets " and ( " put in front. An "order by" clause or blank text is
            // appended unchanged.
            if ((sqlFilter.Trim() != "") && (!(sqlFilter.Trim().ToLower().StartsWith(@"order by"))))
            {
                sqlFilter = @" and ( " + sqlFilter;
            }

            List<WasteBillingPayments> dmrows = await DTO.WasteBillingPayments(@" exec spWasteBillingPaymentsSelect @IsDeleted = 0, @WasteBillingFK = " + this.EntryID.ToString() + sqlFilter + @" ");
            return dmrows;
        }

        private WasteCharge _WasteChargeWasteChargeFK;
        [ForeignKey("WasteChargeFK")]
        [InverseProperty("WasteBillingWasteChargeFKs")]
        public virtual WasteCharge WasteChargeWasteChargeFK
        {
            get
            {
                // The parent is fetched once and then kept, with the call waiting on the
                // asynchronous DTO.WasteCharge through Result. When no row matches, FirstOrDefault
                // leaves the field null, so the next read queries again.
                if (_WasteChargeWasteChargeFK == null)
                {
                    _WasteChargeWasteChargeFK = DTO.WasteCharge(@" exec spWasteChargeSelect @EntryID = " + this.WasteChargeFK.ToString()).Result.FirstOrDefault();
                }
                return _WasteChargeWasteChargeFK;
            }
        }

        /// <summary>
        /// This field is static, so every WasteBilling and every caller in the process shares one
        /// procedure name. Setting SysDataSP changes what all later ALL and Row calls execute, and
        /// only code inside this class can read it back.
        /// </summary>
        private static string _SysDataSP = "spWasteBillingSelect";

        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"exec " + SysDataSP + @" @UserFK = " + src.Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionFK = " + src.Utils.GetSessionValue(Sessions.SessionID) + @", @IsDeleted = 0, @Search = " + src.Utils.valNull(search) + @", @SortOrder = N'', @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + @", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" @UserFK = " + src.Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionFK = " + src.Utils.GetSessionValue(Sessions.SessionID) + @", @IsDeleted = 0, @Search = " + src.Utils.valNull(search) + @", @SortOrder = N'', @RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" @UserFK = " + src.Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionFK = " + src.Utils.GetSessionValue(Sessions.SessionID) + @", @IsDeleted = 0, @Search = " + src.Utils.valNull(search) + @", @SortOrder = N'', @RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" @UserFK = " + src.Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionFK = " + src.Utils.GetSessionValue(Sessions.SessionID) + @", @IsDeleted = 0, @Search = " + src.Utils.valNull(search) + @", @SortOrder = N'', @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" @UserFK = " + src.Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionFK = " + src.Utils.GetSessionValue(Sessions.SessionID) + @", @IsDeleted = 0, @Search = " + src.Utils.valNull(search) + @", @SortOrder = N'', @RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
