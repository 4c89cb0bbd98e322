/*
 * Holds two public, mutable strings as one pair.
 */
namespace App.Resources
{
	using System.Windows.Forms;
	
	public class TextPair
	{
		/// <summary>
		/// Both fields start empty, not null, until assigned.
		/// </summary>
		public string FirstText = string.Empty;
		public string SecondText = string.Empty;
		
		public TextPair()
		{
		}
	}
}
