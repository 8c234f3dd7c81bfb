// Browser functions the scanning terminal calls through IJSRuntime (playAudio, globalKeyListener.init).

// Plays a sound file given relative to the base href, e.g. "audio/ping-82822.mp3".
window.playAudio = function (src) {
    const audio = new Audio(src);
    return audio.play().catch(function (e) {
        console.warn("playAudio: " + src + ": " + e);
    });
};

// A handheld scanner types its barcode as keystrokes ended by Enter. Keys typed outside an input
// field are gathered here and handed to MainLayout (OnGlobalEnter), as is text pasted outside an
// input (OnGlobalPaste). MainLayout also learns when the app goes to the background
// (OnAppMinimized) and comes back (OnAppActivated), so it can reconnect.
window.globalKeyListener = {
    dotNetRef: null,
    buffer: "",

    init: function (dotNetRef) {
        const self = window.globalKeyListener;
        const first = self.dotNetRef === null;
        self.dotNetRef = dotNetRef;
        self.buffer = "";

        if (!first) {
            return;
        }

        document.addEventListener("keydown", self.onKeyDown, true);
        document.addEventListener("paste", self.onPaste, true);
        document.addEventListener("visibilitychange", self.onVisibilityChange);
    },

    isEditable: function (element) {
        if (!element) {
            return false;
        }
        const tag = element.tagName;
        return tag === "INPUT" || tag === "TEXTAREA" || tag === "SELECT" || element.isContentEditable;
    },

    onKeyDown: function (e) {
        const self = window.globalKeyListener;
        if (self.isEditable(e.target)) {
            self.buffer = "";
            return;
        }

        if (e.key === "Enter") {
            const text = self.buffer;
            self.buffer = "";
            if (text.length > 0 && self.dotNetRef) {
                e.preventDefault();
                self.dotNetRef.invokeMethodAsync("OnGlobalEnter", text);
            }
            return;
        }

        if (e.key.length === 1 && !e.ctrlKey && !e.altKey && !e.metaKey) {
            self.buffer += e.key;
        }
    },

    onPaste: function (e) {
        const self = window.globalKeyListener;
        if (self.isEditable(e.target) || !self.dotNetRef) {
            return;
        }
        const text = (e.clipboardData || window.clipboardData).getData("text");
        if (text) {
            e.preventDefault();
            self.dotNetRef.invokeMethodAsync("OnGlobalPaste", text);
        }
    },

    onVisibilityChange: function () {
        const self = window.globalKeyListener;
        if (!self.dotNetRef) {
            return;
        }
        if (document.visibilityState === "visible") {
            self.dotNetRef.invokeMethodAsync("OnAppActivated");
        } else {
            self.dotNetRef.invokeMethodAsync("OnAppMinimized");
        }
    }
};
