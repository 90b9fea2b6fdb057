using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Dynamic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;
using System.Web.UI.WebControls;

using Newtonsoft.Json;


namespace ErpWeb.Services.Models
{
    public partial class BillDetails
    {

        #region -------------------------- RowLast, RowPrevious, RowNext

        #if REPEAT // built in BillDetails.cs
        public static string RowLast(int id, string search = "")
        {
            return $@"SELECT TOP 1 * FROM {SysDataSP}GetBillDetails(" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + @",-1) WHERE EntryID < " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BillDetails.cs
        public static string RowPrevious(int id, string search = "")
        {
            return $@"SELECT TOP 1 * FROM {SysDataSP}GetBillDetails(" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + @",0) WHERE EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BillDetails.cs
        public static string RowNext(int id, string search = "")
        {
            return $@"SELECT TOP 1 * FROM {SysDataSP}GetBillDetails(" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + @",1) WHERE EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #endregion -------------------------- RowLast, RowPrevious, RowNext

        public async Task<ICollection<AddressBuildingLease>> GetAddressBuildingLease(string _FilterWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_FilterWhere)) throw new Exception("Invalid filter");
            if (_FilterWhere.Trim() != "")
            {
                if (!_FilterWhere.Trim().ToLower().StartsWith("where"))
                {
                    _FilterWhere = @"WHERE " + _FilterWhere;
                }
            }
            return await DTO.AddressBuildingLease(@"SELECT * FROM GetAddressBuildingLease(" + this.EntryID.ToString() + @") " + _FilterWhere);
        }
        public async Task<ICollection<AddressLocationAmenity>> GetAddressLocationAmenity(string _FilterWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_FilterWhere)) throw new Exception("Invalid filter");
            if (_FilterWhere.Trim() != "")
            {
                if (!_FilterWhere.Trim().ToLower().StartsWith("where"))
                {
                    _FilterWhere = @"WHERE " + _FilterWhere;
                }
            }
            return await DTO.AddressLocationAmenity(@"SELECT * FROM GetAddressLocationAmenity(" + this.EntryID.ToString() + @") " + _FilterWhere);
        }
        public async Task<ICollection<AddressLocationLease>> GetAddressLocationLease(string _FilterWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_FilterWhere)) throw new Exception("Invalid filter");
            if (_FilterWhere.Trim() != "")
            {
                if (!_FilterWhere.Trim().ToLower().StartsWith("where"))
                {
                    _FilterWhere = @"WHERE " + _FilterWhere;
                }
            }
            return await DTO.AddressLocationLease(@"SELECT * FROM GetAddressLocationLease(" + this.EntryID.ToString() + @") " + _FilterWhere);
        }
        public async Task<ICollection<AddressLocationUsage>> GetAddressLocationUsage(string _FilterWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_FilterWhere)) throw new Exception("Invalid filter");
            if (_FilterWhere.Trim() != "")
            {
                if (!_FilterWhere.Trim().ToLower().StartsWith("where"))
                {
                    _FilterWhere = @"WHERE " + _FilterWhere;
                }
            }
            return await DTO.AddressLocationUsage(@"SELECT * FROM GetAddressLocationUsage(" + this.EntryID.ToString() + @") " + _FilterWhere);
        }
        public async Task<ICollection<Affidavit>> GetAffidavit(string _FilterWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_FilterWhere)) throw new Exception("Invalid filter");
            if (_FilterWhere.Trim() != "")
            {
                if (!_FilterWhere.Trim().ToLower().StartsWith("where"))
                {
                    _FilterWhere = @"WHERE " + _FilterWhere;
                }
            }
            return await DTO.Affidavit(@"SELECT * FROM GetAffidavit(" + this.EntryID.ToString() + @") " + _FilterWhere);
        }
        public async Task<ICollection<BankDeposit>> GetBankDeposit(string _FilterWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_FilterWhere)) throw new Exception("Invalid filter");
            if (_FilterWhere.Trim() != "")
            {
                if (!_FilterWhere.Trim().ToLower().StartsWith("where"))
                {
                    _FilterWhere = @"WHERE " + _FilterWhere;
                }
            }
            return await DTO.BankDeposit(@"SELECT * FROM GetBankDeposit(" + this.EntryID.ToString() + @") " + _FilterWhere);
        }
        public async Task<ICollection<BankPayment>> GetBankPayment(string _FilterWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_FilterWhere)) throw new Exception("Invalid filter");
            if (_FilterWhere.Trim() != "")
            {
                if (!_FilterWhere.Trim().ToLower().StartsWith("where"))
                {
                    _FilterWhere = @"WHERE " + _FilterWhere;
                }
            }
            return await DTO.BankPayment(@"SELECT * FROM GetBankPayment(" + this.EntryID.ToString() + @") " + _FilterWhere);
        }
        public async Task<ICollection<BankTransaction>> GetBankTransaction(string _FilterWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_FilterWhere)) throw new Exception("Invalid filter");
            if (_FilterWhere.Trim() != "")
            {
                if (!_FilterWhere.Trim().ToLower().StartsWith("where"))
                {
                    _FilterWhere = @"WHERE " + _FilterWhere;
                }
            }
            return await DTO.BankTransaction(@"SELECT * FROM GetBankTransaction(" + this.EntryID.ToString() + @") " + _FilterWhere);
        }
        public async Task<ICollection<BillBoardBooking>> GetBillBoardBooking(string _FilterWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_FilterWhere)) throw new Exception("Invalid filter");
            if (_FilterWhere.Trim() != "")
            {
                if (!_FilterWhere.Trim().ToLower().StartsWith("where"))
                {
                    _FilterWhere = @"WHERE " + _FilterWhere;
                }
            }
            return await DTO.BillBoardBooking(@"SELECT * FROM GetBillBoardBooking(" + this.EntryID.ToString() + @") " + _FilterWhere);
        }
        public async Task<ICollection<Births>> GetBirths(string _FilterWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_FilterWhere)) throw new Exception("Invalid filter");
            if (_FilterWhere.Trim() != "")
            {
                if (!_FilterWhere.Trim().ToLower().StartsWith("where"))
                {
                    _FilterWhere = @"WHERE " + _FilterWhere;
                }
            }
            return await DTO.Births(@"SELECT * FROM GetBirths(" + this.EntryID.ToString() + @") " + _FilterWhere);
        }
        public async Task<ICollection<CacAffiliates>> GetCacAffiliates(string _FilterWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_FilterWhere)) throw new Exception("Invalid filter");
            if (_FilterWhere.Trim() != "")
            {
                if (!_FilterWhere.Trim().ToLower().StartsWith("where"))
                {
                    _FilterWhere = @"WHERE " + _FilterWhere;
                }
            }
            return await DTO.CacAffiliates(@"SELECT * FROM GetCacAffiliates(" + this.EntryID.ToString() + @") " + _FilterWhere);
        }
        public async Task<ICollection<CacAffiliatesAdded>> GetCacAffiliatesAdded(string _FilterWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_FilterWhere)) throw new Exception("Invalid filter");
            if (_FilterWhere.Trim() != "")
            {
                if (!_FilterWhere.Trim().ToLower().StartsWith("where"))
                {
                    _FilterWhere = @"WHERE " + _FilterWhere;
                }
            }
            return await DTO.CacAffiliatesAdded(@"SELECT * FROM GetCacAffiliatesAdded(" + this.EntryID.ToString() + @") " + _FilterWhere);
        }
        public async Task<ICollection<CacAffiliatesRemoved>> GetCacAffiliatesRemoved(string _FilterWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_FilterWhere)) throw new Exception("Invalid filter");
            if (_FilterWhere.Trim() != "")
            {
                if (!_FilterWhere.Trim().ToLower().StartsWith("where"))
                {
                    _FilterWhere = @"WHERE " + _FilterWhere;
                }
            }
            return await DTO.CacAffiliatesRemoved(@"SELECT * FROM GetCacAffiliatesRemoved(" + this.EntryID.ToString() + @") " + _FilterWhere);
        }
        public async Task<ICollection<CacBodMeeting>> GetCacBodMeeting(string _FilterWhere = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_FilterWhere)) throw new Exception("Invalid filter");
            if (_FilterWhere.Trim() != "")
            {
                if (!_FilterWhere.Trim().ToLower().StartsWith("where"))
                {
                    _FilterWhere = @"WHERE " + _FilterWhere;
                }
            }
            return await DTO.CacBodMeeting(@"SELECT * FROM GetCacBodMeeting(" + this.EntryID.ToString() + @") " + _FilterWhere);
        }
    }
}
