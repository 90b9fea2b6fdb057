// Members that brought-in files read or call on entity classes that lacked them, typed as their uses show.
// Each block names the file that uses the members.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    // CRUD.RevenueAccount-RulingType.cs: the account and period of a ruling type that its Add writes
    public partial class RulingType
    {
        public int BankAccountFK { get; set; }
        public DateTime? DateStarted { get; set; }
        public DateTime? DateStopped { get; set; }
    }

    // BusinessLogic.CmsFile-CmsValue.cs: the content notice reads the value's content, aliases and command
    public partial class CmsValue
    {
        /// <summary>The value's content, held in ValueContent (the column the reader fills).</summary>
        public string Content { get { return ValueContent; } set { ValueContent = value; } }
        public string Alias { get; set; }
        public string Alias2 { get; set; }
        public string Command { get; set; }
    }

    // BusinessLogic.CmsFile-CmsValue.cs: the notice lists each attachment's file by name; the attachment holds that name itself
    public partial class CmsValueAttachment
    {
        private CmsFile _CmsFile;

        /// <summary>The file of this attachment: its Filename is the attachment's.</summary>
        public CmsFile CmsFile
        {
            get { return _CmsFile ?? (_CmsFile = new CmsFile { Filename = Filename }); }
            set { _CmsFile = value; }
        }
    }

    // BusinessLogic.CmsFile-CmsValue.cs: the attachments of a content value
    public static class MyRepository
    {
        /// <summary>The CmsValueAttachment rows whose CmsValueFK is cmsValueId.</summary>
        public static async Task<ICollection<CmsValueAttachment>> GetAttachments(int cmsValueId)
        {
            return DTO.CmsValueAttachment(await MyCode.Utils.V("SELECT * FROM tbCmsValueAttachment WHERE CmsValueFK = @CmsValueFK",
                new SqlParameter("@CmsValueFK", cmsValueId)));
        }
    }

    // BusinessLogic.Customer.cs: the bank account of a customer's account, checked with the customer
    public partial class CustomerBankAccount
    {
        private BankAccount _BankAccount_BankAccountFK;

        public int? BankAccountFK { get; set; }

        /// <summary>The BankAccount row of BankAccountFK; none without one.</summary>
        public virtual BankAccount BankAccountBankAccountFK
        {
            get
            {
                if (BankAccountFK == null || BankAccountFK < 1) return null;
                if (_BankAccount_BankAccountFK == null)
                {
                    using (var con = MyCode.Utils.NewConnection())
                    using (var cmd = new SqlCommand("SELECT * FROM tbBankAccount WHERE EntryID = @EntryID", con))
                    {
                        cmd.Parameters.Add(new SqlParameter("@EntryID", BankAccountFK.Value));
                        con.Open();
                        _BankAccount_BankAccountFK = DTO.BankAccount(cmd.ExecuteReader()).FirstOrDefault();
                    }
                }
                return _BankAccount_BankAccountFK;
            }
        }
    }
}

namespace ErpWeb.Services.Models
{
    // CRUD.LegalProceeding.cs: a page of the search with a condition on its rows
    public partial class LegalProceeding
    {
        /// <summary>ALL(search, pageNo, pageSize), its rows kept to condition when withCondition is set.</summary>
        public static string ALL(string search, int pageNo, int pageSize, bool withCondition, string condition)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(condition)) throw new Exception("Invalid filter");
            return ALL(search, pageNo, pageSize) + (withCondition ? " WHERE " + condition : "");
        }
    }
}

namespace ErpWeb.Services.Models
{
    // CRUD.BillPayment.cs: the columns its conditions name, and the payments of one bill tracker
    public partial class BillPayment
    {
        public const string f_BillTrackerFK = "BillTrackerFK";
        public const string f_IsDeleted = "IsDeleted";
        public const string f_IntField1 = "IntField1";

        /// <summary>ALL(search, pageNo, pageSize) kept to the payments of this bill tracker.</summary>
        public static string ALL(string search, int billTrackerFK, int pageNo, int pageSize)
        {
            string fk = billTrackerFK.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return ALL(search, pageNo, pageSize) + " ,@pBillTrackerFK_1=" + fk + " ,@pBillTrackerFK_2=" + fk;
        }
    }
}
