/*
 * Rounded Menu Maker - menu kernel for XML menu data.
 * Start: rmInit(containerId, dataUrl[, classPrefix]), e.g. rmInit("id_rm", "rm-data.xml");
 * Add-ons used when loaded: m-scroller.js (mScroller), m-fx.js (mFx).
 */
// licence marker: kvx= + flag (1 = evaluation) + version
var rm_kvx = "kvx=11.0";
var rm_lic = "http://www.vendor-site.example/order/";

// Class vocabulary. Every class name the menu carries is built here: prefix + level + name,
// e.g. "rm-base-elem" or "rm-sub-elem-over". Templates and the appearance settings use the same names.
var RM_CLASS = {
	base: "rm-base-", sub: "rm-sub-",
	menu: "menu", elem: "elem", elemOver: "elem-over", elemDisabled: "elem-disabled",
	label: "label", icon: "icon", arrow: "arrow", arrowOver: "arrow-over", sep: "sep", sepInner: "sep-inner",
	title: "title", col: "col", tab: "tab", tabOver: "tab-over",
	clickable: "rm-cursor-clickable", inactive: "rm-cursor-inactive"
};

// Tag ids of the nodes (slot 0 of a node): menu, item, separator, title, column.
var RM_TAG_NAMES = [null, "menu", "item", "sep", "title", "col"];

// Node slots: 0 tag id, 1 first child, 2 end child (exclusive), then the attributes.
// [XML attribute name, type] with type b = bool, i = int, s = string.
var RM_NODE_ATTRIBS = [
	[null, "i"], [null, "i"], [null, "i"], ["imageLabel", "b"], ["onclick", "s"], ["url", "s"],
	["tooltip", "s"], ["status", "s"], ["label", "s"], ["id", "s"], ["icon", "s"], ["iconOver", "s"],
	["target", "s"], ["image", "s"], ["imageOver", "s"], ["imageWidth", "i"], ["imageHeight", "i"],
	["newWindow", "b"], ["width", "i"], ["disabled", "b"]
];

// Menu-wide ("inf") slots: [XML attribute name, type, default]; a slot without a default is unset
// (undefined). Slot 20 is unused.
var RM_INF_ATTRIBS = [
	["type", "i", 0], ["stretch", "b", false], ["iconWidth", "i", 0], ["iconHeight", "i", 0],
	["baseOffsetX", "i", 0], ["baseOffsetY", "i", 0], ["subOffsetX", "i", 0], ["subOffsetY", "i", 0],
	["imagePath", "s", "rm-images"], ["delaySubClose", "i", 200], ["delayBaseClose", "i", 500], ["delayBaseOpen", "i", 0],
	["hArrow", "s"], ["hArrowOver", "s"], ["hArrowWidth", "i", 0], ["hArrowHeight", "i", 0],
	["vArrow", "s"], ["vArrowOver", "s"], ["vArrowWidth", "i", 0], ["vArrowHeight", "i", 0],
	[null, "s"], ["baseMenuHide", "b", false], ["baseArrowHide", "b", false], ["align", "i", 0],
	["opacity", "i", 0], ["disabledBgColor", "s", "#E0E0E0"], ["baseRadius", "i", 0], ["baseBgColor", "s", "#FFFFFF"],
	["baseBorderColor", "s", "#808080"], ["subRadius", "i", 0], ["subBgColor", "s", "#FFFFFF"], ["subBorderColor", "s", "#808080"],
	["shadowOffset", "i", 0], ["shadowBgColor", "s", "#C0C0C0"], ["shadowBorderColor", "s", "#A0A0A0"], ["tabStyle", "i", 3],
	["tabShape", "i", 0], ["tabSep", "i", 0], ["tabRadius", "i", 0], ["tabBgColor", "s", "#FFFFFF"],
	["tabBgColorOver", "s", "#E0E0E0"], ["tabBorderColor", "s", "#808080"], ["tabBorderColorOver", "s", "#606060"], ["colDivHide", "b", false],
	["noSubAlign", "b", false], ["baseInherit", "b", false], ["noArrowImages", "b", false], ["tabStyleId", "i", 0],
	["leftAlignSub", "b", false], ["animationDelay", "i", 0], ["overlapHack", "b", false]
];

