/*
 * Asynchronous loaders for fourteen record types, all of the same shape: await Utils.V on the
 * caller's string, then pass the awaited value to the DTO member named after the record type and
 * return the list it produces. The methods share no state and none calls another, so they can be
 * called in any order as far as this code goes. x is forwarded unchanged with no null or empty
 * check here, so such input is handled or rejected by whatever Utils.V does with it.
 */
using ErpWeb.Services.MyCode;
using Microsoft.SqlServer.Server;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {




        #region NoncorporateIdentificationAttachmentType

        /// <summary>
        /// Awaiting first matters: the conversion member receives the completed value of Utils.V
        /// rather than a Task, and any exception raised while awaiting surfaces through the Task
        /// this method returns before conversion starts.
        /// </summary>
        public static async Task<List<NoncorporateIdentificationAttachmentType>> NOJB(string x)
        {
            var D = await Utils.V(x);
            return NoncorporateIdentificationAttachmentType(D);

        }

        #endregion NoncorporateIdentificationAttachmentType





            #region NoncorporateLink

            /// <summary>
            /// Same two steps as NOJB; only the list element type and the conversion member differ.
            /// </summary>
            public static async Task<List<NoncorporateLink>> OOJB(string x)
        {
            var D = await Utils.V(x);
            return NoncorporateLink(D);

        }

        #endregion NoncorporateLink


        #region NoncorporateLocation

        public static async Task<List<NoncorporateLocation>> POJB(string x)
        {
            var D = await Utils.V(x);
            return NoncorporateLocation(D);
        }

        #endregion NoncorporateLocation


        #region NoncorporateMaritalProfile

        public static async Task<List<NoncorporateMaritalProfile>> QOJB(string x)
        {
            var D = await Utils.V(x);
            return NoncorporateMaritalProfile(D);

        }

        #endregion NoncorporateMaritalProfile


        #region NoncorporateRelatives

        public static async Task<List<NoncorporateRelatives>> ROJB(string x)
        {
            var D = await Utils.V(x);
            return NoncorporateRelatives(D);

        }

        #endregion NoncorporateRelatives


        #region NoncorporateTag

        public static async Task<List<NoncorporateTag>> SOJB(string x)
        {
            var D = await Utils.V(x);
            return NoncorporateTag(D);

        }

        #endregion NoncorporateTag


        #region NoncorporateTaxClassification

        public static async Task<List<NoncorporateTaxClassification>> TOJB(string x)
        {

            var D = await Utils.V(x);
            return NoncorporateTaxClassification(D);


        }

        #endregion NoncorporateTaxClassification

        #region NoncorporateType

        public static async Task<List<NoncorporateType>> UOJB(string x)
        {
            var D = await Utils.V(x);
            return NoncorporateType(D);

        }

        #endregion NoncorporateType

        #region NoticeType

        public static async Task<List<NoticeType>> VOJB(string x)
        {
            var D = await Utils.V(x);
            return NoticeType(D);

        }

        #endregion NoticeType

        #region Notification

        /// <summary>
        /// The list comes entirely from the Notification conversion member; this method adds no
        /// filtering, sorting or caching of its own.
        /// </summary>
        public static async Task<List<Notification>> WOJB(string x)
        {
            var D = await Utils.V(x);
            return Notification(D);

        }

        #endregion Notification


        #region NuisanceType

        public static async Task<List<NuisanceType>> XOJB(string x)
        {

            var D = await Utils.V(x);
            return NuisanceType(D);

        }

        #endregion NuisanceType

        #region ObjectMenu

        public static async Task<List<ObjectMenu>> YOJB(string x)
        {
            var D = await Utils.V(x);
            return ObjectMenu(D);

        }

        #endregion ObjectMenu

        #region ObjectRole

        public static async Task<List<ObjectRole>> ZOJB(string x)
        {
            var D = await Utils.V(x);
            return ObjectRole(D);

        }

        #endregion ObjectRole

        #region Objects

        /// <summary>
        /// Nothing is kept between calls, so each invocation makes a fresh Utils.V call for its x,
        /// even when x repeats.
        /// </summary>
        public static async Task<List<Objects>> APJB(string x)
        {
            var D = await Utils.V(x);
            return Objects(D);

        }

        #endregion Objects

        #region OfficerDesignation

        public static async Task<List<OfficerDesignation>> BPJB (string x)
        {
            var D = await Utils.V(x);
            return OfficerDesignation(D);

        }

        #endregion OfficerDesignation

        #region OtherExpense

        /// <summary>
        /// Last of the group; another record type would follow the same pattern of awaiting
        /// Utils.V(x) and returning the same-named conversion of the result.
        /// </summary>
        public static async Task<List<OtherExpense>> CPJB (string x)
        {
            var D = await Utils.V(x);
            return OtherExpense(D);

        }

        #endregion OtherExpense



}




}
