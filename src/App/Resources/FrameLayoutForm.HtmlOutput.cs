/*
 * Builds a block of frame markup text from the form's current state: which layout item is checked
 * picks the shape, and the size inputs and text boxes fill it. BuildHtmlOutput is the entry point.
 * For each tag it calls GetFrameSize to turn an integer input and a unit combo into a size string,
 * BuildFramesetTag or BuildFrameTag to assemble the attribute text, and FormatFramesetLine or
 * FormatFrameLine to wrap it through MainForm.FormatTagMarkup. Every piece is appended to one
 * result string in document order. Caller-supplied extra content goes in just before the last
 * closing line.
 */
using System;
using System.Windows.Forms;
using DevComponents.Editors;

namespace App.Resources
{
	public partial class FrameLayoutForm : DevComponents.DotNetBar.OfficeForm
	{

		/// <summary>
		/// Tests the layout items in a fixed order and builds output only for the first checked
		/// group, returning at once, so two checked groups never mix. IsXhtml is passed to every
		/// formatter and also picks the ending used on frame tags. ExtendedContent is inserted
		/// verbatim. Returns an empty string when no group is checked.
		/// </summary>
		private string BuildHtmlOutput(bool IsXhtml, string ExtendedContent)
		{
			// The locals are assigned before the try so the catch block can read all of them for
			// its error snapshot; C# requires them to be definitely assigned there.
			string RetVal = default(string);
			string framesetTag = default(string);
			string frameTag = default(string);
			string size1 = default(string);
			string size2 = default(string);
			string size3 = default(string);
			string size4 = default(string);
			string size5 = default(string);
			string isXhtmlTxt = default(string);

			try {
				RetVal = string.Empty;
				framesetTag = string.Empty;
				frameTag = string.Empty;
				size1 = string.Empty;
				size2 = string.Empty;
				size3 = string.Empty;
				size4 = string.Empty;
				size5 = string.Empty;

				// This ending is passed as the last argument of each BuildFrameTag call, but it is
				// added only when that call's skipEnding flag is false. It is still null in the
				// error snapshot if the table read itself throws.
				if (IsXhtml) {
					isXhtmlTxt = StringTable.ReadString(55594);
				} else {
					isXhtmlTxt = StringTable.ReadString(55635);
				}

				// Flat layout: one opening line built from two sizes, two frame lines, then the
				// closing line. The size1..size5 locals are only slots; which input fills which
				// slot changes per branch, and the order of the arguments to BuildFramesetTag
				// fixes the order in the output.
				if (fileMenuItem.Checked || layoutItem2.Checked) {
					size1 = GetFrameSize(indentInput, encodingComboBox);
					size2 = GetFrameSize(leftFrameSize, leftFrameCombo);

					framesetTag = BuildFramesetTag(StringTable.ReadString(55654), size1, StringTable.ReadString(26057), size2, StringTable.ReadString(9484));
					RetVal += FormatFramesetLine(framesetTag, IsXhtml, false);

					frameTag = BuildFrameTag(doctypeTextBox.Text, xmlPrologueTextBox.Text, xmlPrologueCheckBox.CheckState, uppercaseTagsCheckBox.Checked, isXhtmlTxt);
					RetVal += StringTable.ReadString(55865) + FormatFrameLine(frameTag, IsXhtml);

					frameTag = BuildFrameTag(charsetTextBox.Text, linkPrefixTextBox.Text, lowerCaseCheckBox.CheckState, absoluteLinksCheckBox.Checked, isXhtmlTxt);
					RetVal += StringTable.ReadString(55865) + FormatFrameLine(frameTag, IsXhtml);

					// A null ExtendedContent also passes this test, and appending null to a string
					// adds nothing.
					if (ExtendedContent != string.Empty) {
						RetVal += ExtendedContent;
					}
					RetVal += FormatFramesetLine("", IsXhtml, true);
					return RetVal;
				}

				// Three sizes with two separators. The second input goes into size3 and the third
				// into size2, so the tag order is size1, size3, size2.
				if (exitItem.Checked) {
					size1 = GetFrameSize(indentInput, encodingComboBox);
					size3 = GetFrameSize(leftFrameSize, leftFrameCombo);
					size2 = GetFrameSize(frameBorderInput, frameTargetComboBox);

					framesetTag = BuildFramesetTag(StringTable.ReadString(55654), size1, StringTable.ReadString(26057), size3, StringTable.ReadString(26057), size2, StringTable.ReadString(9484));
					RetVal += FormatFramesetLine(framesetTag, IsXhtml, false);

					frameTag = BuildFrameTag(doctypeTextBox.Text, xmlPrologueTextBox.Text, xmlPrologueCheckBox.CheckState, uppercaseTagsCheckBox.Checked, isXhtmlTxt);
					RetVal += StringTable.ReadString(55865) + FormatFrameLine(frameTag, IsXhtml);

					frameTag = BuildFrameTag(charsetTextBox.Text, linkPrefixTextBox.Text, lowerCaseCheckBox.CheckState, absoluteLinksCheckBox.Checked, isXhtmlTxt);
					RetVal += StringTable.ReadString(55865) + FormatFrameLine(frameTag, IsXhtml);

					frameTag = BuildFrameTag(frameSourceTextBox.Text, frameNameTextBox.Text, frameNoResizeCheckBox.CheckState, closeTagsCheckBox.Checked, isXhtmlTxt);
					RetVal += StringTable.ReadString(55865) + FormatFrameLine(frameTag, IsXhtml);

					if (ExtendedContent != string.Empty) {
						RetVal += ExtendedContent;
					}
					RetVal += FormatFramesetLine("", IsXhtml, true);
					return RetVal;
				}

				// Same shape as the first branch but with a different leading table string
				// (55881), fed through size4 and size5.
				if (editMenuItem.Checked || copyItem.Checked) {
					size4 = GetFrameSize(indentInput, encodingComboBox);
					size5 = GetFrameSize(leftFrameSize, leftFrameCombo);

					framesetTag = BuildFramesetTag(StringTable.ReadString(55881), size4, StringTable.ReadString(26057), size5, StringTable.ReadString(9484));
					RetVal += FormatFramesetLine(framesetTag, IsXhtml, false);

					frameTag = BuildFrameTag(doctypeTextBox.Text, xmlPrologueTextBox.Text, xmlPrologueCheckBox.CheckState, uppercaseTagsCheckBox.Checked, isXhtmlTxt);
					RetVal += StringTable.ReadString(55865) + FormatFrameLine(frameTag, IsXhtml);

					frameTag = BuildFrameTag(charsetTextBox.Text, linkPrefixTextBox.Text, lowerCaseCheckBox.CheckState, absoluteLinksCheckBox.Checked, isXhtmlTxt);
					RetVal += StringTable.ReadString(55865) + FormatFrameLine(frameTag, IsXhtml);

					if (ExtendedContent != string.Empty) {
						RetVal += ExtendedContent;
					}
					RetVal += FormatFramesetLine("", IsXhtml, true);
					return RetVal;
				}

				if (helpMenuItem.Checked) {
					size4 = GetFrameSize(indentInput, encodingComboBox);
					size3 = GetFrameSize(leftFrameSize, leftFrameCombo);
					size5 = GetFrameSize(frameBorderInput, frameTargetComboBox);

					framesetTag = BuildFramesetTag(StringTable.ReadString(55881), size4, StringTable.ReadString(26057), size3, StringTable.ReadString(26057), size5, StringTable.ReadString(9484));
					RetVal += FormatFramesetLine(framesetTag, IsXhtml, false);

					frameTag = BuildFrameTag(doctypeTextBox.Text, xmlPrologueTextBox.Text, xmlPrologueCheckBox.CheckState, uppercaseTagsCheckBox.Checked, isXhtmlTxt);
					RetVal += StringTable.ReadString(55865) + FormatFrameLine(frameTag, IsXhtml);

					frameTag = BuildFrameTag(charsetTextBox.Text, linkPrefixTextBox.Text, lowerCaseCheckBox.CheckState, absoluteLinksCheckBox.Checked, isXhtmlTxt);
					RetVal += StringTable.ReadString(55865) + FormatFrameLine(frameTag, IsXhtml);

					frameTag = BuildFrameTag(frameSourceTextBox.Text, frameNameTextBox.Text, frameNoResizeCheckBox.CheckState, closeTagsCheckBox.Checked, isXhtmlTxt);
					RetVal += StringTable.ReadString(55865) + FormatFrameLine(frameTag, IsXhtml);

					if (ExtendedContent != string.Empty) {
						RetVal += ExtendedContent;
					}
					RetVal += FormatFramesetLine("", IsXhtml, true);
					return RetVal;
				}

				// Nested layout: an outer opening line with a single size, one frame line, then an
				// inner opening line with two sizes and two frame lines. Lines inside the inner
				// group use a different prefix string (55901) than those at the outer level
				// (55865).
				if (layoutItem6.Checked || helpItem.Checked) {
					size4 = GetFrameSize(indentInput, encodingComboBox);
					size1 = GetFrameSize(leftFrameSize, leftFrameCombo);
					size2 = GetFrameSize(frameBorderInput, frameTargetComboBox);

					framesetTag = BuildFramesetTag(StringTable.ReadString(55881), size4, StringTable.ReadString(55894));
					RetVal += FormatFramesetLine(framesetTag, IsXhtml, false);

					frameTag = BuildFrameTag(doctypeTextBox.Text, xmlPrologueTextBox.Text, xmlPrologueCheckBox.CheckState, uppercaseTagsCheckBox.Checked, isXhtmlTxt);
					RetVal += StringTable.ReadString(55865) + FormatFrameLine(frameTag, IsXhtml);

					framesetTag = BuildFramesetTag(StringTable.ReadString(55654), size1, StringTable.ReadString(26057), size2, StringTable.ReadString(9484));
					RetVal += StringTable.ReadString(55865) + FormatFramesetLine(framesetTag, IsXhtml, false);

					frameTag = BuildFrameTag(charsetTextBox.Text, linkPrefixTextBox.Text, lowerCaseCheckBox.CheckState, absoluteLinksCheckBox.Checked, isXhtmlTxt);
					RetVal += StringTable.ReadString(55901) + FormatFrameLine(frameTag, IsXhtml);

					frameTag = BuildFrameTag(frameSourceTextBox.Text, frameNameTextBox.Text, frameNoResizeCheckBox.CheckState, closeTagsCheckBox.Checked, isXhtmlTxt);
					RetVal += StringTable.ReadString(55901) + FormatFrameLine(frameTag, IsXhtml);

					// Closes the inner group before ExtendedContent is added, so the extra content
					// lands at the outer level, before the final close.
					RetVal += StringTable.ReadString(55865) + FormatFramesetLine("", IsXhtml, true);

					if (ExtendedContent != string.Empty) {
						RetVal += ExtendedContent;
					}
					RetVal += FormatFramesetLine("", IsXhtml, true);
					return RetVal;
				}

				// Like the previous nested layout, but the inner group takes three sizes (size1,
				// size3, size2) and three frame lines, the third coming from the no-frames text
				// boxes and check boxes.
				if (languageItem.Checked) {
					size4 = GetFrameSize(indentInput, encodingComboBox);
					size1 = GetFrameSize(leftFrameSize, leftFrameCombo);
					size3 = GetFrameSize(frameBorderInput, frameTargetComboBox);
					size2 = GetFrameSize(noFramesWidthInput, noFramesStyleComboBox);

					framesetTag = BuildFramesetTag(StringTable.ReadString(55881), size4, StringTable.ReadString(55894));
					RetVal += FormatFramesetLine(framesetTag, IsXhtml, false);

					frameTag = BuildFrameTag(doctypeTextBox.Text, xmlPrologueTextBox.Text, xmlPrologueCheckBox.CheckState, uppercaseTagsCheckBox.Checked, isXhtmlTxt);
					RetVal += StringTable.ReadString(55865) + FormatFrameLine(frameTag, IsXhtml);

					framesetTag = BuildFramesetTag(StringTable.ReadString(55654), size1, StringTable.ReadString(26057), size3, StringTable.ReadString(26057), size2, StringTable.ReadString(9484));
					RetVal += StringTable.ReadString(55865) + FormatFramesetLine(framesetTag, IsXhtml, false);

					frameTag = BuildFrameTag(charsetTextBox.Text, linkPrefixTextBox.Text, lowerCaseCheckBox.CheckState, absoluteLinksCheckBox.Checked, isXhtmlTxt);
					RetVal += StringTable.ReadString(55901) + FormatFrameLine(frameTag, IsXhtml);

					frameTag = BuildFrameTag(frameSourceTextBox.Text, frameNameTextBox.Text, frameNoResizeCheckBox.CheckState, closeTagsCheckBox.Checked, isXhtmlTxt);
					RetVal += StringTable.ReadString(55901) + FormatFrameLine(frameTag, IsXhtml);

					frameTag = BuildFrameTag(noFramesTextBox.Text, noFramesBodyTextBox.Text, noFramesBorderCheckBox.CheckState, noFramesScrollCheckBox.Checked, isXhtmlTxt);
					RetVal += StringTable.ReadString(55901) + FormatFrameLine(frameTag, IsXhtml);

					RetVal += StringTable.ReadString(55865) + FormatFramesetLine("", IsXhtml, true);

					if (ExtendedContent != string.Empty) {
						RetVal += ExtendedContent;
					}
					RetVal += FormatFramesetLine("", IsXhtml, true);
					return RetVal;
				}

				// Nested layout with the leading strings swapped: the outer tag uses 55654 and the
				// inner tag 55881, the reverse of the two branches above.
				if (htmlVersionItem.Checked || doctypeItem.Checked) {
					size1 = GetFrameSize(indentInput, encodingComboBox);
					size4 = GetFrameSize(leftFrameSize, leftFrameCombo);
					size2 = GetFrameSize(frameBorderInput, frameTargetComboBox);

					framesetTag = BuildFramesetTag(StringTable.ReadString(55654), size1, StringTable.ReadString(55894));
					RetVal += FormatFramesetLine(framesetTag, IsXhtml, false);

					frameTag = BuildFrameTag(doctypeTextBox.Text, xmlPrologueTextBox.Text, xmlPrologueCheckBox.CheckState, uppercaseTagsCheckBox.Checked, isXhtmlTxt);
					RetVal += StringTable.ReadString(55865) + FormatFrameLine(frameTag, IsXhtml);

					framesetTag = BuildFramesetTag(StringTable.ReadString(55881), size4, StringTable.ReadString(26057), size2, StringTable.ReadString(9484));
					RetVal += StringTable.ReadString(55865) + FormatFramesetLine(framesetTag, IsXhtml, false);

					frameTag = BuildFrameTag(charsetTextBox.Text, linkPrefixTextBox.Text, lowerCaseCheckBox.CheckState, absoluteLinksCheckBox.Checked, isXhtmlTxt);
					RetVal += StringTable.ReadString(55901) + FormatFrameLine(frameTag, IsXhtml);

					frameTag = BuildFrameTag(frameSourceTextBox.Text, frameNameTextBox.Text, frameNoResizeCheckBox.CheckState, closeTagsCheckBox.Checked, isXhtmlTxt);
					RetVal += StringTable.ReadString(55901) + FormatFrameLine(frameTag, IsXhtml);

					RetVal += StringTable.ReadString(55865) + FormatFramesetLine("", IsXhtml, true);

					if (ExtendedContent != string.Empty) {
						RetVal += ExtendedContent;
					}
					RetVal += FormatFramesetLine("", IsXhtml, true);
					return RetVal;
				}

				// The outer tag carries two sizes joined by a different separator (55910). After
				// the inner group closes, one more frame line is written at the outer level, ahead
				// of ExtendedContent.
				if (aboutItem.Checked) {
					size4 = GetFrameSize(indentInput, encodingComboBox);
					size1 = GetFrameSize(leftFrameSize, leftFrameCombo);
					size3 = GetFrameSize(frameBorderInput, frameTargetComboBox);
					size2 = GetFrameSize(noFramesWidthInput, noFramesStyleComboBox);

					framesetTag = BuildFramesetTag(StringTable.ReadString(55654), size1, StringTable.ReadString(55910), size2, StringTable.ReadString(9484));
					RetVal += FormatFramesetLine(framesetTag, IsXhtml, false);

					frameTag = BuildFrameTag(doctypeTextBox.Text, xmlPrologueTextBox.Text, xmlPrologueCheckBox.CheckState, uppercaseTagsCheckBox.Checked, isXhtmlTxt);
					RetVal += StringTable.ReadString(55865) + FormatFrameLine(frameTag, IsXhtml);

					framesetTag = BuildFramesetTag(StringTable.ReadString(55881), size4, StringTable.ReadString(26057), size3, StringTable.ReadString(9484));
					RetVal += StringTable.ReadString(55865) + FormatFramesetLine(framesetTag, IsXhtml, false);

					frameTag = BuildFrameTag(charsetTextBox.Text, linkPrefixTextBox.Text, lowerCaseCheckBox.CheckState, absoluteLinksCheckBox.Checked, isXhtmlTxt);
					RetVal += StringTable.ReadString(55901) + FormatFrameLine(frameTag, IsXhtml);

					frameTag = BuildFrameTag(frameSourceTextBox.Text, frameNameTextBox.Text, frameNoResizeCheckBox.CheckState, closeTagsCheckBox.Checked, isXhtmlTxt);
					RetVal += StringTable.ReadString(55901) + FormatFrameLine(frameTag, IsXhtml);

					RetVal += StringTable.ReadString(55865) + FormatFramesetLine("", IsXhtml, true);

					frameTag = BuildFrameTag(noFramesTextBox.Text, noFramesBodyTextBox.Text, noFramesBorderCheckBox.CheckState, noFramesScrollCheckBox.Checked, isXhtmlTxt);
					RetVal += StringTable.ReadString(55865) + FormatFrameLine(frameTag, IsXhtml);

					if (ExtendedContent != string.Empty) {
						RetVal += ExtendedContent;
					}
					RetVal += FormatFramesetLine("", IsXhtml, true);
					return RetVal;
				}

				// No layout item is checked: nothing is built and ExtendedContent is ignored.
				return string.Empty;
			} catch (System.Exception err) {
				// Snapshot of the form, the arguments and every partial result, handed to the
				// error reporter with the exception.
				object[] tempData__ = new object[] {
					this,
					IsXhtml,
					ExtendedContent,
					RetVal,
					framesetTag,
					frameTag,
					size1,
					size2,
					size3,
					size4,
					size5,
					isXhtmlTxt
				};
				ErrorReporter.ProcessError(err, tempData__);
				// A bare throw rethrows the same exception with its original stack trace after
				// reporting.
				throw;
			}

		}

