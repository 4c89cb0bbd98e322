/*
 * Carries a process's outcome to event handlers: whether it completed or was cancelled or handled,
 * any error, and title, message and details text.
 */
using System;
#pragma warning disable 0168, 0219, 0612, 1591, 108
namespace App.Resources {
	internal class ProcessEventArgs : System.EventArgs {
		internal bool isComplete;
		internal bool isCancelled;
		internal bool isHandled;
		internal System.Exception error;
		public string title;
		public string message;
		public string details;
		/// <summary>
		/// Static fields, so setting ShowWarnings or ShowInfo through any instance changes the
		/// value every instance sees. Both start as true.
		/// </summary>
		internal static bool showWarnings = true;
		internal static bool showInfo = true;
		/// <summary>
		/// Has no setter, so only code inside the assembly can mark completion through the internal
		/// field.
		/// </summary>
		public bool IsComplete {
			get {
				return isComplete;
			}
		}
		public bool IsCancelled {
			get {
				return isCancelled;
			}
			set {
				isCancelled = value;
			}
		}
		public bool IsHandled {
			get {
				return isHandled;
			}
			set {
				isHandled = value;
			}
		}
		public System.Exception Error {
			get {
				return error;
			}
		}
		public bool ShowWarnings {
			get {
				return showWarnings;
			}
			set {
				showWarnings = value;
			}
		}
		public bool ShowInfo {
			get {
				return showInfo;
			}
			set {
				showInfo = value;
			}
		}
	}
}
#pragma warning restore 0168, 0219, 0612, 1591, 108
