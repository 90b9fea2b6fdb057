/*
 * Each method here takes a string, awaits Utils.V with it, and passes the awaited value to the DTO
 * method of the same name without the leading underscore, returning the list that method builds.
 * The methods share no fields or state, so they can be called in any order and independently of
 * one another.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System;
using ErpWeb.Services.MyCode;
using static System.Data.CommandType;
using static System.Data.SqlDbType;
namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region 新添加的DTO
        /// <summary>
        /// The underscore separates this async wrapper from the same-named method it calls, which
        /// takes the awaited value instead of the string. Every wrapper in this region has this
        /// shape and differs only in the result type and the converting method.
        /// </summary>
        public static async Task<List<VideoUpoad>> _VideoUpoad(string sp)
        {
            // Conversion starts only after this await completes, so an exception from Utils.V
            // surfaces through the returned task and no list is built.
            var dr = await Utils.V(sp);
            // The result is whatever VideoUpoad returns for this value, including how it handles
            // an empty one.
            return VideoUpoad(dr);
        }
        public static async Task<List<MergeRequestCorporate>> _MergeRequestCorporate(string sp)
        {
            var dr = await Utils.V(sp);
            return MergeRequestCorporate(dr);
        }
        public static async Task<List<MergeRequestEmployee>> _MergeRequestEmployee(string sp)
        {
            var dr = await Utils.V(sp);
            return MergeRequestEmployee(dr);
        }

        public static async Task<List<MergeRequestNoncorporate>> _MergeRequestNoncorporate(string sp)
        {
            var dr = await Utils.V(sp);
            return MergeRequestNoncorporate(dr);
        }

        public static async Task<List<NewsCategory>> _NewsCategory(string sp)
        {
            var dr = await Utils.V(sp);
            return NewsCategory(dr);
        }

        public static async Task<List<NewsGroup>> _NewsGroup(string sp)
        {
            var dr = await Utils.V(sp);
            return NewsGroup(dr);
        }

        public static async Task<List<MergeRequestOthers>> _MergeRequestOthers(string sp)
        {
            var dr = await Utils.V(sp);
            return MergeRequestOthers(dr);
        }

        /// <summary>
        /// To add a type, copy a wrapper and change both the generic type and the converter name.
        /// They must agree, or the return will not compile.
        /// </summary>
        public static async Task<List<WhtDeduction>> _WhtDeduction(string sp)
        {
            var dr = await Utils.V(sp);
            return WhtDeduction(dr);
        }

        public static async Task<List<WhtDeductionAttachment>> _WhtDeductionAttachment(string sp)
        {
            var dr = await Utils.V(sp);
            return WhtDeductionAttachment(dr);
        }
        
        public static async Task<List<WhtDeductionAttachmentType>> _WhtDeductionAttachmentType(string sp)
        {
            var dr = await Utils.V(sp);
            return WhtDeductionAttachmentType(dr);
        }

        public static async Task<List<WhtRate>> _WhtRate(string sp)
        {
            var dr = await Utils.V(sp);
            return WhtRate(dr);
        }

        public static async Task<List<WhtType>> _WhtType(string sp)
        {
            var dr = await Utils.V(sp);
            return WhtType(dr);
        }

        public static async Task<List<NoncorporateDuplicateAllowed>> _NoncorporateDuplicateAllowed(string sp)
        {
            var dr = await Utils.V(sp);
            return NoncorporateDuplicateAllowed(dr);
        }

        public static async Task<List<NoncorporateDuplicateFirstLastName>> _NoncorporateDuplicateFirstLastName(string sp)
        {
            var dr = await Utils.V(sp);
            return NoncorporateDuplicateFirstLastName(dr);
        }

        public static async Task<List<NoncorporateDuplicateFullName>> _NoncorporateDuplicateFullName(string sp)
        {
            var dr = await Utils.V(sp);
            return NoncorporateDuplicateFullName(dr);
        }

        /// <summary>
        /// sp reaches Utils.V unchanged, so its content is the caller's responsibility.
        /// </summary>
        public static async Task<List<PostingAuthorisation>> _PostingAuthorisation(string sp)
        {
            var dr = await Utils.V(sp);
            return PostingAuthorisation(dr);
        }
        #endregion
    }
}
