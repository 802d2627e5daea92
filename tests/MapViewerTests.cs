using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MapViewer;
using Xunit;

namespace Tests
{
    public class MapViewerTests
    {
        static readonly Type Program = typeof(MapData).Assembly.GetType("MapViewer.Program");

        static string Log(string dir, string name, string utc, string ptime, params string[] fixes)
        {
            var path = Path.Combine(dir, name);
            File.WriteAllLines(path, new[] { "@DRAVONOR/GPSLOG/1.00", "WGS-84/" + utc, "PTIME/" + ptime }
                .Concat(fixes.Select(f => "$GPGGA," + f + ",1,08,1.0,10.0,M,0.0,M,,*00")));
            return path;
        }

        // Camera time is UTC + 9 h: the fixes fall at 10:30 to 10:33 on the camera's clock.
        static string Route(string dir)
        {
            return Log(dir, "route.log", "20241010/013000", "20241010/103000",
                "013000.000,3540.0000,N,13945.0000,E", "013100.000,3540.3000,N,13945.3000,E",
                "013200.000,3540.6000,N,13945.6000,E", "013300.000,3540.9000,N,13945.9000,E");
        }

        static string Photo(string dir, string name)
        {
            var path = Path.Combine(dir, name);
            File.Copy(Files.Data(name), path);
            return path;
        }

        class Seen
        {
            public int Buttons = -1, Tiles = -1, Thumbnails, Icons;
            public MapData Data;
        }

        static List<string> Main(Seen seen, params string[] args)
        {
            StandInServer.Start();
            var work = (string)Ui.Call(Program, "CreateWorkFolderPath");
            return Ui.Run(() => Ui.Call(Program, "Main", (object)args), form =>
            {
                if (!(form is MapViewer.MapViewer)) return false;
                seen.Buttons = Ui.Field<Panel>(form, "panelOptionFill").Controls.OfType<PictureButton>().Count();
                seen.Tiles = Ui.Field<TableLayoutPanel>(form, "tableLayoutPanel").Controls.Count;
                var files = Directory.GetFiles(work, "*", SearchOption.AllDirectories).Select(Path.GetFileName).ToList();
                seen.Thumbnails = files.Count(f => f == "thumbnail.jpg");
                seen.Icons = files.Count(f => f == "icon.png");
                seen.Data = Ui.Field<MapData>(form, "mapData");
                form.Close();
                return true;
            });
        }

        [Fact]
        public void PhotosAndLogsOpenTheViewerAndClosingRemovesTheWorkFolder()
        {
            var dir = Files.TempFolder();
            var nogps = Photo(dir, "nogps.jpg");
            var seen = new Seen();
            Assert.Empty(Main(seen, Photo(dir, "gps.jpg"), nogps, Route(dir)));
            Assert.Equal(1, seen.Buttons);
            Assert.Equal(2, seen.Tiles);
            Assert.Equal(2, seen.Thumbnails);
            Assert.Equal(2, seen.Icons);
            // 10:31:10 is nearest to the fix logged at 10:31:00.
            var placed = seen.Data.MapLogs.SelectMany(l => l.MapPoints).Single(p => p.MapMarker != null && p.MapMarker.Path == nogps);
            Assert.Equal("35.671667", placed.Lat);
            Assert.Equal("139.755000", placed.Lng);
            Assert.False(Directory.Exists((string)Ui.Call(Program, "CreateWorkFolderPath")));
        }

        [Fact]
        public void ATmpFileListsTheInputAndIsDeleted()
        {
            var dir = Files.TempFolder();
            var tmp = Path.Combine(dir, "dropped.tmp");
            File.WriteAllLines(tmp, new[] { Photo(dir, "gps.jpg"), Photo(dir, "nogps.jpg"), Route(dir) });
            var seen = new Seen();
            Assert.Empty(Main(seen, tmp));
            Assert.Equal(1, seen.Buttons);
            Assert.Equal(2, seen.Tiles);
            Assert.False(File.Exists(tmp));
        }