// Converts a value to the slot type; no value (null, undefined, "" for a number or flag) leaves
// the slot unset (undefined). "|0" keeps numbers integral.
function rmValue(type, v) {
	if (v === null || typeof v == "undefined" || (type != "s" && v === "")) return undefined;
	if (type == "b") return v === true || v == "true" || v === 1;
	if (type == "i") return parseInt(v, 10) | 0;
	return String(v);
}

function rmDefaultInf() {
	var inf = [];
	for (var i = 0; i < RM_INF_ATTRIBS.length; i++) inf[i] = RM_INF_ATTRIBS[i][2];
	return inf;
}

// A node whose attribute slots are all unset.
function rmNewNode(tag) {
	return [tag, 0, 0];
}

function rmEl(tag, cls) {
	var e = document.createElement(tag);
	if (cls) e.className = cls;
	return e;
}

function rmTable() {
	var t = rmEl("table");
	t.cellPadding = "0";
	t.cellSpacing = "0";
	t.border = "0";
	var b = rmEl("tbody");
	t.appendChild(b);
	return t;
}

function rmRow(t) {
	var r = rmEl("tr");
	t.firstChild.appendChild(r);
	return r;
}

function rmCell(r, cls) {
	var c = rmEl("td", cls);
	r.appendChild(c);
	return c;
}

function rmImageUrl(m, src) {
	if (/^([a-z]+:|\/|\\)/i.test(src)) return src;
	return m.inf[8] + "/" + src;
}

function rmImg(m, src, w, h) {
	var i = rmEl("img");
	i.src = rmImageUrl(m, src);
	i.border = 0;
	if (w) i.width = w;
	if (h) i.height = h;
	return i;
}

// A frame of rounded corners from the corner image (cp.png) around content: corner k of the row
// at y is the r x r square at x + k * r (top-left, top-right, bottom-right, bottom-left).
function rmRoundBox(m, content, r, y, x, bg, border, squareBottom) {
	var t = rmTable(), cells = [], row, i, j;
	for (i = 0; i < 3; i++) {
		row = rmRow(t);
		for (j = 0; j < 3; j++) cells.push(rmCell(row));
	}
	t.rmBox = {m: m, cells: cells, r: r, y: y, squareBottom: squareBottom};
	cells[4].appendChild(content);
	rmBoxState(t, x, bg, border);
	return t;
}

function rmBoxState(t, x, bg, border) {
	var b = t.rmBox, r = b.r, c = b.cells, line = "1px solid " + border;
	var corners = [0, 2, 8, 6], k, s;
	for (var i = 0; i < 9; i++) {
		s = c[i].style;
		s.padding = "0";
		s.backgroundColor = bg;
		if (i != 4) s.fontSize = s.lineHeight = "0px";
	}
	for (k = 0; k < 4; k++) {
		s = c[corners[k]].style;
		s.width = s.height = r + "px";
		if (k < 2 || !b.squareBottom) {
			s.backgroundColor = "transparent";
			s.background = "url(" + b.m.rc + ") no-repeat " + (-(x + k * r)) + "px " + (-b.y) + "px";
		} else {
			s[k == 2 ? "borderRight" : "borderLeft"] = line;
			s.borderBottom = line;
		}
	}
	c[1].style.borderTop = c[3].style.borderLeft = c[5].style.borderRight = c[7].style.borderBottom = line;
}

