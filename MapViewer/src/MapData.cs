/*
 * Holds a map session made of logs of points, with optional markers and view options, and saves or
 * loads it as XML through XmlSerializer. For the map display the same objects are turned into JSON
 * strings through DataContractJsonSerializer, which writes only members tagged DataMember, so the
 * file and the JSON carry different fields. Marker positions are not stored in the XML;
 * GetMapPointListWithinMarker and CreateJsonMarker copy the owning point's Lat and Lng into the
 * marker before marker JSON is built. The JSON builders return an empty string when there is
 * nothing to write, except CreateJsonAllPolyline and CreateJsonOptions, which always serialize.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization;
using System.Text;
using System.Linq;

namespace MapViewer
{
    /// <summary>
    /// Root of the saved file; XmlSerializer writes every public field and read-write property
    /// here, including ExecuteFmapFileName.
    /// </summary>
    public class MapData
    {
        public MapOptions MapOptions;
        /// <summary>
        /// Starts empty rather than null so the loops below work with no logs; DeserializeMapData
        /// replaces the list.
        /// </summary>
        public List<MapLog> MapLogs = new List<MapLog>();
        public bool AllPointsSelected { get; set; }

        public string MapViewerVersion { get; set; }

        public string ExecuteFmapFileName { get; set; }

        /// <summary>
        /// FileMode.Create truncates an existing file, so a save fully replaces it; errors from
        /// opening or writing reach the caller.
        /// </summary>
        public void Serialize(string fmapFilePath)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(MapData));

            using (var fs = new FileStream(fmapFilePath, FileMode.Create))
            {
                serializer.Serialize(fs, this);
                fs.Close();
            }
        }

        /// <summary>
        /// Reads into a temporary instance and copies four members onto this one, so
        /// ExecuteFmapFileName keeps its current value. Returns false only when XML reading fails;
        /// the file is opened before the try, so a missing or locked file throws instead.
        /// </summary>
        public Boolean DeserializeMapData(string fmapFilePath)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(MapData));

            using (var fs = new FileStream(fmapFilePath, FileMode.Open))
            {
                try
                {
                    MapData mapData = (MapData)serializer.Deserialize(fs);
                    this.AllPointsSelected = mapData.AllPointsSelected;
                    this.MapViewerVersion = mapData.MapViewerVersion;
                    this.MapLogs = mapData.MapLogs;
                    this.MapOptions = mapData.MapOptions;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    fs.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// Joins the points of every log, in log order, into one unsaved MapLog so the whole track
        /// is a single polyline. MapLog marks only MapPoints as a DataMember and MapPoint only Lat
        /// and Lng, so the result is {"points":[{"lat":..,"lng":..}]}; with no logs it is
        /// {"points":[]}.
        /// </summary>
        public string CreateJsonAllPolyline()
        {
            MapLog mapLog = new MapLog();
            mapLog.MapPoints = new List<MapPoint>();
            foreach (MapLog wMapLog in MapLogs)
            {
                mapLog.MapPoints.AddRange(wMapLog.MapPoints);
            }

            string json = string.Empty;
            var serializer = new DataContractJsonSerializer(typeof(MapLog));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, mapLog);
                json = Encoding.UTF8.GetString(stream.ToArray());
                stream.Close();
            }

            return json;
        }

        /// <summary>
        /// Serializes the first log whose Id matches, in the same shape as CreateJsonAllPolyline,
        /// or returns an empty string when none matches.
        /// </summary>
        public string CreateJsonPolyline(string id)
        {
            int index = this.MapLogs.FindIndex(mapLog => mapLog.Id == id);
            if (index == -1)
            {
                return string.Empty;
            }

            MapLog mapLog = this.MapLogs[index];

            string json = string.Empty;
            var serializer = new DataContractJsonSerializer(typeof(MapLog));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, mapLog);
                json = Encoding.UTF8.GetString(stream.ToArray());
                stream.Close();
            }

            return json;
        }

        /// <summary>
        /// Builds {"markers":[...]} from marker points in logging-time order, their lat and lng
        /// already refreshed by GetMapPointListWithinMarker. No markers gives an empty string, not
        /// an empty array.
        /// </summary>
        public string CreateJsonAllMarker()
        {
            MapAllMarker mapAllMarker = new MapAllMarker();
            mapAllMarker.MapMarkers = new List<MapMarker>();

            List<MapPoint> mapPoints = this.GetMapPointListWithinMarker();
            if (mapPoints.Count == 0)
            {
                return string.Empty;
            }

            foreach (MapPoint mapPoint in mapPoints)
            {
                mapAllMarker.MapMarkers.Add(mapPoint.MapMarker);
            }

            string json = string.Empty;
            var serializer = new DataContractJsonSerializer(typeof(MapAllMarker));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, mapAllMarker);
                json = Encoding.UTF8.GetString(stream.ToArray());
                stream.Close();
            }
            return json;
        }

        /// <summary>
        /// Searches logs in order and stops at the first point whose marker Id matches. The
        /// coordinates are written into the marker object itself, so the change persists after this
        /// call.
        /// </summary>
        public string CreateJsonMarker(string id)
        {
            MapMarker mapMarker = null;
            for (int i = 0; i < this.MapLogs.Count; i++)
            {
                List<MapPoint> mapPoints = this.MapLogs[i].MapPoints;
                int index = mapPoints.FindIndex(mapPoint =>
                     {
                         return (mapPoint.MapMarker != null && mapPoint.MapMarker.Id == id);
                     });
                if (index != -1)
                {
                    mapMarker = this.MapLogs[i].MapPoints[index].MapMarker;
                    mapMarker.Lat = this.MapLogs[i].MapPoints[index].Lat;
                    mapMarker.Lng = this.MapLogs[i].MapPoints[index].Lng;
                    break;
                }
            }

            if (mapMarker == null)
            {
                return string.Empty;
            }

            string json = string.Empty;
            var serializer = new DataContractJsonSerializer(typeof(MapMarker));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, mapMarker);
                json = Encoding.UTF8.GetString(stream.ToArray());
                stream.Close();
            }
            return json;
        }

        public string CreateJsonOptions()
        {
            string json = string.Empty;
            var serializer = new DataContractJsonSerializer(typeof(MapOptions));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, this.MapOptions);
                json = Encoding.UTF8.GetString(stream.ToArray());
                stream.Close();
            }
            return json;
        }

        /// <summary>
        /// Latest marker point by LoggingDateTime, not the last point of the last log; points
        /// without a marker are never returned, and null means there are none.
        /// </summary>
        public MapPoint GetLastMapPoint()
        {
            List<MapPoint> mapPoints = this.GetMapPointListWithinMarker();

            if (mapPoints.Count == 0)
            {
                return null;
            }

            return mapPoints[mapPoints.Count - 1];
        }

        /// <summary>
        /// Prefers the latest point whose marker is Selected, falling back to the latest marker
        /// point. Example: markers at 10:00 selected, 10:05, 10:10 selected and 10:20 give the
        /// 10:10 point.
        /// </summary>
        public MapPoint GetLastSelectedMapPoint()
        {
            List<MapPoint> mapPoints = this.GetMapPointListWithinMarker();

            if (mapPoints.Count == 0)
            {
                return null;
            }

            int selectedIndex = mapPoints.FindLastIndex(mapPoint => (mapPoint.MapMarker != null && mapPoint.MapMarker.Selected));
            if (selectedIndex < 0)
            {
                return mapPoints[mapPoints.Count - 1];
            }

            return mapPoints[selectedIndex];
        }

        /// <summary>
        /// Collects every point that has a marker across all logs and sorts them by
        /// LoggingDateTime. Copying Lat and Lng into the marker is how markers get positions after
        /// loading, since those marker fields are not saved. List.Sort is not stable, so points
        /// with equal times may come out in any order.
        /// </summary>
        public List<MapPoint> GetMapPointListWithinMarker()
        {
            List<MapPoint> rtnList = new List<MapPoint>();
            foreach (MapLog mapLog in this.MapLogs)
            {
                foreach (MapPoint mapPoint in mapLog.MapPoints)
                {
                    if (mapPoint.MapMarker != null)
                    {
                        mapPoint.MapMarker.Lat = mapPoint.Lat;
                        mapPoint.MapMarker.Lng = mapPoint.Lng;
                        rtnList.Add(mapPoint);
                    }
                }
            }
            rtnList.Sort(delegate (MapPoint x, MapPoint y)
            {
                return DateTime.Compare(x.LoggingDateTime, y.LoggingDateTime);
            });
            return rtnList;
        }
    }

    [DataContract]
    public class MapOptions
    {
        [DataMember(Name = "lat")]
        public string Lat { get; set; }

        [DataMember(Name = "lng")]
        public string Lng { get; set; }

        [DataMember(Name = "zoom")]
        public int Zoom { get; set; }
    }

    /// <summary>
    /// Only points reaches JSON; Id, selection, path, route flag and times are saved in XML only.
    /// </summary>
    [DataContract]
    public class MapLog
    {
        public string Id { get; set; }

        public bool Selected { get; set; }

        public string Path { get; set; }

        public bool IsRoute { get; set; }

        [DataMember(Name = "points")]
        public List<MapPoint> MapPoints { get; set; }

        public DateTime LoggingStartDateTime { get; set; }
        public DateTime LoggingEndDateTime { get; set; }
        public DateTime CreateDateTime { get; set; }
    }

    /// <summary>
    /// Only lat and lng go to JSON; direction fields, marker and LoggingDateTime are saved in XML
    /// only, LoggingDateTime being the sort key for markers.
    /// </summary>
    [DataContract]
    public class MapPoint
    {
        public MapPoint() { }
        public MapPoint(string lat, string lng)
        {
            this._lat = lat;
            this._lng = lng;
        }

        private string _lat;
        [DataMember(Name = "lat")]
        public string Lat
        {
            get { return _lat; }
            set { _lat = value; }
        }

        private string _lng;
        [DataMember(Name = "lng")]
        public string Lng
        {
            get { return _lng; }
            set { _lng = value; }
        }
        public string ImgDirectionRef { get; set; }
        public Int16 ImgDirection { get; set; }
        public MapMarker MapMarker { get; set; }

        [XmlIgnore]
        public bool markerSpecified { get; set; }
        public DateTime LoggingDateTime { get; set; }
    }

    [DataContract]
    public class MapAllMarker
    {
        [DataMember(Name = "markers")]
        public List<MapMarker> MapMarkers { get; set; }
    }

    /// <summary>
    /// Selected is kept in XML but not JSON; Lat, Lng and Icon go to JSON but not XML; Thumbnail
    /// goes to neither, so it exists only in memory.
    /// </summary>
    [DataContract]
    public class MapMarker
    {
        [DataMember(Name = "id")]
        public string Id { get; set; }
        public bool Selected { get; set; }

        [DataMember(Name = "path")]
        public string Path { get; set; }

        /// <summary>
        /// Not saved; refilled from the owning MapPoint before marker JSON is built.
        /// </summary>
        [XmlIgnore]
        [DataMember(Name = "lat")]
        public string Lat { get; set; }

        [DataMember(Name = "lng")]
        [XmlIgnore]
        public string Lng { get; set; }

        [XmlIgnore]
        public MapImage Thumbnail { get; set; }

        [DataMember(Name = "icon")]
        [XmlIgnore]
        public MapImage Icon { get; set; }

        [DataMember(Name = "zindex")]
        public int ZIndex { get; set; }
    }

    /// <summary>
    /// Written under a marker's icon as {"path":..,"size":{"width":..,"height":..}}.
    /// </summary>
    [DataContract]
    public class MapImage
    {
        [DataMember(Name = "path")]
        public string Path { get; set; }

        [DataMember(Name = "size")]
        public MapSize Size { get; set; }
    }

    [DataContract]
    public class MapSize
    {
        [DataMember(Name = "width")]
        public int Width { get; set; }

        [DataMember(Name = "height")]
        public int Height { get; set; }
    }
}
