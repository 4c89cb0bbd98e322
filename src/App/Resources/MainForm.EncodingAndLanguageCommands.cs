/*
 * Event handlers on the main ribbon form that act on the active source editor. They save edited
 * syntax highlighting styles to user settings, set the active document's CaseMode, text encoding
 * and line terminator, show text statistics, switch the document's syntax language and move
 * between bookmarks. Every handler first checks that the active child window is a SourceEditorForm
 * and returns without effect otherwise, so Editor and ActiveDocument are only touched when an
 * editor is in front. Each wraps its work in a try block that passes the exception, sender and
 * event args to ErrorReporter and then rethrows with a bare throw, which keeps the original stack
 * trace. The PHP, VBScript, Perl and Python handlers call RequireFullEdition before anything else
 * and stop when it returns true.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Text;
using System.Web;
using System.Windows.Forms;
using branolix.Common;
using branolix.Common.Gui;
using branolix.Webarchitect;
using branolix.Webarchitect.Properties;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.ComponentModel;

#region branolix
namespace App.Resources
{
	#region MainForm
	public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm, ISingleInstanceForm
	{ 
		/// <summary>
		/// Opens FontColorsForm for the editor. When the user confirms with OK, it stores each
		/// language's exported highlighting styles as an XML string in the matching
		/// Settings.Default property. The languages come from the collection derived from the
		/// document's current language, so all of them are written in one pass. Languages whose key
		/// matches no case are skipped. Only the in-memory settings values are assigned here; no
		/// Save call is made.
		/// </summary>
		void EditSyntaxStyles( object sender, EventArgs e )
		{
			// Declared outside the try so the catch can hand the dialog and the language being
			// processed to ReportError. Either is still null if the failure happens before it is
			// assigned.
			FontColorsForm c = null;
			SyntaxLanguage language = null;
			try
			{
				if( !IsActiveChildOfType( typeof( SourceEditorForm ) ) )
					return;

				// The wait cursor covers only the construction of the dialog. It is reset before
				// the modal ShowDialog call so the user gets a normal cursor inside the dialog.
				Cursor.Current = Cursors.WaitCursor;
				c = new FontColorsForm( Editor );
				Cursor.Current = Cursors.Default;
				if( c.ShowDialog( this ) == DialogResult.OK )
				{
					foreach( SyntaxLanguage current in SyntaxLanguage.GetLanguageCollection( Editor.Document.Language ) )
					{
						// Assigned before the switch, so if ExportStyleSettings throws, the error
						// report names the language that failed.
						language = current;
						switch( language.Key )
						{
							case SyntaxLanguages.SettingsKeyCss:
								// ExportStyleSettings yields an XML document, and OuterXml
								// serialises it to a string, because the settings properties hold
								// strings.
								Settings.Default.SyntaxStylesCss = language.HighlightingStyles.ExportStyleSettings().OuterXml;
								break;
							case SyntaxLanguages.SettingsKeyHtml:
								Settings.Default.SyntaxStylesHtml = language.HighlightingStyles.ExportStyleSettings().OuterXml;
								break;
							case SyntaxLanguages.SettingsKeyJs:
								Settings.Default.SyntaxStylesJavaScript = language.HighlightingStyles.ExportStyleSettings().OuterXml;
								break;
							case SyntaxLanguages.SettingsKeyPerl:
								Settings.Default.SyntaxStylesPerl = language.HighlightingStyles.ExportStyleSettings().OuterXml;
								break;
							case SyntaxLanguages.SettingsKeyPhp:
								Settings.Default.SyntaxStylesPhp = language.HighlightingStyles.ExportStyleSettings().OuterXml;
								break;
							case SyntaxLanguages.SettingsKeyPython:
								Settings.Default.SyntaxStylesPython = language.HighlightingStyles.ExportStyleSettings().OuterXml;
								break;
							case SyntaxLanguages.SettingsKeySql:
								Settings.Default.SyntaxStylesSql = language.HighlightingStyles.ExportStyleSettings().OuterXml;
								break;
							case SyntaxLanguages.SettingsKeyVbScript:
								Settings.Default.SyntaxStylesVbScript = language.HighlightingStyles.ExportStyleSettings().OuterXml;
								break;
							case SyntaxLanguages.SettingsKeyXml:
								Settings.Default.SyntaxStylesXml = language.HighlightingStyles.ExportStyleSettings().OuterXml;
								break;
						}
					}
				}
				// Dispose runs whether the dialog returned OK or not. GC.Collect then forces a
				// full collection.
				c.Dispose();
				GC.Collect();
			}
			catch( Exception ex )
			{
				// Unlike the other handlers, this one uses ReportError and adds the dialog and the
				// current language as context.
				ErrorReporter.ReportError( ex, this, sender, e, c, language );
				throw;
			}
		}

		/// <summary>
		/// The five SetWhitespaceStyle handlers differ only in the value they assign. One through
		/// Five set CaseMode to Phase.Zero through Phase.Four, in that order.
		/// </summary>
		void SetWhitespaceStyleOne( object sender, EventArgs e )
		{
			try
			{
				if( !IsActiveChildOfType( typeof( SourceEditorForm ) ) )
					return;

				ActiveDocument.CaseMode = Phase.Zero;
			}
			catch( Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		void SetWhitespaceStyleTwo( object sender, EventArgs e )
		{
			try
			{
				if( !IsActiveChildOfType( typeof( SourceEditorForm ) ) )
					return;

				ActiveDocument.CaseMode = Phase.One;
			}
			catch( Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		void SetWhitespaceStyleThree( object sender, EventArgs e )
		{
			try
			{
				if( !IsActiveChildOfType( typeof( SourceEditorForm ) ) )
					return;

				ActiveDocument.CaseMode = Phase.Two;
			}
			catch( Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		void SetWhitespaceStyleFour( object sender, EventArgs e )
		{
			try
			{
				if( !IsActiveChildOfType( typeof( SourceEditorForm ) ) )
					return;

				ActiveDocument.CaseMode = Phase.Three;
			}
			catch( Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		void SetWhitespaceStyleFive( object sender, EventArgs e )
		{
			try
			{
				if( !IsActiveChildOfType( typeof( SourceEditorForm ) ) )
					return;

				ActiveDocument.CaseMode = Phase.Four;
			}
			catch( Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		void SetEncodingUtf8NoBom( object sender, EventArgs e )
		{
			try
			{
				if( !IsActiveChildOfType( typeof( SourceEditorForm ) ) )
					return;

				// A new NoBomUtf8Encoding instance is assigned on every call. This differs from
				// SetEncodingUtf8, which assigns Encoding.UTF8, whose preamble is the three-byte
				// UTF-8 byte order mark.
				ActiveDocument.Encoding = new NoBomUtf8Encoding();
			}
			catch( Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		void SetEncodingDefault( object sender, EventArgs e )
		{
			try
			{
				if( !IsActiveChildOfType( typeof( SourceEditorForm ) ) )
					return;

				// Encoding.Default depends on the runtime. On .NET Framework it is the system's
				// active ANSI code page; on .NET Core and later it is UTF-8.
				ActiveDocument.Encoding = Encoding.Default;
			}
			catch( Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		void SetEncodingUnicode( object sender, EventArgs e )
		{
			try
			{
				if( !IsActiveChildOfType( typeof( SourceEditorForm ) ) )
					return;

				// Encoding.Unicode is UTF-16 little-endian, with a two-byte preamble.
				ActiveDocument.Encoding = Encoding.Unicode;
			}
			catch( Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		void SetEncodingBigEndianUnicode( object sender, EventArgs e )
		{
			try
			{
				if( !IsActiveChildOfType( typeof( SourceEditorForm ) ) )
					return;

				// The big-endian UTF-16 counterpart of SetEncodingUnicode.
				ActiveDocument.Encoding = Encoding.BigEndianUnicode;
			}
			catch( Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		void SetEncodingUtf8( object sender, EventArgs e )
		{
			try
			{
				if( !IsActiveChildOfType( typeof( SourceEditorForm ) ) )
					return;

				ActiveDocument.Encoding = Encoding.UTF8;
			}
			catch( Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		/// <summary>
		/// The line-ending handlers map TypeZero to CRLF, TypeOne to LF (Newline) and TypeTwo to CR
		/// alone.
		/// </summary>
		void SetLineEndingsTypeTwo( object sender, EventArgs e )
		{
			try
			{
				if( !IsActiveChildOfType( typeof( SourceEditorForm ) ) )
					return;

				ActiveDocument.LineTerminator = LineTerminator.CarriageReturn;
			}
			catch( Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		void SetLineEndingsTypeOne( object sender, EventArgs e )
		{
			try
			{
				if( !IsActiveChildOfType( typeof( SourceEditorForm ) ) )
					return;

				ActiveDocument.LineTerminator = LineTerminator.Newline;
			}
			catch( Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		void SetLineEndingsTypeZero( object sender, EventArgs e )
		{
			try
			{
				if( !IsActiveChildOfType( typeof( SourceEditorForm ) ) )
					return;

				ActiveDocument.LineTerminator = LineTerminator.CarriageReturnNewline;
			}
			catch( Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		/// <summary>
		/// Takes MouseEventArgs rather than EventArgs, so it is attached to a mouse event. A
		/// non-empty selection gets statistics for the selected text only, and an empty selection
		/// falls back to the whole document. Each result is shown as a dialog owned by this form,
		/// with its caption string taken from ImageResources.
		/// </summary>
		void ShowTextStatistics( object sender, MouseEventArgs e )
		{
			try
			{
				if( !IsActiveChildOfType( typeof( SourceEditorForm ) ) )
					return;

				if( Editor.SelectedView.Selection.Length > 0 )
					Editor.SelectedView.GetTextStatisticsForSelectedText().Show( this, ImageResources.strSelectedTextStatistics );
				else
					Editor.Document.GetTextStatistics().Show( this, ImageResources.strDocumentStatistics );
			}
			catch( Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		/// <summary>
		/// Applies PHP to the active document. If RequireFullEdition returns true, the handler
		/// clears LanguageItemFour's check mark and returns before the editor check, leaving the
		/// document's language unchanged.
		/// </summary>
		void SelectLanguageFive( object sender, EventArgs e )
		{
			try
			{
				if( RequireFullEdition() )
				{
					LanguageItemFour.Checked = false;
					return;
				}

				if( !IsActiveChildOfType( typeof( SourceEditorForm ) ) )
					return;

				ApplyPanelLanguage( ActiveDocument, SupportedSyntaxLanguage.PHP );
				// The chained assignment evaluates right to left and sets all four items to false
				// in one statement.
				LanguageItemFive.Checked = LanguageItemSix.Checked = LanguageItemSeven.Checked = LanguageItemEight.Checked = false;
			}
			catch( Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		/// <summary>
		/// Applies VBScript. Its RequireFullEdition branch clears LanguageItemFive. On success it
		/// clears six items: Html, Two, Css, Four, Nine and One.
		/// </summary>
		void SelectLanguageSix( object sender, EventArgs e )
		{
			try
			{
				if( RequireFullEdition() )
				{
					LanguageItemFive.Checked = false;
					return;
				}

				if( !IsActiveChildOfType( typeof( SourceEditorForm ) ) )
					return;

				ApplyPanelLanguage( ActiveDocument, SupportedSyntaxLanguage.VBScript );
				LanguageItemHtml.Checked = LanguageItemTwo.Checked = LanguageItemCss.Checked = LanguageItemFour.Checked = LanguageItemNine.Checked = LanguageItemOne.Checked = false;
			}
			catch( Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		/// <summary>
		/// Applies Perl. Its RequireFullEdition branch clears LanguageItemSix. On success it clears
		/// the same six items as SelectLanguageSix.
		/// </summary>
		void SelectLanguageFour( object sender, EventArgs e )
		{
			try
			{
				if( RequireFullEdition() )
				{
					LanguageItemSix.Checked = false;
					return;
				}

				if( !IsActiveChildOfType( typeof( SourceEditorForm ) ) )
					return;

				ApplyPanelLanguage( ActiveDocument, SupportedSyntaxLanguage.Perl );
				LanguageItemHtml.Checked = LanguageItemTwo.Checked = LanguageItemCss.Checked = LanguageItemFour.Checked = LanguageItemNine.Checked = LanguageItemOne.Checked = false;
			}
			catch( Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		/// <summary>
		/// Applies Python. Its RequireFullEdition branch clears LanguageItemSeven. On success it
		/// clears the same six items.
		/// </summary>
		void SelectLanguageThree( object sender, EventArgs e )
		{
			try
			{
				if( RequireFullEdition() )
				{
					LanguageItemSeven.Checked = false;
					return;
				}

				if( !IsActiveChildOfType( typeof( SourceEditorForm ) ) )
					return;

				ApplyPanelLanguage( ActiveDocument, SupportedSyntaxLanguage.Python );
				LanguageItemHtml.Checked = LanguageItemTwo.Checked = LanguageItemCss.Checked = LanguageItemFour.Checked = LanguageItemNine.Checked = LanguageItemOne.Checked = false;
			}
			catch( Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		/// <summary>
		/// Applies PHP, the same language as SelectLanguageFive. It differs in clearing
		/// LanguageItemEight when RequireFullEdition returns true, and in clearing the six-item set
		/// rather than Five through Eight.
		/// </summary>
		void SelectLanguageTwo( object sender, EventArgs e )
		{
			try
			{
				if( RequireFullEdition() )
				{
					LanguageItemEight.Checked = false;
					return;
				}

				if( !IsActiveChildOfType( typeof( SourceEditorForm ) ) )
					return;

				ApplyPanelLanguage( ActiveDocument, SupportedSyntaxLanguage.PHP );
				LanguageItemHtml.Checked = LanguageItemTwo.Checked = LanguageItemCss.Checked = LanguageItemFour.Checked = LanguageItemNine.Checked = LanguageItemOne.Checked = false;
			}
			catch( Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		/// <summary>
		/// Applies HTML. This handler and the CSS, XML and JavaScript ones have no
		/// RequireFullEdition check. They go straight to the editor check and then clear
		/// LanguageItemFive through LanguageItemEight.
		/// </summary>
		void SelectLanguageOne( object sender, EventArgs e )
		{
			try
			{
				if( !IsActiveChildOfType( typeof( SourceEditorForm ) ) )
					return;

				ApplyPanelLanguage( ActiveDocument, SupportedSyntaxLanguage.HTML );
				LanguageItemFive.Checked = LanguageItemSix.Checked = LanguageItemSeven.Checked = LanguageItemEight.Checked = false;
			}
			catch( Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		void SelectLanguageSeven( object sender, EventArgs e )
		{
			try
			{
				if( !IsActiveChildOfType( typeof( SourceEditorForm ) ) )
					return;

				ApplyPanelLanguage( ActiveDocument, SupportedSyntaxLanguage.CSS );
				LanguageItemFive.Checked = LanguageItemSix.Checked = LanguageItemSeven.Checked = LanguageItemEight.Checked = false;
			}
			catch( Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		void SelectLanguageNine( object sender, EventArgs e )
		{
			try
			{
				if( !IsActiveChildOfType( typeof( SourceEditorForm ) ) )
					return;

				ApplyPanelLanguage( ActiveDocument, SupportedSyntaxLanguage.XML );
				LanguageItemFive.Checked = LanguageItemSix.Checked = LanguageItemSeven.Checked = LanguageItemEight.Checked = false;
			}
			catch( Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		void SelectLanguageEight( object sender, EventArgs e )
		{
			try
			{
				if( !IsActiveChildOfType( typeof( SourceEditorForm ) ) )
					return;

				ApplyPanelLanguage( ActiveDocument, SupportedSyntaxLanguage.JavaScript );
				LanguageItemFive.Checked = LanguageItemSix.Checked = LanguageItemSeven.Checked = LanguageItemEight.Checked = false;
			}
			catch( Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		void GotoPreviousBookmark( object sender, EventArgs e )
		{
			try
			{
				if( !IsActiveChildOfType( typeof( SourceEditorForm ) ) )
					return;

				// Moves the caret to the previous line carrying an indicator with
				// BookmarkLineIndicator.DefaultName, so only bookmark indicators are visited. The
				// next-bookmark handler below works the same way in the other direction.
				Editor.SelectedView.GotoPreviousLineIndicator( BookmarkLineIndicator.DefaultName );
				// Puts keyboard focus back on the editor after the command, so typing continues at
				// the bookmarked line.
				Editor.Focus();
			}
			catch( Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		void GotoNextBookmark( object sender, EventArgs e )
		{
			try
			{
				if( !IsActiveChildOfType( typeof( SourceEditorForm ) ) )
					return;

				Editor.SelectedView.GotoNextLineIndicator( BookmarkLineIndicator.DefaultName );
				Editor.Focus();
			}
			catch( Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}
    }
	#endregion
}
#endregion
