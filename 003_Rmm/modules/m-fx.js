/*
 * Menu animation add-on. The kernel calls mFx.play(box, level, item) for every submenu it opens.
 * type: 0 none, 1 fade, 2 outline, 3 drop, 4 fold-left-x, 5 fold-left-xy, 6 fold-right-x,
 * 7 fold-right-xy; delay: milliseconds between steps; inc: percent per step;
 * topLevelOnly: animate only the submenus of the base menu; outlineColor: colour of the outline.
 */
var mFx = {
	type: 0,
	delay: 20,
	inc: 20,
	topLevelOnly: false,
	outlineColor: "#C7C7C7",

	play: function (box, level, item) {
		if (!mFx.type || (mFx.topLevelOnly && level > 1)) return;
		var w = box.offsetWidth, h = box.offsetHeight, type = mFx.type, p = 0, outline = null;
		var inc = Math.max(mFx.inc, 1) / 100;
		if (type == 2) {
			outline = document.createElement("div");
			outline.style.position = "absolute";
			outline.style.border = "1px solid " + mFx.outlineColor;
			outline.style.zIndex = box.style.zIndex;
			document.body.appendChild(outline);
			box.style.visibility = "hidden";
		}
		var from = mFx.rect(item), to = mFx.rect(box);
		var step = function () {
			p = Math.min(p + inc, 1);
			if (!box.parentNode) {
				if (outline) document.body.removeChild(outline);
				return;
			}
			mFx.frame(box, type, p, w, h, outline, from, to);
			if (p < 1) setTimeout(step, mFx.delay);
		};
		mFx.frame(box, type, 0, w, h, outline, from, to);
		setTimeout(step, mFx.delay);
	},

	rect: function (e) {
		var r = e.getBoundingClientRect(), d = document.documentElement;
		var sx = window.pageXOffset || d.scrollLeft || document.body.scrollLeft || 0;
		var sy = window.pageYOffset || d.scrollTop || document.body.scrollTop || 0;
		return {x: r.left + sx, y: r.top + sy, w: r.right - r.left, h: r.bottom - r.top};
	},

	// Shows the animation at p (0..1).
	frame: function (box, type, p, w, h, outline, from, to) {
		var s = box.style;
		if (type == 1) {
			s.opacity = p;
			s.filter = p < 1 ? "alpha(opacity=" + Math.round(p * 100) + ")" : "";
		} else if (type == 2) {
			var o = outline.style;
			o.left = Math.round(from.x + (to.x - from.x) * p) + "px";
			o.top = Math.round(from.y + (to.y - from.y) * p) + "px";
			o.width = Math.max(Math.round(from.w + (to.w - from.w) * p) - 2, 0) + "px";
			o.height = Math.max(Math.round(from.h + (to.h - from.h) * p) - 2, 0) + "px";
			if (p >= 1) {
				outline.parentNode.removeChild(outline);
				s.visibility = "visible";
			}
		} else {
			var x = type == 6 || type == 7 ? Math.round(w * (1 - p)) : 0, right = type == 4 || type == 5 ? Math.round(w * p) : w;
			var bottom = type == 3 || type == 5 || type == 7 ? Math.round(h * p) : h;
			s.clip = p < 1 ? "rect(0px " + right + "px " + bottom + "px " + x + "px)" : "rect(auto auto auto auto)";
		}
	}
};
