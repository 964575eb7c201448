using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections;

namespace Rmm{
	//*********************************************************************************
	static class Css{
		internal const string LF = "\r\n";

		//-----------------------------------------------------------------------------
		internal static string GetText(FormMain formMain,
			string projFldr, string serverImagePath, uint cssIndex)
		{
			//----------------------- GET AND PREPARE THE SELECTORS -------------------
			Selector[] sels = GetSelectors(formMain.browser, cssIndex);
			// Order matters: duplicate attributes are dropped before the merge so that selectors
			// repeated across rules compare on their final attribute sets.
			DeleteDuplicateAttribs(sels);
			// The merge returns a new, shorter array, so the result must replace sels before later
			// steps run.
			sels = MergeAnalogSelectors(sels);
			// A null path leaves image urls pointing at local files, as in the preview.
			if (serverImagePath != null) ReMapUrlAttribs(sels, serverImagePath);
			ConsolidateAttribs(sels);

			string css = GenerateCssFromSelectors(sels);

			// Inject css selector prefix.
			if (cssIndex == 0){
				// Rewrites any class prefix in front of "rm-base-", e.g. ".abcrm-base-x" becomes
				// ".<prefix>rm-base-x"; only the first style sheet gets this.
				css = Regex.Replace(css, @"[.][\w-]*rm-base-",
					"." + formMain.classPrefix + "rm-base-");
				css = Regex.Replace(css, @"[.][\w-]*rm-sub-",
					"." + formMain.classPrefix + "rm-sub-");
			}

			return css;
		}

		//-----------------------------------------------------------------------------
		private static void DeleteDuplicateAttribs(Selector[] sels){
			// Within a run of selectors with the same name, an attribute is deleted from the
			// earlier selector when a later one redefines it, so the last definition wins, as in
			// the cascade.
			for (int i = 0; i < sels.Length; i++){
				Selector src = sels[i];
				for (int k = i + 1; k < sels.Length; k++){
					Selector targ = sels[k];
					if (src.Name == targ.Name){
						foreach (Attrib srcAttrib in src.attribs){
							foreach (Attrib targAttrib in targ.attribs){
								if (srcAttrib.name == targAttrib.name){
									srcAttrib.deleted = true;
									break;
								}
							}
						}
					}
				}
			}
			PruneAttributes(sels);
		}

		//-----------------------------------------------------------------------------
		private static Selector[] GetSelectors(WebBrowser browser, uint cssIndex){
			//---------------------------- LOAD THE CSS TEXT --------------------------
			string cssText = ClientUtil.GetCssText(browser, cssIndex);

			//---------------------------- PREPARE THE CSS TEXT -----------------------
			// Get rid of all line feeds, carriage returns, tabs, and form feeds.
			cssText = Regex.Replace(cssText, "\n|\r|\t|\f", "");

			// Convert all text to lower case.
			cssText = cssText.ToLower();

			//---------------------------- GET THE SELECTORS --------------------------
			MatchCollection matches = Regex.Matches(cssText, @"[^{]+[{][^}]+[}]");
			// Each match is one "name{body}" block; text after the last closing brace is ignored.
			Selector[] sels = new Selector[matches.Count];
			int pos = 0;
			foreach (Match m in matches){
				// Get identifier and selector.
				string sel = Regex.Match(m.Value, @"[^{]+").Value;
				// Keeps only the first run of hashes, dots, colons, word characters and hyphens, so
				// "#x" and "a.x:hover" stay whole and combined selectors are cut down to their first part.
				sel = Regex.Match(sel, @"[#.:\w-]+").Value;

				// Create the selectors and put them into collection.
				sels[pos] = new Selector(sel, GetSelectorAttribs(m.Value));
				pos++;
			}

			return sels;
		}

		//-----------------------------------------------------------------------------
		private static Attrib[] GetSelectorAttribs(string s){
			// Delete everything up to and including opening curly brace.
			s = Regex.Replace(s, "[^{]+{", "");

			// Build the attributes.
			// Only declarations holding a colon are taken, so the blank after a last semicolon is not.
			MatchCollection matches = Regex.Matches(s, "[^;}]+:[^;}]*");
			Attrib[] attribs = new Attrib[matches.Count];
			int pos = 0;
			foreach (Match m in matches){
				string value = m.Value;
				int colonPos = value.IndexOf(":");
				attribs[pos] = new Attrib(value.Substring(0, colonPos).TrimStart(),
					value.Substring(colonPos + 1).TrimStart());
				pos++;
			}

			return attribs;
		}

