/*
 * Menu scroller add-on: a submenu taller than the window gets up and down buttons
 * (classes m-scroller-up / -down, with -over and -disabled, styled by m-scroller.css).
 * The kernel calls mScroller.fit(box) for every submenu it opens.
 */
var mScroller = {
	// milliseconds between scroll steps while the mouse is over / pressed on a button
	overDelay: 500,
	downDelay: 50,
	// pixels per step
	step: 20,
	enabled: true,

	// Wraps box in a window-high scroll frame when it does not fit; returns the frame or null.
	fit: function (box) {
		var d = document.documentElement;
		var vh = window.innerHeight || d.clientHeight;
		var h = box.offsetHeight;
		if (h <= vh) return null;
		var frame = document.createElement("div"), view = document.createElement("div");
		var up = mScroller.button("up"), down = mScroller.button("down");
		frame.style.position = "absolute";
		frame.style.left = box.style.left;
		frame.style.top = (window.pageYOffset || d.scrollTop || document.body.scrollTop || 0) + "px";
		frame.style.zIndex = box.style.zIndex;
		box.parentNode.insertBefore(frame, box);
		frame.appendChild(up);
		frame.appendChild(view);
		frame.appendChild(down);
		view.style.position = "relative";
		view.style.overflow = "hidden";
		view.appendChild(box);
		box.style.position = "relative";
		box.style.left = box.style.top = "0px";
		view.style.width = box.offsetWidth + "px";
		view.style.height = Math.max(vh - up.offsetHeight - down.offsetHeight, mScroller.step) + "px";
		frame.mScroll = {box: box, view: view, up: up, down: down, pos: 0, timer: null};
		up.mFrame = down.mFrame = frame;
		mScroller.update(frame);
		return frame;
	},

	button: function (dir) {
		var b = document.createElement("div");
		b.mDir = dir;
		b.className = "m-scroller-" + dir;
		b.appendChild(document.createTextNode(dir == "up" ? "\u25B2" : "\u25BC"));
		b.style.textAlign = "center";
		b.onmouseover = function () { mScroller.start(b, mScroller.overDelay, true); };
		b.onmousedown = function () { mScroller.start(b, mScroller.downDelay, false); return false; };
		b.onmouseup = function () { mScroller.start(b, mScroller.overDelay, false); };
		b.onmouseout = function () { mScroller.stop(b.mFrame); mScroller.update(b.mFrame); };
		return b;
	},

	start: function (b, delay, over) {
		var f = b.mFrame;
		mScroller.stop(f);
		if (over) b.className = "m-scroller-" + b.mDir + " m-scroller-" + b.mDir + "-over";
		f.mScroll.timer = setInterval(function () { mScroller.scroll(f, b.mDir == "up" ? -1 : 1); }, delay);
	},

	stop: function (f) {
		clearInterval(f.mScroll.timer);
	},

	scroll: function (f, sign) {
		var s = f.mScroll, max = s.box.offsetHeight - s.view.offsetHeight;
		s.pos = Math.min(Math.max(s.pos + sign * mScroller.step, 0), max);
		s.box.style.top = -s.pos + "px";
		mScroller.update(f);
	},

	// A button at its end is disabled; the other keeps its over state while hovered.
	update: function (f) {
		var s = f.mScroll, max = s.box.offsetHeight - s.view.offsetHeight;
		mScroller.state(s.up, s.pos <= 0);
		mScroller.state(s.down, s.pos >= max);
	},

	state: function (b, disabled) {
		var base = "m-scroller-" + b.mDir;
		if (disabled) b.className = base + " " + base + "-disabled";
		else if (b.className.indexOf("-over") < 0) b.className = base;
	}
};