// Builds the box of the menu whose node is idx; level 0 is the base menu.
function rmMenuBox(m, idx, level) {
	var n = m.nodes[idx], inf = m.inf;
	var P = m.prefix + (level ? RM_CLASS.sub : RM_CLASS.base);
	var horz = level == 0 && inf[0] == 0;
	var menu = rmEl("div", P + RM_CLASS.menu);
	var t = rmTable(), row = rmRow(t), col = null;
	menu.appendChild(t);
	for (var i = n[1]; i < n[2]; i++) {
		var tag = m.nodes[i][0];
		if (tag == 5 && !horz) {
			col = null;
			continue;
		}
		if (!col || horz) {
			col = rmCell(row, horz ? null : P + RM_CLASS.col);
			col.style.verticalAlign = "top";
		}
		var e = rmElem(m, i, level, P, horz);
		// tab separation: the space between the base menu's elements
		if (level == 0 && inf[37] > 0 && (horz ? col.previousSibling : col.firstChild))
			e.style[horz ? "marginLeft" : "marginTop"] = inf[37] + "px";
		col.appendChild(e);
	}
	if (n[18]) menu.style.width = n[18] + "px";
	if (level == 0 && inf[1]) {
		menu.style.width = "100%";
		t.style.width = "100%";
	}
	var r = level ? inf[29] : inf[26];
	var box = menu;
	if (r > 0)
		box = rmRoundBox(m, menu, r, level ? inf[26] : 0, 0, level ? inf[30] : inf[27], level ? inf[31] : inf[28], false);
	if (level == 0 && inf[1]) box.style.width = "100%";
	return box;
}

function rmHasSub(n) {
	return n[0] == 1 && n[2] > n[1];
}

// The element of one node: separator, title or item (an item with children opens a submenu).
function rmElem(m, idx, level, P, horz) {
	var n = m.nodes[idx], inf = m.inf, e;
	if (n[0] == 3) {
		e = rmEl("div", P + RM_CLASS.sep);
		e.appendChild(rmEl("div", P + RM_CLASS.sepInner));
		return e;
	}
	if (n[0] == 4) {
		e = rmEl("div", P + RM_CLASS.title);
		e.appendChild(document.createTextNode(n[8] || ""));
		return e;
	}
	var link = (n[5] || n[4]) && !n[19];
	e = rmEl("div", P + RM_CLASS.elem + (n[19] ? " " + P + RM_CLASS.elemDisabled : "") + " " +
		(link ? RM_CLASS.clickable : RM_CLASS.inactive));
	e.rmClass = e.className;
	if (n[9]) e.id = n[9];
	if (n[6]) e.title = n[6];
	var t = rmTable(), row = rmRow(t), c;
	t.style.width = "100%";
	if (inf[2] || n[10]) {
		c = rmCell(row, P + RM_CLASS.icon);
		if (n[10]) c.appendChild(e.rmIcon = rmImg(m, n[10], inf[2], inf[3]));
	}
	c = rmCell(row, P + RM_CLASS.label);
	if (n[3] && n[13]) c.appendChild(e.rmImage = rmImg(m, n[13], n[15], n[16]));
	else c.appendChild(document.createTextNode(n[8] || ""));
	if (rmHasSub(n) && !inf[46] && !(level == 0 && inf[22])) {
		c = e.rmArrowCell = rmCell(row, P + RM_CLASS.arrow);
		var down = horz, a = down ? inf[16] : inf[12];
		if (a) c.appendChild(e.rmArrow = rmImg(m, a, down ? inf[18] : inf[14], down ? inf[19] : inf[15]));
		else c.appendChild(document.createTextNode(down ? "\u25BC" : "\u25BA"));
	}
	e.appendChild(t);
	var box = e;
	// base menu tabs: normal (0) and rollover (1) styles are framed in the tab colours; the tab
	// style id 0 draws square tabs, 1 tabs with a square bottom, 2 the tab shape (inf 36): 0 rounded
	// all round, 1 with a square bottom
	if (level == 0 && horz && (inf[35] == 0 || inf[35] == 1)) {
		e.rmClass += " " + P + RM_CLASS.tab;
		e.className = e.rmClass;
		var r = inf[47] == 0 ? 0 : inf[38];
		if (r > 0) {
			box = rmRoundBox(m, e, r, inf[26] + inf[29] * 2, 0, "transparent", "transparent", inf[47] == 1 || inf[36] == 1);
			e.rmTab = box;
		} else {
			e.rmTab = null;
		}
		rmTabState(m, e, false, n[19]);
	}
	m.elems[idx] = e;
	e.rmLevel = level;
	if (!n[19]) {
		e.onmouseover = function () { rmItemOver(m, idx, level); };
		e.onmouseout = function () { rmItemOut(m, idx); };
		e.onclick = function () { rmItemClick(m, idx); };
	}
	return box;
}

