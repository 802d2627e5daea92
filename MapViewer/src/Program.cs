/*
 * Starts the map viewer. With one .fmap argument it reopens a saved map. Otherwise it builds a new
 * map from dropped JPEG and GPS log files, passed directly or listed in a .tmp file. A named mutex
 * lets a second launch be refused or replace the running viewer. Inputs are classified through a
 * native EXIF tag library, log $GPGGA fixes become time-stamped points shifted to camera time, and
 * images without GPS take the position of the point nearest in time. Each image gets a thumbnail
 * JPEG and a framed PNG icon, with an optional compass arrow, in a per-user work folder that is
 * wiped at startup and on exit. A web server on that folder is started in the background while
 * files are read, and Main waits for it before opening the MapViewer form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Net;


namespace MapViewer
{
    /// <summary>
    /// Apart from constants, no state is kept between calls; the work folder path is recomputed by
    /// CreateWorkFolderPath wherever it is needed.
    /// </summary>
    static class Program
    {

        #region #定数

        // 拡張子
        const string TMP_EXTENSION = ".tmp";
        /// <summary>
        /// Extensions are matched with EndsWith and a case-insensitive comparison, so "PHOTO.JPG"
        /// and "a.Jpeg" both count as images.
        /// </summary>
        const string JPG_EXTENSION = ".jpg";
        const string JPEG_EXTENSION = ".jpeg";
        const string LOG_EXTENSION = ".log";
        const string FMAP_EXTENSION = ".fmap";

        /// <summary>
        /// CreateWorkFolderPath appends this to the roaming application-data folder after swapping
        /// its backslashes for the platform separator; thumbnails and icons go under it, and it is
        /// deleted at startup and on exit.
        /// </summary>
        const string WORK_FOLDER_LOCAL_PART = @"\FUJIFILM\FFMapViewer\TEMP";

        /// <summary>
        /// Probed with a HEAD request by IsInternetConnected(); any exception, including an error
        /// status from GetResponse, is read as having no connection.
        /// </summary>
        const string PING_TARGET_HOST = "http://www.dravonor.example/";

        const string WEB_REQUEST_METHOD = "HEAD";

        // 既存インスタンスの終了待ち時間(ミリ秒)
        const int PREVIOUS_PROCESS_EXIT_WAIT_TIME = 10000;

        // ログファイルの最大数
        const int MAX_LOG_FILE = 30;

        // 画像ファイルの最大数
        const int MAX_IMAGE_FILE = 3000;

        // EXIFサムネイルのプロパティID
        const int EXIF_THUMBNAIL_INDEX = 20507;

        // ログ	取得時日付(対象情報ID/ログ取得時間)
        const string LOG_FILE_HEADER_DATE_FORMAT = "yyyyMMdd/HHmmss";
        // ログ 地点取得時日付
        const string LOG_FILE_LOGGING_POINT_DATE_FORMAT = "yyyyMMdd/HHmmss.fff";

        // ログファイルヘッダーの行数
        const int LOG_FILE_HEADER_LINE_COUNT = 3;

        // URIスキーム
        const string FILE_SCHEME = "file:///";

        // サムネイルファイル名
        const string THUMBNAIL_FILE_NAME = "thumbnail.jpg";
        // アイコンファイル名
        const string ICON_FILE_NAME = "icon.png";

        // アスペクト比
        const double ASPECT_RATIO_4_3 = 4.0 / 3.0;
        /// <summary>
        /// CreateThumbnailFile compares width/height against these with ==. That works for exact
        /// ratios because 6000.0/4000 and 3.0/2.0 round to the same double, but a 4001x3000 image
        /// falls through to the panorama sizing.
        /// </summary>
        const double ASPECT_RATIO_3_2 = 3.0 / 2.0;
        const double ASPECT_RATIO_3_4 = 3.0 / 4.0;
        const double ASPECT_RATIO_2_3 = 2.0 / 3.0;

        //==========
        // サムネール画像の制限サイズ
        const int MAX_THUMBNAIL_WIDTH = 96;
        /// <summary>
        /// Bounding box for the thumbnail JPEG: the image is scaled to fit 96x72 keeping its aspect
        /// ratio, so a 3:2 source becomes 96x64 and a 3:4 portrait 54x72.
        /// </summary>
        const int MAX_THUMBNAIL_HEIGHT = 72;
        //==========

        // マップに表示するサムネールサイズの長辺最大値
        const int MAP_THUMBNAIL_LONG_SIDE = 64;
        // マップに表示するサムネールサイズのパノラマ画像の短辺最大値
        const int MAP_THUMBNAIL_PANORAMA_SHORT_SIDE = 30;

        // GPSLatitudeRef
        const string NORTH_CHAR = "N";
        // GPSLongitudeRef
        const string EAST_CHAR = "E";

        // ログファイル ヘッダー判定文字列
        const string UTC_DATETIME_ID = "WGS-84";
        /// <summary>
        /// Log lines are classified by prefix: the WGS-84 header gives the UTC time, the PTIME
        /// header gives the camera clock at the same moment, and each $GPGGA line gives one
        /// position fix.
        /// </summary>
        const string CAMERA_DATETIME_ID = "PTIME";
        //ファイル地点緯度経度
        const string GGA_MESSAGE_ID = "$GPGGA";

        // アイコン影の幅
        const int ICON_SHADOW_WIDTH = 3;
        // アイコン画像枠周りの隙間
        const int ICON_MARGIN = 3;

        /// <summary>
        /// Used as the x and y offset at which the compass arrow is drawn on the icon, not as the
        /// arrow's size.
        /// </summary>
        const int ARROW_IMAGE_WIDTH = 1;		// 余白
        const int ARROW_IMAGE_HEIGHT = 1;

        // GPSInfoのImgDirectionRefタグ(真方位)
        const string GPSIMAGEDIRECTION_REF_TB = "T";

        // ベース画像の最大サイズ
        const int MAX_BASEIMAGE_SIZE = 326;

        #endregion

        #region #定数 PRIVATE

        /// <summary>
        /// 時間バッファ
        /// </summary>
        private static TimeSpan TIME_BUFFER = new TimeSpan(0, 10, 0);

        /// <summary>
        /// 英語カルチャ情報情報
        /// </summary>
        private static CultureInfo EN_CULTURE_INFO = new CultureInfo("en-US");

        #endregion

        #region #デリゲート

        /// <summary>
        /// シンプルな静的HTTPサーバー生成デリゲート
        /// </summary>
        private delegate SimpleWebServer CreateWebServerDelegate();

        #endregion

        #region #構造体

        /// <summary>
        /// _GPS_INFO
        /// </summary>
        private struct GPS_INFO
        {
            /// <summary>
            /// These sizes fix the marshaled layout, so they have to match the native structure
            /// that FFExifGetGPSInfo fills.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public char[] m_Version;

            /// <summary>
            /// CreateMapPointFromImage reads element 0 as the hemisphere flag (1 = north) and
            /// elements 1 to 3 as degrees, minutes and seconds.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public short[] m_Latitude;

            /// <summary>
            /// Same layout as latitude, with a flag of 1 meaning east.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public short[] m_Longitude;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public short[] m_Alititude;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] m_strMapDatum;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] m_strSatellites;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public short[] m_TimeStamp;

            /// <summary>
            /// Element 0 equal to 1 marks a true-north reference; CreateMapPointFromImage rounds
            /// elements 1 to 3 to whole degrees.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public short[] m_ImgDirection;
        }

        /// <summary>
        /// LP_SYSTEM_TIME
        /// </summary>
        private struct LPSYSTEMTIME
        {
            /// <summary>
            /// Fields follow the order of the Win32 SYSTEMTIME structure, which FFExifGetDateTime
            /// fills by reference.
            /// </summary>
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;
        }

        #endregion

        #region #API関数

        // コンテキストの作成
        [DllImport("FFTagLibrary.dll", EntryPoint = "FFExifInit", CharSet = CharSet.Unicode)]
        private static extern Boolean FFExifInit(Boolean flagNeedOleInitialize, String stringResourcePath, String temporaryFolderPath);

        // コンテキストの破棄
        [DllImport("FFTagLibrary.dll", EntryPoint = "FFExifRelease", CharSet = CharSet.Unicode)]
        private static extern void FFExifRelease();

        /// <summary>
        /// EXIFシステム情報取得
        /// </summary>
        /// <param name="filePath">画像ファイルパス</param>
        /// <param name="pDate">取得結果</param>
        /// <returns>取得結果</returns>
        [DllImport("FFTagLibrary.dll", EntryPoint = "FFExifGetDateTime", CharSet = CharSet.Unicode)]
        private static extern Boolean FFExifGetDateTime(String filePath, ref LPSYSTEMTIME pDate);

        /// <summary>
        /// EXIF GPS情報取得
        /// </summary>
        /// <param name="filePath">画像ファイルパス</param>
        /// <param name="pGPSInfo">取得結果</param>
        /// <returns>取得結果</returns>
        [DllImport("FFTagLibrary.dll", EntryPoint = "FFExifGetGPSInfo", CharSet = CharSet.Unicode)]
        private static extern Boolean FFExifGetGPSInfo(String filePath, ref GPS_INFO pGPSInfo);

        #endregion

        #region #メソッド

        /// <summary>
        /// メイン
        /// </summary>
        /// <param name="args">コマンドライン引数</param>
        [STAThread]
        static void Main(string[] args)
        {
            // A .fmap launch is exactly one argument with that extension; any other argument list
            // is treated as image, log or .tmp files.
            bool isLaunchedFmapFile = (args.Length == 1) && args[0].EndsWith(FMAP_EXTENSION, StringComparison.CurrentCultureIgnoreCase);
            // Tracks whether this process owns the mutex at exit, so the finally block calls
            // ReleaseMutex only then; releasing a mutex the thread does not own throws.
            bool isReleaseMutex = true;
            // Named after the product, so every running copy of the viewer contends for the same
            // system-wide mutex; it is created unowned and taken later with WaitOne(0).
            Mutex mutex = new Mutex(false, Application.ProductName);

            // fmapファイル起動でない場合のみ
            if (!isLaunchedFmapFile)
            {
                // 多重起動チェック
                if (!mutex.WaitOne(0, false))
                {
                    // A second non-.fmap launch is refused outright; it returns before the try
                    // block, so the mutex it does not own is never released.
                    ShowErrorMessage(Messages.ERROR_CURRENTLY_IN_USE);
                    return;
                }
            }

            try
            {
                // With no arguments the mutex is still owned, so execution falls to the error at
                // the end and the finally block releases it.
                if (args.Length > 0)
                {
                    // Both a network interface and a successful HEAD request to the probe host are
                    // required before any file is read.
                    if (!NetworkInterface.GetIsNetworkAvailable() || !IsInternetConnected())
                    {
                        // A .fmap launch has not taken the mutex yet.
                        isReleaseMutex = !isLaunchedFmapFile;
                        ShowErrorMessage(Messages.ERROR_INTERNET_CONNECTION);
                        return;
                    }

                    // イベントハンドラ設定
                    Application.ApplicationExit += new EventHandler(ApplicationExit);
                    // Handlers are attached only after the connectivity check, so the work-folder
                    // cleanup in ApplicationExit only runs for launches that get this far.
                    AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomainUnhandledException);

                    // 作業フォルダ作成
                    CreateWorkFolder();

                    // WEBサーバー生成
                    CreateWebServerDelegate createWebServerDelegateFunc = new CreateWebServerDelegate(CreateWebServer);
                    // The work folder is created first because the server is constructed with its
                    // path. CreateWebServer then runs on a thread-pool thread while inputs are
                    // parsed and thumbnails written; EndInvoke further down waits for it and
                    // rethrows anything it threw.
                    IAsyncResult createWebServerAsyncResult = createWebServerDelegateFunc.BeginInvoke(null, null);

                    // 地図データ
                    MapData mapData = null;

                    // fmapファイル起動の場合
                    if (isLaunchedFmapFile)
                    {
                        // A missing .fmap file returns silently.
                        if (!File.Exists(args[0]))
                        {
                            // The mutex is taken here only so the release in the finally block is
                            // valid; if another viewer holds it, WaitOne fails and nothing is
                            // released.
                            isReleaseMutex = mutex.WaitOne(0, false);
                            return;
                        }

                        // 地図ビューワ多重起動チェック
                        if (!mutex.WaitOne(0, false))
                        {
                            // Another viewer is open: Yes replaces it, while No or Cancel leaves
                            // it running and exits without touching the mutex.
                            DialogResult result = MessageBox.Show(Messages.INFO_CLOSE_CURRENT_FILE, "FF Map Viewer", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                            if (result == DialogResult.No || result == DialogResult.Cancel)
                            {
                                isReleaseMutex = false;
                                return;
                            }

                            // 既存インスタンスを終了させて、新規起動させる
                            Process previousProcess = GetPreviousProcess();
                            // Every process with the viewer's process name gets a close request
                            // for its main window, then up to ten seconds are allowed for the
                            // first other one found to exit.
                            Process[] runningProcesses = Process.GetProcessesByName(previousProcess.ProcessName);
                            foreach (Process rp in runningProcesses)
                            {
                                // メインウィンドウを閉じる
                                rp.CloseMainWindow();
                            }
                            // The restarted copy takes the mutex only once the old viewer is gone.
                            previousProcess.WaitForExit(PREVIOUS_PROCESS_EXIT_WAIT_TIME);
                            // This process never acquired the mutex, so it must not release it.
                            // Application.Restart launches a new copy with the same command line,
                            // and that copy competes for the mutex again.
                            isReleaseMutex = false;

                            // 再起動
                            Application.Restart();

                            return;
                        }

                        // fmapファイルから地図データを読込む
                        if (!LoadMapDataFromFmapFile(args[0], out mapData))
                        {
                            return;
                        }
                    }
                    // 引数データ起動の場合
                    else
                    {
                        // tmpファイルがドラッグ＆ドロップされてきた場合
                        List<string> inputFileList = null;
                        // A .tmp argument is a list of paths, one per line; it is read and then
                        // deleted so it is consumed once.
                        if (args.Length == 1 && IsTmpFile(args[0]))
                        {
                            string tmpFilePath = args[0];
                            if (!File.Exists(tmpFilePath))
                            {
                                return;
                            }

                            // tmpファイルからファイルリストを取得する
                            inputFileList = GetInputFileListFromTmpFile(tmpFilePath);

                            // tmpファイルを削除
                            File.Delete(tmpFilePath);
                        }
                        // jpg/logファイルが直接ドラッグ＆ドロップされた場合
                        else
                        {
                            // Otherwise every argument is a dropped path; AnalysisOfInputFiles
                            // filters out unknown extensions later.
                            inputFileList = new List<string>(args);
                        }

                        // 入力ファイル枚数をチェック
                        if (IsOverFileLimit(inputFileList))
                        {
                            return;
                        }

                        // 入力ファイルを解析
                        List<string> imageFilesWithGPSInfo = new List<string>();
                        List<string> imageFilesNotWithGPSInfo = new List<string>();
                        List<string> logFiles = new List<string>();
                        // A false result means a log file failed validation and its error has
                        // already been shown.
                        if (!AnalysisOfInputFiles(inputFileList, imageFilesWithGPSInfo, imageFilesNotWithGPSInfo, logFiles))
                        {
                            return;
                        }

                        // 解析したデータにより適切なエラーメッセージを表示する
                        if (imageFilesWithGPSInfo.Count == 0 && imageFilesNotWithGPSInfo.Count == 0)
                        {
                            if (logFiles.Count == 0)
                            {
                                ShowErrorMessage(Messages.ERROR_NOT_EXISTS_LOG_AND_JPG_FILE);
                            }
                            else
                            {
                                ShowErrorMessage(Messages.ERROR_NOT_EXISTS_JPEG_FILE);
                            }
                            return;
                        }
                        // Images exist but none carry GPS and there is no log, so there is no
                        // position to lend them.
                        if (imageFilesWithGPSInfo.Count == 0 && logFiles.Count == 0)
                        {
                            ShowErrorMessage(Messages.ERROR_NOT_EXISTS_LOG_AND_JPEG_WITH_GPS_INFO_FILE);
                            return;
                        }

                        // 地図データを生成
                        mapData = CreateMapDataFromInputFiles(imageFilesWithGPSInfo, imageFilesNotWithGPSInfo, logFiles);
                    }

                    // WEBサーバーの生成を待機する
                    SimpleWebServer webServer = createWebServerDelegateFunc.EndInvoke(createWebServerAsyncResult);
                    // An empty Url is taken as a failed server start.
                    if (String.IsNullOrEmpty(webServer.Url))
                    {
                        ShowErrorMessage(Messages.ERROR_SERVER_CONNECTION);
                        return;
                    }

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    // Blocks until the form closes; ApplicationExit then removes the work folder.
                    Application.Run(new MapViewer(mapData, webServer));
                    return;
                }
                // Reached only with no arguments.
                ShowErrorMessage(Messages.ERROR_NOT_EXISTS_LOG_AND_JPG_FILE);
            }
            finally
            {
                if (mutex != null)
                {
                    // Every path that owns the mutex releases it here, including exceptions thrown
                    // after it was acquired.
                    if (isReleaseMutex)
                    {
                        mutex.ReleaseMutex();
                    }
                
                    mutex = null;
                }
            }
        }

        /// <summary>
        /// 以前起動したプロセスを取得
        /// </summary>
        /// <returns></returns>
        private static Process GetPreviousProcess()
        {
            // Returns the first process with the same name but a different Id, or null when this
            // is the only one.
            Process curProcess = Process.GetCurrentProcess();
            Process[] allProcesses = Process.GetProcessesByName(curProcess.ProcessName);

            foreach (Process checkProcess in allProcesses)
            {
                if (checkProcess.Id != curProcess.Id)
                {
                    return checkProcess;
                }
            }
            return null;
        }

        /// <summary>
        /// 作業フォルダ作成
        /// </summary>
        private static void CreateWorkFolder()
        {
            string workPath = CreateWorkFolderPath();

            // 既存の作業フォルダを削除してから作成する
            if (Directory.Exists(workPath))
            {
                // Deleting first discards thumbnails left by an earlier run, so each session
                // starts with an empty folder.
                Directory.Delete(workPath, true);
            }

            Directory.CreateDirectory(workPath);
        }

        /// <summary>
        /// 入力ファイルを解析
        /// </summary>
        /// <param name="inputFileList">ドラック＆ドロップされたファイルパスのリスト</param>
        /// <param name="imageFilesWithGPSInfo">必須情報を満たす画像ファイルパスのリスト</param>
        /// <param name="imageFilesNotWithGPSInfo">位置情報が含まれていない画像ファイルパスのリスト</param>
        /// <param name="logFiles">ログファイルパスリスト</param>
        /// <returns>解析の成功の可否</returns>
        private static bool AnalysisOfInputFiles(List<string> inputFileList, List<string> imageFilesWithGPSInfo, List<string> imageFilesNotWithGPSInfo, List<string> logFiles)
        {
            // The native library context is opened for the Contains* checks below and closed in
            // finally even if one of them throws.
            FFExifInit(true, null, null);
            try
            {
                foreach (string input in inputFileList)
                {
                    // Files with other extensions, and paths that do not exist, are skipped
                    // without any message.
                    if (IsImageFile(input) || IsLogFile(input))
                    {
                        // An image needs both a capture date and an embedded EXIF thumbnail, or it
                        // is dropped silently; the rest are split by whether their GPS coordinates
                        // are non-zero.
                        if (File.Exists(input))
                        {
                            // 入力ファイルが画像ファイルの場合
                            if (IsImageFile(input))
                            {
                                // 撮影日、サムネール画像が含まれている場合
                                if (ContainsDateTime(input) && ContainsThumbnail(input))
                                {
                                    // 位置情報が含まれている場合
                                    if (ContainsGPSInfo(input))
                                    {
                                        imageFilesWithGPSInfo.Add(input);
                                    }
                                    // 位置情報が含まれていない場合
                                    else
                                    {
                                        imageFilesNotWithGPSInfo.Add(input);
                                    }
                                }
                            }
                            // 入力ファイルがログファイルの場合
                            else
                            {
                                // One malformed log cancels the whole run, while bad images are
                                // only skipped.
                                if (!IsValidLogFile(input))
                                {
                                    ShowErrorMessage(String.Format(Messages.ERROR_FILE_SELECT, Path.GetFileName(input)));
                                    return false;
                                }

                                logFiles.Add(input);
                                continue;
                            }
                        }
                    }
                }
            }
            finally
            {
                FFExifRelease();
            }

            return true;
        }

        /// <summary>
        /// マップデータ生成
        /// </summary>
        /// <param name="imageFilesWithGPSInfo">必須情報を満たす画像ファイルパスのリスト</param>
        /// <param name="imageFilesNotWithGPSInfo">位置情報が含まれていない画像ファイルパスのリスト</param>
        /// <param name="logFiles">ログファイルパスリスト</param>
        /// <returns>生成結果</returns>
        private static MapData CreateMapDataFromInputFiles(List<string> imageFilesWithGPSInfo, List<string> imageFilesNotWithGPSInfo, List<string> logFiles)
        {
            MapData mapData = new MapData();

            // MapLogオブジェクトを生成
            foreach (string logFilePath in logFiles)
            {
                // Each log becomes a route MapLog holding its $GPGGA points.
                mapData.MapLogs.Add(CreateMapLog(logFilePath));
            }
            // Sorting by CreateDateTime before images are placed lets SetMapPointOfImageFiles walk
            // the route logs in camera-time order.
            mapData.MapLogs.Sort(CompareMapLog);

            // 入力ファイルの画像ファイルのMapPointオブジェクトを生成、対応するMapDataに格納
            SetMapPointOfImageFiles(mapData, imageFilesWithGPSInfo, imageFilesNotWithGPSInfo);

            // マーカーのZ-index設定
            int i = 0;

            // MapLogの中のMapPointはすべて時系列でソートされていない場合がある。
            // 例えば、入力ファイルに対して[MapLog1(Logfile1),MapLog2(Image1), MapLog3(Logfile2)]の場合、
            // Logfile2の位置情報がLogfile1の位置情報時系列の中に存在する可能性がある、逆の場合もあり得る。
            // 全てのMapLogをソートしておくことにより、MapLogの中のMapPointは全部時系列になる。
            mapData.MapLogs.Sort(CompareMapLog);
            // Points are sorted inside each log, then ZIndex values 0, 1, 2, ... are handed out in
            // that order across logs, so later photos get higher values; only points with a marker
            // get one.
            foreach (MapLog mapLog in mapData.MapLogs)
            {
                mapLog.MapPoints.Sort(CompareMapPoint);
                foreach (MapPoint mapPoint in mapLog.MapPoints)
                {
                    if (mapPoint.MapMarker != null)
                    {
                        mapPoint.MapMarker.ZIndex = i;
                        i++;
                    }
                }
            }

            return mapData;
        }

        /// <summary>
        /// 入力ファイルの画像ファイルのMapPointオブジェクトを生成、対応するMapDataに格納
        /// </summary>
        /// <param name="mapData">地図データ</param>
        /// <param name="imageFilesWithGPSInfo">必須情報を満たす画像ファイルパスのリスト</param>
        /// <param name="imageFilesNotWithGPSInfo">位置情報が含まれていない画像ファイルパスのリスト</param>
        private static void SetMapPointOfImageFiles(MapData mapData, List<string> imageFilesWithGPSInfo, List<string> imageFilesNotWithGPSInfo)
        {
            // CreateMapPointFromImage calls into the native library, so the context is opened
            // again here after AnalysisOfInputFiles released it.
            FFExifInit(true, null, null);
            try
            {
                // 地点情報のリストを一時的に生成
                List<MapPoint> mapPointsWithGPSInfo = new List<MapPoint>();
                List<MapPoint> mapPointsNotWithGPSInfo = new List<MapPoint>();

                foreach (string imageDataFilePath in imageFilesWithGPSInfo)
                {
                    // Each image's thumbnail and icon are written as its point is created.
                    mapPointsWithGPSInfo.Add(CreateMapPointFromImage(imageDataFilePath, true));
                }

                // 位置情報が含まれていない場合、マップに指定位置情報を設定
                foreach (string imageDataFilePath in imageFilesNotWithGPSInfo)
                {
                    MapPoint currentMapPoint = CreateMapPointFromImage(imageDataFilePath, false);

                    // 最も差の近い位置情報を持つMapPointオブジェクト
                    TimeSpan minBetweenTimeSpan = TimeSpan.MaxValue;
                    // Main only gets here with at least one GPS-tagged image or log, and every log
                    // has at least one point, so a nearest point is always found.
                    MapPoint minBetweenMapPoint = null;

                    foreach (MapLog mapLog in mapData.MapLogs)
                    {
                        foreach (MapPoint pointData in mapLog.MapPoints)
                        {
                            // 差を計算
                            TimeSpan betweenTimeSpan = (pointData.LoggingDateTime - currentMapPoint.LoggingDateTime).Duration();
                            // 一番差が小さいMapPointオブジェクトを更新
                            if (betweenTimeSpan < minBetweenTimeSpan)
                            {
                                minBetweenTimeSpan = betweenTimeSpan;
                                minBetweenMapPoint = pointData;
                            }
                        }
                    }
                    // 一時的に格納した地点情報のリストから、一番差が小さいMapPointオブジェクトを探す
                    foreach (MapPoint mapPoint in mapPointsWithGPSInfo)
                    {
                        TimeSpan betweenTimeSpan = (mapPoint.LoggingDateTime - currentMapPoint.LoggingDateTime).Duration();
                        // 一番差が小さいMapPointオブジェクトを更新
                        if (betweenTimeSpan < minBetweenTimeSpan)
                        {
                            minBetweenTimeSpan = betweenTimeSpan;
                            minBetweenMapPoint = mapPoint;
                        }
                    }

                    // 最も近い位置情報を現在のMapPoinntオブジェクトに設定
                    currentMapPoint.Lat = minBetweenMapPoint.Lat;
                    // Only the position is borrowed; the image keeps its own capture time.
                    // Example: a photo at 10:03 with log fixes at 10:00 and 10:05 takes the 10:05
                    // fix.
                    currentMapPoint.Lng = minBetweenMapPoint.Lng;

                    // MapPointオブジェクトを一時的なリストに格納
                    mapPointsNotWithGPSInfo.Add(currentMapPoint);
                }

                //==========
                // 取得時系列内に含まれていることを確認する
                //==========
                // 両方のリストを結合し
                List<MapPoint> allMapPoints = new List<MapPoint>(mapPointsWithGPSInfo);
                foreach (MapPoint mapPoint in mapPointsNotWithGPSInfo)
                {
                    allMapPoints.Add(mapPoint);
                }

                // GPS-tagged images are placed before the ones with a borrowed position.
                foreach (MapPoint mapPoint in allMapPoints)
                {
                    // ログデータへの追加処理
                    MapLog insertTargetMapLog = null;
                    foreach (MapLog mapLog in mapData.MapLogs)
                    {
                        // Only logs read from files can absorb images; the single-image logs
                        // created below are skipped.
                        if (!mapLog.IsRoute)
                        {
                            continue;
                        }

                        // Each route's window is widened by TIME_BUFFER (10 minutes) on both
                        // sides: a log running 10:00 to 11:00 accepts a photo taken at 09:52 or
                        // 11:08 but not one at 11:15.
                        DateTime mapLogLoggingStartDateTime = mapLog.LoggingStartDateTime - TIME_BUFFER;
                        DateTime mapLogLoggingEndDateTime = mapLog.LoggingEndDateTime + TIME_BUFFER;

                        // 取得日時が取得開始時刻から終了時刻までに含まれている場合
                        if (mapPoint.LoggingDateTime.CompareTo(mapLogLoggingStartDateTime) >= 0 &&
                            mapPoint.LoggingDateTime.CompareTo(mapLogLoggingEndDateTime) <= 0)
                        {
                            // The target keeps being overwritten, so among consecutive matching
                            // logs the last one wins; the first non-matching log after a match
                            // ends the search.
                            insertTargetMapLog = mapLog;
                        }
                        else
                        {
                            if (insertTargetMapLog != null)
                            {
                                break;
                            }
                        }
                    }
                    // ログデータへ追加
                    if (insertTargetMapLog != null)
                    {
                        // Appended unsorted; CreateMapDataFromInputFiles sorts each log's points
                        // afterwards.
                        insertTargetMapLog.MapPoints.Add(mapPoint);
                    }
                    // ログデータを新規作成
                    else
                    {
                        // An image outside every route window gets its own non-route log whose
                        // start, end and creation times are its capture time, so it sorts among
                        // the routes by that time.
                        MapLog mapLog = new MapLog();
                        mapLog.IsRoute = false;
                        mapLog.MapPoints = new List<MapPoint>();
                        mapLog.MapPoints.Add(mapPoint);
                        mapLog.Id = Guid.NewGuid().ToString();
                        mapLog.LoggingStartDateTime = mapPoint.LoggingDateTime;
                        mapLog.LoggingEndDateTime = mapPoint.LoggingDateTime;
                        mapLog.CreateDateTime = mapPoint.LoggingDateTime;

                        mapData.MapLogs.Add(mapLog);
                    }
                }
            }
            finally
            {
                FFExifRelease();
            }
        }

        /// <summary>
        /// サムネイル画像作成
        /// </summary>
        /// <param name="sourceImagePath">元画像ファイルパス</param>
        /// <param name="destRootPath">デスティネーションファイルのルートパス</param>
        /// <param name="thumbnail">サムネイルの情報</param>
        /// <param name="icon">アイコンの情報</param>
        /// <param name="imgDirectionRef">基準方向の種類</param>
        /// <param name="imgDirection">基準方向の方位</param>
        public static void CreateThumbnailFile(string sourceImagePath, string destRootPath, ref MapImage thumbnail, ref MapImage icon, string imgDirectionRef, short imgDirection)
        {
            // デスティネーションファイル用のディレクトリ作成
            string destFilePath = destRootPath + Path.DirectorySeparatorChar + Guid.NewGuid().ToString();
            // A fresh GUID subfolder per image lets every image use the same thumbnail.jpg and
            // icon.png names without collisions.
            Directory.CreateDirectory(destFilePath);

            ImageConverter imageConverter = new ImageConverter();

            {
                // The source file is opened once and disposed at the end, whether or not its EXIF
                // thumbnail is used.
                Image sourceImage = Image.FromFile(sourceImagePath);
                int[] idArray = sourceImage.PropertyIdList;

                // For images coming from AnalysisOfInputFiles, ContainsThumbnail has already
                // confirmed that this tag is present.
                int index = Array.IndexOf(idArray, EXIF_THUMBNAIL_INDEX);
                //==========
                //  元画像の縦横比が4:3の場合はEXIFサムネイルを使用する。
                //  それ以外はソース画像を使用する。
                //==========
                bool useExifThumbnail = true;
                int sourceWidth = sourceImage.Width;
                int sourceHeight = sourceImage.Height;
                double sourceThumbnailAspectRatio = (double)sourceHeight / sourceWidth;
                double tolerance = sourceThumbnailAspectRatio * 0.001;
                // The ratio is height/width, so only landscape 4:3 sources use the embedded
                // thumbnail. A 4000x3000 image gives 0.75 and passes, while 3000x4000 (1.333) and
                // 6000x4000 (0.667) are scaled from the full image. The tolerance is 0.1% of the
                // ratio.
                if (Math.Abs(sourceThumbnailAspectRatio - ASPECT_RATIO_3_4) > tolerance)
                {
                    useExifThumbnail = false;
                }
                Image originalImage;
                int originalWidth;
                int originalHeight;
                if (useExifThumbnail)
                {
                    PropertyItem item = sourceImage.PropertyItems[index];
                    byte[] value = item.Value;

                    // ImageConverter decodes the property bytes into a separate Image, which is
                    // disposed at the end together with the source.
                    originalImage = (Image)imageConverter.ConvertFrom(value);
                    originalWidth = originalImage.Width;
                    originalHeight = originalImage.Height;
                }
                else
                {
                    originalImage = sourceImage;
                    originalWidth = sourceImage.Width;
                    originalHeight = sourceImage.Height;
                }
                //==========

                int width = 0;
                int height = 0;
                // This ratio is width/height of the image actually drawn, the inverse of the test
                // above.
                double aspectRatio = (double)originalWidth / originalHeight;

                //==========
                // サムネイル
                //==========
                if (MAX_THUMBNAIL_WIDTH / aspectRatio > MAX_THUMBNAIL_HEIGHT)
                {
                     width = (int)(MAX_THUMBNAIL_HEIGHT * aspectRatio);
                     height = MAX_THUMBNAIL_HEIGHT;
                }
                else
                {
                     width = MAX_THUMBNAIL_WIDTH;
                     height = (int)(MAX_THUMBNAIL_WIDTH / aspectRatio);
                }

                using (Bitmap destImage = new Bitmap(width, height))
                using (Graphics destGraphics = Graphics.FromImage(destImage))
                {
                    // 新しいサイズで再描画
                    destGraphics.DrawImage(originalImage, 0, 0, destImage.Width, destImage.Height);
                    // 保存
                    destImage.Save(destFilePath + Path.DirectorySeparatorChar + THUMBNAIL_FILE_NAME, ImageFormat.Jpeg);

                    // Thumbnailに情報設定
                    MapSize thumbSize = new MapSize();
                    thumbSize.Width = width;
                    thumbSize.Height = height;

                    thumbnail.Size = thumbSize;
                    thumbnail.Path = FILE_SCHEME + (destFilePath + Path.DirectorySeparatorChar + THUMBNAIL_FILE_NAME).TrimStart('/');
                }

                //==========
                // アイコン
                //==========
                if (aspectRatio == ASPECT_RATIO_4_3 || aspectRatio == ASPECT_RATIO_3_2)
                {
                     // Standard landscape ratios get a 64-pixel width: 3:2 gives 64x42
                     // ((int)(64/1.5)), and 4:3 gives 64x48.
                     width = MAP_THUMBNAIL_LONG_SIDE;
                     height = (int)(MAP_THUMBNAIL_LONG_SIDE / aspectRatio);
                }
                else if (aspectRatio == ASPECT_RATIO_3_4 || aspectRatio == ASPECT_RATIO_2_3)
                {
                     // Matching portrait ratios get a 64-pixel height: 2:3 gives (int)(64*0.667) =
                     // 42 wide by 64 high.
                     width = (int)(MAP_THUMBNAIL_LONG_SIDE * aspectRatio);
                     height = MAP_THUMBNAIL_LONG_SIDE;
                }
                else
                {
                    //panorama
                    if (originalWidth >= originalHeight)
                    {
                         // Any other ratio is treated as panoramic and its short side is fixed at
                         // 30: 8000x2000 (ratio 4) gives 120x30, and 2000x8000 gives 30x120.
                         height = MAP_THUMBNAIL_PANORAMA_SHORT_SIDE;
                         width = (int)(MAP_THUMBNAIL_PANORAMA_SHORT_SIDE * aspectRatio);
                    }
                    else
                    {
                         width = MAP_THUMBNAIL_PANORAMA_SHORT_SIDE;
                         height = (int)(MAP_THUMBNAIL_PANORAMA_SHORT_SIDE / aspectRatio);
                    }
                }

                // The scaled image is drawn to a temporary bitmap first, then copied onto the
                // framed base at ICON_MARGIN (3 pixels) from the top-left.
                using (Bitmap destImage = new Bitmap(width, height))
                using (Graphics destGraphics = Graphics.FromImage(destImage))
                {
                    // 新しいサイズで再描画
                    destGraphics.DrawImage(originalImage, 0, 0, destImage.Width, destImage.Height);

                    // The frame margin is three shadow widths, 9 pixels, added to the scaled
                    // image's width and height.
                    int rectMargin = ICON_SHADOW_WIDTH * 3;
                    using (Bitmap iconImage = CreateIconBaseImage(width, height, rectMargin))
                    using (Graphics iconGraphics = Graphics.FromImage(iconImage))
                    {
                        // 最終アイコンに再描画
                        iconGraphics.DrawImage(destImage, ICON_MARGIN, ICON_MARGIN, destImage.Width, destImage.Height);

                        // The arrow is drawn only for a true-north direction.
                        // CreateMapPointFromImage sets the ref to "T" only in that case, and .fmap
                        // points pass their stored ImgDirectionRef.
                        if (imgDirectionRef != null && String.Compare(imgDirectionRef, GPSIMAGEDIRECTION_REF_TB) == 0)
                        {

                            // A null bitmap (no table entry) is skipped; a using statement accepts
                            // null.
                            using (Bitmap arrowImage = createDirectionBitmap(imgDirection))
                            {
                                if (arrowImage != null)
                                {
                                    iconGraphics.DrawImage(arrowImage, ARROW_IMAGE_WIDTH, ARROW_IMAGE_HEIGHT, arrowImage.Width, arrowImage.Height);
                                }
                            }
                        }

                        // 保存
                        iconImage.Save(destFilePath + Path.DirectorySeparatorChar + ICON_FILE_NAME, ImageFormat.Png);

                        // iconに情報設定
                        MapSize iconSize = new MapSize();
                        // The reported size includes the margin, so a 64x42 image gives a 73x51
                        // icon.
                        iconSize.Width = width + rectMargin;
                        iconSize.Height = height + rectMargin;

                        icon.Size = iconSize;
                        icon.Path = FILE_SCHEME + (destFilePath + Path.DirectorySeparatorChar + ICON_FILE_NAME).TrimStart('/');
                    }
                }

                originalImage.Dispose();
                sourceImage.Dispose();
            }
        }

        /// <summary>
        /// アイコンベースイメージを生成
        /// </summary>
        /// <param name="newWidth">縮小後の横幅</param>
        /// <param name="newHeight">縮小後の高さ</param>
        /// <param name="rectMargin">垂直・水平方向の枠線画像隙間</param>
        /// <returns></returns>
        private static Bitmap CreateIconBaseImage(int newWidth, int newHeight, int rectMargin)
        {
            // The crop is anchored at the base image's bottom-right corner: for a 64x42 image and
            // a margin of 9, the 73x51 region ending at that corner is copied.
            Bitmap baseImage = Properties.Resources.Base_thumbnail;

            // Negative offsets are clamped to 0 when the requested size exceeds the base image.
            int x = baseImage.Width - newWidth - rectMargin;
            if (x < 0)
            {
                x = 0;
            }

            int y = baseImage.Height - newHeight - rectMargin;
            if (y < 0)
            {
                y = 0;
            }

            // The crop size is capped at 326 on each side.
            int basewidth = newWidth + rectMargin;
            if (basewidth > MAX_BASEIMAGE_SIZE)
            {
                basewidth = MAX_BASEIMAGE_SIZE;
            }

            int baseheight = newHeight + rectMargin;
            if (baseheight > MAX_BASEIMAGE_SIZE)
            {
                baseheight = MAX_BASEIMAGE_SIZE;
            }

            Rectangle rect = new Rectangle(x, y, basewidth, baseheight);

            // Clone copies the region into a new bitmap, so the resource bitmap can be disposed
            // and the caller owns the result.
            Bitmap cloneBitmap = baseImage.Clone(rect, baseImage.PixelFormat);
            baseImage.Dispose();

            return cloneBitmap;
        }

        /// <summary>
        /// 地点情報の比較
        /// </summary>
        private static int CompareMapPoint(MapPoint point1, MapPoint point2)
        {
            // Orders points by capture or fix time, earliest first.
            return point1.LoggingDateTime.CompareTo(point2.LoggingDateTime);
        }

        /// <summary>
        /// ログ情報の比較
        /// </summary>
        private static int CompareMapLog(MapLog log1, MapLog log2)
        {
            // Orders logs by CreateDateTime, which is the camera clock from a log's PTIME header
            // or the image time for a single-image log.
            return log1.CreateDateTime.CompareTo(log2.CreateDateTime);
        }

        /// <summary>
        /// 画像MapPoint情報作成
        /// </summary>
        /// <param name="imageFilePath">画像ファイルパス</param>
        /// <param name="containsGPSInfo">画像ファイルにGPS情報が含まれているか</param>
        /// <returns></returns>
        private static MapPoint CreateMapPointFromImage(string imageFilePath, bool containsGPSInfo)
        {
            MapPoint point = new MapPoint();

            // 画像の撮影日を取得
            LPSYSTEMTIME dt = new LPSYSTEMTIME();
            FFExifGetDateTime(imageFilePath, ref dt);
            // Example: year 2008, month 2, day 21 and 13:30:02 give "2008/02/21 13:30:02.000".
            string dateTimeString = String.Format("{0:0000}/{1:00}/{2:00} {3:00}:{4:00}:{5:00}.{6:000}", dt.wYear, dt.wMonth, dt.wDay, dt.wHour, dt.wMinute, dt.wSecond, dt.wMilliseconds);
            // The EXIF fields are written out in yyyy/MM/dd HH:mm:ss.fff form and parsed in the
            // Gregorian calendar of the invariant culture.
            point.LoggingDateTime = DateTime.Parse(dateTimeString, DateTimeFormatInfo.InvariantInfo);

            string imgDirectionRef = null;
            Int16 imgDirection = 0;

            // 位置情報が含まれている場合
            if (containsGPSInfo)
            {
                // 画像のGPS情報を取得
                GPS_INFO gpsInfo = new GPS_INFO();
                FFExifGetGPSInfo(imageFilePath, ref gpsInfo);

                // 緯度(値は度分秒によって取得され、度に変換する)
                short[] latitude = gpsInfo.m_Latitude;
                // Example: 35, 30, 36 gives 35 + 30/60 + 36/3600 = 35.51, stored as "35.510000"; a
                // flag other than 1 adds a minus sign. The en-US culture keeps the decimal
                // separator a period.
                double latitudeValue = latitude[1] + latitude[2] / 60.0 + latitude[3] / 3600.0;
                if (latitude[0] == 1)
                {
                    // 北緯
                    point.Lat = String.Format(EN_CULTURE_INFO, "{0:f6}", latitudeValue);
                }
                else
                {
                    // 南緯
                    point.Lat = String.Format(EN_CULTURE_INFO, "-{0:f6}", latitudeValue);
                }

                // 経度(値は度分秒によって取得され、度に変換する)
                short[] longitude = gpsInfo.m_Longitude;
                // Same conversion as latitude, with a flag of 1 meaning east.
                double longitudeValue = longitude[1] + longitude[2] / 60.0 + longitude[3] / 3600.0;
                if (longitude[0] == 1)
                {
                    // 東経
                    point.Lng = String.Format(EN_CULTURE_INFO, "{0:f6}", longitudeValue);
                }
                else
                {
                    // 西経
                    point.Lng = String.Format(EN_CULTURE_INFO, "-{0:f6}", longitudeValue);
                }

                // 撮影方向(真方位の場合のみ取得する)
                short[] imgDirectionArray = gpsInfo.m_ImgDirection;
                // Rounds to whole degrees and modifies the array in place. [1, 90, 30, 40] carries
                // 40 > 30 into 31 minutes, which carries into 91 degrees; [1, 359, 45, 0] becomes
                // 360 and wraps to 0.
                if (imgDirectionArray[0] == 1)
                {
                    point.ImgDirectionRef = GPSIMAGEDIRECTION_REF_TB;
                    imgDirectionRef = GPSIMAGEDIRECTION_REF_TB;
                    if (imgDirectionArray[3] > 30)
                    {
                        imgDirectionArray[2]++;
                    }
                    if (imgDirectionArray[2] > 30)
                    {
                        imgDirectionArray[1]++;
                    }
                    if (imgDirectionArray[1] >= 360)
                    {
                        imgDirectionArray[1] -= 360;
                    }
                    point.ImgDirection = imgDirectionArray[1];
                    imgDirection = point.ImgDirection;
                }
                else
                {
                    point.ImgDirectionRef = null;
                    point.ImgDirection = 0;
                }
            }

            // マーカー用の情報を生成
            MapMarker mapMarker = new MapMarker();
            mapMarker.Id = Guid.NewGuid().ToString();
            // LoadMapDataFromFmapFile later passes this Path to CreateThumbnailFile to rebuild the
            // marker images.
            mapMarker.Path = imageFilePath;

            // サムネイル生成
            MapImage thumbnail = new MapImage();
            MapImage icon = new MapImage();
            // The point's direction is passed so the icon can show an arrow; a point without GPS
            // passes null and gets none.
            CreateThumbnailFile(imageFilePath, CreateWorkFolderPath(), ref thumbnail, ref icon, imgDirectionRef, imgDirection);
            mapMarker.Thumbnail = thumbnail;
            mapMarker.Icon = icon;

            point.MapMarker = mapMarker;
            point.markerSpecified = true;

            return point;
        }

        /// <summary>
        /// ログMapPoint情報作成
        /// </summary>
        /// <param name="inputFile">logファイルパス</param>
        /// <returns></returns>
        private static MapLog CreateMapLog(string inputFile)
        {
            MapLog log = new MapLog();
            // A log read from a file is a route, which makes it eligible to absorb images in
            // SetMapPointOfImageFiles.
            log.IsRoute = true;
            log.Id = Guid.NewGuid().ToString();
            log.Path = inputFile;

            // 位置情報リスト
            List<MapPoint> points = new List<MapPoint>();

            String line;
            int lineCount = 0;

            // 時刻取得用変数
            int hour = 0;   // 時
            // Number of midnights crossed since the header time; it is added to every later fix.
            int diffdays = 0;   // 日数差

            // 日付の取得用文字列
            string utcdatetime = null;
            // Holds the date with its trailing slash, e.g. "20080221/", so appending a fix time
            // such as "130745.000" yields the yyyyMMdd/HHmmss.fff form.
            string logdatetime = null;

            // 時差 (カメラ時刻 - UTC)
            TimeSpan aboutDiffTimeSpan = new TimeSpan(0, 0, 0);

            // Logファイル読み込み
            using (StreamReader sr = new StreamReader(inputFile, Encoding.Default))
            {
                // Lines are processed in file order, so the WGS-84 header has to precede PTIME and
                // every $GPGGA line; IsValidLogFile checks that order for the first three lines.
                line = sr.ReadLine();
                while (line != null)
                {
                    lineCount++;

                    // ログ取得日付
                    if (line.StartsWith(UTC_DATETIME_ID))
                    {
                        // 取得日時の句切り
                        Regex regex = new Regex(UTC_DATETIME_ID + @"/((\d{8}/)\d{6})");
                        // Group 1 captures "yyyyMMdd/HHmmss" and group 2 only "yyyyMMdd/".
                        // Characters 9 and 10 of group 1 are the hour, e.g. 13 from
                        // "20080221/130740", which seeds the midnight check.
                        Match match = regex.Match(line);

                        // [20080221/130740]対象情報ID/ログ取得時日付
                        utcdatetime = match.Groups[1].Value;

                        // 時
                        hour = int.Parse(utcdatetime.Substring(9, 2));

                        // [20080221]対象情報ID/ログ取得時日付yyyyMMddの取得
                        logdatetime = match.Groups[2].Value;
                    }
                    // カメラ取得日付
                    else if (line.StartsWith(CAMERA_DATETIME_ID))
                    {
                        // 取得日時の句切り
                        Regex regex = new Regex(CAMERA_DATETIME_ID + @"/(\d{8}/\d{6})");
                        // Group 1 is the camera's yyyyMMdd/HHmmss at the same moment as the UTC
                        // header.
                        Match match = regex.Match(line);
                        // [20080221/133002]対象情報ID/ログ取得時日付
                        string cameradatetime = match.Groups[1].Value;

                        // カメラ撮影時刻取得
                        DateTime tmp_camera_dt = DateTime.ParseExact(cameradatetime, LOG_FILE_HEADER_DATE_FORMAT, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);

                        // 時差の算出
                        aboutDiffTimeSpan = GetTimeSpanFromLogHeader(utcdatetime, cameradatetime);

                        // The camera time becomes the log's creation time, which is used to sort
                        // logs.
                        log.CreateDateTime = tmp_camera_dt;
                    }
                    // ファイル地点緯度経度
                    else if (line.StartsWith(GGA_MESSAGE_ID))
                    {
                        string[] latlng;

                        latlng = line.Split(',');
                        // $GPGGA fields used: 1 is the time hhmmss.sss, 2 latitude ddmm.mmmm, 3 N
                        // or S, 4 longitude dddmm.mmmm, and 5 E or W.
                        MapPoint point = new MapPoint();

                        // 緯度
                        double latitude = double.Parse(latlng[2], EN_CULTURE_INFO);
                        // Example: 3541.1234 splits into 35 degrees and 41.1234 minutes, and 35 +
                        // 41.1234/60 gives 35.685390.
                        double latitudeValue = (int)(latitude / 100) + (latitude % 100) / 60;
                        if (latlng[3].CompareTo(NORTH_CHAR) == 0)
                        {   // 北緯
                            point.Lat = String.Format(EN_CULTURE_INFO, "{0:f6}", latitudeValue);
                        }
                        else
                        {   // 南緯
                            point.Lat = String.Format(EN_CULTURE_INFO, "-{0:f6}", latitudeValue);
                        }

                        // 経度
                        double longitude = double.Parse(latlng[4], EN_CULTURE_INFO);
                        // Same split for longitude: 13946.5000 gives 139 + 46.5/60 = 139.775000.
                        double longitudeValue = (int)(longitude / 100) + (longitude % 100) / 60;
                        if (latlng[5].CompareTo(EAST_CHAR) == 0)
                        {   // 東経
                            point.Lng = String.Format(EN_CULTURE_INFO, "{0:f6}", longitudeValue);
                        }
                        else
                        {   // 西経
                            point.Lng = String.Format(EN_CULTURE_INFO, "-{0:f6}", longitudeValue);
                        }

                        // ログ取得時刻
                        string tstr = line.Split(',')[1];

                        // ログ地点取得日時
                        DateTime dt = DateTime.ParseExact(logdatetime + tstr, LOG_FILE_LOGGING_POINT_DATE_FORMAT, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);

                        // 日を跨いだときに日数を加算する
                        if (dt.Hour < hour)
                        {
                            // Example: after a fix at 23:59:58, a fix at 00:00:03 has hour 0 < 23,
                            // so one day is added to move the date past midnight.
                            diffdays++;
                        }
                        // Every fix is parsed with the header date, so each later fix needs the
                        // accumulated day count added again.
                        dt = dt.AddDays(diffdays);
                        hour = dt.Hour;

                        // Shifts the fix from UTC to the camera clock so it compares directly with
                        // EXIF capture times; a header UTC of 13:07:40 with PTIME 13:30:02 adds 22
                        // minutes 22 seconds.
                        point.LoggingDateTime = dt + aboutDiffTimeSpan;

                        points.Add(point);
                    }

                    line = sr.ReadLine();
                }
            }
            log.MapPoints = points;
            log.Selected = false;
            // IsValidLogFile has made sure of at least one $GPGGA line.
            // Start and end times assume the points are in file order.
            log.LoggingStartDateTime = log.MapPoints[0].LoggingDateTime;
            log.LoggingEndDateTime = log.MapPoints[log.MapPoints.Count - 1].LoggingDateTime;

            return log;
        }

        /// <summary>
        /// GetTimeSpanFromLogHeader
        /// </summary>
        /// <param name="utcDateTimeStr">UTC時日付文字列</param>
        /// <param name="localDateTimeStr">カメラ時日付文字列</param>
        /// <returns></returns>
        private static TimeSpan GetTimeSpanFromLogHeader(string utcDateTimeStr, string localDateTimeStr)
        {
            DateTime utcDateTime = DateTime.ParseExact(utcDateTimeStr, LOG_FILE_HEADER_DATE_FORMAT, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);
            DateTime localDateTime = DateTime.ParseExact(localDateTimeStr, LOG_FILE_HEADER_DATE_FORMAT, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);

            // Camera minus UTC, positive when the camera clock is ahead; a camera set nine hours
            // ahead of UTC gives +9 hours.
            return (localDateTime - utcDateTime);
        }

        /// <summary>
        /// 指定したURLを既定のブラウザで開く
        /// </summary>
        /// <param name="url">URL</param>
        private static void ExecuteWebBrowser(String url)
        {
            // Process.Start with a URL opens it through the shell, which hands it to the default
            // browser.
            Process.Start(url);
        }

        /// <summary>
        /// 有効なログファイルかどうかを判定
        /// </summary>
        /// <param name="logFilePath">ログファイルパス</param>
        /// <returns>判定結果</returns>
        private static bool IsValidLogFile(string logFilePath)
        {
            // Reads the first three lines as the header, then scans the rest of the file for a
            // position line.
            using (StreamReader sr = new StreamReader(logFilePath, Encoding.Default))
            {
                int lineCount = 0;
                StringBuilder stringBuilder = new StringBuilder();

                string line = sr.ReadLine();
                while (line != null)
                {
                    lineCount++;
                    // When the loop stops here, line holds the fourth line, which the $GPGGA scan
                    // checks first.
                    if (lineCount > LOG_FILE_HEADER_LINE_COUNT)
                    {
                        break;
                    }
                    stringBuilder.Append(line + Environment.NewLine);

                    line = sr.ReadLine();
                }

                // The three header lines must appear in this order: a prefixed line ending in a
                // dotted number, then the WGS-84 UTC time, then the PTIME camera time.
                string format = @"@DRAVONOR/.+/\d+\.\d+" + Environment.NewLine +
                                @"WGS-84/\d{8}/\d{6}" + Environment.NewLine +
                                @"PTIME/\d{8}/\d{6}";
                // A position line must follow, since a log without one has nothing to show.
                while (line != null && !line.StartsWith(GGA_MESSAGE_ID))
                {
                    line = sr.ReadLine();
                }
                // A file with three or fewer lines never reaches a position line and fails.
                return line != null && new Regex(format).IsMatch(stringBuilder.ToString());
            }
        }

        /// <summary>
        /// アプリケーション終了
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private static void ApplicationExit(object sender, EventArgs e)
        {
            // 作業フォルダを削除
            string workPath = CreateWorkFolderPath();
            if (Directory.Exists(workPath))
            {
                // Runs when the message loop ends, removing every thumbnail and icon written
                // during this session.
                Directory.Delete(workPath, true);
            }
        }

        /// <summary>
        /// 予期しない例外スロー
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">UnhandledExceptionEventArgs</param>
        static void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // 非正規での終了を行う
            Application.Exit();
        }

        /// <summary>
        /// 撮影日が含まれているかどうかを判定
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns></returns>
        private static bool ContainsDateTime(string filePath)
        {
            LPSYSTEMTIME systemTime = new LPSYSTEMTIME();
            // True when the native call reads a capture date; the date fields it reads are
            // discarded.
            return FFExifGetDateTime(filePath, ref systemTime);
        }

        /// <summary>
        /// GPS情報が含まれているかどうかを判定
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns></returns>
        private static bool ContainsGPSInfo(string filePath)
        {
            GPS_INFO gpsInfo = new GPS_INFO();
            try
            {
                // A failed read, or an exception from the native call, means no GPS.
                bool isResult = FFExifGetGPSInfo(filePath, ref gpsInfo);
                if (!isResult)
                {
                    return false;
                }

                // All-zero latitude and longitude arrays are treated as no position, so such an
                // image is placed by time instead.
                for (int i = 0; i < gpsInfo.m_Latitude.Count(); i++)
                {
                    if (gpsInfo.m_Latitude[i] != 0)
                    {
                        return true;
                    }
                }

                for (int i = 0; i < gpsInfo.m_Longitude.Count(); i++ )
                {
                    if (gpsInfo.m_Longitude[i] != 0)
                    {
                        return true;
                    }
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// サムネール画像が含まれているかどうかを判定
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>判定結果</returns>
        private static bool ContainsThumbnail(string filePath)
        {
            // Opens the file with GDI+ and looks for the EXIF thumbnail property; the image is
            // disposed before returning.
            using (Image sourceImage = Image.FromFile(filePath))
            {
                int[] idArray = sourceImage.PropertyIdList;
                int index = Array.IndexOf(idArray, EXIF_THUMBNAIL_INDEX);
                return (index != -1);
            }
        }

        /// <summary>
        /// Fmapファイルかどうかを拡張子で判断する
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>判定結果</returns>
        private static bool IsFmapFile(string filePath)
        {
            return filePath.EndsWith(FMAP_EXTENSION, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Tmpファイルかどうかを拡張子で判断する
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>判定結果</returns>
        private static bool IsTmpFile(string filePath)
        {
            return filePath.EndsWith(TMP_EXTENSION, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 画像ファイルかどうかを拡張子(jpg或いはjpeg)で判断する
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>画像ファイルかどうか</returns>
        private static bool IsImageFile(string filePath)
        {
            return (filePath.EndsWith(JPG_EXTENSION, StringComparison.CurrentCultureIgnoreCase) ||
                    filePath.EndsWith(JPEG_EXTENSION, StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// ログファイルかどうかを拡張子で判断する
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>ログファイルかどうか</returns>
        private static bool IsLogFile(string filePath)
        {
            return filePath.EndsWith(LOG_EXTENSION, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// tmpファイルからドラッグ＆ドロップされたファイルリストを取得する
        /// </summary>
        /// <param name="tmpFilePath">tmpファイルパス</param>
        /// <returns>ファイルリスト</returns>
        private static List<string> GetInputFileListFromTmpFile(string tmpFilePath)
        {
            List<string> filesList = new List<string>();

            // One path per line in UTF-8, with surrounding whitespace trimmed; blank lines become
            // empty entries that the extension checks skip later.
            using (StreamReader sr = new StreamReader(tmpFilePath, Encoding.UTF8))
            {
                string line = sr.ReadLine();
                while (line != null)
                {
                    filesList.Add(line.Trim());
                    line = sr.ReadLine();
                }
            }
            return filesList;
        }

        /// <summary>
        /// 入力ファイルがファイル数の上限を超えているかどうか
        /// </summary>
        /// <param name="inputFileList">入力ファイルリスト</param>
        /// <returns>ファイル数の上限を超えているかどうか</returns>
        private static bool IsOverFileLimit(List<string> inputFileList)
        {
            // Counts by extension only, before any existence check; 31 .log paths already exceed
            // the limit of 30, and the message shows 31.
            int logFiles = inputFileList.Count<string>(IsLogFile);
            if (logFiles > MAX_LOG_FILE)
            {
                ShowErrorMessage(String.Format(Messages.ERROR_OVER_FILE_MAXIMUM_NUMBER, logFiles));
                return true;
            }

            int imageFiles = inputFileList.Count<string>(IsImageFile);
            // Up to 3000 .jpg and .jpeg paths together are accepted.
            if (imageFiles > MAX_IMAGE_FILE)
            {
                ShowErrorMessage(String.Format(Messages.ERROR_OVER_FILE_MAXIMUM_NUMBER, imageFiles));
                return true;
            }

            return false;
        }

        /// <summary>
        /// エラーメッセージ表示
        /// </summary>
        /// <param name="errorMessage">エラーメッセージ</param>
        public static void ShowErrorMessage(string errorMessage)
        {
            // The caption is null, so the box has no title text.
            MessageBox.Show(errorMessage, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 作業フォルダパス生成
        /// </summary>
        /// <returns>作業フォルダパス</returns>
        public static string CreateWorkFolderPath()
        {
            // The current user's roaming application-data folder.
            string dir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string workPath = dir + WORK_FOLDER_LOCAL_PART.Replace('\\', Path.DirectorySeparatorChar);
            return workPath;
        }

        /// <summary>
        /// インターネットに接続されているかを確認します。
        /// </summary>
        /// <returns>インターネットに接続されているか</returns>
        public static bool IsInternetConnected()
        {
            try
            {
                // ターゲットホストにWEB接続(ICMPが無効の環境を考慮するためWEB接続で判定)
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(PING_TARGET_HOST);
                httpWebRequest.Method = WEB_REQUEST_METHOD;
                // GetResponse throws on error status codes and on network failures, and both are
                // caught as not connected; Close releases the connection.
                httpWebRequest.GetResponse().Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// URLに指定したターゲットホストにWEB接続できるか
        /// </summary>
        /// <param name="targetUrl">ターゲットURL</param>
        /// <returns></returns>
        public static bool IsInternetConnected(string targetUrl)
        {
            try
            {
                // ターゲットホストにWEB接続(ICMPが無効の環境を考慮するためWEB接続で判定)
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(targetUrl);
                // Uses the default GET method, unlike the overload above, which sends HEAD.
                httpWebRequest.GetResponse().Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// fmapファイルから地図データを読込み、サムネイル・アイコンを生成する
        /// </summary>
        /// <param name="fmapFilePath">fmapファイルパス</param>
        /// <param name="mapData">生成した地図データ</param>
        /// <returns>処理終了結果</returns>
        public static bool LoadMapDataFromFmapFile(string fmapFilePath, out MapData mapData)
        {
            // 地図データ初期化
            mapData = new MapData();

            // fmapファイルの読込み
            if (!mapData.DeserializeMapData(fmapFilePath))
            {
                // A file that fails to deserialize reports its name and stops the load.
                Program.ShowErrorMessage(String.Format(Messages.ERROR_FILE_SELECT, Path.GetFileName(fmapFilePath)));
                return false;
            }

            // fmapファイル記載内容の解析
            if (!AnalysisOfMapDataFromFmapFile(mapData))
            {
                return false;
            }

            // マーカーのサムネイル・アイコンを生成
            foreach (MapLog log in mapData.MapLogs)
            {
                // Thumbnails are rebuilt from each marker's image path, because the work folder
                // was emptied at startup.
                foreach (MapPoint mapPoint in log.MapPoints)
                {
                    if (mapPoint.MapMarker != null)
                    {
                        MapImage thumbnail = new MapImage();
                        MapImage icon = new MapImage();
                        Program.CreateThumbnailFile(mapPoint.MapMarker.Path, Program.CreateWorkFolderPath(), ref thumbnail, ref icon, mapPoint.ImgDirectionRef, mapPoint.ImgDirection);
                        mapPoint.MapMarker.Icon = icon;
                        mapPoint.MapMarker.Thumbnail = thumbnail;
                        mapPoint.markerSpecified = true;
                    }
                }
            }
            // Records which .fmap file was opened.
            mapData.ExecuteFmapFileName = fmapFilePath;

            return true;
        }

        /// <summary>
        /// FmapファイルをシリアライズしたMapDataを解析
        /// </summary>
        /// <param name="mapData">MapData</param>
        /// <returns>解析の成功の可否</returns>
        private static bool AnalysisOfMapDataFromFmapFile(MapData mapData)
        {
            // MapLogのチェック
            foreach (MapLog mapLog in mapData.MapLogs)
            {
                // A route log whose file is gone fails the whole load; logs without a Path, like
                // the single-image ones built by SetMapPointOfImageFiles, skip this check.
                if (mapLog.Path != null && !File.Exists(mapLog.Path))
                {
                    ShowErrorMessage(Messages.ERROR_MAP_FILE_READ_FAILED);
                    return false;
                }
                else
                {
                    // 画像ファイルが存在しない場合、マーカーを削除する
                    foreach (MapPoint mapPoint in mapLog.MapPoints)
                    {
                        // Markers whose image file is missing are dropped, but their points stay
                        // in the log.
                        if (mapPoint.MapMarker != null && !File.Exists(mapPoint.MapMarker.Path))
                        {
                            mapPoint.MapMarker = null;
                        }
                    }
                }
            }

            // MapPointのチェック
            List<MapPoint> mapPointList = mapData.GetMapPointListWithinMarker();
            // The load fails when GetMapPointListWithinMarker returns an empty list, since nothing
            // would be left to show.
            if (mapPointList.Count == 0)
            {
                ShowErrorMessage(Messages.ERROR_NOT_EXISTS_LOG_AND_JPG_FILE);
                return false;
            }

            return true;
        }

        /// <summary>
        /// WEBサーバー生成
        /// </summary>
        /// <returns>WEBサーバー</returns>
        private static SimpleWebServer CreateWebServer()
        {
            // Constructed with the work folder path, where the thumbnails and icons are written.
            SimpleWebServer webServer = new SimpleWebServer(CreateWorkFolderPath());
            webServer.Start();
            return webServer;
        }

        /// <summary>
        /// 撮影方向に対応する矢印画像を返す
        /// </summary>
        /// <param name="imageDegree">撮影方向の角度</param>
        /// <returns>矢印画像。対応する画像がない場合はnull</returns>
        private static Bitmap createDirectionBitmap(short imageDegree)
        {
            //角度と矢印画像の対応テーブル
            short[] matchAngle = { 8, 23, 38, 53, 68, 83, 98, 113, 128, 143, 158, 173, 188, 203, 218, 233, 248, 263, 278, 293, 308, 323, 338, 353, 368 };
            // Entry i is chosen for the first bound matchAngle[i] above the degree, giving
            // 15-degree sectors centred on multiples of 15. For example, 100 falls below 113 at
            // index 7 and gets compass_105, while 353 to 359 reach index 24, which repeats
            // compass_0.
            Bitmap[] arrowBitmaps = { 
                    Properties.Resources.compass_0, Properties.Resources.compass_15, Properties.Resources.compass_30,
                    Properties.Resources.compass_45, Properties.Resources.compass_60, Properties.Resources.compass_75, 
                    Properties.Resources.compass_90, Properties.Resources.compass_105, Properties.Resources.compass_120,
                    Properties.Resources.compass_135, Properties.Resources.compass_150, Properties.Resources.compass_165, 
                    Properties.Resources.compass_180, Properties.Resources.compass_195, Properties.Resources.compass_210, 
                    Properties.Resources.compass_225, Properties.Resources.compass_240, Properties.Resources.compass_255, 
                    Properties.Resources.compass_270, Properties.Resources.compass_285, Properties.Resources.compass_300, 
                    Properties.Resources.compass_315, Properties.Resources.compass_330, Properties.Resources.compass_345, 
                    Properties.Resources.compass_0 
            };

            Bitmap bitmap = null;
            // A degree of 368 or more matches no entry, and the method returns null.
            for (int i = 0; i < matchAngle.Length; i++)
            {
                if (imageDegree < matchAngle[i])
                {
                    bitmap = new Bitmap(arrowBitmaps[i]);
                    break;
                }
            }
            // The returned bitmap is a copy, so the table's images are released.
            foreach (Bitmap tableBitmap in arrowBitmaps)
            {
                tableBitmap.Dispose();
            }

            return bitmap;
        }

        #endregion

    }
}
