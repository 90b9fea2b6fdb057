/*
 * Builds text forms of a WsStanbicAccountBalanceDetail row and exposes its parent balance row.
 * ToStringUrlParameters is the base; ToString, ToStringJson and ToStringUrl only rewrite its
 * separators and quotes. The parent property caches its lookup in a private field, so the query
 * runs at most once per instance unless the result was null.
 */
using System.Linq;
using System;
using System.Data.Common;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// This file shows different patterns of how the main model can be represented plus
    /// different visualisation or transformation formats.
    /// </summary>
    public partial class WsStanbicAccountBalanceDetail
    {
        /// <summary>
        /// Gets an encoded string representing this object by joining all it's
        /// properties values together.
        /// </summary>
        public override string ToString()
        {
            // The replacements run over the whole string, values included. For example,
            // "&EntryID=5&IsDeleted=False&SysRowVersion=0&" becomes
            // ",EntryID:5,IsDeleted:False,SysRowVersion:0,".
            return ToStringUrlParameters(false).Replace("=", ":").Replace("&", ",").Replace("'", "");
        }
        
        /// <summary>
        /// Gets an encoded string representing this object in JSON format
        /// by joining all it's properties values together.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Parents are included by default, so the nested parent braces from
            // ToStringUrlParameters end up as square brackets. Single quotes are kept, and "+" is
            // escaped as "%2B".
            return ToStringUrlParameters(withParents).Replace("=", ":").Replace("&", ",").Replace("+", "%2B").Replace("{", "[").Replace("}", "]");
        }

        /// <summary>
        /// Gets an encoded string representing this object in URL format
        /// by joining all it's properties values together.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // A field is skipped when its ID is below 1, when it is null, or when the string is
            // empty. IsDeleted and SysRowVersion are always written, and text and date values are
            // wrapped in single quotes. With withParents and a key of at least 1, the parent's own
            // parameter string is nested in braces. Reading the parent property here may trigger
            // its database lookup.
            return "&" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                     + (WsStanbicAccountBalanceFK < 1 ? "" : (withParents 
                      ? "WsStanbicAccountBalanceWsStanbicAccountBalanceFK={" + WsStanbicAccountBalanceWsStanbicAccountBalanceFK.ToStringUrlParameters(withParents) + "}&"
                      : "WsStanbicAccountBalanceFK=" + WsStanbicAccountBalanceFK.ToString() + "&"))
                     + (String.IsNullOrEmpty(BalanceType) ? "" :      "BalanceType='" + BalanceType + "'&")
                     + (CreatedBy == null ? "" :      "CreatedBy='" + CreatedBy.ToString() + "'&")
                     + (CreatedOn == null ? "" :      "CreatedOn='" + CreatedOn.ToString() + "'&")
                     + (UpdatedBy == null ? "" :      "UpdatedBy='" + UpdatedBy.ToString() + "'&")
                     + (UpdatedOn == null ? "" :      "UpdatedOn='" + UpdatedOn.ToString() + "'&")
                     + "IsDeleted=" + IsDeleted.ToString() + "&"
                     + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                     + (String.IsNullOrEmpty(SysRef) ? "" :      "SysRef='" + SysRef + "'&")
                     + (DrBalanceAmountValue == null ? "" : "DrBalanceAmountValue=" + DrBalanceAmountValue.ToString() + "&")
                     + (CrBalanceAmountValue == null ? "" : "CrBalanceAmountValue=" + CrBalanceAmountValue.ToString() + "&")
                     + "";
        }

        /// <summary>
        /// Gets an encoded string representing this object in URL format
        /// by joining all it's properties values together.
        /// Note that this format can not easily be decoded.
        /// </summary>
        public string ToStringUrl()
        {
            // Stripping "&" runs the pairs together, for example "EntryID=5IsDeleted=False".
            return ToStringUrlParameters(false).Replace("&", "").Replace("'", "");
        }

        /// <summary>
        /// The parent WsStanbicAccountBalance row.
        /// </summary>
        [ForeignKey("WsStanbicAccountBalanceFK")]
        [InverseProperty("WsStanbicAccountBalanceDetailWsStanbicAccountBalanceFKs")]
        public virtual WsStanbicAccountBalance WsStanbicAccountBalanceWsStanbicAccountBalanceFK { get { return WsStanbicAccountBalanceFK < 1 ? null : WsStanbicAccountBalanceFK_WsStanbicAccountBalance ?? (WsStanbicAccountBalanceFK_WsStanbicAccountBalance = DTO.WsStanbicAccountBalance_X("SELECT * FROM tbWsStanbicAccountBalance WHERE EntryID = " + WsStanbicAccountBalanceFK.ToString()).FirstOrDefault()); } }
    }
}
