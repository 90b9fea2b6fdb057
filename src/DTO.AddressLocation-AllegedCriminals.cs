using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;

using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {


        /// <summary>
        /// Each method here follows the same pattern: run the named procedure, then map the reader
        /// it returns through the overload of the same name. A failure from either step surfaces as
        /// a faulted Task, because each method is async.
        /// </summary>
        public async static Task<List<AddressLocation>> AddressLocation(string a_CallerProcedure)
        {
            // a_CallerProcedure is passed on unchanged as the procedure to run. Empty or null
            // names get no check in this method.
            var l_Reader = await ErpWeb.Services.MyCode.Utils.V(a_CallerProcedure);
            // This binds to the same-named overload that takes the reader, not back to this
            // method. A self-call would return a Task rather than a List and would not compile
            // here. This method neither closes nor disposes the reader itself.
            return AddressLocation(l_Reader);
        }

        #if REPEAT // built in DTO.AccountName-AddressLocationAttachment.cs
        public async static Task<List<AddressLocationAttachment>> AddressLocationAttachment(string a_CallerProcedure)
        {
            var l_Reader = await ErpWeb.Services.MyCode.Utils.V(a_CallerProcedure);
            return AddressLocationAttachment(l_Reader);
        }
        #endif

        public async static Task<List<AddressLocationAttachmentType>> AddressLocationAttachmentType(string a_CallerProcedure)
        {
            var l_Reader = await ErpWeb.Services.MyCode.Utils.V(a_CallerProcedure);
            return AddressLocationAttachmentType(l_Reader);
        }

        public async static Task<List<AddressLocationOccupant>> AddressLocationOccupant(string a_CallerProcedure)
        {
            var l_Reader = await ErpWeb.Services.MyCode.Utils.V(a_CallerProcedure);
            return AddressLocationOccupant(l_Reader);
        }

        public async static Task<List<AddressLocationOwner>> AddressLocationOwner(string a_CallerProcedure)
        {
            var l_Reader = await ErpWeb.Services.MyCode.Utils.V(a_CallerProcedure);
            return AddressLocationOwner(l_Reader);
        }

        public async static Task<List<AddressLocationValuation>> AddressLocationValuation(string a_CallerProcedure)
        {
            var l_Reader = await ErpWeb.Services.MyCode.Utils.V(a_CallerProcedure);
            return AddressLocationValuation(l_Reader);
        }

        public async static Task<List<AddressState>> AddressState(string a_CallerProcedure)
        {
            var l_Reader = await ErpWeb.Services.MyCode.Utils.V(a_CallerProcedure);
            return AddressState(l_Reader);
        }

        public async static Task<List<AddressStreet>> AddressStreet(string a_CallerProcedure)
        {
            var l_Reader = await ErpWeb.Services.MyCode.Utils.V(a_CallerProcedure);
            return AddressStreet(l_Reader);
        }

        public async static Task<List<AddressStreetValuation>> AddressStreetValuation(string a_CallerProcedure)
        {
            var l_Reader = await ErpWeb.Services.MyCode.Utils.V(a_CallerProcedure);
            return AddressStreetValuation(l_Reader);
        }

        public async static Task<List<AddressTown>> AddressTown(string a_CallerProcedure)
        {
            var l_Reader = await ErpWeb.Services.MyCode.Utils.V(a_CallerProcedure);
            return AddressTown(l_Reader);
        }

        public async static Task<List<AddressTypes>> AddressTypes(string a_CallerProcedure)
        {
            var l_Reader = await ErpWeb.Services.MyCode.Utils.V(a_CallerProcedure);
            return AddressTypes(l_Reader);
        }

        /// <summary>
        /// The affidavit loaders below use the same pattern, so a change to how the reader is
        /// obtained must be made in every method.
        /// </summary>
        public async static Task<List<Affidavit>> Affidavit(string a_CallerProcedure)
        {
            var l_Reader = await ErpWeb.Services.MyCode.Utils.V(a_CallerProcedure);
            return Affidavit(l_Reader);
        }

        public async static Task<List<AffidavitAttachment>> AffidavitAttachment(string a_CallerProcedure)
        {
            var l_Reader = await ErpWeb.Services.MyCode.Utils.V(a_CallerProcedure);
            return AffidavitAttachment(l_Reader);
        }

        public async static Task<List<AffidavitAttachmentType>> AffidavitAttachmentType(string a_CallerProcedure)
        {
            var l_Reader = await ErpWeb.Services.MyCode.Utils.V(a_CallerProcedure);
            return AffidavitAttachmentType(l_Reader);
        }

        public async static Task<List<AffidavitRecipient>> AffidavitRecipient(string a_CallerProcedure)
        {
            var l_Reader = await ErpWeb.Services.MyCode.Utils.V(a_CallerProcedure);
            return AffidavitRecipient(l_Reader);
        }

        public async static Task<List<AllegedCriminals>> AllegedCriminals(string a_CallerProcedure)
        {
            var l_Reader = await ErpWeb.Services.MyCode.Utils.V(a_CallerProcedure);
            return AllegedCriminals(l_Reader);
        }
    }


}
