/*
 * Builds a search call text for processing rows from paired _1 and _2 criteria on ids, keys, dates
 * and notes. The constructor sets _m once, and Search then reads the criteria properties and adds
 * a segment only for each one that is not null.
 */
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{    
    public partial class VehicleOwnershipChangeProcessing_Search
    {
        //model
        readonly string _m;

        public VehicleOwnershipChangeProcessing_Search()
                                                                                                {
            // Reads the same OTWB.B(673782) text as VehicleOwnershipChangeProcessing._C.
            _m = OTWB.B(673782);
        }//eof 1


        public string Search()
        {
            // Starts like ALL, with the prefix, SysDataSP and the two session ids, then adds each
            // criterion that is set, each with its own piece. Ids and keys are turned into text
            // and passed to Utils.valNull with true, dates go through Utils.ToDateString first,
            // and Notes_1 is passed with false. Example: if only ActionBy_1 is set to 4, this adds
            // OTWB.B(210667) plus valNull of "4", and every other segment stays empty.
            string value = OTWB.B(5722) + SysDataSP +
                $"{OTWB.B(16373)}{Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525))}{OTWB.B(16392)}{Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))}" +
                $"{(EntryID_1 == null ? "" : (OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)))}" +
                $"{(EntryID_2 == null ? "" : (OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)))}" +
                $"{(VehicleOwnershipChangeFK_1 == null ? "" : (OTWB.B(671627) + Utils.valNull(VehicleOwnershipChangeFK_1.ToString(), true)))}" +
                $"{(VehicleOwnershipChangeFK_2 == null ? "" : (OTWB.B(671692) + Utils.valNull(VehicleOwnershipChangeFK_2.ToString(), true)))}" +
                $"{(VehicleOwnershipChangeProcessingActionFK_1 == null ? "" : (OTWB.B(673859) + Utils.valNull(VehicleOwnershipChangeProcessingActionFK_1.ToString(), true)))}" +
                $"{(VehicleOwnershipChangeProcessingActionFK_2 == null ? "" : (OTWB.B(673956) + Utils.valNull(VehicleOwnershipChangeProcessingActionFK_2.ToString(), true)))}" +
                $"{(ActionBy_1 == null ? "" : (OTWB.B(210667) + Utils.valNull(ActionBy_1.ToString(), true)))}" +
                $"{(ActionBy_2 == null ? "" : (OTWB.B(210700) + Utils.valNull(ActionBy_2.ToString(), true)))}" +
                $"{(DateStarted_1 == null ? "" : (OTWB.B(178282) + Utils.valNull(Utils.ToDateString(DateStarted_1))))}" +
                $"{(DateStarted_2 == null ? "" : (OTWB.B(178321) + Utils.valNull(Utils.ToDateString(DateStarted_2))))}" +
                $"{(DateCompleted_1 == null ? "" : (OTWB.B(192288) + Utils.valNull(Utils.ToDateString(DateCompleted_1))))}" +
                $"{(DateCompleted_2 == null ? "" : (OTWB.B(192331) + Utils.valNull(Utils.ToDateString(DateCompleted_2))))}" +
                $"{(Notes_1 == null ? "" : (OTWB.B(17503) + Utils.valNull(Notes_1, false)))}";

            // A search with no criteria set returns just the prefix and the session part.
            return value;
        }//eof Search
    }//eof class
}//eof namespace