function rmTabState(m, e, over, disabled) {
	var inf = m.inf, r = inf[38];
	var bg = over ? inf[40] : disabled ? inf[25] : inf[39];
	var border = over ? inf[42] : disabled ? inf[25] : inf[41];
	if (inf[35] == 1 && !over) bg = border = "transparent";
	if (e.rmTab) rmBoxState(e.rmTab, over ? 4 * r : disabled ? 8 * r : 0, bg, border);
	else if (e.rmTab === null) {
		e.style.backgroundColor = bg;
		e.style.border = "1px solid " + border;
	}
}

function rmSetOver(m, idx, over) {
	var e = m.elems[idx], n = m.nodes[idx];
	if (!e) return;
	var P = m.prefix + (e.rmLevel ? RM_CLASS.sub : RM_CLASS.base);
	e.className = e.rmClass + (over ? " " + P + RM_CLASS.elemOver + (typeof e.rmTab != "undefined" ? " " + P + RM_CLASS.tabOver : "") : "");
	if (typeof e.rmTab != "undefined") rmTabState(m, e, over, n[19]);
	if (e.rmImage && n[14]) e.rmImage.src = rmImageUrl(m, over ? n[14] : n[13]);
	if (e.rmIcon && n[11]) e.rmIcon.src = rmImageUrl(m, over ? n[11] : n[10]);
	if (e.rmArrowCell) e.rmArrowCell.className = P + RM_CLASS.arrow + (over ? " " + P + RM_CLASS.arrowOver : "");
	if (e.rmArrow) {
		var down = e.rmLevel == 0 && m.inf[0] == 0, a = down ? m.inf[17] : m.inf[13];
		if (a) e.rmArrow.src = rmImageUrl(m, over ? a : (down ? m.inf[16] : m.inf[12]));
	}
}

function rmItemOver(m, idx, level) {
	clearTimeout(m.closeTimer);
	clearTimeout(m.openTimer);
	if (m.hover != null && m.hover != idx) rmSetOver(m, m.hover, false);
	m.hover = idx;
	rmSetOver(m, idx, true);
	if (m.nodes[idx][7]) window.status = m.nodes[idx][7];
	var open = m.open[level + 1];
	if (open && open.idx == idx) return;
	var delay = level == 0 ? m.inf[11] : m.inf[9];
	if (delay > 0) m.openTimer = setTimeout(function () { rmOpenSub(m, idx, level, true); }, delay);
	else rmOpenSub(m, idx, level, true);
}

function rmItemOut(m, idx) {
	rmSetOver(m, idx, false);
	if (m.hover == idx) m.hover = null;
	window.status = "";
	rmStartClose(m);
}

function rmStartClose(m) {
	clearTimeout(m.closeTimer);
	if (m.keepOpen) return;
	m.closeTimer = setTimeout(function () { rmCloseFrom(m, 1); }, m.inf[10] || 500);
}

function rmItemClick(m, idx) {
	var n = m.nodes[idx];
	if (n[4]) (new Function(n[4]))();
	if (!n[5]) return;
	if (n[17]) window.open(n[5], "_blank");
	else if (n[12]) window.open(n[5], n[12]);
	else window.location.href = n[5];
}

function rmCloseFrom(m, level) {
	for (var k = m.open.length - 1; k >= level; k--) {
		var o = m.open[k];
		if (o && o.box.parentNode) o.box.parentNode.removeChild(o.box);
		if (o && o.shadow && o.shadow.parentNode) o.shadow.parentNode.removeChild(o.shadow);
	}
	if (m.open.length > level) m.open.length = level;
}

