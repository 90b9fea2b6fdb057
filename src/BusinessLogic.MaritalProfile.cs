/*
 * Adds MaritalProfile hooks to the shared partial BusinessLogic class. The before-post and
 * after-post hooks have empty bodies, so their tasks finish at once with no checks or side
 * effects.
 */
using System;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static void ValidateBeforeGet(MaritalProfile cc
            , CrudAction action
            , string newUrlPath
            , bool isPopup)
        {
            throw new Exception("Code not yet written for BusinessLogic.ValidateBeforeGet event");
        }

        /// <summary>
        /// Returns a completed task for every action, so this hook rejects no MaritalProfile
        /// change.
        /// </summary>
        public static async Task ValidateBeforePost(MaritalProfile cc
            , CrudAction action
        ) { }

        public static async Task NotifyAfterPost(MaritalProfile cc
            , CrudAction action
            , string newUrlPath
            , bool isPopup
        ) { }

    }
}
