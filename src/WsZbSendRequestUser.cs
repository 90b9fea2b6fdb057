using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;





using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.Mvc;


namespace ErpWeb.Services.Models
{
    [Table("tbWsZbSendRequestUser", Schema = "dbo")]
    public partial class WsZbSendRequestUser
    {

        private WsZbApi _WsZbApiWsZbApiFK;
        private CustomerBankAccount _CustomerBankAccountSenderFK;
        private IcePayment _IcePaymentIcePaymentFK;
        private CustomerMandate _CustomerMandateCustomerMandateFK;
        private IppFundingAccount _IppFundingAccountIppFundingAccountFK;
        
        public WsZbSendRequestUser()
        {
        }

        public string _ModelName
        {
            get { return _S(1023356); }
        }

        public string _TableName
        {
            get { return _S(1023395); }
        }

        private static string _sysDataSP = _S(1024176);

        public string _SelectSQL
        {
            get { return _S(1023438); }
        }

        #region Parameters for URL/JSON serializing

        public override string ToString()
        {
            return ToStringUrlParameters().Replace(_S(10112), _S(4394)).Replace(_S(15062), _S(8419)).Replace(_S(6461), "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(_S(10112), _S(4394)).Replace(_S(15062), _S(8419))
                .Replace(_S(3788), _S(11900)).Replace(_S(15067), _S(3604)).Replace(_S(15074), _S(15079));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return _S(8419) +
        ((EntryID < 1) ? (_S(15109)) : (_S(15084) + EntryID.ToString() + _S(6461))) +
            ((WsZbApiFK < 1) ? ("") : ((withParents) ? (_S(1023548) + WsZbApiWsZbApiFK.ToStringUrlParameters(withParents) + _S(3607)) : (_S(1023519) + WsZbApiFK.ToString() + _S(6461)))) +
            ((string.IsNullOrEmpty(TransactionId)) ? (_S(979952)) : (_S(979915) + TransactionId + _S(6461))) +
            _S(1023577) +
            IsAsynch.ToString() +
            _S(6461) +
            ((string.IsNullOrEmpty(CompanyCode)) ? (_S(1023637)) : (_S(1023604) + CompanyCode + _S(6461))) +
            ((string.IsNullOrEmpty(UserID)) ? (_S(1023695)) : (_S(1023672) + UserID + _S(6461))) +
            ((string.IsNullOrEmpty(Password)) ? (_S(189495)) : (_S(189468) + Password + _S(6461))) +
            ((string.IsNullOrEmpty(BulkDebitReference)) ? (_S(1023767)) : (_S(1023720) + BulkDebitReference + _S(6461))) +
            _S(1023816) +
            IsUseSingleDebitMultiplecredit.ToString() +
            _S(6461) +
            ((string.IsNullOrEmpty(HashValue)) ? (_S(1008702)) : (_S(1008673) + HashValue + _S(6461))) +
            ((string.IsNullOrEmpty(ResponseDescription)) ? (_S(939646)) : (_S(939597) + ResponseDescription + _S(6461))) +
            ((string.IsNullOrEmpty(ResponseCode)) ? (_S(939560)) : (_S(939525) + ResponseCode + _S(6461))) +
            ((!TotalFailed.HasValue) ? (_S(1023920)) : (_S(1023887) + TotalFailed.ToString() + _S(6461))) +
            ((!TotalProcessed.HasValue) ? (_S(1023994)) : (_S(1023955) + TotalProcessed.ToString() + _S(6461))) +
            ((!TotalRecordReceived.HasValue) ? (_S(1024084)) : (_S(1024035) + TotalRecordReceived.ToString() + _S(6461))) +
            ((SenderFK < 1) ? ("") : ((withParents) ? (_S(188979) + CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) + _S(3607)) : (_S(188952) + SenderFK.ToString() + _S(6461)))) +
            ((!CreatedBy.HasValue) ? (_S(15897)) : (_S(15868) + CreatedBy.ToString() + _S(6461))) +
            ((!CreatedOn.HasValue) ? (_S(15957)) : (_S(15928) + CreatedOn.ToString() + _S(6461))) +
            ((!UpdatedBy.HasValue) ? (_S(16017)) : (_S(15988) + UpdatedBy.ToString() + _S(6461))) +
            ((!UpdatedOn.HasValue) ? (_S(16077)) : (_S(16048) + UpdatedOn.ToString() + _S(6461))) +
            _S(16108) +
            IsDeleted.ToString() +
            _S(16137) +
            SysRowVersion.ToString() +
            _S(6461) +
            ((string.IsNullOrEmpty(SysRef)) ? (_S(16199)) : (_S(16176) + SysRef + _S(6461))) +
            ((!IcePaymentFK.HasValue) ? ("") : ((withParents) ? (_S(212700) + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + _S(3607)) : (_S(212665) + IcePaymentFK.ToString() + _S(6461)))) +
            ((!DateConfirmed.HasValue) ? (_S(189864)) : (_S(189827) + DateConfirmed.ToString() + _S(6461))) +
            ((!CustomerMandateFK.HasValue) ? ("") : ((withParents) ? (_S(224482) + CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + _S(3607)) : (_S(224437) + CustomerMandateFK.ToString() + _S(6461)))) +
            ((!IppFundingAccountFK.HasValue) ? ("") : ((withParents) ? (_S(227202) + IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents) + _S(3607)) : (_S(227153) + IppFundingAccountFK.ToString() + _S(6461)))) +
            _S(16224);
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(_S(8419), "").Replace(_S(16224), "").Replace(_S(6461), "");
        }

