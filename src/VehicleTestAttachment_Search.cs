/*
 * Holds optional filters for vehicle test attachments, filled by MVC model binding, and turns them
 * into one exec statement for a stored procedure. Numeric filters come in _1/_2 pairs, where the
 * _2 value is validated against its _1 partner with a greater-than-or-equal comparison, and text
 * filters carry maximum lengths. Search reads the user entry ID and session ID from the session
 * and appends a named parameter only for filters that hold a value, so an unset filter leaves its
 * parameter out of the call.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	/// <summary>
	/// Excluding SysDataSP from binding means posted form or query values cannot set the procedure
	/// name, so it stays at its default unless code assigns it.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class VehicleTestAttachment_Search
	{
		public VehicleTestAttachment_Search()
		{
		}
		
        /// <summary>
        /// Default procedure name, placed directly after "exec" by Search.
        /// </summary>
        private String sysDataSP = "dbo.spAppClsTableAdapter";

		/// <summary>
		/// Fields ending in _1 and _2 back the paired properties below, and nothing else in the
		/// class writes them.
		/// </summary>
		private int? _EntryID_1;

		private int? _VehicleTestFK_1;

		private String _Filename_1;

		private int? _FileSize_1;

		private String _MimeType_1;

		private String _Notes_1;

		private int? _AttachmentType_1;

		private int? _EntryID_2;

		private int? _VehicleTestFK_2;

		private String _Filename_2;

		private int? _FileSize_2;

		private String _MimeType_2;

		private String _Notes_2;

		private int? _AttachmentType_2;
		
		[Display(Name="EntryID")]
		[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1
		{ 
		    get { return  _EntryID_1; }
			set { _EntryID_1 = value; }
		}

		[Display(Name="VehicleTestFK")]
		[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		public int? VehicleTestFK_1
		{ 
		    get { return  _VehicleTestFK_1; }
			set { _VehicleTestFK_1 = value; }
		}

		[Display(Name="Filename")]
		[MaxLength(250)]
		public String Filename_1
		{ 
		    get { return  _Filename_1; }
			set { _Filename_1 = value; }
		}

		[Display(Name="FileSize")]
		[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		public int? FileSize_1
		{ 
		    get { return  _FileSize_1; }
			set { _FileSize_1 = value; }
		}

		[Display(Name="MimeType")]
		[MaxLength(150)]
		public String MimeType_1
		{ 
		    get { return  _MimeType_1; }
			set { _MimeType_1 = value; }
		}

		[Display(Name="Notes")]
		[MaxLength(150)]
		public String Notes_1
		{ 
		    get { return  _Notes_1; }
			set { _Notes_1 = value; }
		}

		[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		[Display(Name="AttachmentType")]
		public int? AttachmentType_1
		{ 
		    get { return  _AttachmentType_1; }
			set { _AttachmentType_1 = value; }
		}

        /// <summary>
        /// Upper end of the EntryID range, tied to EntryID_1 through GenericCompare with the
        /// GreaterThanOrEqual operator; VehicleTestFK_2, FileSize_2 and AttachmentType_2 follow the
        /// same pattern with their own _1 partners.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name="EntryID")]
		[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2
		{ 
		    get { return  _EntryID_2; }
			set { _EntryID_2 = value; }
		}

        [GenericCompare(CompareToPropertyName = "VehicleTestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name="VehicleTestFK")]
		[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		public int? VehicleTestFK_2
		{ 
		    get { return  _VehicleTestFK_2; }
			set { _VehicleTestFK_2 = value; }
		}

		[Display(Name="Filename")]
		[MaxLength(250)]
		public String Filename_2
		{ 
		    get { return  _Filename_2; }
			set { _Filename_2 = value; }
		}

        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name="FileSize")]
		[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		public int? FileSize_2
		{ 
		    get { return  _FileSize_2; }
			set { _FileSize_2 = value; }
		}

		[Display(Name="MimeType")]
		[MaxLength(150)]
		public String MimeType_2
		{ 
		    get { return  _MimeType_2; }
			set { _MimeType_2 = value; }
		}

		[Display(Name="Notes")]
		[MaxLength(150)]
		public String Notes_2
		{ 
		    get { return  _Notes_2; }
			set { _Notes_2 = value; }
		}

        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		[Display(Name="AttachmentType")]
		public int? AttachmentType_2
		{ 
		    get { return  _AttachmentType_2; }
			set { _AttachmentType_2 = value; }
		}
		
		/// <summary>
		/// The setter is public but the getter is private, so outside code can replace the
		/// procedure name without reading it back, and Search is the only reader.
		/// </summary>
		public String SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

        public String Search() { return "exec " + SysDataSP + " 'VehicleTestAttachment', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + (EntryID_1.HasValue? ",@EntryID1 = " + Utils.valNull(EntryID_1.ToString(), true): "") + (EntryID_2.HasValue? ",@EntryID2 = " + Utils.valNull(EntryID_2.ToString(), true): "") + (VehicleTestFK_1.HasValue? ",@VehicleTestFK1 = " + Utils.valNull(VehicleTestFK_1.ToString(), true): "") + (VehicleTestFK_2.HasValue? ",@VehicleTestFK2 = " + Utils.valNull(VehicleTestFK_2.ToString(), true): "") + (Filename_1 != null? ",@Filename1 = " + Utils.valNull(Filename_1, false): "") + (FileSize_1.HasValue? ",@FileSize1 = " + Utils.valNull(FileSize_1.ToString(), true): "") + (FileSize_2.HasValue? ",@FileSize2 = " + Utils.valNull(FileSize_2.ToString(), true): "") + (MimeType_1 != null? ",@MimeType1 = " + Utils.valNull(MimeType_1, false): "") + (Notes_1 != null? ",@Notes1 = " + Utils.valNull(Notes_1, false): "") + (AttachmentType_1.HasValue? ",@AttachmentType1 = " + Utils.valNull(AttachmentType_1.ToString(), true): "") + (AttachmentType_2.HasValue? ",@AttachmentType2 = " + Utils.valNull(AttachmentType_2.ToString(), true): ""); }
	}
}
