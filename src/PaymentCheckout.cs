using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Represents a data object for the data model PaymentCheckout.
    /// </summary>
    #if REPEAT // built in PaymentCheckout.Mapped.cs
    [Table("tbPaymentCheckout", Schema = "dbo")]
    #endif
    public partial class PaymentCheckout
    {
        private static string sysDataSP = "dbo.sp_SysData_";

        private UserData _UserDataUserDataFK;

        public string _ModelName
        {
            get { return "PaymentCheckout"; }
        }
        
        public string _TableName
        {
            get { return "tbPaymentCheckout"; }
        }
        
        public string _SelectSQL
        {
            get { return "SELECT * FROM dbo.tbPaymentCheckout"; }
        }

        public override string ToString()
        {
            return ToStringUrlParameters()
                .Replace("{", "")
                .Replace("}", "")
                .Replace("&$", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("{", "")
                .Replace("}", "")
                .Replace("&$", "")
                .Replace("\"", "\\\"")
                .Replace("\"&$", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
                + (EntryID >= 1 ? ("$EntryID=" + EntryID + "&$") : "")
                + ((UserDataFK < 1) ? "" : withParents ? ("UserData={" + UserDataUserDataFK.ToStringUrlParameters(withParents) + "}&$") : ("UserDataFK=" + UserDataFK + "&$"))
                + (string.IsNullOrEmpty(OrderId) ? "" : ("OrderId=" + OrderId + "&$"))
                + (string.IsNullOrEmpty(PaymentType) ? "" : ("PaymentType=" + PaymentType + "&$"))
                + (string.IsNullOrEmpty(PaymentRef) ? "" : ("PaymentRef=" + PaymentRef + "&$"))
                + (Amount == 0 ? "" : ("Amount=" + Amount + "&$"))
                + (string.IsNullOrEmpty(Notes) ? "" : ("Notes=" + Notes + "&$"))
                + (CreatedBy == null ? "" : ("CreatedBy=" + CreatedBy + "&$"))
                + (CreatedOn == null ? "" : ("CreatedOn=" + CreatedOn + "&$"))
                + (UpdatedBy == null ? "" : ("UpdatedBy=" + UpdatedBy + "&$"))
                + (UpdatedOn == null ? "" : ("UpdatedOn=" + UpdatedOn + "&$"))
                + ("IsDeleted=" + IsDeleted + "&$")
                + ("SysRowVersion=" + SysRowVersion + "&$")
                + (string.IsNullOrEmpty(SysRef) ? "" : ("SysRef=" + SysRef + "&$"))
                + "}";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("{", "")
                .Replace("}", "")
                .Replace("&$", "");
        }
       
        /// <summary>
        /// A reference to the UserData object that is linked to the current object.
        /// </summary>
        [ForeignKey("UserDataFK")]
        [InverseProperty("PaymentCheckoutUserDataFKs")]
        public virtual UserData UserDataUserDataFK
        {
            get
            {
                if (UserDataFK < 1)
                    return null;
                else
                {
                    var ret = _UserDataUserDataFK;
                    if(ret == null) ret = _UserDataUserDataFK = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID = " + UserDataFK).FirstOrDefault();
                    return ret;
                }
            }
        }

        /// <summary>
        /// Builds the command that searches the database for multiple records.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "DECLARE @return_value int; EXEC @return_value = " + sysDataSP
                + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @Session=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// Builds the command that retrieves the first record in the PaymentCheckout database table.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "DECLARE @return_value int; EXEC @return_value = " + sysDataSP
                + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @Session=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @FirstRowForID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// Builds the command that retrieves the last record in the PaymentCheckout database table.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "DECLARE @return_value int; EXEC @return_value = " + sysDataSP
                + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @Session=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @LastRowForID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds the command that retrieves the previous record in the PaymentCheckout database table.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "DECLARE @return_value int; EXEC @return_value = " + sysDataSP
                + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @Session=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @PreviousRowForID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds the command that retrieves the next record in the PaymentCheckout database table.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "DECLARE @return_value int; EXEC @return_value = " + sysDataSP
                + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @Session=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @NextRowForID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public string Name { get; set; }
        // Read by BusinessLogic.PickupSchedule-PaymentCheckout.cs; not a column of this table
        public DateTime? PaymentDate { get; set; }
    }
}
