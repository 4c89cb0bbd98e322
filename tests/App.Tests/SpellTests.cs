using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Addons.Dynamic;
using App.Resources;
using NHunspell;
using Xunit;

namespace App.Tests
{
	/// <summary>
	/// Spell checking through SpellCheckForm's checker, with the main form's spell checker loaded
	/// from Debian's hunspell-en-us files (as MainForm.EnsureDictionaryLoaded loads it).
	/// </summary>
	public class SpellTests
	{
		private const string Aff = "/usr/share/hunspell/en_US.aff";
		private const string Dic = "/usr/share/hunspell/en_US.dic";

		private readonly MainForm main;
		private readonly SyntaxEditor editor = new SyntaxEditor();
		private SpellCheckForm form;

		public SpellTests()
		{
			BlankStringTable.Hook();
			// Only the main form's spell checker and word list take part in a check.
			main = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
			main.SpellChecker = new Hunspell(Aff, Dic);
			main.recentFiles = new List<string>();
			// Words are checked inside CSS strings (SpellCheckForm.GetPossibleWordRange).
			DynamicSyntaxLanguage css = new DynamicSyntaxLanguage("CSS", false);
			css.LexicalStates.Add(new DynamicLexicalState { Key = "CSS.AbstractString" });
			editor.Document.Language = css;
		}

		/// <summary>Opens the checker on the text, as StartSpellCheck does from the first word, and stops at the first unknown word.</summary>
		private bool Start(string text)
		{
			editor.Document.Text = text;
			form = new SpellCheckForm(editor, main);
			form.Show();
			TextStream ts = editor.Document.GetTextStream(0);
			typeof(SpellCheckForm).GetField("ts", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, ts);
			return (bool)typeof(SpellCheckForm).GetMethod("CheckSpellingDone", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { ts });
		}

		private T Control<T>(string name) where T : Control
		{
			return (T)typeof(SpellCheckForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		private string Word => Control<TextBox>("txtReplaceWord").Text;
		private ListBox Suggestions => Control<ListBox>("listSuggestions");
		private void Press(string button) => Control<Button>(button).PerformClick();

		[Fact]
		public void EachUnknownWordIsFoundWithSuggestionsAndReplaced()
		{
			Assert.True(Start("This sentense has one mistaek only"));
			Assert.Equal("sentense", Word);
			Assert.Contains("sentence", Suggestions.Items.Cast<string>());

			Suggestions.SelectedItem = "sentence";
			Press("btnReplace");
			Assert.Equal("mistaek", Word);
			Assert.Contains("mistake", Suggestions.Items.Cast<string>());

			Press("btnIgnore");
			Assert.Equal("This sentence has one mistaek only", editor.Document.Text);
			Assert.Equal(DialogResult.OK, form.DialogResult);
		}

		[Fact]
		public void AddedWordIsLearnedAndKeptInTheUserWordList()
		{
			Assert.True(Start("The zorblat went home"));
			Assert.Equal("zorblat", Word);

			Press("btnAddToDictionary");

			Assert.True(main.SpellChecker.Spell("zorblat"));
			Assert.Contains("zorblat", main.recentFiles);
			Assert.False(Start("Another zorblat"));
		}

		[Fact]
		public void IgnoreAllSkipsTheWordsLaterOccurrences()
		{
			Assert.True(Start("zorblat and zorblat and mistaek"));
			Press("btnIgnoreAll");
			Assert.Equal("mistaek", Word);
		}

		[Fact]
		public void ReplaceAllFixesLaterOccurrencesWithoutAsking()
		{
			Assert.True(Start("one mistaek and another mistaek"));
			Suggestions.SelectedItem = "mistake";
			Press("btnReplaceAll");
			Assert.Equal("one mistake and another mistake", editor.Document.Text);
		}
	}
}
