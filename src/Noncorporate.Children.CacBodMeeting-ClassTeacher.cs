/*
 * Gives a Noncorporate entity async methods that fetch its related records of many kinds, each
 * through the matching DTO method. Every method follows the same path. It normalises an optional
 * caller filter, then builds one string from an OTWB leading fragment, this entity's EntryID, the
 * filter and an OTWB trailing fragment. It awaits the DTO call and returns the collection
 * unchanged. No state is shared between calls beyond EntryID, and the methods can be called in any
 * order.
 */
using System.Threading.Tasks;
using System.Web;
using System.Collections.Generic;
using A;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class Noncorporate
    {
        #region Other Navigation : CacBodMeeting...
        /// <summary>
        /// Returns whatever DTO.CacBodMeeting yields for the assembled string; no caching, so each
        /// call awaits a fresh DTO lookup.
        /// </summary>
        public async Task<ICollection<CacBodMeeting>> CacBodMeeting(string filters = null)
        {
            // A filter that is null, empty or whitespace-only skips this step. Any other filter is
            // trimmed and lowercased only for the check, so "AND x" and "  and x" pass through
            // unchanged while "x = 1" gets the OTWB.B(1479106) fragment in front. The test looks
            // only at the first three letters, so a filter beginning with a word such as "Andes"
            // is also left unprefixed.
            if (filters != null && filters.Trim() != "" && !filters.Trim().ToLower().StartsWith("and") ) filters = OTWB.B(1479106) + filters;
            // Concatenation order is fixed: leading fragment, EntryID text, filter, trailing
            // fragment. A null filter concatenates as an empty string, so the no-filter call
            // yields just the three other pieces joined. A whitespace-only filter is appended
            // as-is.
            var data = await DTO.CacBodMeeting(OTWB.B(4090264) + this.EntryID.ToString() + filters+ OTWB.B(1490921));
            return data; 
        }
        #endregion
        #region Other Navigation : CacCapitalAllotment...
        public async Task<ICollection<CacCapitalAllotment>> CacCapitalAllotment(string filters = null)
        {
            // Uses the same filter rule as above. Only the leading fragment passed to DTO differs
            // between these methods.
            if (filters != null && filters.Trim() != "" && !filters.Trim().ToLower().StartsWith("and") ) filters = OTWB.B(1479106) + filters;
            var data = await DTO.CacCapitalAllotment(OTWB.B(4090402) + this.EntryID.ToString() + filters+ OTWB.B(1490921));
            return data; 
        }
        #endregion
        #region Other Navigation : CacCapitalChange...
        public async Task<ICollection<CacCapitalChange>> CacCapitalChange(string filters = null)
        {
            // Takes its prefix from the OTWB.N member instead of OTWB.B(1479106).
            if (filters != null && filters.Trim() != "" && !filters.Trim().ToLower().StartsWith("and") ) filters = OTWB.N + filters;
            // OTWB.N supplies both the filter prefix and the trailing fragment here, and OTWB.F
            // supplies the leading one.
            var data = await DTO.CacCapitalChange(OTWB.F + this.EntryID.ToString() + filters+ OTWB.N);
            return data; 
        }
        #endregion
        #region Other Navigation : CacCompanyLien...
        public async Task<ICollection<CacCompanyLien>> CacCompanyLien(string filters = null)
        {
            if (filters != null && filters.Trim() != "" && !filters.Trim().ToLower().StartsWith("and") ) filters = OTWB.B(1479106) + filters;
            var data = await DTO.CacCompanyLien(OTWB.B(4090696) + this.EntryID.ToString() + filters+ OTWB.B(1490921));
            return data; 
        }
        #endregion
        #region Other Navigation : CacCompanyLienHolders...
        public async Task<ICollection<CacCompanyLienHolders>> CacCompanyLienHolders(string filters = null)
        {
            if (filters != null && filters.Trim() != "" && !filters.Trim().ToLower().StartsWith("and") ) filters = OTWB.B(1479106) + filters;
            var data = await DTO.CacCompanyLienHolders(OTWB.B(4090836) + this.EntryID.ToString() + filters+ OTWB.B(1490921));
            return data; 
        }
        #endregion
        #region Other Navigation : CacReturns...
        public async Task<ICollection<CacReturns>> CacReturns(string filters = null)
        {
            if (filters != null && filters.Trim() != "" && !filters.Trim().ToLower().StartsWith("and") ) filters = OTWB.B(1479106) + filters;
            var data = await DTO.CacReturns(OTWB.B(4090990) + this.EntryID.ToString() + filters+ OTWB.B(1490921));
            return data; 
        }
        #endregion
        #region Other Navigation : CacShareholder...
        public async Task<ICollection<CacShareholder>> CacShareholder(string filters = null)
        {
            if (filters != null && filters.Trim() != "" && !filters.Trim().ToLower().StartsWith("and") ) filters = OTWB.B(1479106) + filters;
            var data = await DTO.CacShareholder(OTWB.B(4091122) + this.EntryID.ToString() + filters+ OTWB.B(1490921));
            return data; 
        }
        #endregion
        #region Other Navigation : CacShareholdersMeeting...
        public async Task<ICollection<CacShareholdersMeeting>> CacShareholdersMeeting(string filters = null)
        {
            if (filters != null && filters.Trim() != "" && !filters.Trim().ToLower().StartsWith("and") ) filters = OTWB.B(1479106) + filters;
            var data = await DTO.CacShareholdersMeeting(OTWB.B(4091262) + this.EntryID.ToString() + filters+ OTWB.B(1490921));
            return data; 
        }
        #endregion
        #region Other Navigation : CacSharesTransfer...
        public async Task<ICollection<CacSharesTransfer>> CacSharesTransfer(string filters = null)
        {
            if (filters != null && filters.Trim() != "" && !filters.Trim().ToLower().StartsWith("and") ) filters = OTWB.B(1479106) + filters;
            var data = await DTO.CacSharesTransfer(OTWB.B(4091418) + this.EntryID.ToString() + filters+ OTWB.B(1490921));
            return data; 
        }
        #endregion
        #region Other Navigation : CaseHearingAppearance...
        public async Task<ICollection<CaseHearingAppearance>> CaseHearingAppearance(string filters = null)
        {
            if (filters != null && filters.Trim() != "" && !filters.Trim().ToLower().StartsWith("and") ) filters = OTWB.B(1479106) + filters;
            var data = await DTO.CaseHearingAppearance(OTWB.B(4091564) + this.EntryID.ToString() + filters+ OTWB.B(1490921));
            return data; 
        }
        #endregion
        #region Other Navigation : CaseSuspect...
        public async Task<ICollection<CaseSuspect>> CaseSuspect(string filters = null)
        {
            if (filters != null && filters.Trim() != "" && !filters.Trim().ToLower().StartsWith("and") ) filters = OTWB.B(1479106) + filters;
            var data = await DTO.CaseSuspect(OTWB.B(4091694) + this.EntryID.ToString() + filters+ OTWB.B(1490921));
            return data; 
        }
        #endregion
        #region Other Navigation : CaseWitness...
        public async Task<ICollection<CaseWitness>> CaseWitness(string filters = null)
        {
            // Uses the same prefixing rule, with OTWB.N as the prefix.
            if (filters != null && filters.Trim() != "" && !filters.Trim().ToLower().StartsWith("and") ) filters = OTWB.N + filters;
            // OTWB.O leads the string passed to DTO.CaseWitness.
            var data = await DTO.CaseWitness(OTWB.O + this.EntryID.ToString() + filters+ OTWB.N);
            return data; 
        }
        #endregion
        #region Other Navigation : Chat...
        public async Task<ICollection<Chat>> Chat(string filters = null)
        {
            if (filters != null && filters.Trim() != "" && !filters.Trim().ToLower().StartsWith("and") ) filters = OTWB.N + filters;
            // Chat and Chat1 both call DTO.Chat and return the same record type. This one leads
            // with OTWB.P.
            var data = await DTO.Chat(OTWB.P + this.EntryID.ToString() + filters+ OTWB.N);
            return data; 
        }
        #endregion
        #region Other Navigation : Chat...
        /// <summary>
        /// Second accessor for Chat records under a different method name, since Chat is already
        /// taken.
        /// </summary>
        public async Task<ICollection<Chat>> Chat1(string filters = null)
        {
            if (filters != null && filters.Trim() != "" && !filters.Trim().ToLower().StartsWith("and") ) filters = OTWB.N + filters;
            // Leads with OTWB.Q instead of OTWB.P, so the two methods hand DTO.Chat different
            // strings for the same EntryID and filter.
            var data = await DTO.Chat(OTWB.Q + this.EntryID.ToString() + filters+ OTWB.N);
            return data; 
        }
        #endregion
        #region Other Navigation : ChatNotes...
        public async Task<ICollection<ChatNotes>> ChatNotes(string filters = null)
        {
            // Uses the OTWB.B(1479106) prefix like the other B-based methods.
            if (filters != null && filters.Trim() != "" && !filters.Trim().ToLower().StartsWith("and") ) filters = OTWB.B(1479106) + filters;
            var data = await DTO.ChatNotes(OTWB.B(4092265) + this.EntryID.ToString() + filters+ OTWB.B(1490921));
            return data; 
        }
        #endregion
        #region Other Navigation : ChatParticipant...
        public async Task<ICollection<ChatParticipant>> ChatParticipant(string filters = null)
        {
            if (filters != null && filters.Trim() != "" && !filters.Trim().ToLower().StartsWith("and") ) filters = OTWB.N + filters;
            // OTWB.S leads the string for DTO.ChatParticipant. The filter and trailing fragment
            // follow the same order as in the other methods.
            var data = await DTO.ChatParticipant(OTWB.S + this.EntryID.ToString() + filters+ OTWB.N);
            return data; 
        }
        #endregion
        #region Other Navigation : ClassTeacher...
        public async Task<ICollection<ClassTeacher>> ClassTeacher(string filters = null)
        {
            if (filters != null && filters.Trim() != "" && !filters.Trim().ToLower().StartsWith("and") ) filters = OTWB.N + filters;
            // OTWB.I leads the string, with OTWB.N again closing it. The resulting collection is
            // returned exactly as DTO.ClassTeacher produced it.
            var data = await DTO.ClassTeacher(OTWB.I + this.EntryID.ToString() + filters+ OTWB.N);
            return data; 
        }
        #endregion
    }
}
