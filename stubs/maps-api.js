/*
 * Stand-in for the maps JavaScript API (v3) that the map page loads from @googleApiUrl. The real
 * API cannot be reached here. This keeps the map's state (centre, zoom, the lines, markers and
 * pin on it, with their coordinates, colours and icons) and shows it plainly in the page, without
 * map tiles. It has only the members that index.html calls. The stand-in web server serves it at
 * /maps/api/js.
 */
var google = { maps: {} };
(function (maps) {
    var overlays = [];
    var theMap = null;

    function text(s) {
        return String(s).replace(/&/g, "&amp;").replace(/</g, "&lt;");
    }

    function render() {
        if (!theMap) return;
        var c = theMap.center;
        var html = "<div id='center'>centre " + c.lat() + ", " + c.lng() + " zoom " + theMap.zoom + "</div><ul>";
        for (var i = 0; i < overlays.length; i++) html += overlays[i].describe(i);
        theMap.div.innerHTML = html + "</ul>";
        var items = theMap.div.getElementsByTagName("li");
        for (var i = 0; i < items.length; i++) {
            items[i].onclick = (function (o) { return function () { maps.event.trigger(o, "click"); }; })(overlays[items[i].getAttribute("data-i")]);
        }
    }

    function Overlay() {}
    Overlay.prototype.setMap = function (map) {
        var at = overlays.indexOf(this);
        if (at >= 0) overlays.splice(at, 1);
        if (map) overlays.push(this);
        render();
    };

    maps.LatLng = function (lat, lng) { this.y = lat; this.x = lng; };
    maps.LatLng.prototype.lat = function () { return this.y; };
    maps.LatLng.prototype.lng = function () { return this.x; };

    maps.Size = function (width, height) { this.width = width; this.height = height; };
    maps.MarkerImage = function (url, size) { this.url = url; this.size = size; };
    maps.MapTypeId = { ROADMAP: "roadmap" };

    maps.Map = function (div, options) {
        this.div = div;
        this.center = options.center;
        this.zoom = options.zoom;
        theMap = this;
        render();
        var map = this;
        setTimeout(function () { maps.event.trigger(map, "idle"); }, 0);
    };
    maps.Map.prototype.getCenter = function () { return this.center; };
    maps.Map.prototype.getZoom = function () { return this.zoom; };
    maps.Map.prototype.setCenter = function (latLng) { this.center = latLng; render(); };
    maps.Map.prototype.setZoom = function (zoom) { this.zoom = zoom; render(); };

    maps.Polyline = function (options) {
        this.path = options.path;
        this.strokeColor = options.strokeColor;
        this.strokeWeight = options.strokeWeight;
        this.setMap(options.map);
    };
    maps.Polyline.prototype = new Overlay();
    maps.Polyline.prototype.describe = function (i) {
        var points = [];
        for (var j = 0; j < this.path.length; j++) points.push(this.path[j].lat() + "," + this.path[j].lng());
        return "<li class='line' data-i='" + i + "' style='color:" + text(this.strokeColor) + "'>line " + text(this.strokeColor) +
            " weight " + this.strokeWeight + ": " + points.join(" ") + "</li>";
    };

    maps.Marker = function (options) {
        this.position = options.position;
        this.icon = options.icon;
        this.zIndex = options.zIndex;
        this.setMap(options.map);
    };
    maps.Marker.prototype = new Overlay();
    maps.Marker.prototype.describe = function (i) {
        var icon = this.icon.url ? this.icon.url + " " + this.icon.size.width + "x" + this.icon.size.height : this.icon;
        return "<li class='marker' data-i='" + i + "'>marker at " + this.position.lat() + "," + this.position.lng() +
            " icon " + text(icon) + (this.zIndex !== undefined ? " z " + this.zIndex : "") + "</li>";
    };

    maps.event = {
        listeners: [],
        addListener: function (target, name, fn) { this.listeners.push({ target: target, name: name, fn: fn }); },
        addListenerOnce: function (target, name, fn) { this.listeners.push({ target: target, name: name, fn: fn, once: true }); },
        trigger: function (target, name) {
            var list = this.listeners.slice();
            for (var i = 0; i < list.length; i++) {
                if (list[i].target === target && list[i].name === name) {
                    if (list[i].once) this.listeners.splice(this.listeners.indexOf(list[i]), 1);
                    list[i].fn();
                }
            }
        }
    };
})(google.maps);
