/*
 * Gives the partial BusinessLogic class a pair of static hook overloads, ValidateBeforePost and
 * NotifyAfterPost, for each of 23 record types covering guests, hotels, courts, hospitals,
 * patients, rooms and schools. Every overload has an empty body, so the Task it returns is already
 * complete, and it neither changes the record nor throws. A caller reaches a given overload
 * through the compile-time type of the record it passes. The overloads share no state and need no
 * call order among themselves.
 */
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Security.Policy;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		/// <summary>
		/// Returns a completed task without reading cc or action, so a null cc or any CrudAction
		/// value passes straight through.
		/// </summary>
		public static async Task ValidateBeforePost(GuestRatingItem cc, CrudAction action)
		{
		}

		/// <summary>
		/// The body has no await, so the method runs to its end inside the call, and a caller
		/// awaiting it continues at once without yielding.
		/// </summary>
		public static async Task NotifyAfterPost(GuestRatingItem cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		/// <summary>
		/// Binding happens at compile time: a GuestBooking held in a variable typed as object would
		/// not resolve to this overload.
		/// </summary>
		public static async Task ValidateBeforePost(GuestBooking cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(GuestBooking cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(GuestBookingAmenity cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(GuestBookingAmenity cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(GuestRegistration cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(GuestRegistration cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(GuestStay cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(GuestStay cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		/// <summary>
		/// As with every overload here, no exception comes back, so a caller awaiting it always
		/// reaches its next statement.
		/// </summary>
		public static async Task ValidateBeforePost(Hotel cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(Hotel cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(HotelAmenity cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(HotelAmenity cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(HotelRating cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(HotelRating cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(HotelRoom cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(HotelRoom cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(HotelRoomAmenity cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(HotelRoomAmenity cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(HotelRoomCategory cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(HotelRoomCategory cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		/// <summary>
		/// Like the others, the returned task finishes at once whatever CrudAction value is passed,
		/// so a caller sees the same outcome for every action.
		/// </summary>
		public static async Task ValidateBeforePost(JudicialCourt cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(JudicialCourt cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(MedicalHospitalFee cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(MedicalHospitalFee cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(MedicalHospital cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(MedicalHospital cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(PatientAdmission cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(PatientAdmission cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(RoomCategory cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(RoomCategory cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		/// <summary>
		/// A School argument picks this overload over the SchoolClass or SchoolCourse ones only by
		/// its parameter type; the bodies are equally empty.
		/// </summary>
		public static async Task ValidateBeforePost(School cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(School cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(SchoolAccreditation cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(SchoolAccreditation cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(SchoolClass cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(SchoolClass cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(SchoolCourse cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(SchoolCourse cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(SchoolCourseRegistration cc, CrudAction action)
		{
		}

		/// <summary>
		/// All four parameters reach an empty body, so a null newUrlPath or either isPopup value
		/// gives the same completed task.
		/// </summary>
		public static async Task NotifyAfterPost(SchoolCourseRegistration cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		public static async Task ValidateBeforePost(SchoolDegree cc, CrudAction action)
		{
		}

		public static async Task NotifyAfterPost(SchoolDegree cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}

		/// <summary>
		/// StudentExitMode records get the same completed-task result as every type above, so
		/// callers treat all 23 types alike.
		/// </summary>
		public static async Task ValidateBeforePost(StudentExitMode cc, CrudAction action)
		{
		}

		/// <summary>
		/// Last overload in the set; because each pair takes its own type, a new record type needs
		/// its own pair before a call with it compiles.
		/// </summary>
		public static async Task NotifyAfterPost(StudentExitMode cc, CrudAction action, string newUrlPath, bool isPopup)
		{
		}
	}
}
