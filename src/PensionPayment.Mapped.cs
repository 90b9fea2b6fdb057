/*
 * Maps one row of dbo.tbPensionPayment to an entity whose attributes drive validation, display
 * formats and key/foreign-key mapping. ToStringUrlParameters builds an ampersand-separated
 * key=value text, and ToString, ToStringJson and ToStringUrl each rewrite that same text with
 * string replacements. The parent Pensioner is fetched once on first access and cached in a
 * private field. The static ALL and Row methods build exec command text for the stored procedure
 * held in SysDataSP, filled with the current session's user and session values.
 */
using System.Linq;
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbPensionPayment", Schema = "dbo")]
    public partial class PensionPayment
    {

        /// <summary>
        /// Identity key. An EntryID below 1 is written as "EntryID=" with an empty value.
        /// </summary>
        [Display(Name="Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public int EntryID { set; get; }

        /// <summary>
        /// A PensionerFK below 1 leaves the pensioner key out of ToStringUrlParameters, and
        /// PensionerPensionerFK returns null.
        /// </summary>
        [Display(Name="Pensioner")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [ForeignKey("PensionerPensionerFK")]
        public int PensionerFK { set; get; }

        /// <summary>
        /// A value of 0 or less is written as "&amp;pYear=-1" in ToStringUrlParameters.
        /// </summary>
        [Display(Name="p Year")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public short pYear { set; get; }

        /// <summary>
        /// Held in a byte, so the range is 0 to 255. A value of 0 is written as "&amp;pMonth=-1".
        /// </summary>
        [Display(Name="p Month")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public byte pMonth { set; get; }

        /// <summary>
        /// Required and not nullable, so it is always written, using DateTime.ToString in the
        /// current culture.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name="Due Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        public DateTime DueDate { set; get; }

        /// <summary>
        /// Null is written as "&amp;PaidDate=-1".
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name="Paid Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PaidDate { set; get; }

        /// <summary>
        /// Null and empty are both written as "&amp;PaymentRef=-1".
        /// </summary>
        [Display(Name="Payment Ref")]
        [MaxLength(50)]
        public string PaymentRef { set; get; }

        [Display(Name="Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { set; get; }

        [DataType(DataType.Date)]
        [Display(Name="Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { set; get; }

        [Display(Name="Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { set; get; }

        [DataType(DataType.Date)]
        [Display(Name="Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { set; get; }

        [Display(Name="Deleted?")]
        [Required]
        public bool IsDeleted { set; get; }

        /// <summary>
        /// Always written as a plain number, even when it is 0.
        /// </summary>
        [Display(Name="Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { set; get; }

        [Display(Name="Sys Ref")]
        [MaxLength(150)]
        public string SysRef { set; get; }

        public string _ModelName { get { return "PensionPayment"; }}
        /// <summary>
        /// Unlike _ModelName, this includes the dbo schema.
        /// </summary>
        public string _TableName { get { return "dbo.tbPensionPayment"; }}
        public string _SelectSQL { get
            {
                // The IsDeleted=0 filter leaves soft-deleted rows out of this select.
                return  "SELECT [EntryID]" +
                        ",[PensionerFK]" +
                        ",[pYear]" +
                        ",[pMonth]" +
                        ",[DueDate]" +
                        ",[PaidDate]" +
                        ",[PaymentRef]" +
                        ",[CreatedBy]" +
                        ",[CreatedOn]" +
                        ",[UpdatedBy]" +
                        ",[UpdatedOn]" +
                        ",[IsDeleted]" +
                        ",[SysRowVersion]" +
                        ",[SysRef]" +
                " FROM [dbo].[tbPensionPayment] where IsDeleted=0";
            }
        }

        /// <summary>
        /// Static, so a value given to the SysDataSP setter changes the procedure used by every
        /// later ALL and Row call in the process.
        /// </summary>
        private static string _SysDataSP = "ERPWEB.usrDataPensionPayment";
        public static string SysDataSP {
            // The getter is private, so only this class reads the procedure name.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public override string ToString()
        {
            // Example: EntryID 5 and PensionerFK 3 start as "&EntryID=5&PensionerFK=3" and come
            // out as ", EntryID5, Pensioner3".
            return ToStringUrlParameters(false)
                    .Replace("&", ", ")
                    .Replace("PensionerFK" , "Pensioner" )
                    .Replace("=","");
        }
        
        /// <summary>
        /// withParents defaults to true here, so the pensioner is read through
        /// PensionerPensionerFK, which can run a query on first use.
        /// </summary>
        public string ToStringJson(bool withParents=true)
        {
            // Each "=" becomes ":", and values are left unquoted.
            return ToStringUrlParameters(withParents)
                    .Replace("&", ", ")
                    .Replace("PensionerFK" , "Pensioner" )
                    .Replace("=" , ":")
                    .Replace("'" , "@")
                    .Replace("#" , "");
        }

        public string ToStringUrlParameters(bool withParents=false)
        {
            // Every field after EntryID starts with "&", so all three formatters can split or
            // strip on that character. The -1 markers stand for null, empty or non-positive
            // values.
            return  "&" +
                    (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "" : "EntryID=") + 
                    (PensionerFK >= 1 ? withParents ? "&PensionerFK=" + PensionerPensionerFK.ToStringUrlParameters(withParents) + "&" : "&PensionerFK=" + PensionerFK.ToString() + "" : "") + 
                    (pYear >= 1 ? "&pYear=" + pYear.ToString() + "" : "&pYear=-1") + 
                    (pMonth >= 1 ? "&pMonth=" + pMonth.ToString() + "" : "&pMonth=-1") + 
                    "&DueDate=" + DueDate.ToString() + "" + 
                    (PaidDate != null ? "&PaidDate=" + PaidDate.ToString() + "" : "&PaidDate=-1") + 
                    (!string.IsNullOrEmpty(PaymentRef) ? "&PaymentRef=" + PaymentRef + "" : "&PaymentRef=-1") +
                    (CreatedBy != null ? "&CreatedBy=" + CreatedBy.ToString() + "" : "&CreatedBy=-1") + 
                    (CreatedOn != null ? "&CreatedOn=" + CreatedOn.ToString() + "" : "&CreatedOn=-1") + 
                    (UpdatedBy != null ? "&UpdatedBy=" + UpdatedBy.ToString() + "" : "&UpdatedBy=-1") + 
                    (UpdatedOn != null ? "&UpdatedOn=" + UpdatedOn.ToString() + "" : "&UpdatedOn=-1") + 
                    "&IsDeleted=" + IsDeleted+ 
                    "&SysRowVersion=" + SysRowVersion + "" + 
                    (!string.IsNullOrEmpty(SysRef) ? "&SysRef=" + SysRef + "" : "&SysRef=-1") + 
                "";
        }

        public string ToStringUrl()
        {
            // Removing every "&" runs the pairs together, for example
            // "EntryID=5PensionerFK=3pYear=2024".
            return ToStringUrlParameters(false)
                    .Replace("&", "")
                ;
        }


        [InverseProperty("PensionPaymentPensionerFKs")]
        [ForeignKey("PensionerFK")]
        public virtual Pensioner PensionerPensionerFK {
            // The query is built from the integer key, and FirstOrDefault returns null when no row
            // matches. A successful result is stored in _PensionerPensionerFK, so later reads skip
            // the query.
            get { return (PensionerFK <= 0 ? null : _PensionerPensionerFK ?? (_PensionerPensionerFK = DTO.Pensioner_X("SELECT * FROM tbPensioner WHERE EntryID = " + PensionerFK.ToString()).FirstOrDefault())); }
        }
        private Pensioner _PensionerPensionerFK= null;

        #region SQL custom
        /// <summary>
        /// Session values fall back to "1" when missing. The page numbers are formatted in en-us so
        /// that no culture-specific digits appear.
        /// </summary>
        public static string ALL(string search = "", int pageNo=1, int pageSize=25)
        {
            // Example: ALL("", 2, 25) ends with ",@pageNo@ 2,@pageSize@ 25". The @name@ markers
            // surround each argument name in the command text.
            return " exec " + SysDataSP + " @r@ " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@s@ " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ",@search@ " + MyCode.Utils.valNull(search) + ",@pageNo@ " + pageNo.ToString(new System.Globalization.CultureInfo("en-us")) + ",@pageSize@ " + pageSize.ToString(new System.Globalization.CultureInfo("en-us")); 
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext build identical text from the same arguments.
        /// The procedure receives only the current id and the search text.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return " exec " + SysDataSP + " @r@ " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@s@ " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ",@search@ " + MyCode.Utils.valNull(search) + ",@id@ " + id.ToString(new System.Globalization.CultureInfo("en-us")); 
        }

        public static string RowLast(int id, string search = "")
        {
            // Same text as RowFirst for the same id and search.
            return " exec " + SysDataSP + " @r@ " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@s@ " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ",@search@ " + MyCode.Utils.valNull(search) + ",@id@ " + id.ToString(new System.Globalization.CultureInfo("en-us")); 
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Same text as RowFirst for the same id and search.
            return " exec " + SysDataSP + " @r@ " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@s@ " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ",@search@ " + MyCode.Utils.valNull(search) + ",@id@ " + id.ToString(new System.Globalization.CultureInfo("en-us")); 
        }

        public static string RowNext(int id, string search = "")
        {
            // Same text as RowFirst for the same id and search.
            return " exec " + SysDataSP + " @r@ " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@s@ " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ",@search@ " + MyCode.Utils.valNull(search) + ",@id@ " + id.ToString(new System.Globalization.CultureInfo("en-us")); 
        }
        #endregion
    } // end
} // ns
