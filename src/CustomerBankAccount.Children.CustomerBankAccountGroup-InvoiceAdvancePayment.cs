using ErpWeb.Services.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CustomerBankAccount
    {
        #if REPEAT // built in CustomerBankAccount.Children.BankAccountCharges-CustomerBankAccountBalance.cs
        [JsonIgnore]
        public async Task<ICollection<CustomerBankAccountBalance>> CustomerBankAccountBalance(string selection = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(selection)) throw new Exception("Invalid filter");
            var whereClause = selection;
            if ((selection.Trim() != "" && !selection.Trim().ToLower().StartsWith("where")))
            {
                 whereClause = "WHERE " + selection;
            }
            return await DTO.CustomerBankAccountBalance("EXEC usp_Form_Customer_Bank_Account_Select " + EntryID.ToString() + " " + whereClause + "");
        }
        #endif
        public async Task<ICollection<CustomerBankAccountGroup>> CustomerBankAccountGroup(string selection = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(selection)) throw new Exception("Invalid filter");
            var whereClause = selection;
            if ((selection.Trim() != "" && !selection.Trim().ToLower().StartsWith("where")))
            {
                 whereClause = "WHERE " + selection;
            }
            return await DTO.CustomerBankAccountGroup("EXEC usp_Form_System_Fast_Select '4024', " + EntryID.ToString() + " " + whereClause + "");
        }
        public async Task<ICollection<CustomerBankTsa>> CustomerBankTsa(string selection = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(selection)) throw new Exception("Invalid filter");
            var whereClause = selection;
            if ((selection.Trim() != "" && !selection.Trim().ToLower().StartsWith("where")))
            {
                 whereClause = "WHERE " + selection;
            }
            return await DTO.CustomerBankTsa("EXEC usp_Form_Customer_Bank_Tsa_Select " + EntryID.ToString() + " " + whereClause + "");
        }
        public async Task<ICollection<CustomerMandate>> CustomerMandate(string selection = "") { return await DTO.CustomerMandate("EXEC usp_Form_Customer_Mandate_Select " + EntryID.ToString() + ", " + EntryID.ToString() + @"
"); }
        public async Task<ICollection<EmployeeNetpay>> EmployeeNetpay(string selection = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(selection)) throw new Exception("Invalid filter");
            var whereClause = selection;
            if ((selection.Trim() != "" && !selection.Trim().ToLower().StartsWith("where")))
            {
                 whereClause = "WHERE " + selection;
            }
            return await DTO.EmployeeNetpay("EXEC usp_Form_EmployeeNetpay_Select " + EntryID.ToString() + " " + whereClause + "");
        }
        public async Task<ICollection<ExpectedDeposit>> ExpectedDeposit(string selection = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(selection)) throw new Exception("Invalid filter");
            var whereClause = selection;
            if ((selection.Trim() != "" && !selection.Trim().ToLower().StartsWith("where")))
            {
                 whereClause = "WHERE " + selection;
            }
            return await DTO.ExpectedDeposit("EXEC usp_Form_InsightManager_ExpectedDeposit_Select " + EntryID.ToString() + " " + whereClause + "");
        }
        public async Task<ICollection<ExpectedFunding>> ExpectedFunding(string selection = "") { return await DTO.ExpectedFunding("EXEC usp_Form_Customer_Bank_Account_ExpectedFunding_Select " + EntryID.ToString() + @"
"); }
        public async Task<ICollection<Formq>> Formq(string selection = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(selection)) throw new Exception("Invalid filter");
            var whereClause = selection;
            if ((selection.Trim() != "" && !selection.Trim().ToLower().StartsWith("where")))
            {
                 whereClause = "WHERE " + selection;
            }
            return await DTO.Formq("EXEC [usp_Form_Formq_Select] @parentEntryID = " + EntryID.ToString() + ", @securityUserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " " + whereClause + "");
        }
        public async Task<ICollection<Formq>> Formq2(string selection = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(selection)) throw new Exception("Invalid filter");
            var whereClause = selection;
            if ((selection.Trim() != "" && !selection.Trim().ToLower().StartsWith("where")))
            {
                 whereClause = "WHERE " + selection;
            }
            return await DTO.Formq("EXEC [usp_Form_Formq2_Select] @parentEntryID = " + EntryID.ToString() + ", @securityUserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " " + whereClause + "");
        }
        public async Task<ICollection<FormqDutyPayment>> FormqDutyPayment(string selection = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(selection)) throw new Exception("Invalid filter");
            var whereClause = selection;
            if ((selection.Trim() != "" && !selection.Trim().ToLower().StartsWith("where")))
            {
                 whereClause = "WHERE " + selection;
            }
            return await DTO.FormqDutyPayment("EXEC usp_Form_Formq2_DutyPayment_Select " + EntryID.ToString() + ", 3 " + whereClause + "");
        }
        public async Task<ICollection<FormqDutyPayment>> FormqDutyPayment2(string selection = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(selection)) throw new Exception("Invalid filter");
            var whereClause = selection;
            if ((selection.Trim() != "" && !selection.Trim().ToLower().StartsWith("where")))
            {
                 whereClause = "WHERE " + selection;
            }
            return await DTO.FormqDutyPayment("EXEC usp_Form_Formq_DutyPayment_Select " + EntryID.ToString() + ", 3 " + whereClause + "");
        }
        public async Task<ICollection<IceCheck>> IceCheck(string selection = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(selection)) throw new Exception("Invalid filter");
            var whereClause = selection;
            if ((selection.Trim() != "" && !selection.Trim().ToLower().StartsWith("where")))
            {
                 whereClause = "WHERE " + selection;
            }
            return await DTO.IceCheck("EXEC usp_Form_InsightManager_IceCheck_Select " + EntryID.ToString() + " " + whereClause + "");
        }
        public async Task<ICollection<IceCheck>> IceCheck2(string selection = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(selection)) throw new Exception("Invalid filter");
            var whereClause = selection;
            if ((selection.Trim() != "" && !selection.Trim().ToLower().StartsWith("where")))
            {
                 whereClause = "WHERE " + selection;
            }
            return await DTO.IceCheck("EXEC usp_Form_Customer_Bank_Account_IceCheck_Select " + EntryID.ToString() + " " + whereClause + "");
        }
        public async Task<ICollection<IcePayment>> IcePayment(string selection = "") { return await DTO.IcePayment("EXEC usp_Form_Customer_Bank_Account_IcePayment_Select " + EntryID.ToString() + @"
"); }
        public async Task<ICollection<Investment>> Investment(string selection = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(selection)) throw new Exception("Invalid filter");
            var whereClause = selection;
            if ((selection.Trim() != "" && !selection.Trim().ToLower().StartsWith("where")))
            {
                 whereClause = "WHERE " + selection;
            }
            return await DTO.Investment("EXEC usp_Form_Account_Investments_Select " + EntryID.ToString() + " " + whereClause + "");
        }
        public async Task<ICollection<Investment>> Investment2(string selection = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(selection)) throw new Exception("Invalid filter");
            var whereClause = selection;
            if ((selection.Trim() != "" && !selection.Trim().ToLower().StartsWith("where")))
            {
                 whereClause = "WHERE " + selection;
            }
            return await DTO.Investment("EXEC usp_Form_Account_Investments2_Select " + EntryID.ToString() + " " + whereClause + "");
        }
        public async Task<ICollection<Invoice>> Invoice(string selection = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(selection)) throw new Exception("Invalid filter");
            var whereClause = selection;
            if ((selection.Trim() != "" && !selection.Trim().ToLower().StartsWith("where")))
            {
                 whereClause = "WHERE " + selection;
            }
            return await DTO.Invoice("EXEC usp_Form_Invoice_Select @parentEntryid = " + EntryID.ToString() + ", @securityUserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " " + whereClause + "");
        }
        public async Task<ICollection<InvoiceAdvancePayment>> InvoiceAdvancePayment(string selection = "") { return await DTO.InvoiceAdvancePayment("EXEC [usp_Form_Customer_BankAccount_InvoiceAdvancePayment_Select] @parentEntryID = " + EntryID.ToString() + ""); }
    }
}