function rmPagePos(e) {
	var r = e.getBoundingClientRect(), d = document.documentElement, b = document.body;
	var sx = window.pageXOffset || d.scrollLeft || b.scrollLeft || 0;
	var sy = window.pageYOffset || d.scrollTop || b.scrollTop || 0;
	return {x: r.left + sx, y: r.top + sy, w: r.right - r.left, h: r.bottom - r.top, sx: sx, sy: sy};
}

// Opens the submenu of node idx, whose item sits at level; returns the submenu box.
function rmOpenSub(m, idx, level, animate) {
	rmCloseFrom(m, level + 1);
	var n = m.nodes[idx], inf = m.inf, e = m.elems[idx];
	if (!rmHasSub(n) || !e) return null;
	var box = rmMenuBox(m, idx, level + 1);
	var s = box.style;
	s.position = "absolute";
	s.left = s.top = "0px";
	s.zIndex = 1000 + level;
	document.body.appendChild(box);
	var p = rmPagePos(e), bp = rmPagePos(box), x, y;
	if (level == 0 && inf[0] == 0) {
		x = (inf[48] ? rmPagePos(m.base).x : p.x) + inf[4];
		y = p.y + p.h + inf[5];
	} else {
		x = p.x + p.w + (level ? inf[6] : inf[4]);
		y = p.y + (level ? inf[7] : inf[5]);
	}
	var d = document.documentElement;
	var vw = window.innerWidth || d.clientWidth, vh = window.innerHeight || d.clientHeight;
	if (!inf[44] && x + bp.w > p.sx + vw && !(level == 0 && inf[0] == 0)) x = Math.max(p.sx, p.x - bp.w);
	if (y + bp.h > p.sy + vh) y = Math.max(p.sy, p.sy + vh - bp.h);
	s.left = x + "px";
	s.top = y + "px";
	if (window.mScroller && mScroller.enabled) box = mScroller.fit(box) || box;
	box.onmouseover = function () { clearTimeout(m.closeTimer); };
	box.onmouseout = function () { rmStartClose(m); };
	var o = {idx: idx, box: box};
	if (inf[32] > 0) {
		var sh = o.shadow = rmEl("div"), ss = sh.style;
		bp = rmPagePos(box);
		ss.position = "absolute";
		ss.left = (bp.x + inf[32]) + "px";
		ss.top = (bp.y + inf[32]) + "px";
		ss.width = (bp.w - 2) + "px";
		ss.height = (bp.h - 2) + "px";
		ss.backgroundColor = inf[33];
		ss.border = "1px solid " + inf[34];
		ss.zIndex = 999 + level;
		document.body.appendChild(sh);
	}
	if (inf[24] > 0) {
		box.style.opacity = inf[24] / 100;
		box.style.filter = "alpha(opacity=" + inf[24] + ")";
	}
	m.open[level + 1] = o;
	if (animate && window.mFx && mFx.type) mFx.play(box, level + 1, e);
	return box;
}

// Builds the menu of data {inf, nodes} into the container; rc is the URL of the corner image.
function rmBuild(cont, data, prefix, rc) {
	var m = {cont: cont, inf: data.inf, nodes: data.nodes, prefix: prefix || "", rc: rc,
		open: [], elems: [], hover: null, closeTimer: null, openTimer: null};
	if (!m.rc) m.rc = m.inf[8] + "/rc/cp.png";
	while (cont.firstChild) cont.removeChild(cont.firstChild);
	if (m.nodes.length) cont.appendChild(m.base = m.inf[21] ? rmSubMenus(m) : rmMenuBox(m, 0, 0));
	return m;
}

// Hide Base Menu (inf 21): the submenus of the base menu's items stand in its place, one after
// another, and open their own submenus as usual.
function rmSubMenus(m) {
	var d = rmEl("div"), root = m.nodes[0];
	for (var i = root[1]; i < root[2]; i++) if (rmHasSub(m.nodes[i])) d.appendChild(rmMenuBox(m, i, 1));
	return d;
}

