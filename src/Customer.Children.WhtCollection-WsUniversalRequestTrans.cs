/*
 * Adds a third group of per-customer lookups that build every query from text fetched with
 * Strings.Get instead of literals in the code. Each method normalises an optional extra condition.
 * It then joins a leading fragment specific to the method, this customer's EntryID, the condition
 * and a shared closing fragment, and returns what the DTO method for that record type yields. The
 * three WsTsaRcNotifications methods differ only in their leading fragment, and all of them read
 * through DTO.WsTsaRcNotifications.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class Customer  
    {
        /// <summary>
        /// whereClause defaults to empty; a null argument throws NullReferenceException at the
        /// first Trim, before any text is fetched.
        /// </summary>
        public async Task<ICollection<WhtCollection>> Get_WithholdTax_Collection(string whereClause = "")
        {
            // Blank or whitespace-only text skips normalisation and is appended unchanged.
            if (!(whereClause.Trim() == ""))
            {
                // The clause is trimmed, lower-cased and compared with the fragment from key
                // 1490789. When it does not start with that text, the fragment from key 1479106 is
                // put in front. Every method here uses these same two keys, so changing either one
                // changes all of them.
                if (!whereClause.Trim().ToLower().StartsWith(Strings.Get(1490789)))
                {
                    whereClause = Strings.Get(1479106) + whereClause;
                }
            }
            // The query is built as the leading fragment (key 3965110, used only by this method) +
            // EntryID + whereClause + the closing fragment (key 1490921, shared by every method in
            // this group). The extra condition therefore always sits between the id and the
            // closing text.
            return await DTO.WhtCollection(Strings.Get(3965110) + this.EntryID.ToString() + whereClause + Strings.Get(1490921));
        }

        /// <summary>
        /// Takes the same steps, with key 3965252 as the leading fragment and results read through
        /// DTO.WhtOnBankInterest.
        /// </summary>
        public async Task<ICollection<WhtOnBankInterest>> Get_WithholdTax_OnBankInterest(string whereClause = "")
        {
            if (!(whereClause.Trim() == ""))
            {
                if (!whereClause.Trim().ToLower().StartsWith(Strings.Get(1490789)))
                {
                    whereClause = Strings.Get(1479106) + whereClause;
                }
            }
            return await DTO.WhtOnBankInterest(Strings.Get(3965252) + this.EntryID.ToString() + whereClause + Strings.Get(1490921));
        }

        /// <summary>
        /// Uses key 3965363 for the leading fragment and DTO.WhtOnBankInterestRemittance for the
        /// results.
        /// </summary>
        public async Task<ICollection<WhtOnBankInterestRemittance>> Get_WithholdTax_OnBankInterestRemittance(string whereClause = "")
        {
            if (!(whereClause.Trim() == ""))
            {
                if (!whereClause.Trim().ToLower().StartsWith(Strings.Get(1490789)))
                {
                    whereClause = Strings.Get(1479106) + whereClause;
                }
            }
            return await DTO.WhtOnBankInterestRemittance(Strings.Get(3965363) + this.EntryID.ToString() + whereClause + Strings.Get(1490921));
        }

        /// <summary>
        /// Takes its leading fragment from key 3965507; rows come back as WhtOnContract.
        /// </summary>
        public async Task<ICollection<WhtOnContract>> Get_WithholdTax_OnContract(string whereClause = "")
        {
            if (!(whereClause.Trim() == ""))
            {
                if (!whereClause.Trim().ToLower().StartsWith(Strings.Get(1490789)))
                {
                    whereClause = Strings.Get(1479106) + whereClause;
                }
            }
            return await DTO.WhtOnContract(Strings.Get(3965507) + this.EntryID.ToString() + whereClause + Strings.Get(1490921));
        }

        /// <summary>
        /// Takes its leading fragment from key 3965761 and reads through
        /// DTO.WhtOnDividendBeneficiaries.
        /// </summary>
        public async Task<ICollection<WhtOnDividendBeneficiaries>> Get_WithholdTax_OnDividendBeneficiaries(string whereClause = "")
        {
            if (!(whereClause.Trim() == ""))
            {
                if (!whereClause.Trim().ToLower().StartsWith(Strings.Get(1490789)))
                {
                    whereClause = Strings.Get(1479106) + whereClause;
                }
            }
            return await DTO.WhtOnDividendBeneficiaries(Strings.Get(3965761) + this.EntryID.ToString() + whereClause + Strings.Get(1490921));
        }

        /// <summary>
        /// Key 3966004 starts the query; results come from DTO.WhtOnRent.
        /// </summary>
        public async Task<ICollection<WhtOnRent>> Get_WithholdTax_OnRent(string whereClause = "")
        {
            if (!(whereClause.Trim() == ""))
            {
                if (!whereClause.Trim().ToLower().StartsWith(Strings.Get(1490789)))
                {
                    whereClause = Strings.Get(1479106) + whereClause;
                }
            }
            return await DTO.WhtOnRent(Strings.Get(3966004) + this.EntryID.ToString() + whereClause + Strings.Get(1490921));
        }

        /// <summary>
        /// Key 3966113 starts the query for DTO.WhtOnRentRemittance.
        /// </summary>
        public async Task<ICollection<WhtOnRentRemittance>> Get_WithholdTax_OnRentRemittance(string whereClause = "")
        {
            if (!(whereClause.Trim() == ""))
            {
                if (!whereClause.Trim().ToLower().StartsWith(Strings.Get(1490789)))
                {
                    whereClause = Strings.Get(1479106) + whereClause;
                }
            }
            return await DTO.WhtOnRentRemittance(Strings.Get(3966113) + this.EntryID.ToString() + whereClause + Strings.Get(1490921));
        }

        /// <summary>
        /// Key 3966253 supplies the leading fragment; rows come back as WsElvedorAccountBalanceAll.
        /// </summary>
        public async Task<ICollection<WsElvedorAccountBalanceAll>> Get_WsElvedorAccountBalanceAll(string whereClause = "")
        {
            if (!(whereClause.Trim() == ""))
            {
                if (!whereClause.Trim().ToLower().StartsWith(Strings.Get(1490789)))
                {
                    whereClause = Strings.Get(1479106) + whereClause;
                }
            }
            return await DTO.WsElvedorAccountBalanceAll(Strings.Get(3966253) + this.EntryID.ToString() + whereClause + Strings.Get(1490921));
        }

        /// <summary>
        /// Key 3966368 supplies the leading fragment for DTO.WsRechargeTrans.
        /// </summary>
        public async Task<ICollection<WsRechargeTrans>> Get_WsRechargeTrans(string whereClause = "")
        {
            if (!(whereClause.Trim() == ""))
            {
                if (!whereClause.Trim().ToLower().StartsWith(Strings.Get(1490789)))
                {
                    whereClause = Strings.Get(1479106) + whereClause;
                }
            }
            return await DTO.WsRechargeTrans(Strings.Get(3966368) + this.EntryID.ToString() + whereClause + Strings.Get(1490921));
        }

        /// <summary>
        /// The first of three WsTsaRcNotifications lookups, led by key 3966485. The _0, _1 and _2
        /// suffixes only tell apart the leading fragment each method uses.
        /// </summary>
        public async Task<ICollection<WsTsaRcNotifications>> Get_WsTsaRcNotifications_0(string whereClause = "")
        {
            if (!(whereClause.Trim() == ""))
            {
                if (!whereClause.Trim().ToLower().StartsWith(Strings.Get(1490789)))
                {
                    whereClause = Strings.Get(1479106) + whereClause;
                }
            }
            return await DTO.WsTsaRcNotifications(Strings.Get(3966485) + this.EntryID.ToString() + whereClause + Strings.Get(1490921));
        }

        /// <summary>
        /// Led by key 3966606; otherwise the same as Get_WsTsaRcNotifications_0.
        /// </summary>
        public async Task<ICollection<WsTsaRcNotifications>> Get_WsTsaRcNotifications_1(string whereClause = "")
        {
            if (!(whereClause.Trim() == ""))
            {
                if (!whereClause.Trim().ToLower().StartsWith(Strings.Get(1490789)))
                {
                    whereClause = Strings.Get(1479106) + whereClause;
                }
            }
            return await DTO.WsTsaRcNotifications(Strings.Get(3966606) + this.EntryID.ToString() + whereClause + Strings.Get(1490921));
        }

        /// <summary>
        /// Led by key 3966740; otherwise the same as the other two notification lookups.
        /// </summary>
        public async Task<ICollection<WsTsaRcNotifications>> Get_WsTsaRcNotifications_2(string whereClause = "")
        {
            if (!(whereClause.Trim() == ""))
            {
                if (!whereClause.Trim().ToLower().StartsWith(Strings.Get(1490789)))
                {
                    whereClause = Strings.Get(1479106) + whereClause;
                }
            }
            return await DTO.WsTsaRcNotifications(Strings.Get(3966740) + this.EntryID.ToString() + whereClause + Strings.Get(1490921));
        }

        /// <summary>
        /// Key 3966876 leads the query; results come from DTO.WsUniversalRequestTrans.
        /// </summary>
        public async Task<ICollection<WsUniversalRequestTrans>> Get_WsUniversalRequestTrans(string whereClause = "")
        {
            if (!(whereClause.Trim() == ""))
            {
                if (!whereClause.Trim().ToLower().StartsWith(Strings.Get(1490789)))
                {
                    whereClause = Strings.Get(1479106) + whereClause;
                }
            }
            return await DTO.WsUniversalRequestTrans(Strings.Get(3966876) + this.EntryID.ToString() + whereClause + Strings.Get(1490921));
        }
    }
}