        [Fact]
        public void AnFmapFileOpensTheSavedMapWithoutMissingPhotos()
        {
            var dir = Files.TempFolder();
            var map = new MapData();
            var log = new MapLog { Id = "log", IsRoute = false, MapPoints = new List<MapPoint>() };
            foreach (var photo in new[] { Photo(dir, "gps.jpg"), Path.Combine(dir, "gone.jpg") })
                log.MapPoints.Add(new MapPoint("35.6812", "139.7671") { MapMarker = new MapMarker { Id = Guid.NewGuid().ToString(), Path = photo } });
            map.MapLogs.Add(log);
            var fmap = Path.Combine(dir, "saved.fmap");
            map.Serialize(fmap);

            var seen = new Seen();
            Assert.Empty(Main(seen, fmap));
            Assert.Equal(1, seen.Tiles);
            Assert.Equal(fmap, seen.Data.ExecuteFmapFileName);
        }

        [Fact]
        public void ErrorPathsShowTheirMessageAndExit()
        {
            var dir = Files.TempFolder();
            var seen = new Seen();
            Assert.Equal(new[] { Messages.ERROR_NOT_EXISTS_LOG_AND_JPG_FILE }, Main(seen));
            Assert.Equal(new[] { Messages.ERROR_NOT_EXISTS_LOG_AND_JPEG_WITH_GPS_INFO_FILE }, Main(seen, Photo(dir, "nogps.jpg")));

            var bad = Path.Combine(dir, "bad.log");
            File.WriteAllLines(bad, new[] { "@DRAVONOR/GPSLOG/1.00", "PTIME/20241010/103000", "WGS-84/20241010/013000" });
            Assert.Equal(new[] { string.Format(Messages.ERROR_FILE_SELECT, "bad.log") }, Main(seen, bad));
            var nofix = Log(dir, "nofix.log", "20241010/013000", "20241010/103000");
            Assert.Equal(new[] { string.Format(Messages.ERROR_FILE_SELECT, "nofix.log") }, Main(seen, Photo(dir, "gps.jpg"), nofix));

            var logs = Enumerable.Range(0, 31).Select(i => Path.Combine(dir, i + ".log")).ToArray();
            Assert.Equal(new[] { string.Format(Messages.ERROR_OVER_FILE_MAXIMUM_NUMBER, 31) }, Main(seen, logs));

            var map = new MapData();
            map.MapLogs.Add(new MapLog { Id = "log", IsRoute = true, Path = Path.Combine(dir, "moved.log"), MapPoints = new List<MapPoint>() });
            var fmap = Path.Combine(dir, "saved.fmap");
            map.Serialize(fmap);
            Assert.Equal(new[] { Messages.ERROR_MAP_FILE_READ_FAILED }, Main(seen, fmap));

            var proxy = System.Net.WebRequest.DefaultWebProxy;
            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy(StandInServer.StoppedUrl());
            try { Assert.Equal(new[] { Messages.ERROR_INTERNET_CONNECTION }, Ui.Run(() => Ui.Call(Program, "Main", (object)new[] { fmap }))); }
            finally { System.Net.WebRequest.DefaultWebProxy = proxy; }

            var owner = new Thread(() =>
            {
                using (var held = new Mutex(true, Application.ProductName))
                {
                    Assert.Equal(new[] { Messages.ERROR_CURRENTLY_IN_USE }, Main(seen, Route(dir)));
                    held.ReleaseMutex();
                }
            });
            owner.Start();
            owner.Join();
            Assert.Equal(-1, seen.Tiles);
        }

