/*
 * Gives handlers the HTTP request that failed and its exception. Both are read-only outside the
 * assembly.
 */
using System;
#pragma warning disable 0168, 0219, 0612, 1591, 108
namespace App.Resources {
	internal class RequestFailedEventArgs : System.EventArgs {
		internal System.Net.HttpWebRequest request;
		internal System.Exception error;
		public System.Net.HttpWebRequest Request {
			get {
				return request;
			}
		}
		public System.Exception Error {
			get {
				return error;
			}
		}
	}
}
#pragma warning restore 0168, 0219, 0612, 1591, 108
