using System.Linq;
using System;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using Newtonsoft.Json;
using System.Web;

namespace ErpWeb.Services.Models
{
    [Table("tbDealerPlateNumberDetails", Schema = "dbo")]
    public partial class DealerPlateNumberDetails
    {
        public DealerPlateNumberDetails()
        {
        }

        #region PublicProperties
        private static string _SysDataSP = "DealerPlateNumber_Ajax";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        private DealerPlateNumber _DealerPlateNumberDealerPlateNumberFK;

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [ForeignKey("DealerPlateNumberDealerPlateNumberFK")]
        [Display(Name = "Dealer Plate Number")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int DealerPlateNumberFK { get; set; }

        [Display(Name = "Plate Number Full")]
        [Required]
        [MaxLength(50)]
        public string PlateNumberFull { get; set; }

        [Display(Name = "Plate Number Prefix")]
        [MaxLength(10)]
        public string PlateNumberPrefix { get; set; }

        [Display(Name = "Plate Number")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PlateNumber { get; set; }

        [Display(Name = "Plate Number Suffix")]
        [MaxLength(10)]
        public string PlateNumberSuffix { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }


        public string _ModelName { get { return "DealerPlateNumber"; } }
        public string _TableName { get { return "tbDealerPlateNumbers"; } }
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbDealerPlateNumberDetails]"; } }

        /// <summary>
        /// The JSON representation of this DealerPlateNumberDetails object. !!! SIZE DANGER !!!
        /// </summary>
        /// <returns>The JSON value of the returned object.</returns>
        #if REPEAT // built in DealerPlateNumberDetails.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace(@"""", @"\""").Replace(@"{""", "{").Replace(@"""", "");
        }
        #endif

        /// <summary>
        /// The JSON representation of this DealerPlateNumberDetails object. !!! SIZE DANGER !!!
        /// </summary>
        /// <returns>The JSON value of the returned object.</returns>
        #if REPEAT // built in DealerPlateNumberDetails.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(@"""", @"\""").Replace(@"{""", "{").Replace("null", "\"\"").Replace("\" :\"", "\":\"").Replace(",\"", ",");
        }
        #endif
        #endregion

        #region PublicMethods
        /// <summary>
        /// The URL Parameters form of this DealerPlateNumberDetails object.
        /// </summary>
        /// <returns>The URL Parameters value of the returned object.</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
                + (EntryID < 1 ? "" : @",""id"" : ""d-" + EntryID + @"""")   
                + (DealerPlateNumberFK < 1 ? "" : withParents ? @",""dealer_plate_number_fk"" : {""dealer_plate_number_entry_id"" :""" + DealerPlateNumberDealerPlateNumberFK.ToStringUrlParameters(withParents) + @"""}" : @",""dealer_plate_number_fk"" : """ + DealerPlateNumberFK + @"""")   
                + (String.IsNullOrEmpty(PlateNumberFull) ? @",""plate_number_full"" : null" : @",""plate_number_full"" : """ + PlateNumberFull + @"""")
                + (String.IsNullOrEmpty(PlateNumberPrefix) ? @",""plate_number_prefix"" : null" : @",""plate_number_prefix"" : """ + PlateNumberPrefix + @"""")
                + (String.IsNullOrEmpty(PlateNumberSuffix) ? @",""plate_number_suffix"" : null" : @",""plate_number_suffix"" : """ + PlateNumberSuffix + @"""")
                + (!CreatedBy.HasValue ? @",""created_by"" :null" : @",""created_by"" :""" + CreatedBy + @"""")   
                + (!CreatedOn.HasValue ? @",""created_on"" :null" : @",""created_on"" :""" + CreatedOn + @"""")   
                + (!UpdatedBy.HasValue ? @",""updated_by"" :null" : @",""updated_by"" :""" + UpdatedBy + @"""")   
                + (!UpdatedOn.HasValue ? @",""updated_on"" :null" : @",""updated_on"" :""" + UpdatedOn + @"""")   
                + @",""_ReportPath"": """"" 
                + @",""is_deleted"" :""" + IsDeleted + @""""
                + @",""sys_clone_fk"" :"""""
                + @",""sys_edit"" :""0"""
                + @",""sys_row_version"" :""" + SysRowVersion + @""""
                + (String.IsNullOrEmpty(SysRef) ? @",""sys_ref"" : """"" : @",""sys_ref"" : """ + SysRef + @"""")
                + "}";
        }

        /// <summary>
        /// The URL form of this DealerPlateNumberDetails object.
        /// </summary>
        /// <returns>The JSON value of the returned object.</returns>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace(@"""", @"");
        }
        #endregion

