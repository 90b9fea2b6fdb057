/*
 * Maps one health-insurance benefit row to the database and builds the command text used to list
 * and step through those rows with a single stored procedure. That row holds a plan, a bill item,
 * an amount, an optional annual frequency, start and stop dates, and audit fields. The static
 * methods read the user entry id and session id from the session, falling back to "1" for each,
 * and pass an action word followed by search and paging or id arguments. Instance members write
 * the row as a hand-built JSON-like string. ToString, ToStringJson and ToStringUrl each
 * post-process ToStringUrlParameters. The three navigation properties fetch related rows on first
 * read through DTO calls keyed by the foreign key, and cache them in private fields.
 */
using System.Linq;
using System;
using System.Linq.Expressions;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbHealthInsuranceBenefit", Schema = "dbo")]
    public class HealthInsuranceBenefit
    {
	    public HealthInsuranceBenefit(){   
	    }
        
        /// <summary>
        /// Static, so one value is shared by every instance and request. Assigning SysDataSP
        /// changes the procedure named by all later ALL and Row* calls, and only this class can
        /// read it back.
        /// </summary>
        static string _SysDataSP = "sp_tbHealthInsuranceBenefit";
        public static string SysDataSP
        {
            private get {
                return _SysDataSP;
            }
            set {
                _SysDataSP = value;
            }
        }

        /// <summary>
        /// Arguments go in this order: action, user entry id, quoted session id, search, page
        /// number and page size. With the defaults, ALL() ends in ", 1, 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return $"exec {SysDataSP} N'ALL', {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, {Utils.valNull(search)}, {pageNo.ToString(CultureInfo.InvariantCulture)}, {pageSize.ToString(CultureInfo.InvariantCulture)}";

        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext differ only in the action word. Each passes
        /// the same first four arguments as ALL, then the given id in place of paging.
        /// </summary>
        public static string RowFirst(int id, string search = "") {
            return $"exec {SysDataSP} N'FIRST', {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, {Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";

        }
        public static string RowLast(int id, string search = "") {
            return $"exec {SysDataSP} N'LAST', {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, {Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";

        }
        public static string RowPrevious(int id, string search = "") {
            return $"exec {SysDataSP} N'PREVIOUS', {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, {Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";

        }
        public static string RowNext(int id, string search = "") {
            return $"exec {SysDataSP} N'NEXT', {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, {Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";

        }

        /// <summary>
        /// ToStringUrlParameters leaves this field out when it is below 1, so a new row whose
        /// EntryID is still 0 is written without it.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }


        /// <summary>
        /// The ForeignKey attribute names the navigation property. A value below 1 makes that
        /// property return null and makes the serializer skip the field.
        /// </summary>
        [ForeignKey("HealthInsurancePlanHealthInsurancePlanFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Health Insurance Plan")]
        [Required]
        public int HealthInsurancePlanFK { get; set; }


        [Display(Name = "Bill Item")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int BillItemFK { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Benefit Amount")]
        [Required]
        public decimal BenefitAmount { get; set; }


        /// <summary>
        /// Null means no frequency is set. The navigation property then returns null and the
        /// serializer omits the field.
        /// </summary>
        [Display(Name = "Benefit Annual Frequency")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BenefitAnnualFrequencyFK { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Started")]
        [Required]
        public System.DateTime DateStarted { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Stopped")]
        public Nullable<System.DateTime> DateStopped { get; set; }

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

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Unlike the key and foreign keys, this value is always written by ToStringUrlParameters,
        /// even when it is 0.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        [Display(Name = "Unlimited?")]
        [Required]
        public bool IsUnlimited { get; set; }

        public string _ModelName => "HealthInsuranceBenefit";
        public string _TableName => "tbHealthInsuranceBenefit";
        /// <summary>
        /// This uses a fixed procedure name rather than SysDataSP, so assigning SysDataSP does not
        /// change it.
        /// </summary>
        public string _SelectSQL => "EXEC sp_tbHealthInsuranceBenefit N'NAV_PK'";
        public override string ToString()  
        { 
            // Turns &quot; and &#39; back into quote characters and removes &amp; completely
            // rather than turning it into an ampersand.
            return ToStringUrlParameters().Replace("&quot;", "\"").Replace("&#39;", "'").Replace("&amp;", "");
        } 

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so related rows are nested as their own objects.
            // Every ", " becomes "," and every double space becomes one, including inside text
            // values, and <br/> is removed.
            return ToStringUrlParameters(withParents).Replace("&quot;", "\"").Replace("&#39;", "'").Replace(", ", ",").Replace("  ", " ").Replace("<br/>", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Ints below 1, a zero amount and a null frequency are left out. For example, with
            // EntryID 0 and HealthInsurancePlanFK 3 and withParents false, the output starts
            // {"HealthInsurancePlanFK":3,. With withParents true, the key is replaced by the
            // related row's own serialization, which reads the navigation property and may load
            // that row. Booleans are lowercased to true or false, and dates use the current
            // culture's default format.
            return @"{"
                + ((EntryID < 1 ) ? "" : @"""EntryID"":" +EntryID.ToString() + ",")
                + ((HealthInsurancePlanFK < 1 ) ? "" : (withParents ? @"""HealthInsurancePlanHealthInsurancePlanFK"":" + HealthInsurancePlanHealthInsurancePlanFK.ToStringUrlParameters(withParents) + "," : @"""HealthInsurancePlanFK"":" +HealthInsurancePlanFK.ToString() + ","))
                + ((BillItemFK < 1 ) ? "" : (withParents ? @"""BillItemBillItemFK"":" + BillItemBillItemFK.ToStringUrlParameters(withParents) + "," : @"""BillItemFK"":" +BillItemFK.ToString() + ","))
                + ((BenefitAmount == 0) ? "" : @"""BenefitAmount"":" +BenefitAmount.ToString() + ",")
                + ((BenefitAnnualFrequencyFK == null) ? "" : (withParents ? @"""FrequencyBenefitAnnualFrequencyFK"":" + FrequencyBenefitAnnualFrequencyFK.ToStringUrlParameters(withParents) + "," : @"""BenefitAnnualFrequencyFK"":" +BenefitAnnualFrequencyFK.ToString() + ","))
                + (@"""DateStarted"":" + ("\""+DateStarted.ToString()+"\","))
                + ((DateStopped == null) ? @",""DateStopped"":""""" : @",""DateStopped"":" + ("\""+DateStopped.ToString()+"\","))
                + ((CreatedBy == null) ? @",""CreatedBy"":""""" : @",""CreatedBy"":" +CreatedBy.ToString() + ",")
                + ((CreatedOn == null) ? @",""CreatedOn"":""""" : @",""CreatedOn"":" + ("\""+CreatedOn.ToString()+"\","))
                + ((UpdatedBy == null) ? @",""UpdatedBy"":""""" : @",""UpdatedBy"":" +UpdatedBy.ToString() + ",")
                + ((UpdatedOn == null) ? @",""UpdatedOn"":""""" : @",""UpdatedOn"":" + ("\""+UpdatedOn.ToString()+"\","))
                + @",""IsDeleted"":" +IsDeleted.ToString().ToLower()
                + @",""SysRowVersion"":" +SysRowVersion.ToString() + ","
                + ((string.IsNullOrEmpty(SysRef)) ?  @",""SysRef"":""""" :@",""SysRef"":" + ("\""+SysRef+"\","))
                + @",""IsUnlimited"":" +IsUnlimited.ToString().ToLower()
                + @"}"; 
        }

        /// <summary>
        /// Removes every double quote, &lt;br/&gt; and comma from the withParents=false output, so
        /// "EntryID":5, becomes EntryID:5.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(@"""",  "")
                .Replace(@"<br/>",  "")
                .Replace(",", "");
      
        }

        /// <summary>
        /// Once loaded, this cached row is returned for the life of the object. Changing
        /// HealthInsurancePlanFK afterwards does not reload it, except that a value below 1 makes
        /// the getter return null.
        /// </summary>
        private HealthInsurancePlan _HealthInsurancePlanHealthInsurancePlanFK;
        [InverseProperty("HealthInsuranceBenefitHealthInsurancePlanFKs")]
        [ForeignKey("HealthInsurancePlanFK")]
        public virtual HealthInsurancePlan HealthInsurancePlanHealthInsurancePlanFK {
			get{
			    // FirstOrDefault yields null when no row matches. The cache then stays null, so
			    // the ?? repeats the lookup on every later read.
			    return HealthInsurancePlanFK < 1 ? null : _HealthInsurancePlanHealthInsurancePlanFK ?? (_HealthInsurancePlanHealthInsurancePlanFK = DTO.HealthInsurancePlan_X("HealthInsurancePlan_PK "+HealthInsurancePlanFK.ToString()).FirstOrDefault());
			}
		}

        private BillItem _BillItemBillItemFK;
        [ForeignKey("BillItemFK")]
        [InverseProperty("HealthInsuranceBenefitBillItemFKs")]
        public virtual BillItem BillItemBillItemFK {
			get{
			    // Follows the same lazy pattern as the plan property, keyed by BillItemFK, which
			    // must be 1 or more.
			    return BillItemFK < 1 ? null : _BillItemBillItemFK ?? (_BillItemBillItemFK = DTO.BillItem_X("BillItem_PK "+BillItemFK.ToString()).FirstOrDefault());
			}
		}
        private Frequency _FrequencyBenefitAnnualFrequencyFK;
        [ForeignKey("BenefitAnnualFrequencyFK")]
        [InverseProperty("HealthInsuranceBenefitBenefitAnnualFrequencyFKs")]
        public virtual Frequency FrequencyBenefitAnnualFrequencyFK {
			get{
			    // Tests for null rather than below 1, since BenefitAnnualFrequencyFK is nullable.
			    // A value of 0 is still looked up.
			    return BenefitAnnualFrequencyFK == null ? null : _FrequencyBenefitAnnualFrequencyFK ?? (_FrequencyBenefitAnnualFrequencyFK = DTO.Frequency_X("Frequency_PK "+BenefitAnnualFrequencyFK.ToString()).FirstOrDefault());
			}
		}

    }
}