        [Fact]
        public void LogParsingConvertsNmeaAndRollsOverMidnightOntoTheCameraClock()
        {
            var dir = Files.TempFolder();
            var log = (MapLog)Ui.Call(Program, "CreateMapLog", Log(dir, "night.log", "20241010/235900", "20241011/085900",
                "235930.000,3540.1234,N,13945.5000,E", "000030.500,3540.1234,S,13945.5000,W", "000130.000,3540.1234,N,13945.5000,E"));
            Assert.True(log.IsRoute);
            Assert.Equal(new DateTime(2024, 10, 11, 8, 59, 0), log.CreateDateTime);
            Assert.Equal(new[] { new DateTime(2024, 10, 11, 8, 59, 30), new DateTime(2024, 10, 11, 9, 0, 30, 500), new DateTime(2024, 10, 11, 9, 1, 30) },
                log.MapPoints.Select(p => p.LoggingDateTime));
            Assert.Equal(new[] { "35.668723", "-35.668723", "35.668723" }, log.MapPoints.Select(p => p.Lat));
            Assert.Equal(new[] { "139.758333", "-139.758333", "139.758333" }, log.MapPoints.Select(p => p.Lng));
            Assert.Equal(log.MapPoints[0].LoggingDateTime, log.LoggingStartDateTime);
            Assert.Equal(log.MapPoints[2].LoggingDateTime, log.LoggingEndDateTime);
        }

        static MapData Placed(string dir, string log)
        {
            Directory.CreateDirectory((string)Ui.Call(Program, "CreateWorkFolderPath"));
            var withGps = new List<string> { Photo(dir, "gps.jpg") };
            var withoutGps = new List<string> { Photo(dir, "nogps.jpg") };
            return (MapData)Ui.Call(Program, "CreateMapDataFromInputFiles", withGps, withoutGps, new List<string> { log });
        }

        [Fact]
        public void PhotosWithinTheLogWindowJoinTheRoute()
        {
            var dir = Files.TempFolder();
            // The window 10:30 to 10:33 widens by ten minutes, so 10:31:10 and 10:35 both belong.
            var map = Placed(dir, Route(dir));
            var route = Assert.Single(map.MapLogs);
            Assert.Equal(6, route.MapPoints.Count);
            Assert.Equal(new[] { 0, 1 }, route.MapPoints.Where(p => p.MapMarker != null).Select(p => p.MapMarker.ZIndex));
            var gps = route.MapPoints.Single(p => p.MapMarker != null && p.MapMarker.Path.EndsWith("/gps.jpg"));
            Assert.Equal(new[] { "35.681111", "139.767222", "T" }, new[] { gps.Lat, gps.Lng, gps.ImgDirectionRef });
            Assert.Equal(92, gps.ImgDirection);
        }

        [Fact]
        public void PhotosOutsideEveryWindowGetTheirOwnLogAndTheNearestFix()
        {
            var dir = Files.TempFolder();
            // The log ends at 10:03, so 10:13 is the last time it takes.
            var map = Placed(dir, Log(dir, "early.log", "20241010/010000", "20241010/100000",
                "010000.000,3540.0000,N,13945.0000,E", "010300.000,3540.0000,N,13945.0000,E"));
            Assert.Equal(3, map.MapLogs.Count);
            Assert.Equal(new[] { true, false, false }, map.MapLogs.Select(l => l.IsRoute));
            // 10:31:10 is nearer to the photo taken at 10:35 than to the log's last fix.
            var nogps = map.MapLogs[1].MapPoints.Single();
            Assert.Equal(new[] { "35.681111", "139.767222" }, new[] { nogps.Lat, nogps.Lng });
        }

