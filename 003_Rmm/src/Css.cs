/*
 * Builds the stylesheet text for one of the browser's loaded style sheets. GetText runs the steps
 * in a fixed order. It parses the sheet into Selector objects and drops declarations overridden by
 * a later block of the same name. It then merges blocks with identical declarations into one
 * comma-separated selector, optionally rewrites file: image urls to a server folder, and folds
 * four-sided properties into shorthand. Steps mark Attrib and Selector objects as deleted, and
 * PruneAttributes or PruneSelectors then rebuilds the arrays without them. Lowercasing happens at
 * parse time, so every later name comparison is case-sensitive on already-lowercased text.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections;
using System.Windows.Forms;


namespace Rmm {

	internal static class Css {
        internal const string LF = "\r\n";

        /// <summary>
        /// Only sheet index 0 gets its class names re-prefixed, and a null serverImagePath leaves
        /// url() values untouched.
        /// </summary>
        internal static string GetText(FormMain formMain, string projFldr, string serverImagePath, uint cssIndex) {
            ///////////////
            // get stuff //
            ///////////////
            Selector[] sels = GetSelectors(formMain.browser, cssIndex);
            // Duplicates go first, so the merge step below compares blocks that hold only their
            // winning declarations.
            DeleteDuplicateAttribs(sels);
            sels = MergeAnalogSelectors(sels);
            if (serverImagePath != null) {
                ReMapUrlAttribs(sels, serverImagePath);
            }
            // Consolidation runs after the url rewrite, so a shorthand built from four sides
            // carries the rewritten values.
            ConsolidateAttribs(sels);
            ////////////
            // render //
            ////////////
            string text = GenerateCssFromSelectors(sels);
            // [\w-]* is greedy and then backtracks to the last "rm-base-", so ".oldrm-base-item"
            // becomes "." + classPrefix + "rm-base-item", and a bare ".rm-base-item" gets the
            // prefix too.
            if (cssIndex == 0) {
                text = Regex.Replace(text, @"[.][\w-]*rm-base-", "." + formMain.classPrefix + "rm-base-");
                text = Regex.Replace(text, @"[.][\w-]*rm-sub-", "." + formMain.classPrefix + "rm-sub-");
            }
            return text;
        }

        ////////////////////////     
        #region Attribute handlers     
        ////////////////////////
        private static void DeleteDuplicateAttribs(Selector[] sels) {
            //////////////////////////
            // collapse duplicate attributes //
            //////////////////////////
            for (int i = 0; i < sels.Length; i++) {
                // For every pair of equally named blocks i < j, each declaration in block i whose
                // name also appears in block j is marked deleted. The later block's value
                // therefore wins, as in the cascade: "a{color:red}" followed by "a{color:blue}"
                // leaves only blue. A block can end up with no declarations and is then not
                // written.
                Selector selSrc = sels[i];
                for (int j = i + 1; j < sels.Length; j++) {
                    Selector selTarg = sels[j];
                    if (selSrc.Name == selTarg.Name) {
                        foreach (Attrib srcAttrib in selSrc.attribs) {
                            foreach (Attrib targAttrib in selTarg.attribs) {
                                if (srcAttrib.name == targAttrib.name) {
                                    srcAttrib.deleted = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // The deleted flags have to be pruned here, because MergeAnalogSelectors compares
            // whole arrays including their length.
            PruneAttributes(sels);
        }

        /// <summary>
        /// Line breaks, tabs and form feeds are removed before matching, so a block spanning
        /// several lines becomes one match. A block with an empty body "{}" does not match [^}]+,
        /// so it produces no Selector.
        /// </summary>
        private static Selector[] GetSelectors(WebBrowser browser, uint cssIndex) {
            ///////////////////////////////////////
            // parse text into Selector structs  //
            ///////////////////////////////////////
            string text = ClientUtil.GetCssText(browser, cssIndex);
            text = Regex.Replace(text, "\n|\r|\t|\f", "");
            // make all selector attributes lower case so dictionary only has one instance of each selector
            // this also loses the case class names, but maintains id
            // attribute names are all lower case anyway
            text = text.ToLower();
            MatchCollection mc = Regex.Matches(text, @"[^{]+[{][^}]+[}]");
            Selector[] sels = new Selector[mc.Count];
            int k = 0;
            foreach (Match m in mc) {
                string name = Regex.Match(m.Value, @"[^{]+").Value;
                // Keeps only the first run of hashes, dots, colons, word characters and hyphens, so
                // "#x" and "a:hover" stay whole and for a group like "a, b" only "a" is kept.
                name = Regex.Match(name, @"[#.:\w-]+").Value;
                sels[k] = new Selector(name, GetSelectorAttribs(m.Value));
                k++;
            }
            return sels;
        }

        ///////////////////////////////
        // get all attributes of selector within text block
        ///////////////////////////////
        private static Attrib[] GetSelectorAttribs(string s) {
            // Removes the selector name and the opening brace, leaving the declarations and the
            // closing brace.
            s = Regex.Replace(s, "[^{]+{", "");
            /////////////////////////////
            // separate into attributes
            /////////////////////////////
            // Only declarations holding a colon are taken, so the blank after a last semicolon
            // is not.
            MatchCollection mc = Regex.Matches(s, "[^;}]+:[^;}]*");
            Attrib[] attribs = new Attrib[mc.Count];
            int i = 0;
            foreach (Match m in mc) {
                string val = m.Value;
                int sepIndex = val.IndexOf(":");
                attribs[i] = new Attrib(val.Substring(0, sepIndex).TrimStart(null), val.Substring(sepIndex + 1).TrimStart(null));
                i++;
            }
            return attribs;
        }

        /// <summary>
        /// Output starts with the GENERATOR_BRAND resource text. A block with one declaration is
        /// written on one line, as "a{color: red}". A block with two or more declarations puts each
        /// one on its own line, indented by a space, as "a{\r\n color: red;\r\n margin: 0\r\n}".
        /// The last declaration gets no semicolon, and blocks are separated by one blank line.
        /// </summary>
        private static string GenerateCssFromSelectors(Selector[] sels) {
            string text = Rmm.Properties.Resources.GENERATOR_BRAND;
            for (int i = 0; i < sels.Length; i++) {
                Selector sel = sels[i];
                Attrib[] attribs = sel.attribs;
                string attribText = "";
                for (int k = 0; k < attribs.Length; k++) {
                    Attrib attrib = attribs[k];
                    if (attribs.Length > 1) {
                        attribText += " "; // indenting for named ids
                    }
                    attribText += attrib.name + ": " + attrib.value;
                    if (k + 1 != attribs.Length) {
                        attribText += ";" + LF;
                    }
                }
                // Blocks left with no declarations are skipped entirely, so they also add no
                // separator.
                if (attribText.Length != 0) {
                    if (attribs.Length > 1) {
                        attribText = LF + attribText + LF;
                    }
                    text += GetMergedSelectorNames(sel) + @"{" + attribText + "}";
                    if (i + 1 != sels.Length) {
                        text += LF + LF;
                    }
                }
            }
            return text;
        }

        /// <summary>
        /// Returns the first declaration with exactly this name, or null.
        /// </summary>
        private static Attrib GetAttrib(Attrib[] attribs, string name) {
            foreach (Attrib attrib in attribs) {
                if (attrib.name == name) {
                    return attrib;
                }
            }
            return null;
        }

        /// <summary>
        /// Each side group is folded only if its four side properties are all present.
        /// </summary>
        private static void ConsolidateAttribs(Selector[] sels) {
            foreach (Selector sel in sels) {
                Attrib[] attribs = sel.attribs;
                ConsolidateAttribType("padding", GetAttrib(attribs, "padding-top"), GetAttrib(attribs, "padding-right"), GetAttrib(attribs, "padding-bottom"), GetAttrib(attribs, "padding-left"));
                ConsolidateAttribType("border-style", GetAttrib(attribs, "border-top-style"), GetAttrib(attribs, "border-right-style"), GetAttrib(attribs, "border-bottom-style"), GetAttrib(attribs, "border-left-style"));
                ConsolidateAttribType("border-color", GetAttrib(attribs, "border-top-color"), GetAttrib(attribs, "border-right-color"), GetAttrib(attribs, "border-bottom-color"), GetAttrib(attribs, "border-left-color"));
                ConsolidateAttribType("border-width", GetAttrib(attribs, "border-top-width"), GetAttrib(attribs, "border-right-width"), GetAttrib(attribs, "border-bottom-width"), GetAttrib(attribs, "border-left-width"));
            }
            PruneAttributes(sels);
        }

        /// <summary>
        /// Arguments come in top, right, bottom, left order, which is the CSS shorthand order. The
        /// top declaration is renamed in place and keeps its position, while the other three are
        /// marked for pruning. For example, padding 1px 2px 1px 2px becomes "padding: 1px 2px 1px
        /// 2px", and four sides of 3px become "padding: 3px".
        /// </summary>
        private static void ConsolidateAttribType(string compositeName, Attrib a1, Attrib a2, Attrib a3, Attrib a4) {
            if (a1 != null && a2 != null && a3 != null && a4 != null) {
                a1.name = compositeName;
                if (!AttribsEqual(a1, a2, a3, a4)) {
                    a1.value = a1.value + " " + a2.value + " " + a3.value + " " + a4.value;
                }
                a2.deleted = true;
                a3.deleted = true;
                a4.deleted = true;
            }
        }
            
        private static bool AttribsEqual(Attrib a1, Attrib a2, Attrib a3, Attrib a4) {
            return a1.value == a2.value && a2.value == a3.value && a3.value == a4.value;
        }
        
        /// <summary>
        /// Merged names follow the block's own name, each after a comma and a line break.
        /// </summary>
        private static string GetMergedSelectorNames(Selector sel) {
            /////////////////////////////////////////////////////
            // generates selector name with appended 'merges' //
            /////////////////////////////////////////////////////
            string text = sel.Name;
            if (sel.mergeList != null) {
                foreach (string name in sel.mergeList) {
                    text += @"," + LF + name;
                }
            }
            return text;
        }

        /// <summary>
        /// The comparison is order-sensitive: both arrays need the same names and values at the
        /// same positions, so "a:1;b:2" does not match "b:2;a:1".
        /// </summary>
        private static bool DoAttributesMatch(Attrib[] srcAttribs, Attrib[] targAttribs) {
            if (srcAttribs.Length != targAttribs.Length) {
                return false;
            }
            for (int i = 0; i < srcAttribs.Length; i++) {
                Attrib srcAttrib = srcAttribs[i];
                Attrib targAttrib = targAttribs[i];
                if (srcAttrib.name != targAttrib.name || srcAttrib.value != targAttrib.value) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Each later block whose declarations match block i is marked deleted, and its name is
        /// added to block i's mergeList. Deleted blocks are not skipped as sources. With three
        /// identical blocks A, B and C, B also collects C, but B is pruned, so only A's list "B, C"
        /// reaches the output.
        /// </summary>
        private static Selector[] MergeAnalogSelectors(Selector[] sels) {
            for (int i = 0; i < sels.Length; i++) {
                for (int k = i + 1; k < sels.Length; k++) {
                    Selector selSrc = sels[i];
                    Selector selTarg = sels[k];
                    if (DoAttributesMatch(selSrc.attribs, selTarg.attribs)) {
                        selTarg.deleted = true;
                        if (selSrc.mergeList == null) {
                            selSrc.mergeList = new ArrayList();
                        }
                        selSrc.mergeList.Add(selTarg.Name);
                    }
                }
            }
            return PruneSelectors(sels);
        }

        /// <summary>
        /// Counts the kept selectors first so the new array has the exact size, then copies them in
        /// their original order.
        /// </summary>
        private static Selector[] PruneSelectors(Selector[] sels) {
            //////////////////////////
            // remove all deleted selectors //
            //////////////////////////
            uint keepSelCnt = 0;
            foreach (Selector sel in sels) {
                if (!sel.deleted) {
                    keepSelCnt++;
                }
            }
            Selector[] newSels = new Selector[keepSelCnt];
            uint keepIndex = 0;
            foreach (Selector sel in sels) {
                if (!sel.deleted) {
                    newSels[keepIndex++] = sel;
                }
            }
            return newSels;
        }

        /// <summary>
        /// A selector's array is replaced only when at least one of its declarations is flagged
        /// deleted. The kept declarations stay in their original order.
        /// </summary>
        private static void PruneAttributes(Selector[] sels) {
            //////////////////////////
            // delete all deleted attribs //
            //////////////////////////
            foreach (Selector sel in sels) {
                Attrib[] attribs = sel.attribs;
                uint keepAttribCnt = 0;
                foreach (Attrib attrib in attribs) {
                    if (!attrib.deleted) {
                        keepAttribCnt++;
                    }
                }
                if (keepAttribCnt != attribs.Length) {
                    uint i = 0;
                    Attrib[] newAttribs = new Attrib[keepAttribCnt];
                    foreach (Attrib attrib in attribs) {
                        if (!attrib.deleted) {
                            newAttribs[i++] = attrib;
                        }
                    }
                    sel.attribs = newAttribs;
                }
            }
        }
    
        /// <summary>
        /// One name/value declaration. Name and value are rewritten in place by
        /// ConsolidateAttribType and ReMapUrlAttribs.
        /// </summary>
        class Attrib {
            //////////////////////////////
            // class for storing attributes for a selector
            //////////////////////////////
            internal string name;
            internal string value;
            /// <summary>
            /// Set to mark the declaration for removal by the next PruneAttributes call.
            /// </summary>
            internal bool deleted;
            internal Attrib(string name, string value) {
                this.name = name;
                this.value = value;
            }
        }

        /// <summary>
        /// One parsed rule block, named by the single selector token GetSelectors kept.
        /// </summary>
        class Selector {
            //////////////////////////////
            // class for storing attributes for a selector
            //////////////////////////////
            string name;
            internal Attrib[] attribs;
            internal bool deleted;
            /// <summary>
            /// Stays null until the first merge. It then holds the names of later blocks that had
            /// identical declarations.
            /// </summary>
            internal ArrayList mergeList;
            internal Selector(string name, Attrib[] attribs) {
                this.name = name;
                this.attribs = attribs;
            }
            internal string Name {
                get {
                    return name;
                }
            }
        }
        #endregion

        /// <summary>
        /// Only the first url( in each value is examined.
        /// </summary>
        private static void ReMapUrlAttribs (Selector[] sels, string serverImagePath) {
            ////////////////////////////////////////////////////////////////////////
            // replace file: paths with full web server image paths, leave other urls alone
            ////////////////////////////////////////////////////////////////////////
            foreach (Selector sel in sels) {
                Attrib[] attribs = sel.attribs;
                foreach (Attrib attrib in attribs) {
                    // get file:/// path
                    Match match = Regex.Match(attrib.value, @"url[(][^)]+(?=[)])");
                    // The match runs from "url(" up to, but not including, the closing
                    // parenthesis, so removing "url(" leaves the bare path.
                    if (match.Value.Length != 0) {
                        string localFilePath = match.Value.Replace("url(", "");
                        if (localFilePath.StartsWith("file:")) {
                            // The value from Global.GetUrlFileName is appended after a slash to
                            // serverImagePath. Every occurrence of the local path in the value is
                            // then replaced.
                            string localFileName = Global.GetUrlFileName(localFilePath);
                            // generate full web path
                            string serverPath = serverImagePath + "/" + localFileName;
                            // replace file:/// with imagefolder
                            attrib.value = attrib.value.Replace(localFilePath, serverPath);
                        }
                    }
                }
            }
        }
    }
}
