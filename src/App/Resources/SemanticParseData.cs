/*
 * Parse result for the syntax editor: its Valid or Invalid status is fixed at construction, while
 * the error flag stays settable.
 */
using System;using ActiproSoftware.SyntaxEditor;
#pragma warning disable 0168, 0219, 0612, 1591, 108
namespace App.Resources {
	public class SemanticParseData : ISemanticParseData {
		private bool hasErrors;
		private SemanticParseData.ParseStatus state;
		public bool HasErrors {
			get {
				return hasErrors;
			}
			set {
				hasErrors = value;
			}
		}
		public SemanticParseData(SemanticParseData.ParseStatus state) {
			this.state = state;
		}
		public SemanticParseData.ParseStatus State {
			get {
				return state;
			}
		}
		/// <summary>
		/// Valid is 0, so a default ParseStatus value is Valid.
		/// </summary>
		public enum ParseStatus : int {
			Valid,
			Invalid,
		}
	}
}
#pragma warning restore 0168, 0219, 0612, 1591, 108
