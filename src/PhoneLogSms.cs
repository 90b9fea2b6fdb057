/*
 * Maps one row of tbPhoneLogSms and turns it into text in two ways. ToStringUrlParameters writes
 * every column as "&Name=value;", and ToString, ToStringJson and ToStringUrl all reshape that one
 * string by replacing characters. The two Customer properties load the linked customer on first
 * read and keep it in a private field. The static methods only build "exec" text for the procedure
 * held in the shared SysDataSP, with the session user and session ID placed first. Nothing here
 * runs that text.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tbPhoneLogSms", Schema = "dbo")]
    public partial class PhoneLogSms
    {
        /// <summary>
        /// This is static, so one value serves every instance and every caller. Setting SysDataSP
        /// changes the procedure named by all later ALL and Row* calls.
        /// </summary>
        private static string STATIC_SysDataSP = "PhoneLogSms_SelectAll";
        
        /// <summary>
        /// Holds the first customer that was found. After that it is reused and never reloaded,
        /// even if SendingCustomerFK changes.
        /// </summary>
        private Customer _CustomerSendingCustomerFK;
        
        private Customer _CustomerReceivingCustomerFK;
        
        public string _ModelName
        {
            get
            {
                return "PhoneLogSms";
            }
        }
        
        public string _TableName
        {
            get
            {
                return "tbPhoneLogSms";
            }
        }
        
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM tbPhoneLogSms";
            }
        }
        
        /// <summary>
        /// The getter is private, so outside code can set the procedure name but cannot read it.
        /// </summary>
        public static string SysDataSP
        {
            private get
            {
                return PhoneLogSms.STATIC_SysDataSP;
            }
            set
            {
                PhoneLogSms.STATIC_SysDataSP = value;
            }
        }
        
        /// <summary>
        /// Calls ToStringUrlParameters without parents and then reshapes the result. For example,
        /// "&amp;EntryID=5;&amp;SendingPhone=null;" becomes ",EntryID:5,SendingPhone:null", with a
        /// leading comma.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("=", ":").Replace("&", ",").Replace(";", "");
        }
        
        /// <summary>
        /// Unlike ToString, this keeps the semicolons and writes null values as 'null'. It also
        /// shortens any "DeletedByFK" or "ReportsToFK" text, including text inside nested
        /// customers. Because withParents defaults to true, a set foreign key causes a customer
        /// lookup.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("=", ":").Replace("&", ",").Replace("DeletedByFK", "DeletedBy").Replace("ReportsToFK", "ReportsTo").Replace(":null", 
                ":\'null\'");
        }
        
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Rules for each column: an EntryID below 1 gives "&EntryID=" with no value and no
            // semicolon. A phone below 1, an empty string or a missing date is written as null. A
            // missing customer key is left out. When withParents is set, a key is replaced by the
            // customer's own string inside {ParentObject} markers. Dates and numbers use the
            // current culture.
            return ("&EntryID=" + (this.EntryID < 1 ? "" : this.EntryID.ToString() + ";") + (!(this.SendingPhone < 1) ? ("&SendingPhone=" + this.SendingPhone.ToString() + ";") : "&SendingPhone=null;") + (!(this.ReceivingPhone < 1) ? ("&ReceivingPhone=" + 
                this.ReceivingPhone.ToString() + ";") : "&ReceivingPhone=null;") + ("&ActionDate=" + this.ActionDate.ToString() + ";") + (string.IsNullOrEmpty(this.MessageContent) ? "&MessageContent=null;" : ("&MessageContent=" + this.MessageContent + 
                ";")) + (!this.SendingCustomerFK.HasValue ? "" : (withParents ? ("&SendingCustomerFK={ParentObject}&entity=" + this.CustomerSendingCustomerFK.ToStringUrlParameters(withParents) + ";{/ParentObject}") : ("&SendingCustomerFK=" + 
                this.SendingCustomerFK.ToString() + ";"))) + (!this.ReceivingCustomerFK.HasValue ? "" : (withParents ? ("&ReceivingCustomerFK={ParentObject}&entity=" + this.CustomerReceivingCustomerFK.ToStringUrlParameters(withParents) + ";{/ParentObject}") : 
                ("&ReceivingCustomerFK=" + this.ReceivingCustomerFK.ToString() + ";"))) + (!this.DateProcessed.HasValue ? "&DateProcessed=null;" : ("&DateProcessed=" + this.DateProcessed.ToString() + ";")) + (!this.CreatedBy.HasValue ? "&CreatedBy=null;" : 
                ("&CreatedBy=" + this.CreatedBy.ToString() + ";")) + (!this.CreatedOn.HasValue ? "&CreatedOn=null;" : ("&CreatedOn=" + this.CreatedOn.ToString() + ";")) + (!this.UpdatedBy.HasValue ? "&UpdatedBy=null;" : ("&UpdatedBy=" + 
                this.UpdatedBy.ToString() + ";")) + (!this.UpdatedOn.HasValue ? "&UpdatedOn=null;" : ("&UpdatedOn=" + this.UpdatedOn.ToString() + ";")) + "&IsDeleted=false;&IsDeleted=" + this.IsDeleted.ToString() + ";&SysRowVersion=" + this.SysRowVersion.ToString() + 
                ";" + (string.IsNullOrEmpty(this.SysRef) ? "&SysRef=null;" : ("&SysRef=" + this.SysRef + ";")) + (string.IsNullOrEmpty(this.Notes) ? "&Notes=null;" : ("&Notes=" + this.Notes + ";")) + "");
        }
        
        /// <summary>
        /// Removes every "&amp;" and ";", so fields run together. For example,
        /// "&amp;EntryID=5;&amp;Notes=x;" becomes "EntryID=5Notes=x".
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("&", "").Replace(";", "");
        }
        
        [ForeignKey("SendingCustomerFK")]
        [InverseProperty("PhoneLogSmsSendingCustomerFKs")]
        public virtual Customer CustomerSendingCustomerFK
        {
            get
            {
                // With no key, this returns null without a query. If no row matches,
                // FirstOrDefault gives null, nothing is cached, and the next read queries again.
                return !this.SendingCustomerFK.HasValue ? null : (this._CustomerSendingCustomerFK ?? (this._CustomerSendingCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.SendingCustomerFK.ToString()).FirstOrDefault()));
            }
        }
        
        [ForeignKey("ReceivingCustomerFK")]
        [InverseProperty("PhoneLogSmsReceivingCustomerFKs")]
        public virtual Customer CustomerReceivingCustomerFK
        {
            get
            {
                // Works the same way as the sending customer, using ReceivingCustomerFK and its
                // own cache field.
                return !this.ReceivingCustomerFK.HasValue ? null : (this._CustomerReceivingCustomerFK ?? (this._CustomerReceivingCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.ReceivingCustomerFK.ToString()).FirstOrDefault()));
            }
        }
        
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "\r\nexec " + (PhoneLogSms.SysDataSP + (" @WhoID=" + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + (" " + (",@WhoSession=" + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + (("" + ("," + ErpWeb.Services.MyCode.Utils.valNull(search) + ("\',@PageNoRequested=" + (pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + (",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)))))))))))));
        }
        
        public static string RowFirst(int id, string search = "")
        {
            return "\r\nexec " + (PhoneLogSms.SysDataSP + (" @WhoID=" + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + (" " + (",@WhoSession=" + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + (("" + ("," + ErpWeb.Services.MyCode.Utils.valNull(search) + ("\',@FirstEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)))))))))));
        }
        
        public static string RowLast(int id, string search = "")
        {
            return "\r\nexec " + (PhoneLogSms.SysDataSP + (" @WhoID=" + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + (" " + (",@WhoSession=" + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + (("" + ("," + ErpWeb.Services.MyCode.Utils.valNull(search) + ("\',@LastEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)))))))))));
        }
        
        public static string RowPrevious(int id, string search = "")
        {
            return "\r\nexec " + (PhoneLogSms.SysDataSP + (" @WhoID=" + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + (" " + (",@WhoSession=" + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + (("" + ("," + ErpWeb.Services.MyCode.Utils.valNull(search) + ("\',@LeftEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)))))))))));
        }
        
        public static string RowNext(int id, string search = "")
        {
            return "\r\nexec " + (PhoneLogSms.SysDataSP + (" @WhoID=" + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + (" " + (",@WhoSession=" + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + (("" + ("," + ErpWeb.Services.MyCode.Utils.valNull(search) + ("\',@RightEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)))))))))));
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public DateTime ActionDate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateProcessed { get; set; }
        /// <summary>
        /// The serializer treats a value below 1 as unset.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string MessageContent { get; set; }
        public string Notes { get; set; }
        public int? ReceivingCustomerFK { get; set; }
        /// <summary>
        /// This is a decimal. The serializer writes any value below 1, including the default 0, as
        /// null.
        /// </summary>
        public decimal ReceivingPhone { get; set; }
        public int? SendingCustomerFK { get; set; }
        public decimal SendingPhone { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
