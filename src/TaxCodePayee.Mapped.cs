using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Maps to dbo.tbTaxCodePayee. Each row links one tax code payer (TaxCodePayerFK) to one paying
    /// customer (PayeeFK).
    /// </summary>
    [Table("tbTaxCodePayee", Schema = "dbo")]
     public partial class TaxCodePayee
    {
             
         /// <summary>
         /// The database assigns this identity key on insert, so a new unsaved row holds 0.
         /// </summary>
         [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
         [Key]
         [Display(Name="Id")]
         [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
         public int EntryID {get;set;}
            
                    
         /// <summary>
         /// This ForeignKey names the navigation property further down, which points back at this
         /// column, so renaming either side means updating both.
         /// </summary>
         [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
         [Required]
         [Display(Name="Tax Code Payer")]
         [ForeignKey("TaxCodePayerTaxCodePayerFK")]
          public int  TaxCodePayerFK {get;set;}
            
                    
         [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
         [Required]
         [Display(Name="Payee")]
          public int  PayeeFK {get;set;}
            
                    
         [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
         [Display(Name="Created By")]
          public Nullable<int>  CreatedBy {get;set;}
            
                    
         [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
         [Display(Name="Created On")]
         [DataType(DataType.Date)]
         public Nullable<DateTime>  CreatedOn {get;set;}
            
                    
         [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
         [Display(Name="Updated By")]
         public Nullable<int>  UpdatedBy {get;set;}
            
                    
         [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
         [Display(Name="Updated On")]
         [DataType(DataType.Date)]
         public Nullable<DateTime>  UpdatedOn {get;set;}
            
                    
         [Required]
         [Display(Name="Deleted?")]
          public bool  IsDeleted {get;set;}
            
                    
         /// <summary>
         /// Kept as a hidden input so the value goes back unchanged with an edit post.
         /// </summary>
         [HiddenInput]
         [Display(Name = "Sys Row Version")]
          public Int64  SysRowVersion {get;set;}
            
         [MaxLength(150)]
         [Display(Name="Sys Ref")]
         public string  SysRef {get;set;}
        
        
        // info about the model(ErpDto)
        public string _ModelName {
            get { return "TaxCodePayee"; }
        }
        public string _TableName {
            get { return "tbTaxCodePayee"; }
        }
        // info about starting procedure for select
        public string _SelectSQL {
            get { return "[dbo].btaTaxCodePayee"; }
        }
            
            /// <summary>
            /// The InverseProperty name must match the collection property on TaxCodePayer, or the
            /// relationship cannot be paired.
            /// </summary>
            [ForeignKey("TaxCodePayerFK")]
            [InverseProperty("TaxCodePayeeTaxCodePayerFKs")]
            public virtual TaxCodePayer TaxCodePayerTaxCodePayerFK
            {
                get
                {
                    // The payer is fetched on first read and then cached. Once the field is
                    // non-null it is never refreshed, so changing TaxCodePayerFK later still
                    // returns the old payer. Only the first row of the reply is used. For example,
                    // FK 42 sends "TaxCodePayerByEntryID~EntryID=42".
                    return _TaxCodePayerTaxCodePayerFK ?? (_TaxCodePayerTaxCodePayerFK = DTO.TaxCodePayer("TaxCodePayerByEntryID~EntryID=" + TaxCodePayerFK.ToString()).Result.FirstOrDefault());
                }
            }
            private TaxCodePayer _TaxCodePayerTaxCodePayerFK;
            
            
            [ForeignKey("PayeeFK")]
            [InverseProperty("TaxCodePayeePayeeFKs")]
            public virtual Customer CustomerPayeeFK
            {
                get
                {
                    // This uses the same first-read caching as the payer above, keyed by PayeeFK,
                    // so a later PayeeFK change is not picked up.
                    return _CustomerPayeeFK ?? (_CustomerPayeeFK = DTO.Customer("CustomerByEntryID~EntryID=" + PayeeFK.ToString()).Result.FirstOrDefault());
                }
            }
            private Customer _CustomerPayeeFK;
            
        /// <summary>
        /// Because this is static, setting it changes the procedure for every caller in the
        /// process. The getter is private, so only the builders below read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "dbo.bspTaxCodePayee_SysData";
    

            /// <summary>
            /// Builds the query string for a paged listing. Session values that are missing become
            /// empty strings. Numbers use the invariant culture so the digits do not depend on the
            /// thread culture. For example, ALL("x", 2) ends with "&amp;pageNo=2&amp;pageSize=25".
            /// </summary>
            #if REPEAT // built in TaxCodePayee.cs
            public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
            {
                return "?SysDataSP=" + SysDataSP
                                            + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
                                            + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "")
                                            + "&search=" + HttpUtility.UrlEncode(Utils.valNull(search))
                                            + "&pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                                            "&pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            #endif

            /// <summary>
            /// The four row builders share the prefix of ALL and differ only in the last key
            /// (rowFirst, rowLast, rowPrevious, rowNext), which carries id as the anchor row.
            /// </summary>
            #if REPEAT // built in TaxCodePayee.cs
            public static string RowFirst(int id, string search = "")
            {
                return "?SysDataSP=" + SysDataSP
                                           + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
                                           + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "")
                                           + "&search=" + HttpUtility.UrlEncode(Utils.valNull(search))
                                           + "&rowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            #endif


            #if REPEAT // built in TaxCodePayee.cs
            public static string RowLast(int id, string search = "")
            {
                return "?SysDataSP=" + SysDataSP
                                            + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
                                            + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "")
                                            + "&search=" + HttpUtility.UrlEncode(Utils.valNull(search))
                                            + "&rowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            #endif


            #if REPEAT // built in TaxCodePayee.cs
            public static string RowPrevious(int id, string search = "")
            {
                return "?SysDataSP=" + SysDataSP
                                            + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
                                            + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "")
                                            + "&search=" + HttpUtility.UrlEncode(Utils.valNull(search))
                                            + "&rowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            #endif

            #if REPEAT // built in TaxCodePayee.cs
            public static string RowNext(int id, string search = "")
            {
                return "?SysDataSP=" + SysDataSP
                                            + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
                                            + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "")
                                            + "&search=" + HttpUtility.UrlEncode(Utils.valNull(search))
                                            + "&rowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            #endif
    }             
}