// Removes the menu built by rmBuild, with its open submenus.
function rmDestroy(m) {
	clearTimeout(m.closeTimer);
	clearTimeout(m.openTimer);
	rmCloseFrom(m, 1);
	while (m.cont.firstChild) m.cont.removeChild(m.cont.firstChild);
}

// The evaluation notice of a kernel whose licence flag is 1.
function rmNotice(cont) {
	if (rm_kvx.charAt(4) != "1") return;
	var d = rmEl("div"), a = rmEl("a");
	d.style.cssText = "clear:both; margin:4px 0; padding:2px 6px; border:1px solid #C00000; " +
		"background:#FFFFE0; color:#C00000; font:bold 11px Verdana, Arial, sans-serif";
	d.appendChild(document.createTextNode("Rounded Menu Maker - evaluation version. "));
	a.href = rm_lic;
	a.appendChild(document.createTextNode("Register"));
	d.appendChild(a);
	cont.parentNode.insertBefore(d, cont.nextSibling);
}
// Fills a node or inf array from the attributes of an XML element.
function rmReadAttribs(elem, arr, table) {
	for (var i = 0; i < table.length; i++) {
		var name = table[i][0];
		if (name && elem.getAttribute(name) !== null) arr[i] = rmValue(table[i][1], elem.getAttribute(name));
	}
}

// XML data -> {inf, nodes}. Nodes are laid out as the editor rebuilds them: the root first, then
// the children of each menu next to each other, a menu's children before those of its submenus.
function rmDataFromXml(doc) {
	var data = {inf: rmDefaultInf(), nodes: []};
	var root = doc.documentElement, menu = null, c;
	for (c = root.firstChild; c; c = c.nextSibling) {
		if (c.nodeType != 1) continue;
		if (c.nodeName == "inf") rmReadAttribs(c, data.inf, RM_INF_ATTRIBS);
		if (c.nodeName == "menu" && !menu) menu = c;
	}
	var rootNode = rmNewNode(1);
	data.nodes.push(rootNode);
	if (menu) {
		rmReadAttribs(menu, rootNode, RM_NODE_ATTRIBS);
		rmPlaceChildren(data.nodes, rootNode, menu);
	}
	return data;
}

function rmPlaceChildren(nodes, node, elem) {
	var subs = [], c, i;
	node[1] = nodes.length;
	for (c = elem.firstChild; c; c = c.nextSibling) {
		if (c.nodeType != 1) continue;
		var tag = 0;
		for (i = 1; i < RM_TAG_NAMES.length; i++) if (RM_TAG_NAMES[i] == c.nodeName) tag = i;
		if (!tag) continue;
		var n = rmNewNode(tag);
		rmReadAttribs(c, n, RM_NODE_ATTRIBS);
		nodes.push(n);
		if (tag == 1) subs.push([n, c]);
	}
	node[2] = nodes.length;
	for (i = 0; i < subs.length; i++) rmPlaceChildren(nodes, subs[i][0], subs[i][1]);
}

function rmParseXml(text) {
	if (window.DOMParser) return new DOMParser().parseFromString(text, "text/xml");
	var doc = new ActiveXObject("Microsoft.XMLDOM");
	doc.async = false;
	doc.loadXML(text);
	return doc;
}

// Reads a text file synchronously; where the native request refuses (file: URLs in IE), the
// ActiveX request reads it.
function rmReadText(url) {
	var req;
	try {
		req = new XMLHttpRequest();
		req.open("GET", url, false);
		req.send(null);
	} catch (e) {
		req = new ActiveXObject("Microsoft.XMLHTTP");
		req.open("GET", url, false);
		req.send(null);
	}
	return req.responseText;
}


// Builds the menu of the XML data file at dataUrl into the container contId.
function rmInit(contId, dataUrl, classPrefix) {
	var cont = document.getElementById(contId);
	rmBuild(cont, rmDataFromXml(rmParseXml(rmReadText(dataUrl))), classPrefix);
	rmNotice(cont);
}
