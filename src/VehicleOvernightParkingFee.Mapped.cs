/*
 * Maps one row of dbo.tbVehicleOvernightParkingFee: an amount a customer owes against an overnight
 * parking setting, with due date, paid flag and audit columns. The parent parking setting and the
 * customer are looked up once through DTO with a blocking Result and kept in private fields. The
 * attachment and payment lists run a fresh query on each call and accept an extra SQL fragment.
 * The static ALL and Row* methods return positional call text, with quotes in the search doubled
 * by SqlLiteralText first.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbVehicleOvernightParkingFee", Schema = "dbo")]
    public partial class VehicleOvernightParkingFee
    {

        /// <summary>
        /// Cache behind the parking reference getter; it stays null until a read finds a row.
        /// </summary>
        private VehicleOvernightParking _VehicleOvernightParkingVehicleOvernightParkingFK;
        /// <summary>
        /// Cache behind CustomerCustomerFK, filled the same way.
        /// </summary>
        private Customer _CustomerCustomerFK;

        public VehicleOvernightParkingFee()
        {

        }

        /// <summary>
        /// Static, so one assignment through SysDataSP is seen by every later ALL and Row* call in
        /// the process.
        /// </summary>
        static string _SysDataSP = "SP_dbVehicleOvernightParkingFee";


        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        [Display(Name = "Id")]
        [Key]
        public int EntryID { get; set; }



        /// <summary>
        /// The regex checks the value's text form, so a negative id such as -3 fails on its minus
        /// sign, while 0 passes.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        [Display(Name = "Vehicle Overnight Parking")]
        [ForeignKey("VehicleOvernightParkingVehicleOvernightParkingFK")]

        [Required]
        public int VehicleOvernightParkingFK { get; set; }



        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        [Display(Name = "Customer")]

        [Required]
        public int CustomerFK { get; set; }




        /// <summary>
        /// The currency type and the 0.00 format only shape display and editing; for example, 40
        /// renders as 40.00.
        /// </summary>
        [DataType(DataType.Currency)]
        [Required]
        [Display(Name = "Amount Due")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        public decimal AmountDue { get; set; }


        /// <summary>
        /// A non-nullable DateTime marked Required, so the form must send a date. It is shown and
        /// edited as day, short month name and year.
        /// </summary>
        [Required]
        [Display(Name = "Due Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime DueDate { get; set; }




        [MaxLength(50)]
        [Display(Name = "Web GUID")]
        public string WebGUID { get; set; }



        [Required]
        [Display(Name = "Fully Paid?")]
        public bool IsFullyPaid { get; set; }



        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }



        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }



        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }



        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }


        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }




        /// <summary>
        /// Rendered as a hidden field, so the row version loaded with the record comes back on
        /// post.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion { get; set; }





        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }




        /// <summary>
        /// The filter is appended right after the key with nothing added in front. It must start
        /// with its own connector, such as " AND IsDeleted = 0", and a leading WHERE is not
        /// rewritten here.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<VehicleOvernightParkingFeeAttachment>> VehicleOvernightParkingFeeAttachmentVehicleOvernightParkingFeeFKs(string sqlFilter = "")
        {

            return await DTO.VehicleOvernightParkingFeeAttachment("SELECT * FROM [dbVehicleOvernightParkingFeeAttachment] WHERE [VehicleOvernightParkingFeeFK] = " + this.EntryID.ToString() + sqlFilter);
        }



        public virtual async System.Threading.Tasks.Task<ICollection<VehicleOvernightParkingFeePayments>> VehicleOvernightParkingFeePaymentsVehicleOvernightParkingFeeFKs(string sqlFilter = "")
        {

            // Only a non-blank filter that is not an ORDER BY clause is rewritten; ORDER BY text
            // is appended unchanged. A null filter throws at Trim.
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                // For example, " where Amount > 0" trims to "where Amount > 0", drops its first
                // five letters and becomes " AND  Amount > 0".
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            }

            return await DTO.VehicleOvernightParkingFeePayments("SELECT * FROM [dbVehicleOvernightParkingFeePayments] WHERE [VehicleOvernightParkingFeeFK] = " + this.EntryID.ToString() + sqlFilter + " ");
        }



        [InverseProperty("VehicleOvernightParkingFeeVehicleOvernightParkingFKs")]
        [ForeignKey("VehicleOvernightParkingFK")]
        public virtual VehicleOvernightParking VehicleOvernightParkingVehicleOvernightParkingFK
        {
            get
            {
                // FirstOrDefault yields null when the parent row is absent, so the cache stays
                // null and the next read queries again. A cached parent is not reloaded if
                // VehicleOvernightParkingFK changes.
                if (_VehicleOvernightParkingVehicleOvernightParkingFK == null)
                {
                    // Result blocks the calling thread until the DTO task completes.
                    _VehicleOvernightParkingVehicleOvernightParkingFK = DTO.VehicleOvernightParking("SELECT * FROM [dbVehicleOvernightParking] WHERE [EntryID] = " + this.VehicleOvernightParkingFK.ToString()).Result.FirstOrDefault();
                }

                return _VehicleOvernightParkingVehicleOvernightParkingFK;
            }
        }



        [InverseProperty("VehicleOvernightParkingFeeCustomerFKs")]
        [ForeignKey("CustomerFK")]
        public virtual Customer CustomerCustomerFK
        {
            get
            {
                // Uses the same load-once pattern as the parking reference, keyed on CustomerFK.
                if (_CustomerCustomerFK == null)
                {
                    _CustomerCustomerFK = DTO.Customer("SELECT * FROM [dbCustomer] WHERE [EntryID] = " + this.CustomerFK.ToString()).Result.FirstOrDefault();
                }

                return _CustomerCustomerFK;
            }
        }



        /// <summary>
        /// The setter is public and the getter private: callers can change the procedure name used
        /// by all command builders but cannot read it.
        /// </summary>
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



        /// <summary>
        /// Doubles each single quote so the search can sit inside a quoted SQL literal: it's
        /// becomes it''s. A null search stays null and is passed on as null.
        /// </summary>
        private static string SqlLiteralText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Argument order: the SysDataSP value in quotes, the quoted session user and session
            // values, the escaped search, then page number and page size in invariant culture. For
            // example, pageNo 3 and pageSize 25 end the text with , 3, 25.
            return "SP_dbVehicleOvernightParkingFee '" + VehicleOvernightParkingFee.SysDataSP + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + ErpWeb.Services.MyCode.Utils.valNull(SqlLiteralText(search)) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The Row* builders drop the paging values and instead pass the position code noted
        /// inline, followed by id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "SP_dbVehicleOvernightParkingFee '" + VehicleOvernightParkingFee.SysDataSP + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + ErpWeb.Services.MyCode.Utils.valNull(SqlLiteralText(search)) + ", 1" //First Row
            + ", " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "SP_dbVehicleOvernightParkingFee '" + VehicleOvernightParkingFee.SysDataSP + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + ErpWeb.Services.MyCode.Utils.valNull(SqlLiteralText(search)) + ", 999999" //Last Row
            + ", " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "SP_dbVehicleOvernightParkingFee '" + VehicleOvernightParkingFee.SysDataSP + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + ErpWeb.Services.MyCode.Utils.valNull(SqlLiteralText(search)) + ", -1" //Previous Row
            + ", " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "SP_dbVehicleOvernightParkingFee '" + VehicleOvernightParkingFee.SysDataSP + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + ErpWeb.Services.MyCode.Utils.valNull(SqlLiteralText(search)) + ", 1" //Next Row
            + ", " + id.ToString(CultureInfo.InvariantCulture);
        }



    }

}
