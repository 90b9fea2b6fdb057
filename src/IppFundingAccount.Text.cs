/*
 * Turns an IppFundingAccount into a key/value string and derives display, JSON-escaped and URL
 * forms from it. ToStringUrlParameters builds the base text, with *|* between each key and value
 * and &quot; after most values. The other methods only post-process that text with ordered Replace
 * calls. With parents enabled, linked records are loaded through their lazy getters, which can
 * query the database.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class IppFundingAccount
    {
        public string _ModelName { get { return @"IppFundingAccount"; } }

        public string _TableName { get { return @"tbIppFundingAccount"; } }

        public string _SelectSQL { get { return @"SELECT * FROM [tbIppFundingAccount]"; } }


        /// <summary>
        /// Example: EntryID 5 and CustomerFK 3, with nothing else set, give
        /// &amp;EntryID=5&amp;amp;Customer_params=where%20EntryID%3D3&amp;IsDeleted=False&amp;SysRowVersion=0&amp;.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters()
                .Replace(@"|*|", @"&")
                .Replace(@"*|*", @"=")
                .Replace(@"&quot;", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Backslashes are doubled before &quot; becomes \", so the escape this inserts is not
            // doubled again.
            return ToStringUrlParameters(withParents)
                .Replace(@"|*|", @"&")
                .Replace(@"*|*", @"=")
                .Replace(@"\", @"\\")
                .Replace(@"&quot;", @"\""")
                .Replace(@"&#39;", @"'");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // The EntryID key is always written, but its value appears only when it is 1 or more.
            string txt = ""+ @"&"+ @"EntryID"+ @"*|*" + (this.EntryID >= 1 ? this.EntryID.ToString() + @"&quot;" : "") ;
            // Without parents, a key becomes an encoded filter, e.g. where%20EntryID%3D3; with
            // parents, the loaded record's own string is nested.
            if (this.CustomerFK >= 1) 
                txt += @"&amp;Customer_params*|*" + (withParents? this.CustomerCustomerFK.ToStringUrlParameters(withParents) + @"&quot;" :
                @"where%20EntryID%3D" + this.CustomerFK.ToString() + @"&quot;");
            if (this.BankFK >= 1) 
                txt += @"&amp;Bank_params*|*" + (withParents? this.BankBankFK.ToStringUrlParameters(withParents) + @"&quot;" :
                @"where%20EntryID%3D" + this.BankFK.ToString() + @"&quot;");
            if (this.CustomerBankAccountFK >= 1) 
                txt += @"&amp;CustomerBankAccount_params*|*" + (withParents? this.CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + @"&quot;" :
                @"where%20EntryID%3D" + this.CustomerBankAccountFK.ToString() + @"&quot;");
            // IsDeleted and SysRowVersion are always written; unset audit fields and an empty
            // SysRef or Notes are dropped.
            txt +=
                (!this.CreatedBy.HasValue ? "" : @"&amp;crtdBy*|*" + this.CreatedBy.ToString() + @"&quot;") +
                (!this.CreatedOn.HasValue ? "" : @"&amp;crtdOn*|*" + this.CreatedOn.ToString() + @"&quot;") +
                (!this.UpdatedBy.HasValue ? "" : @"&amp;updBy*|*" + this.UpdatedBy.ToString() + @"&quot;") +
                (!this.UpdatedOn.HasValue ? "" : @"&amp;updOn*|*" + this.UpdatedOn.ToString() + @"&quot;") +
                @"&IsDeleted*|*" + this.IsDeleted.ToString() +
                @"&SysRowVersion*|*" + this.SysRowVersion.ToString() + @"&quot;" +
                (string.IsNullOrEmpty(this.SysRef) ? "" : @"&amp;SysRef*|*" + this.SysRef + @"&quot;") +
                (string.IsNullOrEmpty(this.Notes) ? "" : @"&Notes*|*" + this.Notes + @"&quot;") +
                @"&";

            return txt;
        }
        /// <summary>
        /// Takes the text without parents and deletes every ampersand.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace(@"&", "")
                .Replace(@"&", "")
                .Replace(@"&quot;", "");
        }

    }
}