        [Fact]
        public void AnFmapRoundTripKeepsTheMapAndACorruptFileIsRefused()
        {
            var dir = Files.TempFolder();
            var map = new MapData { AllPointsSelected = true, MapViewerVersion = "1.00", MapOptions = new MapOptions { Lat = "35.1", Lng = "139.2", Zoom = 12 } };
            map.MapLogs.Add(new MapLog { Id = "a", IsRoute = true, Selected = true, Path = "/x/route.log", LoggingStartDateTime = new DateTime(2024, 10, 10, 10, 30, 0),
                MapPoints = new List<MapPoint> { new MapPoint("35.1", "139.2") { ImgDirectionRef = "T", ImgDirection = 90, LoggingDateTime = new DateTime(2024, 10, 10, 10, 31, 0),
                    MapMarker = new MapMarker { Id = "m", Path = "/x/p.jpg", Selected = true, ZIndex = 3 } } } });
            var fmap = Path.Combine(dir, "a.fmap");
            map.Serialize(fmap);

            var read = new MapData();
            Assert.True(read.DeserializeMapData(fmap));
            Assert.True(read.AllPointsSelected);
            Assert.Equal(new object[] { "35.1", "139.2", 12 }, new object[] { read.MapOptions.Lat, read.MapOptions.Lng, read.MapOptions.Zoom });
            var log = Assert.Single(read.MapLogs);
            Assert.Equal(new object[] { "a", true, true, "/x/route.log" }, new object[] { log.Id, log.IsRoute, log.Selected, log.Path });
            var point = Assert.Single(log.MapPoints);
            Assert.Equal(new object[] { "35.1", "139.2", "T", (short)90, new DateTime(2024, 10, 10, 10, 31, 0) },
                new object[] { point.Lat, point.Lng, point.ImgDirectionRef, point.ImgDirection, point.LoggingDateTime });
            Assert.Equal(new object[] { "m", "/x/p.jpg", true, 3 }, new object[] { point.MapMarker.Id, point.MapMarker.Path, point.MapMarker.Selected, point.MapMarker.ZIndex });

            File.WriteAllText(fmap, "<MapData><MapLogs>");
            Assert.False(new MapData().DeserializeMapData(fmap));
        }

        [Fact]
        public void TheMapPageTemplateIsEmbeddedAndEveryPlaceholderIsReplaced()
        {
            var dir = Files.TempFolder();
            var work = (string)Ui.Call(Program, "CreateWorkFolderPath");
            Directory.CreateDirectory(work);
            var map = new MapData();
            map.MapLogs.Add(new MapLog { Id = "log", MapPoints = new List<MapPoint> { new MapPoint("35.5", "139.25") { MapMarker = new MapMarker { Id = "m" } } } });
            string page = null;
            Ui.Run(() =>
            {
                using (var form = new MapViewer.MapViewer(map, new SimpleWebServer(dir)))
                {
                    form.GetType().GetMethod("CreateGoogleMap", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, null);
                    page = File.ReadAllText(Path.Combine(work, "index.html"));
                }
            });
            Assert.DoesNotMatch(@"@[a-zA-Z]", page);
            Assert.Contains("var initialLat = 35.5;", page);
            Assert.Contains("var initialLng = 139.25;", page);
            Assert.Contains("src=\"http://maps.google.com/maps/api/js?", page);
            Assert.Contains("var polylineStrokeColor = \"#ff621b\";", page);
        }

        [Fact]
        public void TheWebServerServesEveryRequestForItsFolder()
        {
            var dir = Files.TempFolder();
            File.WriteAllText(Path.Combine(dir, "index.html"), "page");
            File.WriteAllText(Path.Combine(dir, "icon.png"), "icon");
            var server = new SimpleWebServer(dir);
            server.Start();
            try
            {
                foreach (var name in new[] { "index.html", "icon.png", "index.html" })
                {
                    var request = System.Net.WebRequest.Create(server.Url + name);
                    request.Timeout = 5000;
                    using (var reader = new StreamReader(request.GetResponse().GetResponseStream()))
                        Assert.Equal(name == "icon.png" ? "icon" : "page", reader.ReadToEnd());
                }
            }
            finally { server.Stop(); }
        }

        [Fact]
        public void AButtonTooSmallForItsTextStillPaints()
        {
            Ui.Run(() =>
            {
                foreach (var button in new[] { new PictureButton { Text = "Close", Size = new System.Drawing.Size(3, 3) },
                    new PictureButton { Text = "Close", Size = new System.Drawing.Size(40, 20), Padding = new Padding(60, 30, 0, 0) } })
                using (var bitmap = new System.Drawing.Bitmap(40, 20))
                using (var g = System.Drawing.Graphics.FromImage(bitmap))
                    button.GetType().GetMethod("OnPaint", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(button, new object[] { new PaintEventArgs(g, new System.Drawing.Rectangle(0, 0, 40, 20)) });
            });
        }
    }
}