        public virtual async Task<ICollection<CustomerMandateApproval>> CustomerMandateApprovalWsZbSendRequestUserFKs(string sqlFilter = "")
        {
            return await DTO.CustomerMandateApproval_X(_S(944) + EntryID.ToString() + sqlFilter);
        }

        public virtual async Task<ICollection<WsZbSendRequestTrans>> WsZbSendRequestTransWsZbSendRequestUserFKs(string sqlFilter = "")
        {
            return await DTO.WsZbSendRequestTrans_X(_S(944) + EntryID.ToString() + sqlFilter);
        }

        [ForeignKey("WsZbApiFK")]
        [InverseProperty("WsZbSendRequestUserWsZbApiFKs")]
        public virtual WsZbApi WsZbApiWsZbApiFK
        {
            get
            {
                if (WsZbApiFK >= 1)
                {
                    if (_WsZbApiWsZbApiFK == null)
                    {
                        _WsZbApiWsZbApiFK = DTO.WsZbApi_X(_S(1024135) + WsZbApiFK.ToString())[0];
                    }
                }
                else
                {
                    return null;
                }
                return _WsZbApiWsZbApiFK;
            }
        }

        [ForeignKey("SenderFK")]
        [InverseProperty("WsZbSendRequestUserSenderFKs")]
        public virtual CustomerBankAccount CustomerBankAccountSenderFK
        {
            get
            {
                if (SenderFK >= 1)
                {
                    if (_CustomerBankAccountSenderFK == null)
                    {
                        _CustomerBankAccountSenderFK = DTO.CustomerBankAccount_X(_S(22075) + SenderFK.ToString())[0];
                    }
                }
                else
                {
                    return null;
                }
                return _CustomerBankAccountSenderFK;
            }
        }

        [ForeignKey("IcePaymentFK")]
        [InverseProperty("WsZbSendRequestUserIcePaymentFKs")]
        public virtual IcePayment IcePaymentIcePaymentFK
        {
            get
            {
                if (IcePaymentFK!=null)
                {
                    if (_IcePaymentIcePaymentFK == null)
                    {
                        _IcePaymentIcePaymentFK = DTO.IcePayment_X(_S(190235) + IcePaymentFK.ToString())[0];
                    }
                }
                else
                {
                    return null;
                }
                return _IcePaymentIcePaymentFK;
            }
        }

        [ForeignKey("CustomerMandateFK")]
        [InverseProperty("WsZbSendRequestUserCustomerMandateFKs")]
        public virtual CustomerMandate CustomerMandateCustomerMandateFK
        {
            get
            {
                if (CustomerMandateFK!=null)
                {
                    if (_CustomerMandateCustomerMandateFK == null)
                    {
                        _CustomerMandateCustomerMandateFK = DTO.CustomerMandate_X(_S(224611) + CustomerMandateFK.ToString())[0];
                    }
                }
                else
                {
                    return null;
                }
                return _CustomerMandateCustomerMandateFK;
            }
        }

        [ForeignKey("IppFundingAccountFK")]
        [InverseProperty("WsZbSendRequestUserIppFundingAccountFKs")]
        public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK
        {
            get
            {
                if (IppFundingAccountFK !=null)
                {
                    if (_IppFundingAccountIppFundingAccountFK == null)
                    {
                        _IppFundingAccountIppFundingAccountFK = DTO.IppFundingAccount_X(_S(228003) + IppFundingAccountFK.ToString())[0];
                    }
                }
                else
                {
                    return null;
                }
                return _IppFundingAccountIppFundingAccountFK;
            }
        }
        #endregion

        #region Call Database Stored Procedures SysDataSP (with config)

        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return _S(5722) + SysDataSP + _S(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, _S(1525)) + _S(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, _S(1525)) + _S(16427) + MyCode.Utils.valNull(search) + _S(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + _S(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }

        public static string RowFirst(int id, string search = "")
        {
            return _S(5722) + SysDataSP + _S(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, _S(1525)) + _S(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, _S(1525)) + _S(16427) + MyCode.Utils.valNull(search) + _S(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return _S(5722) + SysDataSP + _S(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, _S(1525)) + _S(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, _S(1525)) + _S(16427) + MyCode.Utils.valNull(search) + _S(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return _S(5722) + SysDataSP + _S(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, _S(1525)) + _S(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, _S(1525)) + _S(16427) + MyCode.Utils.valNull(search) + _S(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return _S(5722) + SysDataSP + _S(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, _S(1525)) + _S(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, _S(1525)) + _S(16427) + MyCode.Utils.valNull(search) + _S(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion

    }

}
