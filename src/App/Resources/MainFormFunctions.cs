/*
 * Part of the main form that sets localized text on the ribbon, offers two string comparers, and
 * relays a second instance's arguments back to the form. ApplyLocalizedText reads every value from
 * StringTable by number. It writes them into shared singletons, AssemblyInfo.Instance.Resources
 * and Ribbon.SystemText, so the text it sets reaches code beyond this form. Every method with a
 * body catches any exception, passes it with its inputs to an ErrorReporter method, and rethrows
 * it unchanged, so callers still see the failure.
 */
using ActiproSoftware.Products.SyntaxEditor;
using DevComponents.DotNetBar;
using branolix.Common.Gui;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace App.Resources
{
	public partial class MainForm:Office2007RibbonForm,ISingleInstanceForm
	{
		/// <summary>
		/// Chooses between two sets of text by the culture's two-letter language code. A match
		/// writes custom resource strings and the ribbon texts and then returns. Any other culture
		/// writes only the ribbon texts, from different table entries. A null culture throws on the
		/// first property access, and that exception is reported and rethrown like any other.
		/// </summary>
		private void ApplyLocalizedText(CultureInfo culture)
		{
			try
			{
				// The code is lower-cased before the comparison, so a culture whose code differs
				// only in case still takes the matching branch.
				if(culture.TwoLetterISOLanguageName.ToLower()==StringTable.ReadString(12638))
				{
					// Each call pairs one table entry used as the key with another used as its
					// text. The key and value numbers are kept exactly as they stand, because
					// changing either one points the call at a different table entry.
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(6382),StringTable.ReadString(237712));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(6433),StringTable.ReadString(237727));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(6482),StringTable.ReadString(237746));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(751),StringTable.ReadString(237751));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(826),StringTable.ReadString(237796));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(897),StringTable.ReadString(237819));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(968),StringTable.ReadString(237848));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(1041),StringTable.ReadString(237875));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(1110),StringTable.ReadString(237884));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(1181),StringTable.ReadString(237939));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(1256),StringTable.ReadString(237978));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(1345),StringTable.ReadString(238037));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(1434),StringTable.ReadString(238096));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(1497),StringTable.ReadString(238113));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(1554),StringTable.ReadString(237686));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(1617),StringTable.ReadString(238138));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(1690),StringTable.ReadString(238161));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(1767),StringTable.ReadString(238196));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(1828),StringTable.ReadString(238211));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(1992),StringTable.ReadString(238230));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(1891),StringTable.ReadString(238259));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(2063),StringTable.ReadString(238318));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(2130),StringTable.ReadString(238343));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(2195),StringTable.ReadString(238362));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(2256),StringTable.ReadString(238379));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(2321),StringTable.ReadString(238396));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(2392),StringTable.ReadString(238423));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(2471),StringTable.ReadString(238474));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(2542),StringTable.ReadString(238539));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(2631),StringTable.ReadString(238582));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(2710),StringTable.ReadString(238623));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(2789),StringTable.ReadString(238664));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(2884),StringTable.ReadString(238721));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(2947),StringTable.ReadString(238734));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(3026),StringTable.ReadString(238779));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(3091),StringTable.ReadString(238798));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(8574),StringTable.ReadString(238857));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(6901),StringTable.ReadString(184428));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(8621),StringTable.ReadString(238876));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(6970),StringTable.ReadString(238885));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(7071),StringTable.ReadString(238944));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(7176),StringTable.ReadString(239001));
					// Unlike the other keys in this block, this key is read from an entry in the
					// upper range that holds the values.
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(239058),StringTable.ReadString(239157));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(7360),StringTable.ReadString(239194));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(7477),StringTable.ReadString(239241));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(7560),StringTable.ReadString(239290));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(7639),StringTable.ReadString(239313));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(7744),StringTable.ReadString(239366));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(7847),StringTable.ReadString(239433));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(7920),StringTable.ReadString(239448));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(7989),StringTable.ReadString(239461));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(8094),StringTable.ReadString(239514));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(8189),StringTable.ReadString(239565));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(8280),StringTable.ReadString(239612));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(8357),StringTable.ReadString(239623));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(8434),StringTable.ReadString(239636));
					AssemblyInfo.Instance.Resources.SetCustomString(StringTable.ReadString(8505),StringTable.ReadString(239649));
					// The ribbon texts are assigned after the custom strings in the matching
					// branch, and they are set in both branches.
					Ribbon.SystemText.MaximizeRibbonText=StringTable.ReadString(239662);
					Ribbon.SystemText.MinimizeRibbonText=StringTable.ReadString(239727);
					Ribbon.SystemText.QatAddItemText=StringTable.ReadString(239792);
					Ribbon.SystemText.QatCustomizeMenuLabel=StringTable.ReadString(239893);
					Ribbon.SystemText.QatCustomizeText=StringTable.ReadString(239996);
					Ribbon.SystemText.QatDialogAddButton=StringTable.ReadString(240093);
					// The cancel text reuses the same entry as the value of the first custom
					// string, and the OK text below does the same with the third, so the dialog
					// buttons and those resources show identical text.
					Ribbon.SystemText.QatDialogCancelButton=StringTable.ReadString(237712);
					Ribbon.SystemText.QatDialogCaption=StringTable.ReadString(237597);
					Ribbon.SystemText.QatDialogCategoriesLabel=StringTable.ReadString(240122);
					Ribbon.SystemText.QatDialogOkButton=StringTable.ReadString(237746);
					Ribbon.SystemText.QatDialogPlacementCheckbox=StringTable.ReadString(240163);
					Ribbon.SystemText.QatDialogRemoveButton=StringTable.ReadString(240242);
					Ribbon.SystemText.QatPlaceAboveRibbonText=StringTable.ReadString(240263);
					Ribbon.SystemText.QatPlaceBelowRibbonText=StringTable.ReadString(240342);
					Ribbon.SystemText.QatRemoveItemText=StringTable.ReadString(240423);
					// This early return stops the default ribbon texts below from overwriting the
					// ones just set.
					return;
				}
				// This default branch never calls SetCustomString, so this method does not reset
				// custom strings written by an earlier call for the matching culture.
				Ribbon.SystemText.MaximizeRibbonText=StringTable.ReadString(240502);
				Ribbon.SystemText.MinimizeRibbonText=StringTable.ReadString(240543);
				Ribbon.SystemText.QatAddItemText=StringTable.ReadString(240584);
				Ribbon.SystemText.QatCustomizeMenuLabel=StringTable.ReadString(240641);
				Ribbon.SystemText.QatCustomizeText=StringTable.ReadString(240716);
				Ribbon.SystemText.QatDialogAddButton=StringTable.ReadString(240785);
				Ribbon.SystemText.QatDialogCancelButton=StringTable.ReadString(240800);
				Ribbon.SystemText.QatDialogCaption=StringTable.ReadString(240813);
				Ribbon.SystemText.QatDialogCategoriesLabel=StringTable.ReadString(240874);
				// The OK button text comes from the same entry in both branches.
				Ribbon.SystemText.QatDialogOkButton=StringTable.ReadString(237746);
				Ribbon.SystemText.QatDialogPlacementCheckbox=StringTable.ReadString(240919);
				Ribbon.SystemText.QatDialogRemoveButton=StringTable.ReadString(241008);
				Ribbon.SystemText.QatPlaceAboveRibbonText=StringTable.ReadString(241023);
				Ribbon.SystemText.QatPlaceBelowRibbonText=StringTable.ReadString(240919);
				Ribbon.SystemText.QatRemoveItemText=StringTable.ReadString(241112);
			}
			catch(Exception ex)
			{
				ErrorReporter.ReportDisposeError(ex,this,culture);
				// A bare throw keeps the original stack trace after the report.
				throw;
			}
		}
		/// <summary>
		/// Comparison delegate for ascending order that uses string.CompareTo, which is
		/// culture-sensitive. For "apple" and "banana" it returns a negative value, so "apple"
		/// sorts first. A null first argument throws and is reported.
		/// </summary>
		private static int CompareAscending(string a,string b)
		{
			try
			{
				// A null b is fine here, because CompareTo treats any string as greater than null
				// and returns a positive value.
				return a.CompareTo(b);
			}
			catch(Exception E)
			{
				ErrorReporter.ReportDisposeError(E,a,b);
				throw;
			}
		}
		/// <summary>
		/// Reverses CompareAscending by negating its sign. For "apple" and "banana", CompareTo
		/// gives a negative value, the negation makes it positive, and "banana" sorts first. Equal
		/// strings give 0 in both orders.
		/// </summary>
		private static int CompareDescending(string a,string b)
		{
			try
			{
				return a.CompareTo(b)*-1;
			}
			catch(Exception E)
			{
				ErrorReporter.ReportDisposeError(E,a,b);
				throw;
			}
		}
		/// <summary>
		/// Packs the form and the argument array into one object, so the call to
		/// SecondInstanceStarted can be passed around as a parameterless instance method. Both
		/// fields must be set before the method runs.
		/// </summary>
		private sealed class SecondInstanceInvoker
		{
			/// <summary>
			/// If this field is null, InvokeSecondInstanceStarted throws, and that exception is
			/// reported and rethrown.
			/// </summary>
			public MainForm Owner;
			/// <summary>
			/// Passed to SecondInstanceStarted as is, so null or an empty array reaches the form
			/// unchanged.
			/// </summary>
			public string[] Arguments;
			public void InvokeSecondInstanceStarted()
			{
				try
				{
					Owner.SecondInstanceStarted(Arguments);
				}
				catch(Exception e)
				{
					// The invoker object itself is passed as context, so the report can reach the
					// Owner and Arguments fields.
					ErrorReporter.ReportError(e,this);
					throw;
				}
			}
		}
		/// <summary>
		/// Follows the sender-plus-arguments event shape, with the FTP log arguments type as the
		/// second parameter.
		/// </summary>
		private delegate void FtpLogEventHandler(object Sender,branolix.Common.Ftp.FtpLogEventArgs Args);
		/// <summary>
		/// Call shape for appending a log line: a prefix drawn in its own color, the text, and a
		/// CompatibilityLevel value passed as the filter.
		/// </summary>
		private delegate void AppendLogDelegate(string prefix,Color prefixColor,string text,CompatibilityLevel filter);
	}
}
