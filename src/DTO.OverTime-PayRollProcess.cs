using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        /// <summary>
        /// Each method here awaits Utils.V with the caller's parameters, then hands its result to
        /// the same-named overload that builds the list. Any exception from either step reaches the
        /// caller through the returned task.
        /// </summary>
        async public static Task<List<OverTime>> OverTime(string parameters)
        {
            // The parameters string is passed on unchanged; nothing here checks it for null or
            // empty.
            var reader = await Utils.V(parameters);
            // This picks a different overload only because reader is not a string. If Utils.V
            // returned string, the call would choose this method again and recurse without end.
            return OverTime(reader);

        }
        /// <summary>
        /// The same rule holds for every method below: the reader's type, not the name, selects the
        /// overload.
        /// </summary>
        async public static Task<List<OverTimeProcessing>> OverTimeProcessing(string parameters)
        {
            var reader = await Utils.V(parameters);
            return OverTimeProcessing(reader);

        }
        async public static Task<List<OverTimeProcessingAction>> OverTimeProcessingAction(string parameters)
        {
            var reader = await Utils.V(parameters);
            return OverTimeProcessingAction(reader);

        }
        #if REPEAT // built in DTO.OverTimeProcessingAction-PayHistory.cs
        async public static Task<List<ParkingLocation>> ParkingLocation(string parameters)
        {
            var reader = await Utils.V(parameters);
            return ParkingLocation(reader);

        }
        async public static Task<List<ParkingLocationOwner>> ParkingLocationOwner(string parameters)
        {
            var reader = await Utils.V(parameters);
            return ParkingLocationOwner(reader);

        }
        async public static Task<List<PayEntitlement>> PayEntitlement(string parameters)
        {
            var reader = await Utils.V(parameters);
            return PayEntitlement(reader);

        }
        async public static Task<List<PayGrade>> PayGrade(string parameters)
        {
            var reader = await Utils.V(parameters);
            return PayGrade(reader);

        }
        async public static Task<List<PayGradeAmount>> PayGradeAmount(string parameters)
        {
            var reader = await Utils.V(parameters);
            return PayGradeAmount(reader);

        }
        async public static Task<List<PayGradeEmployee>> PayGradeEmployee(string parameters)
        {
            var reader = await Utils.V(parameters);
            return PayGradeEmployee(reader);

        }
        async public static Task<List<PayGradeEntitlement>> PayGradeEntitlement(string parameters)
        {
            var reader = await Utils.V(parameters);
            return PayGradeEntitlement(reader);

        }
        async public static Task<List<PayGradeEntitlementUtilised>> PayGradeEntitlementUtilised(string parameters)
        {
            var reader = await Utils.V(parameters);
            return PayGradeEntitlementUtilised(reader);

        }
        async public static Task<List<PayGroup>> PayGroup(string parameters)
        {
            var reader = await Utils.V(parameters);
            return PayGroup(reader);

        }
        async public static Task<List<PayHistory>> PayHistory(string parameters)
        {
            var reader = await Utils.V(parameters);
            return PayHistory(reader);

        }
        #endif
        async public static Task<List<PayItem>> PayItem(string parameters)
        {
            var reader = await Utils.V(parameters);
            return PayItem(reader);

        }
        async public static Task<List<PayItemSchedule>> PayItemSchedule(string parameters)
        {
            var reader = await Utils.V(parameters);
            return PayItemSchedule(reader);

        }
        async public static Task<List<PayRollProcess>> PayRollProcess(string parameters)
        {
            var reader = await Utils.V(parameters);
            return PayRollProcess(reader);

        }
    }

}
