namespace ErpWeb.Services {
	/// <summary>Action, controller and page names that a redirect to the login page carries.</summary>
	public static class PageFrom {
		public const string LoginAction = "Login";
		public const string LoginController = "Account";
		public const string ReceiptSummaryProject = "ReceiptSummaryProject";
	}
}