		/// <summary>
		/// Joins the integer value with the Text of the selected unit item, e.g. 30 with an item
		/// whose Text is T gives "30" followed by T. When the input holds no value (ValueObject is
		/// null) it returns a fixed table string instead, and the unit combo is not read.
		/// </summary>
		private string GetFrameSize(IntegerInput sizeInput, ComboBox unitComboBox)
		{
			if (sizeInput.ValueObject != null) {
				int sizeValue = sizeInput.Value;
				return sizeValue.ToString() + (unitComboBox.SelectedItem as ComboItem).Text;
			}
			return StringTable.ReadString(8692);
		}

		/// <summary>
		/// Concatenates the parts in argument order, with no separators of its own, so callers pass
		/// the separators between sizes themselves. If xmlNsCheckBox is unchecked, one extra table
		/// string is appended at the end.
		/// </summary>
		private string BuildFramesetTag(params string[] tagParts)
		{
			string framesetTag = string.Concat(tagParts);
			if (!xmlNsCheckBox.Checked) {
				framesetTag += StringTable.ReadString(55667);
			}
			return framesetTag;
		}

		/// <summary>
		/// Wraps the two values in fixed table strings. Then the tri-state check adds one string
		/// for Unchecked, another for Checked, and neither for Indeterminate. Last, tagEnding is
		/// added unless skipEnding is true.
		/// </summary>
		private string BuildFrameTag(string firstValue, string secondValue, CheckState attributeState, bool skipEnding, string tagEnding)
		{
			string frameTag = string.Concat(StringTable.ReadString(55773), firstValue, StringTable.ReadString(55786), secondValue, StringTable.ReadString(9484));
			if (attributeState == CheckState.Unchecked) {
				frameTag += StringTable.ReadString(55801);
			} else if (attributeState == CheckState.Checked) {
				frameTag += StringTable.ReadString(55832);
			}
			if (!skipEnding) {
				frameTag += tagEnding;
			}
			return frameTag;
		}

		/// <summary>
		/// Both opening and closing lines come from here. Closing calls pass an empty tag text with
		/// isClosing true. The upper-case flag comes from application settings, not from the form.
		/// A fixed table string is appended to every line.
		/// </summary>
		private string FormatFramesetLine(string framesetTag, bool IsXhtml, bool isClosing)
		{
			return MainForm.FormatTagMarkup(StringTable.ReadString(55756), framesetTag, 1, IsXhtml, branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags, true, isClosing) + StringTable.ReadString(8965);
		}

		/// <summary>
		/// Same wrapping as FormatFramesetLine but with a different tag name, and false for both
		/// trailing flags, so frame lines never take the closing form.
		/// </summary>
		private string FormatFrameLine(string frameTag, bool IsXhtml)
		{
			return MainForm.FormatTagMarkup(StringTable.ReadString(55870), frameTag, 1, IsXhtml, branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags, false, false) + StringTable.ReadString(8965);
		}
	}

}
