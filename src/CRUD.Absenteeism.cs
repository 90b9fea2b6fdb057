/*
 * Edits, deletes and reads Absenteeism records, and Absenteeism_Current is the gate that both
 * changing methods pass through. It fetches the stored record by EntryID and rejects a
 * SysRowVersion mismatch. When the updater differs from the creator, it runs further lookups
 * before allowing the change. The edit method then compares each incoming field with the stored
 * one, forwards only the changed fields and returns null if none changed. The read overloads check
 * or filter their inputs and map results through DTO.Absenteeism.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
    public partial class CRUD {
        /// <summary>
        /// Updates the record in DB          
        /// </summary>
        /// <param name="C"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public static async Task<List<Absenteeism>> Absenteeism(Absenteeism C) {
            // Validation runs before Absenteeism_Current, so invalid input fails before the stored
            // record is fetched.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);
            var SQL = "";
            string Front = "", Front_Val = "", Back_Val = "";
            Absenteeism PreviousState;
            //Compare Old and New Values of the record:
            //EmployeeEntryID
            PreviousState = await CRUD.Absenteeism_Current(C);
            Front_Val = Utils.valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // Front holds only the EntryID condition. Its first five characters are cut and its
            // B(1492606) text is replaced before it becomes the third Utils.K argument.
            Front += A.OTWB.B(1492638) + Front_Val;
            // Each block formats the new and stored values alike and appends the field prefix plus
            // the new value to SQL only when they differ. For example, IsPermitted stored False
            // and sent True adds one entry carrying the new value.
            Front_Val = Utils.valNull(C.ClassRegistrationFK.ToString(CultureInfo.InvariantCulture), true);
            Back_Val = Utils.valNull(PreviousState.ClassRegistrationFK.ToString(CultureInfo.InvariantCulture), true);
            if (Front_Val != Back_Val) {
                SQL += A.OTWB.B(1725859) + Front_Val;
            }
            Front_Val = Utils.valNull(Utils.ToDateString(C.Date));
            Back_Val = Utils.valNull(Utils.ToDateString(PreviousState.Date));
            if (Front_Val != Back_Val) {
                SQL += A.OTWB.B(1582487) + Front_Val;
            }
            Front_Val = Utils.valNull(C.IsPermitted.ToString(CultureInfo.InvariantCulture), true);
            Back_Val = Utils.valNull(PreviousState.IsPermitted.ToString(CultureInfo.InvariantCulture), true);
            if (Front_Val != Back_Val) {
                SQL += A.OTWB.B(1725960) + Front_Val;
            }
            Front_Val = Utils.valNull(C.Notes);
            Back_Val = Utils.valNull(PreviousState.Notes);
            if (Front_Val != Back_Val) {
                SQL += A.OTWB.B(1493964) + Front_Val;
            }
            Front_Val = Utils.valNull(C.UpdatedBy.ToString(), true);
            Back_Val = Utils.valNull(PreviousState.UpdatedBy.ToString(), true);
            if (Front_Val != Back_Val) {
                SQL += A.OTWB.B(1492412) + Front_Val;
            }
            Front_Val = Utils.valNull(Utils.ToDateString(C.UpdatedOn));
            Back_Val = Utils.valNull(Utils.ToDateString(PreviousState.UpdatedOn));
            if (Front_Val != Back_Val) {
                SQL += A.OTWB.B(1492464) + Front_Val;
            }
            Front_Val = Utils.valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Back_Val = Utils.valNull(PreviousState.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Front_Val != Back_Val) {
                SQL += A.OTWB.B(1492516) + Front_Val;
            }
            // An unchanged record yields null rather than an empty list, so callers must check for
            // null.
            if (SQL == "") {
                return null;
            }
            else {
                // SQL.Substring(2) removes the first two characters of the first appended entry's
                // prefix.
                var DT = await Utils.K(A.OTWB.B(1725993), SQL.Substring(2), Front.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
                return DTO.Absenteeism(DT);
            }
        }

        /// <summary>
        /// Deletes the current physyical record from DB          
        /// </summary>
        /// <param name="C">The C.</param>
        public static async Task<int> Absenteeism_Delete(Absenteeism C) {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);
            var SQL = "";
            string Front_Val = "";
            //Get the data from the record:
            var Rec = await CRUD.Absenteeism_Current(C);
            Front_Val = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Front_Val)) {
                Front_Val = A.OTWB.B(1525);
            }
            // Uses the same EntryID prefix, five-character cut and replacement as the edit
            // method's key condition.
            SQL += A.OTWB.B(1492638) + Front_Val;
            return await Utils.M(A.OTWB.B(1725993), SQL.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Reads the stored record, checks that it is unchanged and that the editing user may act on it.       
        /// </summary>
        /// <param name="C"></param>
        /// <returns>The stored record</returns>
        /// <exception cref="Exception"></exception>
        private static async Task<Absenteeism> Absenteeism_Current(Absenteeism C) {
            var list = await CRUD.Absenteeism(C.EntryID);
            // Exactly one row must come back; a null list, zero rows or several rows all throw.
            if (list == null || list.Count != 1) throw new Exception(A.OTWB.B(1492669));
            var Rec = list[0];
            // The caller's SysRowVersion must equal the stored one, so a record read before a
            // later change is rejected here.
            if (Rec.SysRowVersion != C.SysRowVersion) throw new Exception(A.OTWB.B(1492740));
            // The further checks apply only when UpdatedBy and CreatedBy both have values and
            // differ; a creator editing their own record skips them.
            if (C.UpdatedBy.HasValue && Rec.CreatedBy.HasValue && Rec.CreatedBy.Value != C.UpdatedBy.Value) {
                var dts = await DTO.Config(A.OTWB.B(14533) + C.UpdatedBy.Value + A.OTWB.B(14705));
                // Only a null or empty Config result leads on to the user lookup; a non-empty
                // result lets the change through.
                if (dts == null || dts.Count == 0) {
                    // The lookup text combines the session user EntryID and SessionID values,
                    // Rec.CreatedBy and two literal 1s. The follow-up query runs only if a row is
                    // returned that is active and not deleted.
                    var us = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + A.OTWB.B(393186) + Rec.CreatedBy.Value + A.OTWB.B(16452) + 1 + A.OTWB.B(16477) + 1);
                    if (us != null && us.Count > 0 && us[0].IsActive && !us[0].IsDeleted) {
                        var dt = await Utils.GetDTAsync(A.OTWB.B(1492892) + C.UpdatedBy.Value + A.OTWB.B(2226) + Rec.CreatedBy.Value + A.OTWB.B(1492969));
                        // A null table, no rows, or a first cell equal to the B(1534) text throws
                        // and refuses the change.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == A.OTWB.B(1534)) {
                            throw new Exception(A.OTWB.B(1492988));
                        }
                        dt = null;
                    }
                    us = null;
                }
                dts = null;
            }
            return Rec;
        }

        /// <summary>
        /// Queriea an Absenteeism Item by given ID    
        /// </summary>                          
        /// <param name="C">EntryID to Query</param>
        /// <returns></returns>
        public static async Task<List<Absenteeism>> Absenteeism(int C) {
            // The id is appended after the B(1726028) text in invariant form; Absenteeism_Current
            // expects exactly one row back.
            var dr = await Utils.V(A.OTWB.B(1726028) + C.ToString(CultureInfo.InvariantCulture));
            return DTO.Absenteeism(dr);
        }

        public static async Task<List<Absenteeism>> Absenteeism() {
            // Uses an empty first argument with the Utils default page number and size.
            var dr = await Utils.V(ErpWeb.Services.Models.Absenteeism.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Absenteeism(dr);
        }

        public static async Task<List<Absenteeism>> Absenteeism_ByEmployeeEntryID(string EmployeeId, string DateFromString) {
            // Either argument may equal the B(1525) text, case-insensitively, and then skips
            // parsing. A null argument throws NullReferenceException from ToLower.
            if (EmployeeId.ToLower() != A.OTWB.B(1525) && !int.TryParse(EmployeeId, out int idInt)) throw new Exception(A.OTWB.B(1726137));//Si lo que me mandan no es un número válido, regresar error de lo contrario ejecutar la función
            if (DateFromString.ToLower() != A.OTWB.B(1525) && !DateTime.TryParse(DateFromString, out DateTime dtInt)) throw new Exception(A.OTWB.B(1726236));//Si lo que me mandan no es una fecha válida, regresar error de lo contrario ejecutar la función
            // Both inputs are appended as received rather than as the parsed values, so the
            // caller's formatting is what gets sent.
            var dr = await Utils.V(A.OTWB.B(1726309) + EmployeeId + A.OTWB.B(1725908) + DateFromString);
            return DTO.Absenteeism(dr);
        }

        public static async Task<List<Absenteeism>> Absenteeism(string CourseName, int PageNumber, int PageSize) {
            var dr = await Utils.V(ErpWeb.Services.Models.Absenteeism.ALL(CourseName, PageNumber, PageSize));
            return DTO.Absenteeism(dr);
        }
        public static async Task<List<Absenteeism>> AbsenteeismFilterYear_AndEmployee(string Conditionals, string whereEmployee, int year, int PageNumber, int PageSize) {
            // whereEmployee is appended verbatim and so must pass IsFilterCondition. year follows
            // the B(1493675) text in invariant form.
            if (!IsFilterCondition(whereEmployee)) throw new Exception("Invalid filter");
            var dr = await Utils.V(ErpWeb.Services.Models.Absenteeism.ALL(Conditionals, PageNumber, PageSize) + A.OTWB.B(1493668) + whereEmployee + A.OTWB.B(1493675) + year.ToString(CultureInfo.InvariantCulture));
            return DTO.Absenteeism(dr);
        }
        public static async Task<List<Absenteeism>> Absenteeism_WithCondition(string Conditionals, int PageNumber, int PageSize, string WhereCondition) {
            // WhereCondition is appended directly after the ALL text with no separator, which is
            // why it must pass IsFilterCondition first.
            if (!IsFilterCondition(WhereCondition)) throw new Exception("Invalid filter");
            var dr = await Utils.V(ErpWeb.Services.Models.Absenteeism.ALL(Conditionals, PageNumber, PageSize) + WhereCondition);
            return DTO.Absenteeism(dr);
        }
    }
}