		//-----------------------------------------------------------------------------
		// Present in object model order
		// Returns css text.
		private static string GenerateCssFromSelectors(Selector[] sels){
			string text = Rmm.Properties.Resources.GENERATOR_BRAND;
			for (int i = 0; i < sels.Length; i++){
				//------------------- LOAD VARS -------------------
				Selector sel = sels[i];
				Attrib[] attribs = sel.attribs;
				string bodyText = "";

				//------------------- GENERATE ATTRIBUTE CSS TEXT -------------------
				for (int pos = 0; pos < attribs.Length; pos++){
					Attrib attrib = attribs[pos];
					// If this selector has more than one attribute, indent next attribute
					if (attribs.Length > 1) bodyText += " ";

					// Write out the attribute and its value
					bodyText += attrib.name + ": " + attrib.value;

					// If this is not the last attribute, add semicolon and 
					// new-line to CSS text.
					if (pos + 1 != attribs.Length) bodyText += ";" + LF;
				}

				//------------------- WRAP THE CSS TEXT -------------------
				if (bodyText.Length != 0){
					if (attribs.Length > 1) bodyText = LF + bodyText + LF;
					text += GetMergedSelectorNames(sel) + "{" + bodyText + "}";

					//------------------- WRITE THE CSS TEXT -------------------
					// Write out carriage return if necessary
					if (i + 1 != sels.Length) text += LF + LF;
				}
			}

			return text;
		}

		//-----------------------------------------------------------------------------
		// Will return null if attribute is not found.
		private static Attrib GetAttrib(Attrib[] attribs, string name){
			foreach (Attrib attrib in attribs){
				if (attrib.name == name){
					return attrib;
				}
			}
			return null;
		}

		//-----------------------------------------------------------------------------
		private static void ConsolidateAttribs(Selector[] sels){
			foreach (Selector sel in sels){
				Attrib[] attribs = sel.attribs;
				ConsolidateAttribType("padding",
					GetAttrib(attribs, "padding-top"),
					GetAttrib(attribs, "padding-right"),
					GetAttrib(attribs, "padding-bottom"),
					GetAttrib(attribs, "padding-left")
				);
				ConsolidateAttribType("border-style",
					GetAttrib(attribs, "border-top-style"),
					GetAttrib(attribs, "border-right-style"),
					GetAttrib(attribs, "border-bottom-style"),
					GetAttrib(attribs, "border-left-style")
				);
				ConsolidateAttribType("border-color",
					GetAttrib(attribs, "border-top-color"),
					GetAttrib(attribs, "border-right-color"),
					GetAttrib(attribs, "border-bottom-color"),
					GetAttrib(attribs, "border-left-color")
				);
				ConsolidateAttribType("border-width",
					GetAttrib(attribs, "border-top-width"),
					GetAttrib(attribs, "border-right-width"),
					GetAttrib(attribs, "border-bottom-width"),
					GetAttrib(attribs, "border-left-width")
				);

			}
			PruneAttributes(sels);
		}

		//-----------------------------------------------------------------------------
		private static void ConsolidateAttribType(string compositeName, Attrib a1,
			Attrib a2, Attrib a3, Attrib a4)
		{
			// Only a full set of four sides is folded; with any side missing the longhands stay as
			// they are.
			if (a1 != null && a2 != null && a3 != null && a4 != null){
				a1.name = compositeName;
				// Equal sides collapse to one value, e.g. padding 2px on all four gives "padding:
				// 2px"; otherwise the order is top right bottom left, e.g. "1px 2px 3px 4px".
				if (!AttribsEqual(a1, a2, a3, a4)) {
					a1.value = a1.value + " " + a2.value + " " + a3.value + " " + a4.value;
				}
				a2.deleted = true;
				a3.deleted = true;
				a4.deleted = true;
			}
		}

		//-----------------------------------------------------------------------------
		private static bool AttribsEqual(Attrib a1, Attrib a2, Attrib a3, Attrib a4){
			return a1.value == a2.value && a2.value == a3.value && a3.value == a4.value;
		}

		//-----------------------------------------------------------------------------
		private static string GetMergedSelectorNames(Selector sel){
			string names = sel.Name;
			if (sel.mergeList != null){
				foreach (string s in sel.mergeList){
					// Merged names are listed one per line, separated by commas, ahead of the
					// shared body.
					names += ",\r\n" + s;
				}
			}
			return names;
		}