        #region PublicNavigationProperties
        public async virtual System.Threading.Tasks.Task<ICollection<DealerPlateNumberBilling>> DealerPlateNumberBillingDealerPlateNumberDetailsFKs(string sqlFilter = "")
        {
            return await DTO.DealerPlateNumberBilling("SELECT [vwDealerPlateNumberBilling].* FROM [vwDealerPlateNumberBilling] INNER JOIN [tbDealerPlateNumberDetails] ON [tbDealerPlateNumberDetails].[Id] = [vwDealerPlateNumberBilling].[dealer_plate_number_details_id] AND [tbDealerPlateNumberDetails].[Id] = " + EntryID + " " + sqlFilter);
        }

        #if REPEAT // built in DealerPlateNumberDetails.cs
        [ForeignKey("DealerPlateNumberFK")]
        [InverseProperty("DealerPlateNumberDetailsDealerPlateNumberFKs")]
        public virtual DealerPlateNumber DealerPlateNumberDealerPlateNumberFK { get { return DealerPlateNumberFK < 1 ? null : (_DealerPlateNumberDealerPlateNumberFK ?? (_DealerPlateNumberDealerPlateNumberFK = DTO.DealerPlateNumber_X("EXEC [dbo].[DealerPlateNumber_Ajax_SEL] @entry_id = " + DealerPlateNumberFK).FirstOrDefault())); } }
        #endif
        #endregion

        #region PublicMethods
        /// <summary>
        /// Generate the stored procedure that sorted records
        /// </summary>
        /// <param name="search">The search values for the filter.</param>
        /// <param name="pageNo">The target Page Number.</param>
        /// <param name="pageSize">The Page Size.</param>
        /// <returns>The query for the records</returns>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC [dbo].[" + SysDataSP + @"_SEL] "
                + "@sys_user_fk = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0").Replace("'", "''") + "', "
                + "@sys_sess_fk = '" + Utils.GetSessionValue(Sessions.SessionID, "x").Replace("'", "''") + "', "
                + "@search_values = " + Utils.valNull(search) + " "
                + ", @page_no = " + pageNo.ToString(CultureInfo.InvariantCulture) + " "
                + ", @page_size = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Generate the stored procedure that sorted records
        /// </summary>
        /// <param name="id">The id value of the record to the be shown.</param>
        /// <param name="search">The search values for the filter.</param>
        /// <returns>The query for the records</returns>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC [dbo].[" + SysDataSP + @"_SEL] "
                + "@sys_user_fk = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0").Replace("'", "''") + "', "
                + "@sys_sess_fk = '" + Utils.GetSessionValue(Sessions.SessionID, "x").Replace("'", "''") + "', "
                + "@search_values = " + Utils.valNull(search) + " "
                + ", @first = 1 "
                + ", @entry_id = " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Generate the stored procedure that sorted records
        /// </summary>
        /// <param name="id">The id value of the record to the be shown.</param>
        /// <param name="search">The search values for the filter.</param>
        /// <returns>The query for the records</returns>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC [dbo].[" + SysDataSP + @"_SEL] " 
                + "@sys_user_fk = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0").Replace("'", "''") + "', "
                + "@sys_sess_fk = '" + Utils.GetSessionValue(Sessions.SessionID, "x").Replace("'", "''") + "', "
                + "@search_values = " + Utils.valNull(search) + " "
                + ", @last = 1 "
                + ", @entry_id = " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Generate the stored procedure that sorted records
        /// </summary>
        /// <param name="id">The id value of the record to the be shown.</param>
        /// <param name="search">The search values for the filter.</param>
        /// <returns>The query for the records</returns>
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC [dbo].[" + SysDataSP + @"_SEL] "
                + "@sys_user_fk = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0").Replace("'", "''") + "', "
                + "@sys_sess_fk = '" + Utils.GetSessionValue(Sessions.SessionID, "x").Replace("'", "''") + "', "
                + "@search_values = " + Utils.valNull(search) + " "
                + ", @previous = 1 "
                + ", @entry_id = " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Generate the stored procedure that sorted records
        /// </summary>
        /// <param name="id">The id value of the record to the be shown.</param>
        /// <param name="search">The search values for the filter.</param>
        /// <returns>The query for the records</returns>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC [dbo].[" + SysDataSP + @"_SEL] "
                + "@sys_user_fk = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0").Replace("'", "''") + "', "
                + "@sys_sess_fk = '" + Utils.GetSessionValue(Sessions.SessionID, "x").Replace("'", "''") + "', "
                + "@search_values = " + Utils.valNull(search) + " "
                + ", @next = 1 "
                + ", @entry_id = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion PublicMethods        
    }
}
