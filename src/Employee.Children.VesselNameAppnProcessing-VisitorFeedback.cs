/*
 * Three async queries fetch records linked to this employee by building a query string from
 * EntryID and an optional filter, then awaiting the matching DTO call. All three normalize the
 * filter the same way before placing it between fixed leading and trailing strings.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class Employee
    {
        /// <summary>
        /// The filter must not be null, because Trim is called on it.
        /// </summary>
        public async Task<ICollection<VesselNameAppnProcessing>> GetVesselNameAppnProcessingsAsync(string filter)
        {
            // The prefix test uses trimmed, lower-cased text, so it ignores case and leading
            // spaces. A blank or whitespace-only filter skips this step and is appended unchanged.
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
            {
                // The prefix is added to the untrimmed filter, so any surrounding spaces stay.
                filter = global::A.OTWB.B(1479106) + filter;
            }

            var result = await DTO.VesselNameAppnProcessing(global::A.OTWB.B(4030380) + EntryID.ToString() + filter + global::A.OTWB.B(1490921));
            return result;
        }

        public async Task<ICollection<VesselOwnershipAppnProcessing>> GetVesselOwnershipAppnProcessingsAsync(string filter)
        {
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
            {
                filter = global::A.OTWB.B(1479106) + filter;
            }
            // This follows the same pattern, with its own leading string and the shared trailing
            // one.
            var result = await DTO.VesselOwnershipAppnProcessing(global::A.OTWB.B(4030512) + EntryID.ToString() + filter + global::A.OTWB.B(1490921));
            return result;
        }

        public async Task<ICollection<VisitorFeedback>> GetVisitorFeedbacksAsync(string filter)
        {
            if (filter.Trim() != "" && !filter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
            {
                filter = global::A.OTWB.B(1479106) + filter;
            }
            // This also reuses the shared trailing string, so only the leading string differs
            // between the three queries.
            var result = await DTO.VisitorFeedback(global::A.OTWB.B(4030794) + EntryID.ToString() + filter + global::A.OTWB.B(1490921));
            return result;
        }
    }
}
