/*
 * Loads Inspection rows through several query overloads and creates InspectionAttachment rows.
 * Bring reloads an Inspection by EntryID and rejects anything other than exactly one match, or a
 * SysRowVersion mismatch. When the editor is not the creator, it also runs Config, UserData and
 * permission-table checks before returning the stored row. Create validates an attachment, then
 * builds column names, values, update pairs and a match condition with a local Add helper and
 * hands them to Utils.I. Most SQL fragments and messages come from B through the static import of
 * A.OTWB.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using A;
using static A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored copy, not the argument, so callers get database values once the
        /// checks pass.
        /// </summary>
        public static async Task<Inspection> Bring(Inspection Inspection)
        {
            var List = await CRUD.Inspection(Inspection.EntryID);
            if (List == null || List.Count != 1) throw new Exception(B(1492669));
            var Current = List[0];
            if (Current.SysRowVersion != Inspection.SysRowVersion) throw new Exception(B(1492740));
            // Equal ids, or a missing UpdatedBy or CreatedBy, skip every permission lookup and go
            // straight to the return.
            if (Inspection.UpdatedBy.HasValue && Current.CreatedBy.HasValue && Current.CreatedBy.Value != Inspection.UpdatedBy.Value)
            {
                var configs = await DTO.Config(B(14533) + Inspection.UpdatedBy.Value + B(14705));
                if (configs == null || configs.Count == 0)
                {
                    var userData = await DTO.UserData(B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + Utils.GetSessionValue(Sessions.SessionID, B(1525)) + B(393186) + Current.CreatedBy.Value.ToString() + B(16452) + 1 + B(16477) + 1);
                    if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                    {
                        var Availability = await Utils.GetDTAsync(B(1492892) + Inspection.UpdatedBy.Value.ToString() + B(2226) + Current.CreatedBy.Value.ToString() + B(1492969), false, "", "");
                        // An empty table or a first cell equal to B(1534) rejects the change; a
                        // missing or inactive UserData row never reaches this test.
                        if (Availability == null || Availability.Rows.Count == 0 || Availability.Rows[0][0].ToString() == B(1534)) throw new Exception(B(1492988));
                    }
                }
            }

            return Current;
        }

        public static async Task<List<Inspection>> Inspection()
        {
            // Uses an empty search and the Utils default page number and size.
            return DTO.Inspection(await Utils.V(Models.Inspection.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }


        public static async Task<List<Inspection>> Inspection(int InspectionFK)
        {
            // Bring calls this with Inspection.EntryID and expects exactly one item back; the id
            // is appended in invariant culture to the B(2690789) text.
            return DTO.Inspection(await Utils.V(B(2690789) + InspectionFK.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<Inspection>> Inspection(string Description, string InspectionTypeFK, string ClientFK)
        {
            // Each text argument must equal B(1525) after ToLower or parse as an int. The out
            // variable i is reused for all three checks and its value is ignored.
            if (Description.ToLower() != B(1525) && !int.TryParse(Description, out var i)) throw new Exception(B(1562533));
            if (InspectionTypeFK.ToLower() != B(1525) && !int.TryParse(InspectionTypeFK, out i)) throw new Exception(B(1562614));
            if (ClientFK.ToLower() != B(1525) && !int.TryParse(ClientFK, out i)) throw new Exception(B(1572514));
            return DTO.Inspection(await Utils.V(B(2690896) + Description + B(1562190) + InspectionTypeFK + B(1572021) + ClientFK));
        }

        public static async Task<List<Inspection>> Inspection(string Description, int Top, int SkipQty)
        {
            // Top and SkipQty fill the same two positions of Inspection.ALL that Inspection()
            // fills with the Utils default page number and size.
            return DTO.Inspection(await Utils.V(Models.Inspection.ALL(Description, Top, SkipQty)));
        }
        public static async Task<List<Inspection>> Inspection(string CondicaoP1, string CondicaoP3, int ClientTypeFK, int Top, int SkipQty)
        {
            // Appends CondicaoP3 and the invariant-culture ClientTypeFK, each preceded by a B
            // fragment, to the text from Inspection.ALL.
            return DTO.Inspection(await Utils.V(Models.Inspection.ALL(CondicaoP1, Top, SkipQty) + B(1493668) + CondicaoP3 + B(1493675) + ClientTypeFK.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<Inspection>> Inspection(string CondicaoP1, int ClientFK, int ClientTypeFK, string CondicaoP3)
        {
            // CondicaoP3 is appended raw after Inspection.ALL's text, so IsFilterCondition must
            // accept it first.
            if (!IsFilterCondition(CondicaoP3)) throw new Exception("Invalid filter");
            return DTO.Inspection(await Utils.V(Models.Inspection.ALL(CondicaoP1, ClientFK, ClientTypeFK) + CondicaoP3));
        }

        public static async Task<List<InspectionAttachment>> Create(InspectionAttachment ObjInspectionAttachment)
        {
            // Validation runs first; if it throws, none of the strings below are built.
            await BusinessLogic.ValidateBeforePost(ObjInspectionAttachment, Utils.CrudAction.Create);

            var Fields = "";
            var Values = "";
            var Updates = "";
            var Where = "";

            // Local function that changes the enclosing Fields, Values and Updates together, so
            // every column adds exactly one entry to each and the three stay aligned.
            void Add(string Field, string Update, string Value)
            {
                Fields += Field;
                Values += B(2226) + Value;
                Updates += Update + Value;
            }

            var V = Utils.valNull(ObjInspectionAttachment.InspectionFK.ToString(CultureInfo.InvariantCulture), true);
            // Where collects only InspectionFK and Filename, so the match condition passed to
            // Utils.I uses just those two columns.
            Where += B(2691009) + V;
            Add(B(2691050), B(2691079), V);

            V = Utils.valNull(ObjInspectionAttachment.Filename);
            Where += B(1510186) + V;
            Add(B(1510219), B(1510240), V);

            Add(B(1510267), B(1510288), Utils.valNull(ObjInspectionAttachment.FileSize.ToString(), true));
            Add(B(1510315), B(1510336), Utils.valNull(ObjInspectionAttachment.MimeType));
            Add(B(1493949), B(1493964), Utils.valNull(ObjInspectionAttachment.Notes));
            Add(B(1510363), B(1510396), Utils.valNull(ObjInspectionAttachment.AttachmentType.ToString(), true));
            Add(B(1492285), B(1492308), Utils.valNull(ObjInspectionAttachment.CreatedBy.ToString(), true));
            Add(B(1492337), B(1492360), Utils.valNull(Utils.ToDateString(ObjInspectionAttachment.CreatedOn)));
            // The last three columns get fixed B values instead of values from
            // ObjInspectionAttachment.
            Add(B(1492389), B(1492412), B(1525));
            Add(B(1492441), B(1492464), B(1525));
            Add(B(1492493), B(1492516), B(1534));

            // Drops the first two characters of Fields, Values and Updates and the first five of
            // Where, then applies the B(1492606) to B(1492621) replacement to Where.
            var I = await Utils.I(B(2691114), Fields.Substring(2), Values.Substring(2), Updates.Substring(2), Where.Substring(5).Replace(B(1492606), B(1492621)));

            return DTO.InspectionAttachment(I);
        }
    }
}
