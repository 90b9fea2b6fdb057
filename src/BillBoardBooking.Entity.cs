using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;



using Newtonsoft.Json;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbBillBoardBooking", Schema = "dbo")]
    public partial class BillBoardBooking
    {

        private BillBoardRate billBoardRate;
        private Customer customer;
        private AddressLocation addressLocation;
        private BillDetails billDetails;

        private static string modelName = "BillBoardBooking";

        public string _ModelName => "BillBoardBooking";
        public string _TableName => "tbBillBoardBooking";
        public string _SelectSQL => "SELECT * FROM tbBillBoardBooking";

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("BillBoardBooking?", "").Replace("&amp;", "&").Replace("=&", "=");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("BillBoardBooking?", "").Replace("&amp;", "&").Replace("&quot;", "\"").Replace("&lt;", "<").Replace("&gt;", ">");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "BillBoardBooking?"
                 + (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&") //Primary Key
                 + (this.BillBoardRateFK < 1 ? "" : withParents ? "BillBoardRateBillBoardRateFK=" + this.BillBoardRateBillBoardRateFK.ToStringUrlParameters(withParents) + "&" : "BillBoardRateFK=" + this.BillBoardRateFK.ToString() + "&") //Immediate FK
                 + (this.CustomerFK < 1 ? "" : withParents ? "CustomerCustomerFK=" + this.CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" : "CustomerFK=" + this.CustomerFK.ToString() + "&") //Immediate FK
                 + (this.AddressLocationFK < 1 ? "" : withParents ? "AddressLocationAddressLocationFK=" + this.AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "&" : "AddressLocationFK=" + this.AddressLocationFK.ToString() + "&") //Immediate FK
 + "DisplayStartDate=" + this.DisplayStartDate.ToString() + "&" //Not ForeignKey
 + "DisplayEndDate=" + this.DisplayEndDate.ToString() + "&" //Not ForeignKey
                 + (this.Quantity < 1 ? "" : "Quantity=" + this.Quantity.ToString() + "&") //Not Foreign Key
                 + (this.AmountDue == null ? "" : "AmountDue=" + this.AmountDue.ToString() + "&") //Not Foreign Key
 + "DueDate=" + this.DueDate.ToString() + "&" //Not ForeignKey
                 + (this.BillDetailsFK == null ? "" : withParents ? "BillDetailsBillDetailsFK=" + this.BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" : "BillDetailsFK=" + this.BillDetailsFK.ToString() + "&") //Immediate FK
                 + (this.CreatedBy == null ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&") //Not Foreign Key
                 + (this.CreatedOn == null ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&") //Not Foreign Key
                 + (this.UpdatedBy == null ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") //Not Foreign Key
                 + (this.UpdatedOn == null ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") //Not Foreign Key
 + "IsDeleted=" + this.IsDeleted.ToString() + "&" //Not ForeignKey
 + "SysRowVersion=" + this.SysRowVersion.ToString() + "&" //Not ForeignKey
 + (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&") //Not ForeignKey
                 + "";
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("BillBoardBooking?", "").Replace("&", "");
        }

        public virtual async Task<ICollection<BillBoardBookingAttachment>> BillBoardBookingAttachmentBillBoardBookingFKs(string sqlFilter = "")
        {
            return DTO.BillBoardBookingAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbBillBoardBookingAttachment] WHERE BillBoardBookingFK = @EntryID" + (sqlFilter == "" ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }

        [InverseProperty("BillBoardBookingBillBoardRateFKs")]
        [ForeignKey("BillBoardRateFK")]
        public virtual BillBoardRate BillBoardRateBillBoardRateFK
        {
            get => this.BillBoardRateFK < 1 ? null : this.billBoardRate ?? (this.billBoardRate = DTO.BillBoardRate_X("SELECT * FROM tbBillBoardRate WHERE " + " EntryID = " + this.BillBoardRateFK).FirstOrDefault());
            set => this.billBoardRate = value;
        }

        [InverseProperty("BillBoardBookingCustomerFKs")]
        [ForeignKey("CustomerFK")]
        public virtual Customer CustomerCustomerFK
        {
            get => this.CustomerFK < 1 ? null : this.customer ?? (this.customer = DTO.Customer_X("SELECT * FROM tbCustomer WHERE " + " EntryID = " + this.CustomerFK).FirstOrDefault());
        }

        [InverseProperty("BillBoardBookingAddressLocationFKs")]
        [ForeignKey("AddressLocationFK")]
        public virtual AddressLocation AddressLocationAddressLocationFK
        {
            get => this.AddressLocationFK < 1 ? null : this.addressLocation ?? (this.addressLocation = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE " + " EntryID = " + this.AddressLocationFK).FirstOrDefault());
        }

        [InverseProperty("BillBoardBookingBillDetailsFKs")]
        [ForeignKey("BillDetailsFK")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get => this.BillDetailsFK == null ? null : this.billDetails ?? (this.billDetails = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE " + " EntryID = " + this.BillDetailsFK).FirstOrDefault());
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP +
 " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
 "', N'" + Utils.GetSessionValue(Sessions.SessionID, "0") +
 "', " + Utils.valNull(search) +
 ", " + pageNo.ToString(CultureInfo.InvariantCulture) +
 ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }


        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
 " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
 "', N'" + Utils.GetSessionValue(Sessions.SessionID, "0") +
 "', " + Utils.valNull(search) +
 ",1, 0, " + id.ToString(CultureInfo.InvariantCulture); ;
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
 " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
 "', N'" + Utils.GetSessionValue(Sessions.SessionID, "0") +
 "', " + Utils.valNull(search) +
 ",2, 0, " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
 " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
 "', N'" + Utils.GetSessionValue(Sessions.SessionID, "0") +
 "', " + Utils.valNull(search) +
 ",3, 0, " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
 " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
 "', N'" + Utils.GetSessionValue(Sessions.SessionID, "0") +
 "', " + Utils.valNull(search) +
 ",4, 0, " + id.ToString(CultureInfo.InvariantCulture);
        }

        public int? AccountFK { get; set; }
        public int AddressLocationFK { get; set; }
        public decimal? AmountDue { get; set; }
        public int BillBoardRateFK { get; set; }
        public int? BillBoardSiteFK { get; set; }
        public int? BillBoardSiteImageFK { get; set; }
        public BoardSiteImage BillBoardSiteImageFKBoardSiteImage { get; set; }
        public int? BillBoardTypeFK { get; set; }
        public int? BillDetailsFK { get; set; }
        public int? BillHeaderFK { get; set; }
        public int? BillingServiceFK { get; set; }
        public DateTime? BookingDate { get; set; }
        public string BookingRef { get; set; }
        public DateTime? ClientTransTime { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int CustomerFK { get; set; }
        public int? DebtorsAccountFK { get; set; }
        public DateTime? DisplayEndDate { get; set; }
        public DateTime? DisplayStartDate { get; set; }
        public DateTime DueDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int EntryID { get; set; }
        public int? InvoiceFK { get; set; }
        public bool IsDeleted { get; set; }
        public int? Quantity { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime? SupplierTransTime { get; set; }
        public static string SysDataSP { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UnitsOfMeasureFK { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public BoardType BillBoardTypeFKBoardType { get; set; }
        public string BookingStatus { get; set; }
        public int? DurationInDays { get; set; }
    }

    public partial class BillBoardBooking_Search
    {

                private string modelName = "BillBoardBooking";

        public BillBoardBooking_Search()
        {

        }

        #if REPEAT // built in BillBoardBooking_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP +
 " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
 "', N'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
 (EntryID_1 == null ? "" : ", " + Utils.valNull(EntryID_1.ToString(), true)) + //Primary Key 1
(EntryID_2 == null ? "" : ", " + Utils.valNull(EntryID_2.ToString(), true)) + //Primary Key 2
(BillBoardRateFK_1 == null ? "" : ", " + Utils.valNull(BillBoardRateFK_1.ToString(), true)) + //Immediate FK 1
(BillBoardRateFK_2 == null ? "" : ", " + Utils.valNull(BillBoardRateFK_2.ToString(), true)) + //Immediate FK 2
(CustomerFK_1 == null ? "" : ", " + Utils.valNull(CustomerFK_1.ToString(), true)) + //Immediate FK 1
(CustomerFK_2 == null ? "" : ", " + Utils.valNull(CustomerFK_2.ToString(), true)) + //Immediate FK 2
(AddressLocationFK_1 == null ? "" : ", " + Utils.valNull(AddressLocationFK_1.ToString(), true)) + //Immediate FK 1
(AddressLocationFK_2 == null ? "" : ", " + Utils.valNull(AddressLocationFK_2.ToString(), true)) + //Immediate FK 2
(DisplayStartDate_1 == null ? "" : ", " + Utils.valNull(Utils.ToDateString(DisplayStartDate_1))) + //From Date 1
(DisplayStartDate_2 == null ? "" : ", " + Utils.valNull(Utils.ToDateString(DisplayStartDate_2))) + //To Date 2
(DisplayEndDate_1 == null ? "" : ", " + Utils.valNull(Utils.ToDateString(DisplayEndDate_1))) + //From Date 1
(DisplayEndDate_2 == null ? "" : ", " + Utils.valNull(Utils.ToDateString(DisplayEndDate_2))) + //To Date 2
(Quantity_1 == null ? "" : ", " + Utils.valNull(Quantity_1.ToString(), true)) + //1
(Quantity_2 == null ? "" : ", " + Utils.valNull(Quantity_2.ToString(), true)) +//2
(AmountDue_1 == null ? "" : ", " + Utils.valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + //1
(AmountDue_2 == null ? "" : ", " + Utils.valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +//2
(DueDate_1 == null ? "" : ", " + Utils.valNull(Utils.ToDateString(DueDate_1))) + //From Date 1
(DueDate_2 == null ? "" : ", " + Utils.valNull(Utils.ToDateString(DueDate_2))) + //To Date 2
(BillDetailsFK_1 == null ? "" : ", " + Utils.valNull(BillDetailsFK_1.ToString(), true)) + //Immediate FK 1
(BillDetailsFK_2 == null ? "" : ", " + Utils.valNull(BillDetailsFK_2.ToString(), true)); //Immediate FK 2
        }
        #endif
    }
}