		//-----------------------------------------------------------------------------
		private static bool DoAttributesMatch(Attrib[] srcAttribs, Attrib[] targAttribs){
			// Attributes must match name, value and position, so the same declarations in a
			// different order do not merge.
			if (srcAttribs.Length != targAttribs.Length) return false;
			for (int i = 0; i < srcAttribs.Length; i++){
				Attrib srcAttrib = srcAttribs[i];
				Attrib targAttrib = targAttribs[i];
				if (srcAttrib.name != targAttrib.name ||
					srcAttrib.value != targAttrib.value) return false;
			}
			return true;
		}

		//-----------------------------------------------------------------------------
		private static Selector[] MergeAnalogSelectors(Selector[] sels){
			for (int i = 0; i < sels.Length; i++){
				for (int k = i + 1; k < sels.Length; k++){
					// The source may itself already be marked deleted; it still collects a merge
					// list, but is dropped by the prune below.
					Selector src = sels[i];
					Selector targ = sels[k];
					if (DoAttributesMatch(src.attribs, targ.attribs)){
						targ.deleted = true;
						if (src.mergeList == null) src.mergeList = new ArrayList();
						src.mergeList.Add(targ.Name);
					}
				}
			}

			return PruneSelectors(sels);
		}

		//-----------------------------------------------------------------------------
		private static Selector[] PruneSelectors(Selector[] sels){
			// Get count of non-deleted selectors.
			uint count = 0;
			foreach (Selector sel in sels){
				if (!sel.deleted) count++;
			}

			// Store non-deleted selectors
			Selector[] newSels = new Selector[count];
			uint k = 0;
			foreach (Selector sel in sels){
				if (!sel.deleted) newSels[k++] = sel;
			}

			return newSels;
		}

		//-----------------------------------------------------------------------------
		// Removes all deleted elements in selector attribute arrays.
		private static void PruneAttributes(Selector[] sels){
			foreach (Selector sel in sels){
				Attrib[] attribs = sel.attribs;

				// Get count of non-deleted attributes.
				uint count = 0;
				foreach(Attrib attrib in attribs){
					if (!attrib.deleted) count++;
				}

				// Create new array if any attributes were pruned.
				if (count != attribs.Length){
					// Store non-deleted attributes.
					uint k = 0;
					Attrib[] newAttribs = new Attrib[count];
					foreach (Attrib attrib in attribs){
						if (!attrib.deleted) newAttribs[k++] = attrib;
					}
					sel.attribs = newAttribs;
				}
			}
		}

		//-----------------------------------------------------------------------------
		private static void ReMapUrlAttribs(Selector[] sels, string serverImagePath) {
			foreach (Selector sel in sels) {
				Attrib[] attribs = sel.attribs;
				foreach (Attrib a in attribs) {
					// Takes the text between "url(" and the closing parenthesis; only the first
					// url in a value is remapped.
					Match match = Regex.Match(a.value, @"url[(][^)]+(?=[)])");
					if (match.Value.Length != 0) {
						string matchValue = match.Value.Replace("url(", "");
						// Only local file urls are rewritten to serverImagePath plus the file
						// name; other urls are kept.
						if (matchValue.StartsWith("file:")) {
							string shortName = Global.GetUrlFileName(matchValue);
							string serverPath = serverImagePath + "/" + shortName;
							// Replace rewrites every occurrence of the matched text in the value.
							a.value = a.value.Replace(matchValue, serverPath);
						}
					}
				}
			}
		}

		//*********************************************************************************
		class Attrib{
			internal string name;
			internal string value;
			internal bool deleted;

			internal Attrib(string name, string value){
				this.name = name;
				this.value = value;
			}
			//-------------------------------------------------------------------------
		}//--------------------------------- END OF CLASS ----------------------------
		//*********************************************************************************
		class Selector{
			string name;
			internal Attrib[] attribs;
			internal bool deleted;
			internal ArrayList mergeList;

			internal Selector(string name, Attrib[] attribs){
				this.name = name;
				this.attribs = attribs;
			}
			//-------------------------------------------------------------------------
			internal string Name{
				get{ return name; }
			}
		}//--------------------------------- END OF CLASS ----------------------------
	}//--------------------------------- END OF CLASS ----------------------------
}//--------------------------------- END OF NAMESPACE ------------------------------
