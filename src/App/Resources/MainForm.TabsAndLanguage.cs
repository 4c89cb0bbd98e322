/*
 * Manages the main form's document tabs, its message box and syntax highlighting for editor forms.
 * The tab helpers scan every tab whose attached control is a given editor form and change its
 * icon, tooltip or close button. ApplyPanelLanguage narrows the requested language by license
 * configuration and passes it to ApplyEditorLanguage. ApplyEditorLanguage loads each language
 * definition from the application directory once into a static field, then reapplies saved styles
 * on each call before assigning it to the editor document. Every method reports any exception
 * through ErrorReporter with its local state and then rethrows it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using DevComponents.DotNetBar;
using ActiproSoftware.SyntaxEditor;
using branolix.Webarchitect;
using branolix.Webarchitect.SyntaxLanguages;
using branolix.Webarchitect.Resources;
using branolix.Common.Gui;
using branolix.LicenseManager;
using ActiproSoftware.SyntaxEditor.Addons.Dynamic;



namespace App.Resources
{
public partial class MainForm : Office2007RibbonForm, ISingleInstanceForm
{
public void UpdateButtonState()
{
try
{
// With no current document the button is left as it was, not disabled.
if (CurrentDocument != null)
{
// Example: an InstanceCount of 0 and a document in any state other than Anchor.Two disables the
// button, while any positive count enables it whatever the state.
actionButton.Enabled = ((InstanceCount > 0) || (CurrentDocument.State == App.Resources.Anchor.Two));
}
}
catch (Exception ex)
{
ErrorReporter.Report(ex, this);
throw;
}
}

/// <summary>
/// Shows the progress box as a warning or information message; the options button appears only when
/// a handler is given, and autoCloseTimeout is passed to the box unchanged.
/// </summary>
public void ShowWarning(string message, bool isWarning, int autoCloseTimeout, string optionsText,
EventHandler optionsHandler)
{
try
{
if (isWarning)
progressBox.Image = ImageResources.warning;
else
progressBox.Image = ImageResources.information2;
progressBox.Text = message;
progressBox.OptionsText = optionsText;
if (optionsHandler == null)
progressBox.OptionsButtonVisible = false;
else
{
// Clearing the field first means each call keeps only the newest handler, so a handler from an
// earlier message does not also fire.
optionsClickHandler = null;
optionsClickHandler += optionsHandler;
progressBox.OptionsButtonVisible = true;
}
progressBox.AutoCloseTimeout = autoCloseTimeout;
// Visibility is set last, so the box appears with its text, image and options already in place.
progressBox.Visible = true;
}
catch (Exception ex)
{
ErrorReporter.ReportWarning(ex, this, message, isWarning, autoCloseTimeout, optionsText, optionsHandler);
throw;
}
}

/// <summary>
/// Every tab attached to the form gets a 16x16 icon built from the form's icon; the loop does not
/// stop at the first match, and if no tab matches nothing changes.
/// </summary>
public void UpdateTabIcon(EditorFormBase form)
{
// Records the tab being visited so that an error report can name it.
TabItem currentTab = null;
try
{
foreach (TabItem tab in tabStrip.Tabs)
{
currentTab = tab;
if (tab.AttachedControl == form)
{
tab.Icon = new Icon(form.Icon, new Size(16, 16));
}
}
}
catch (Exception ex)
{
ErrorReporter.ReportDialogError(ex, this, form, currentTab);
throw;
}
}

public void SetTabTooltip(EditorFormBase form, string tooltip)
{
TabItem currentTab = null;
try
{
foreach (TabItem tab in tabStrip.Tabs)
{
currentTab = tab;
if (tab.AttachedControl == form)
{
// Replace is called only for a matching tab, so a null tooltip throws only when the form has a
// tab; one resource string in the text is replaced with another before display.
tab.Tooltip = tooltip.Replace(strings_baseForm.tabs_fragment_2, strings_controls.document_2);
}
}
}
catch (Exception ex)
{
ErrorReporter.ReportFormError(ex, this, form, tooltip,
currentTab);
throw;
}
}

/// <summary>
/// Shows or hides the close button on each tab attached to the form, using the same scan as the
/// icon and tooltip helpers.
/// </summary>
public void SetTabCloseButton(EditorFormBase form, bool visible)
{
TabItem currentTab = null;
try
{
foreach (TabItem tab in tabStrip.Tabs)
{
currentTab = tab;
if (tab.AttachedControl == form)
{
tab.CloseButtonVisible = visible;
}
}
}
catch (Exception ex)
{
ErrorReporter.ReportFormError(ex, this, form, visible, currentTab);
throw;
}
}

/// <summary>
/// Loads a dynamic syntax language for the syntax editor from an XML file
/// </summary>
/// <param name="fileName">Name of the language file to load</param>
public static DynamicSyntaxLanguage LoadLanguage(string fileName)
{
try
{
DynamicSyntaxLanguage language;
try
{
// The first attempt passes a fixed numeric argument; if it fails for any reason the file is loaded
// again with 0, and only an exception from that second attempt reaches the outer handler.
language = DynamicSyntaxLanguage.LoadFromXml(fileName, 2659812);
}
catch (Exception)
{
// Fall back to loading the file without a key
language = DynamicSyntaxLanguage.LoadFromXml(fileName, 0);
}
return language;
}
catch (Exception ex)
{
ErrorReporter.Report(ex, fileName);
throw;
}
}


/// <summary>
/// Applies the <paramref name="language">syntax language</paramref> to the editor of a source editor form.
/// </summary>
public void ApplyPanelLanguage(SourceEditorForm form, SupportedSyntaxLanguage language)
{
// Initialized so that the catch block always has a value to report.
SupportedSyntaxLanguage effectiveLanguage = SupportedSyntaxLanguage.Text;
try
{
effectiveLanguage = language;
// Under a Trial license six languages fall back to plain text, while all others pass through, as
// does every language under other configurations. Example: PHP under Trial is applied and recorded
// as Text.
if (LicenseManager.Instance.Configuration == branolix.LicenseManager.LicenseConfiguration.Trial)
{
switch (language)
{
default:
effectiveLanguage = language;
break;
case SupportedSyntaxLanguage.VBScript:
case SupportedSyntaxLanguage.SQL:
case SupportedSyntaxLanguage.Python:
case SupportedSyntaxLanguage.PHP:
case SupportedSyntaxLanguage.Perl:
case SupportedSyntaxLanguage.Htaccess:
effectiveLanguage = SupportedSyntaxLanguage.Text;
break;
}
}

ApplyEditorLanguage(form.Editor, effectiveLanguage);
// The form records the language actually applied, not the one requested.
form.Language = effectiveLanguage;
}
catch (Exception ex)
{
ErrorReporter.ReportFormError(ex, this, form, language, effectiveLanguage);
throw;
}
}


/// <summary>
/// Each definition is cached in a static field on first use and shared by every editor; style
/// settings are reloaded on every call, so changed styles apply on the next call. Values not
/// handled by the switch leave the editor's language unchanged.
/// </summary>
public static void ApplyEditorLanguage(SyntaxEditor editor, SupportedSyntaxLanguage language)
{
// Declared outside the try so that the catch can pass whatever was built so far to the error
// report.
DynamicSyntaxLanguage phpLanguage = null;
DynamicSyntaxLanguage vbScriptLanguage = null;
DynamicSyntaxLanguage javaScriptLanguage = null;
DynamicSyntaxLanguage cssLanguage = null;
DynamicLexicalScope attributeScope = null;
DynamicLexicalState targetState = null;
DynamicLexicalScope htmlVbStringScope = null;
LexicalPatternGroup endPatternGroup = null;

try
{
switch (language)
{
case SupportedSyntaxLanguage.Text:
// Text removes highlighting by resetting the document language rather than loading a definition.
editor.Document.ResetLanguage();
break;
case SupportedSyntaxLanguage.XML:
// Initialize storage
if (HtmlLanguage2 == null)
HtmlLanguage2 = LoadLanguage(ApplicationDirectory + strings_languages.xml_language_xml);
// Load styles
LoadStyleSettings(HtmlLanguage2, branolix.Webarchitect.Properties.Settings.Default.SyntaxStylesXml);
// Use language
editor.Document.Language = HtmlLanguage2;
break;
// The VBScript definition is held in the field CssLanguage, which no other case uses; CSS uses
// CssLanguage2.
case SupportedSyntaxLanguage.VBScript:
if (CssLanguage == null)
CssLanguage = LoadLanguage(ApplicationDirectory + strings_languages.asp_language_vbscript);

LoadStyleSettings(CssLanguage, branolix.Webarchitect.Properties.Settings.Default.SyntaxStylesVbScript);

editor.Document.Language = CssLanguage;
break;
// The SQL definition is held in JavaScriptLanguage, while the JavaScript case uses
// JavaScriptLanguage2.
case SupportedSyntaxLanguage.SQL:
if (JavaScriptLanguage == null)
JavaScriptLanguage = LoadLanguage(ApplicationDirectory + strings_languages.sql_language_sql);

LoadStyleSettings(JavaScriptLanguage, branolix.Webarchitect.Properties.Settings.Default.SyntaxStylesSql);

editor.Document.Language = JavaScriptLanguage;
break;
// The Python definition is held in PhpLanguage, while the PHP case uses PhpLanguage2.
case SupportedSyntaxLanguage.Python:
if (PhpLanguage == null)
PhpLanguage = LoadLanguage(ApplicationDirectory + strings_languages.py_language_python);

LoadStyleSettings(PhpLanguage, branolix.Webarchitect.Properties.Settings.Default.SyntaxStylesPython);

editor.Document.Language = PhpLanguage;
break;
case SupportedSyntaxLanguage.PHP:
if (PhpLanguage2 == null)
PhpLanguage2 = LoadLanguage(ApplicationDirectory + strings_languages.php_language_php);

LoadStyleSettings(PhpLanguage2, branolix.Webarchitect.Properties.Settings.Default.SyntaxStylesPhp);

editor.Document.Language = PhpLanguage2;
break;
case SupportedSyntaxLanguage.Perl:
if (PerlLanguage == null)
PerlLanguage = LoadLanguage(ApplicationDirectory + strings_languages.perl_language_perl);

LoadStyleSettings(PerlLanguage, branolix.Webarchitect.Properties.Settings.Default.SyntaxStylesPerl);

editor.Document.Language = PerlLanguage;
break;
case SupportedSyntaxLanguage.Htaccess:
if (HtaccessLanguage == null)
HtaccessLanguage = LoadLanguage(ApplicationDirectory + strings_languages.htaccess_language_htaccess);

LoadStyleSettings(HtaccessLanguage, branolix.Webarchitect.Properties.Settings.Default.SyntaxStylesHtaccess);

editor.Document.Language = HtaccessLanguage;
break;
case SupportedSyntaxLanguage.JavaScript:
if (JavaScriptLanguage2 == null)
JavaScriptLanguage2 = LoadLanguage(ApplicationDirectory + strings_languages.js_language_javascript);

LoadStyleSettings(JavaScriptLanguage2, branolix.Webarchitect.Properties.Settings.Default.SyntaxStylesJavaScript);

editor.Document.Language = JavaScriptLanguage2;
break;
case SupportedSyntaxLanguage.HTML:
// On first HTML use, the HTML definition is built together with fresh PHP, VBScript, JavaScript
// and CSS definitions. These are separate objects from the cached ones, so the colors and
// transitions set here do not touch standalone editors of those languages.
if (HtmlLanguage == null)
{
HtmlLanguage = LoadLanguage(ApplicationDirectory + strings_languages.html_language_html);

phpLanguage = LoadLanguage(ApplicationDirectory + strings_languages.php_language_php);
// Each embedded language takes its background color from settings, so its regions inside HTML are
// drawn with that color.
phpLanguage.BackColor = branolix.Webarchitect.Properties.Settings.Default.MergeLangBgPhp;

vbScriptLanguage = LoadLanguage(ApplicationDirectory + strings_languages.asp_language_vbscript);
vbScriptLanguage.BackColor = branolix.Webarchitect.Properties.Settings.Default.MergeLangBgVb;

javaScriptLanguage = LoadLanguage(ApplicationDirectory + strings_languages.js_language_javascript);
javaScriptLanguage.BackColor = branolix.Webarchitect.Properties.Settings.Default.MergeLangBgJs;

cssLanguage = LoadLanguage(ApplicationDirectory + strings_languages.css_language_css);

// Detect property types names
(cssLanguage as CssDynamicSyntaxLanguage).LoadPropertyTypeNames();
cssLanguage.BackColor = branolix.Webarchitect.Properties.Settings.Default.MergeLangBgCss;

// cs_inside_script (single quote)
HtmlLanguage.LexicalStates[strings_languages.html_lexical_cs_inside_script].LexicalStateTransitionLexicalState = phpLanguage.DefaultLexicalState;
// cs_inside_script_double_quoted (double quote)
HtmlLanguage.LexicalStates[strings_languages.html_lexical_cs_inside_script_double_quoted].LexicalStateTransitionLexicalState = vbScriptLanguage.DefaultLexicalState;
// cs_inside_script_quotebacktick (backquote/backtick)
HtmlLanguage.LexicalStates[strings_languages.html_lexical_cs_inside_script_quotebacktick].LexicalStateTransitionLexicalState = vbScriptLanguage.DefaultLexicalState;
// style attribute: CSS
HtmlLanguage.LexicalStates[strings_languages.html_lexical_style_attribute].LexicalStateTransitionLexicalState = cssLanguage.LexicalStates[strings_languages.css_lexical_any];
// This extra transition into a PHP lexical state is wired only when the state name read from the
// string table is not empty.
if (StringTable.ReadString(211425) != string.Empty) HtmlLanguage.LexicalStates[StringTable.ReadString(211425)].LexicalStateTransitionLexicalState = phpLanguage.LexicalStates[StringTable.ReadString(11285)];


// The script attribute's first scope is redirected into the JavaScript default state, and the new
// scope ends that embedded region at a double quote styled with the HTML String style.
attributeScope = HtmlLanguage.LexicalStates[strings_languages.html_lexical_script_attribute].LexicalScopes[0] as DynamicLexicalScope;
targetState = javaScriptLanguage.DefaultLexicalState as DynamicLexicalState;

htmlVbStringScope = new DynamicLexicalScope();
endPatternGroup = new LexicalPatternGroup(LexicalPatternType.Explicit, "\"", HtmlLanguage.HighlightingStyles["String"], "BackslashEscapes", string.Empty);
htmlVbStringScope.EndLexicalPatternGroup = endPatternGroup;

// We have to copy and set all the data by hand because apparently there is no better way
attributeScope.LexicalStateTransition = new LexicalScopeLexicalStateTransition(targetState, htmlVbStringScope);



// JavaScript in attribute
attributeScope = HtmlLanguage.LexicalStates[strings_languages.html_lexical_javascript_attribute].LexicalScopes[0] as DynamicLexicalScope;
targetState = javaScriptLanguage.DefaultLexicalState as DynamicLexicalState;

htmlVbStringScope = new DynamicLexicalScope();
// Unlike the other two attribute scopes, this end pattern takes its last argument from the string
// table instead of string.Empty.
endPatternGroup = new LexicalPatternGroup(LexicalPatternType.Explicit, "\"", HtmlLanguage.HighlightingStyles["String"], "BackslashEscapes", StringTable.ReadString(10647));
htmlVbStringScope.EndLexicalPatternGroup = endPatternGroup;

attributeScope.LexicalStateTransition = new LexicalScopeLexicalStateTransition(targetState, htmlVbStringScope);


// Visual Basic in attribute
attributeScope = HtmlLanguage.LexicalStates[strings_languages.html_lexical_vbscript_attribute].LexicalScopes[0] as DynamicLexicalScope;
// VBScript attributes follow the same steps but transition into the VBScript default state.
targetState = vbScriptLanguage.DefaultLexicalState as DynamicLexicalState;

htmlVbStringScope = new DynamicLexicalScope();
endPatternGroup = new LexicalPatternGroup(LexicalPatternType.Explicit, "\"", HtmlLanguage.HighlightingStyles["String"], "BackslashEscapes", string.Empty);
htmlVbStringScope.EndLexicalPatternGroup = endPatternGroup;

attributeScope.LexicalStateTransition = new LexicalScopeLexicalStateTransition(targetState, htmlVbStringScope);
}

(HtmlLanguage as branolix.Webarchitect.SyntaxLanguages.HtmlDynamicSyntaxLanguage).HtmlVersion = (StatusCode)branolix.Webarchitect.Properties.Settings.Default.HtmlStandard;
(HtmlLanguage as branolix.Webarchitect.SyntaxLanguages.HtmlDynamicSyntaxLanguage).CurrentJsFramework = branolix.Webarchitect.Properties.Settings.Default.SelectedJsFramework;

// The HTML version and JavaScript framework are reapplied from settings on every HTML call, not
// only on first load, along with the styles.
LoadStyleSettings(HtmlLanguage, branolix.Webarchitect.Properties.Settings.Default.SyntaxStylesHtml);

editor.Document.Language = HtmlLanguage;
break;
case SupportedSyntaxLanguage.CSS:
if (CssLanguage2 == null)
{
// LoadPropertyTypeNames runs only when the CSS definition is first created; later calls only
// reload styles.
CssLanguage2 = LoadLanguage(ApplicationDirectory + strings_languages.css_language_css);

// Detect properties
(CssLanguage2 as branolix.Webarchitect.SyntaxLanguages.CssDynamicSyntaxLanguage).LoadPropertyTypeNames();
}

LoadStyleSettings(CssLanguage2, branolix.Webarchitect.Properties.Settings.Default.SyntaxStylesCss);

editor.Document.Language = CssLanguage2;
break;
}
}
catch (Exception ex)
{
// The partly built HTML objects are passed to the report, then the exception is rethrown unchanged
// to the caller.
ErrorReporter.ReportLanguageError(ex, editor, language, phpLanguage,
vbScriptLanguage, javaScriptLanguage, cssLanguage, attributeScope, targetState, htmlVbStringScope, endPatternGroup);
throw;
}
}




}
}
