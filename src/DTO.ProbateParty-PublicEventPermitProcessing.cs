using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Each method in this file follows the same pattern: await Utils.V with the connection
        /// string, then pass the result to the same-named overload that builds the list. All
        /// conversion work runs after the await completes.
        /// </summary>
        #if REPEAT // built in DTO.PlotOwnerShipChangeAttachment-PublicEventPermit.cs
        public static async Task<List<ProbateParty>> ProbateParty(string   connectionString)
        {
            // There is no ConfigureAwait(false), so the rest of the method resumes on the captured
            // ASP.NET request context. Callers should await these methods, because blocking on the
            // task from a request thread can stall that continuation.
            var x = await Utils.V(connectionString);
            // The compiler picks the overload from the static type of x. That type must stay
            // something other than string, or this line would call this method again and recurse
            // forever.
            return ProbateParty(x);
        }
        #endif
        public static async Task<List<PlotEncumberanceDetails>> PlotEncumberanceDetails(string   connectionString)
        {
            var x = await Utils.V(connectionString);
            return PlotEncumberanceDetails(x);
        }
        /// <summary>
        /// Every method here makes its own Utils.V call, so fetching related lists such as From and
        /// To means separate calls whose results are not shared.
        /// </summary>
        public static async Task<List<PlotOwnershipChange>> PlotOwnershipChange(string   connectionString)
        {
            var x = await Utils.V(connectionString);
            return PlotOwnershipChange(x);
        }
        #if REPEAT // built in DTO.PlotOwnerShipChangeAttachment-PublicEventPermit.cs
        public static async Task<List<PlotOwnershipChangeFrom>> PlotOwnershipChangeFrom(string   connectionString)
        {
            var x = await Utils.V(connectionString);
            return PlotOwnershipChangeFrom(x);
        }
        public static async Task<List<PlotOwnershipChangeTo>> PlotOwnershipChangeTo(string   connectionString)
        {
            var x = await Utils.V(connectionString);
            return PlotOwnershipChangeTo(x);
        }
        #endif
        public static async Task<List<PlotOwnerShipChangeAttachment>> PlotOwnerShipChangeAttachment(string   connectionString)
        {
            var x = await Utils.V(connectionString);
            return PlotOwnerShipChangeAttachment(x);
        }
        #if REPEAT // built in DTO.PlotOwnerShipChangeAttachment-PublicEventPermit.cs
        public static async Task<List<PlotOwnerShipChangeAttachmentType>> PlotOwnerShipChangeAttachmentType(string   connectionString)
        {
            var x = await Utils.V(connectionString);
            return PlotOwnerShipChangeAttachmentType(x);
        }
        public static async Task<List<PlotOwnerShipChangeProcessing>> PlotOwnerShipChangeProcessing(string   connectionString)
        {
            var x = await Utils.V(connectionString);
            return PlotOwnerShipChangeProcessing(x);
        }
        public static async Task<List<PlotOwnerShipChangeProcessingAction>> PlotOwnerShipChangeProcessingAction(string   connectionString)
        {
            var x = await Utils.V(connectionString);
            return PlotOwnerShipChangeProcessingAction(x);
        }
        public static async Task<List<PlotOwnerShipChangeProcessingException>> PlotOwnerShipChangeProcessingException(string   connectionString)
        {
            var x = await Utils.V(connectionString);
            return PlotOwnerShipChangeProcessingException(x);
        }
        public static async Task<List<PropertyOwnershipChangeFrom>> PropertyOwnershipChangeFrom(string   connectionString)
        {
            var x = await Utils.V(connectionString);
            return PropertyOwnershipChangeFrom(x);
        }
        public static async Task<List<PropertyOwnershipChangeTo>> PropertyOwnershipChangeTo(string   connectionString)
        {
            var x = await Utils.V(connectionString);
            return PropertyOwnershipChangeTo(x);
        }
        public static async Task<List<PublicEventPermit>> PublicEventPermit(string   connectionString)
        {
            var x = await Utils.V(connectionString);
            return PublicEventPermit(x);
        }
        #endif
        public static async Task<List<PublicEventPermitAttachment>> PublicEventPermitAttachment(string   connectionString)
        {
            var x = await Utils.V(connectionString);
            return PublicEventPermitAttachment(x);
        }
        public static async Task<List<PublicEventPermitAttachmentType>> PublicEventPermitAttachmentType(string   connectionString)
        {
            var x = await Utils.V(connectionString);
            return PublicEventPermitAttachmentType(x);
        }
        public static async Task<List<PublicEventPermitProcessing>> PublicEventPermitProcessing(string   connectionString)
        {
            var x = await Utils.V(connectionString);
            return PublicEventPermitProcessing(x);
        }
    }
}
