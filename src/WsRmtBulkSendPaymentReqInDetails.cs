#pragma warning disable IDE0058

using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Transactions;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// WsRmtBulkSendPaymentReqIn Model for table tbWsRmtBulkSendPaymentReqInDetails
    /// </summary>
    #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails.Mapped.cs
    [Table("tbWsRmtBulkSendPaymentReqInDetails", Schema = "dbo")]
    #endif
    public partial class WsRmtBulkSendPaymentReqInDetails
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails.Mapped.cs
        public WsRmtBulkSendPaymentReqInDetails() { }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails.Mapped.cs
        private static string _SysDataSP = @"sp_Data";
        #endif

        /// <summary>
        /// Base SP to use for All, Rowfirst, Rowlast, RowNext, RowPrevious.
        /// </summary>
        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails.Mapped.cs
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif

        /// <summary>
        /// Model Name
        /// </summary>
        public string _ModelName
        {
            get
            {
                return "WsRmtBulkSendPaymentReqInDetails"; //Model Name
            }
        }

        /// <summary>
        /// Database Table Name
        /// </summary>
        public string _TableName
        {
            get
            {
                return "tbWsRmtBulkSendPaymentReqInDetails"; //DB Table
            }
        }

        /// <summary>
        /// Database  SELECT SQL Statment.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return
                  @"SELECT * FROM dbo.tbWsRmtBulkSendPaymentReqInDetails  ";

            }
        }

        /// <summary>
        /// One line Express serialization /Deserialization of this object
        /// </summary>
        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("=\"null\"", "=\"\"").Replace(@"E""", @"E\""").Replace(@"&", "");
        }
        #endif

        /// <summary>
        /// One line Express JSON serialization /Deserialization of this object
        /// </summary>
        /// <param name="withParents">Serialize with parent object?</param>
        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("=\"null\"", "=\"\"").Replace(@"E""", @"E\""").Replace("=", " : ").Replace("E\u005c\u0022,", "E\u005c\u0022")
                .Replace("SysRowVersion : \"\"", "SysRowVersion : \u005c\u0022\u005C\u0022,");
        }
        #endif

        /// <summary>
        /// One line Express URL Parameters serialization /Deserialization of this object
        /// </summary>
        /// <param name="withParents">Serialize with parent object?</param>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                        @"E\""" +
                        (EntryID < 1 ? "&EntryID=null&" : (@"&EntryID=" + EntryID.ToString() + @"&"))+
                       (WsRmtBulkSendPaymentReqInFK < 1 ? "" : (withParents ? @"&WsRmtBulkSendPaymentReqInWsRmtBulkSendPaymentReqInFK=" + WsRmtBulkSendPaymentReqInWsRmtBulkSendPaymentReqInFK.ToStringUrlParameters(withParents) + @"&" : @"&WsRmtBulkSendPaymentReqInFK=" + WsRmtBulkSendPaymentReqInFK.ToString() + @"&"))+
 
                       (string.IsNullOrEmpty(beneficiaryName) ? "&beneficiaryName=null&" : (@"&beneficiaryName=" + beneficiaryName + @"&")) +
 
                       (string.IsNullOrEmpty(beneficiaryEmail) ? "&beneficiaryEmail=null&" : (@"&beneficiaryEmail=" + beneficiaryEmail + @"&")) +
 
                       (string.IsNullOrEmpty(beneficiaryBankCode) ? "&beneficiaryBankCode=null&" : (@"&beneficiaryBankCode=" + beneficiaryBankCode + @"&")) +
 
                       (string.IsNullOrEmpty(beneficiaryAccountNumber) ? "&beneficiaryAccountNumber=null&" : (@"&beneficiaryAccountNumber=" + beneficiaryAccountNumber + @"&")) +
 
                       (string.IsNullOrEmpty(beneficiaryBvn) ? "&beneficiaryBvn=null&" : (@"&beneficiaryBvn=" + beneficiaryBvn + @"&")) +
 
                       (string.IsNullOrEmpty(beneficiaryLocation) ? "&beneficiaryLocation=null&" : (@"&beneficiaryLocation=" + beneficiaryLocation + @"&")) +
 
                       (string.IsNullOrEmpty(originalPayerName) ? "&originalPayerName=null&" : (@"&originalPayerName=" + originalPayerName + @"&")) +
 
                       (string.IsNullOrEmpty(originalPayerEmail) ? "&originalPayerEmail=null&" : (@"&originalPayerEmail=" + originalPayerEmail + @"&")) +
 
                       (string.IsNullOrEmpty(originalPayerPhone) ? "&originalPayerPhone=null&" : (@"&originalPayerPhone=" + originalPayerPhone + @"&")) +
 
                       (string.IsNullOrEmpty(originalPayerLocation) ? "&originalPayerLocation=null&" : (@"&originalPayerLocation=" + originalPayerLocation + @"&")) +
 
                       (string.IsNullOrEmpty(originalPayerBankCode) ? "&originalPayerBankCode=null&" : (@"&originalPayerBankCode=" + originalPayerBankCode + @"&")) +
 
                       (string.IsNullOrEmpty(originalPayerAccountNumber) ? "&originalPayerAccountNumber=null&" : (@"&originalPayerAccountNumber=" + originalPayerAccountNumber + @"&")) +
 
                       (string.IsNullOrEmpty(originalPayerBvn) ? "&originalPayerBvn=null&" : (@"&originalPayerBvn=" + originalPayerBvn + @"&")) +
 
                       (string.IsNullOrEmpty(narration) ? "&narration=null&" : (@"&narration=" + narration + @"&")) +
 
                       (amount == 0 ? "&amount=null&" : (@"&amount=" + amount.ToString() + @"&")) +
 
                       (string.IsNullOrEmpty(currencyCode) ? "&currencyCode=null&" : (@"&currencyCode=" + currencyCode + @"&")) +
 
                       (string.IsNullOrEmpty(transRef) ? "&transRef=null&" : (@"&transRef=" + transRef + @"&")) +
 
                       (string.IsNullOrEmpty(paymentReference) ? "&paymentReference=null&" : (@"&paymentReference=" + paymentReference + @"&")) +
                       
                       (BeneficiaryFK < 1 ? "" : (withParents ? @"&CustomerBankAccountBeneficiaryFK=" + CustomerBankAccountBeneficiaryFK.ToStringUrlParameters(withParents) + @"&" : @"&BeneficiaryFK=" + BeneficiaryFK.ToString() + @"&"))+

                       (CreatedBy == null ? "&CreatedBy=null&" : @"&CreatedBy=" + CreatedBy.ToString() + @"&")+

                       (CreatedOn == null ? "&CreatedOn=null&" : @"&CreatedOn=" + CreatedOn.ToString() + @"&")+

                       (UpdatedBy == null ? "&UpdatedBy=null&" : @"&UpdatedBy=" + UpdatedBy.ToString() + @"&")+

                       (UpdatedOn == null ? "&UpdatedOn=null&" : @"&UpdatedOn=" + UpdatedOn.ToString() + @"&")+

                        @"&IsDeleted=" + IsDeleted.ToString() + @"&"+
                        @"&SysRowVersion=" + SysRowVersion.ToString() + @"&"+

                       (string.IsNullOrEmpty(SysRef) ? "&SysRef=null&" : (@"&SysRef=" + SysRef + @"&")) +
 
                        @"&&";
        }
        /// <summary>
        /// One line Express URL Parameters serialization of this object without parent objects
        /// </summary>
        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(@"E\""", "").Replace(@"&&", "").Replace(@"&", "");
        }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails.Mapped.cs
        private WsRmtBulkSendPaymentReqIn _WsRmtBulkSendPaymentReqInWsRmtBulkSendPaymentReqInFK;
        #endif

        /// <summary>
        /// Deferred Parent WsRmtBulkSendPaymentReqIn 
        /// </summary>
        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails.Mapped.cs
        [ForeignKey("WsRmtBulkSendPaymentReqInFK")]
        [InverseProperty("WsRmtBulkSendPaymentReqInDetailsWsRmtBulkSendPaymentReqInFKs")]
        public virtual WsRmtBulkSendPaymentReqIn WsRmtBulkSendPaymentReqInWsRmtBulkSendPaymentReqInFK
        {
            get
            {
              return  WsRmtBulkSendPaymentReqInFK < 1 ? (WsRmtBulkSendPaymentReqIn)null : _WsRmtBulkSendPaymentReqInWsRmtBulkSendPaymentReqInFK ?? (_WsRmtBulkSendPaymentReqInWsRmtBulkSendPaymentReqInFK = DTO.WsRmtBulkSendPaymentReqIn_X("SELECT * FROM tbWsRmtBulkSendPaymentReqIn WHERE EntryID=" + WsRmtBulkSendPaymentReqInFK.ToString()).FirstOrDefault());
            }
        }
        private CustomerBankAccount _CustomerBankAccountBeneficiaryFK;
        #endif

        /// <summary>
        /// Deferred Parent CustomerBankAccount 
        /// </summary>
        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails.Mapped.cs
        [ForeignKey("BeneficiaryFK")]
        [InverseProperty("WsRmtBulkSendPaymentReqInDetailsBeneficiaryFKs")]
        public virtual CustomerBankAccount CustomerBankAccountBeneficiaryFK
        {
            get
            {
              return  BeneficiaryFK < 1 ? (CustomerBankAccount)null : _CustomerBankAccountBeneficiaryFK ?? (_CustomerBankAccountBeneficiaryFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + BeneficiaryFK.ToString()).FirstOrDefault());
            }
        }
        #endif
        /// <summary>
        /// Call SP to Select Returns Many Rows for DropDown
        /// </summary>
        /// <param name="search">Search String</param>
        /// <param name="pageNo">Page Number</param>
        /// <param name="pageSize">Page size</param>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25 )
        {
            return @"EXEC " + SysDataSP +
                        @" @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                       @",  @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + 
                       @", @search=N" + Utils.valNull(search) +
                       @", @pageno=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                       @", @pagesize=" + pageSize.ToString(CultureInfo.InvariantCulture);
                
        }
        /// <summary>
        /// Call First row SP for Navigation
        /// </summary>
        /// <param name="id">Rownumber Offset</param>
        /// <param name="search">Search string</param>
        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC " + SysDataSP +
                        @" @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                        @",  @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + 
                        @", @search=N" + Utils.valNull(search) +
                        @", @rowNo=" + id.ToString(CultureInfo.InvariantCulture);
             
        }

                    /// <summary>
        /// Call Last Row  SP for Navigation
        /// </summary>
        /// <param name="id">Rownumber Offset</param>
        /// <param name="search">Search string</param>
        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP +
                        @" @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                        @",  @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + 
                        @", @search=N" + Utils.valNull(search) +
                        @", @rowNo=-" + id.ToString(CultureInfo.InvariantCulture);
        }

                            /// <summary>
        /// Call Previous Row SP for Navigation
        /// </summary>
        /// <param name="id">Rownumber Offset</param>
        /// <param name="search">Search string</param>
        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP +
                        @" @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                        @",  @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + 
                        @", @search=N" + Utils.valNull(search) +
                        @", @rowNo=-" + id.ToString(CultureInfo.InvariantCulture);
        }

                                    /// <summary>
        /// Call Next Row Numbered SP for Navigation
        /// </summary>
        /// <param name="id">Rownumber Offset</param>
        /// <param name="search">Search string</param>
        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP +
                        @" @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                        @",  @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + 
                        @", @search=N" + Utils.valNull(search) +
                        @", @rowNo=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
