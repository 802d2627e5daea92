/*
 * Shows a map page in an embedded WebBrowser and drives it from Windows Forms controls. Load
 * writes the page from an embedded HTML template into the work folder, builds route log toggle
 * buttons and a two-per-row thumbnail grid, then navigates to the page through the local
 * SimpleWebServer URL. Live selection is kept in PictureButton.Checked and ThumbnailTag.selected,
 * and each change is sent to page script by InvokeScript; MapData gets these states back only on
 * save. ObjectForScripting is set to this COM-visible form, so page script can call its public
 * methods, such as LoadedGoogleMap, which replays stored selections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using MapViewer.Properties;

namespace MapViewer
{
    /// <summary>
    /// 地図ビュワー画面
    /// </summary>
    /// <remarks>webBrowserにObjectForScriptingを設定するため、ソフトからのアクセスを許可する</remarks>
    [ComVisible(true)]
    public class MapViewer : Form
    {
        /// <summary>
        /// MapViewerのバージョン1.00
        /// </summary>
        private const string MAPVIEWER_VERSION_1_00 = "1.00";

        /// <summary>
        /// 全ポリライン生成JS
        /// </summary>
        private const string FUNCTION_CREATE_ALLPOLYLINE = "CreateAllPolyline";

        /// <summary>
        /// 全ポリライン削除JS
        /// </summary>
        private const string FUNCTION_DELETE_ALLPOLYLINE = "DeleteAllPolyline";

        /// <summary>
        /// ポリライン生成JS
        /// </summary>
        private const string FUNCTION_CREATE_POLYLINE = "CreatePolyline";

        /// <summary>
        /// ポリライン削除JS
        /// </summary>
        private const string FUNCTION_DELETE_POLYLINE = "DeletePolyline";
        
        /// <summary>
        /// 全マーカー生成JS
        /// </summary>
        private const string FUNCTION_CREATE_ALLMARKER = "CreateAllMarker";
        
        /// <summary>
        /// 全マーカー削除JS
        /// </summary>
        private const string FUNCTION_DELETE_ALLMARKER = "DeleteAllMarker";

        /// <summary>
        /// マーカー生成JS
        /// </summary>
        private const string FUNCTION_CREATE_MARKER = "CreateMarker";

        /// <summary>
        /// マーカー削除JS
        /// </summary>
        private const string FUNCTION_DELETE_MARKER = "DeleteMarker";

        /// <summary>
        /// 表示する地図を全てクリアするJS
        /// </summary>
        private const string FUNCTION_INITIALIZE_MAP = "InitializeMap";

        /// <summary>
        /// MapOptionsを取得するJS
        /// </summary>
        private const string FUNCTION_GET_MAP_OPTIONS = "GetMapOptions";

        /// <summary>
        /// MapOptionsを設定するJS
        /// </summary>
        private const string FUNCTION_SET_MAP_OPTIONS = "SetMapOptions";

        /// <summary>
        /// 全ログ表示の線の色
        /// </summary>
        private const string MAP_ALL_POLYLINE_STROKE_COLOR = "#ffc568";

        /// <summary>
        /// 全ログ表示の線の太さ
        /// </summary>
        private const int MAP_ALL_POLYLINE_STROKE_WEIGHT = 10;

        /// <summary>
        /// ログ表示の線の色
        /// </summary>
        private const string MAP_POLYLINE_STROKE_COLOR = "#ff621b";

        /// <summary>
        /// ログ表示の線の太さ
        /// </summary>
        private const int MAP_POLYLINE_STROKE_WEIGHT = 10;

        /// <summary>
        /// 一覧から自動生成される、ログの初期選択値の上限数
        /// </summary>
        private const int MAX_DEFAULT_SELECTED_LOG_NUM = 1;

        /// <summary>
        /// 一覧から自動生成される、サムネイルの初期選択値の上限数
        /// </summary>
        private const int MAX_DEFAULT_SELECTED_THUMB_NUM = 30;
        
        /// <summary>
        /// Fmapファイルの格納場所(ローカルパス)
        /// </summary>
        private const string FMAP_FOLDER_LOCAL_PART = @"\DRAVONOR\ZallaZo";

        /// <summary>
        /// 開く/前存フォルダダイアログのフィルター
        /// </summary>
        private const string FMAP_OPEN_DIALOG_FILTER = @"FMAP-FF Map Viewer|*.fmap";

        /// <summary>
        /// 開く/前存フォルダダイアログのタイトル
        /// </summary>
        private const string FMAP_OPEN_DIALOG_TITLE = @"FF Map Viewer";

        /// <summary>
        /// MapViewerのファイルの拡張子
        /// </summary>
        private const string FMAP_EXTENSION = ".fmap";

        /// <summary>
        /// ローカルファイルのScheme
        /// </summary>
        private const string FILE_SCHEME = "file:///";

        /// <summary>
        /// FFオンラインヘルプ
        /// </summary>
        private const string FF_ONLINE_HELP_URL = "http://support.photo-maps.example/help/map_viewer/?link=help";

        /// <summary>
        /// FF2DViewerのEXE名
        /// </summary>
        private const string FF2DVIEW_EXE_NAME = "FF2DView.exe";

        /// <summary>
        /// Google MapsのHTML名
        /// </summary>
        private const string GOOGLE_MAP_HTML = "index.html";

        /// <summary>
        /// Google Maps API
        /// </summary>
        private const string GOOGLE_HTTP_URL = @"http://maps.google.com/maps/api/js?v=3.3&client=gme-YOUR_CLIENT_ID&sensor=false";

        /// <summary>
        /// Google Maps API SSL
        /// </summary>
        private const string GOOGLE_HTTPS_URL = @"https://maps-api-ssl.google.com/maps/api/js?v=3.3&client=gme-YOUR_CLIENT_ID&sensor=false";
        
        /// <summary>
        /// ピン画像のファイル名
        /// </summary>
        private const string PIN_FILE_NAME = @"Graphic_Pin.png";

        /// <summary>
        /// SSLプロトコルのレジストリキー
        /// </summary>
        private const string REG_INTERNET_OPTION_KEY = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings";

        /// <summary>
        /// SSLプロトコルのレジストリバリュー
        /// </summary>
        private const string REG_SECUREPROTOCOLS_VALUE = @"SecureProtocols";

        /// <summary>
        /// カウンター集計用のURL
        /// </summary>
        private const string COUNTER_URL = @"http://support.photo-maps.example/help/map_viewer/map/index.html?link=MapView";

        /// <summary>
        /// 各ボタンの横幅
        /// </summary>
        private const int COMMON_BUTTON_WIDTH = 80;

        /// <summary>
        /// 各ボタンの縦幅
        /// </summary>
        private const int COMMON_BUTTON_HEIGHT = 27;

        /// <summary>
        /// ヘルプボタンの表示位置X座標
        /// </summary>
        private const int COMMON_HELP_BUTTON_POINT_X = 0;

        /// <summary>
        /// ヘルプボタンの表示位置Y座標
        /// </summary>
        private const int COMMON_HELP_BUTTON_POINT_Y = 5;

        /// <summary>
        /// 読込ボタンの表示位置X座標
        /// </summary>
        private const int COMMON_LOAD_BUTTON_POINT_X = 663;

        /// <summary>
        /// 読込ボタンの表示位置Y座標
        /// </summary>
        private const int COMMON_LOAD_BUTTON_POINT_Y = 5;

        /// <summary>
        /// 保存ボタンの表示位置X座標
        /// </summary>
        private const int COMMON_SAVE_BUTTON_POINT_X = 749;

        /// <summary>
        /// 保存ボタンの表示位置Y座標
        /// </summary>
        private const int COMMON_SAVE_BUTTON_POINT_Y = 5;

        /// <summary>
        /// 閉じるボタンの表示位置X座標
        /// </summary>
        private const int COMMON_CLOSE_BUTTON_POINT_X = 841;

        /// <summary>
        /// 閉じるボタンの表示位置Y座標
        /// </summary>
        private const int COMMON_CLOSE_BUTTON_POINT_Y = 5;

        /// <summary>
        /// ログボタンの横幅
        /// </summary>
        private const int LOG_BUTTON_WIDTH = 164;

        /// <summary>
        /// ログボタンの縦幅
        /// </summary>
        private const int LOG_BUTTON_HEIGHT = 21;

        /// <summary>
        /// ログボタンの表示位置X座標
        /// </summary>
        private const int LOG_BUTTON_POINT_X = 32;

        /// <summary>
        /// ログボタンの表示位置Y座標
        /// </summary>
        private const int LOG_BUTTON_POINT_Y = 12;

        /// <summary>
        /// ログボタンの間隔
        /// </summary>
        private const int LOG_BUTTON_SPACE = 2;

        /// <summary>
        /// サムネイルボタンの横幅
        /// </summary>
        private const int THUMB_BUTTON_WIDTH = 114;

        /// <summary>
        /// サムネイルボタンの縦幅
        /// </summary>
        private const int THUMB_BUTTON_HEIGHT = 27;

        /// <summary>
        /// [全て選択]ボタンの表示位置X座標
        /// </summary>
        private const int THUMB_SELECT_BUTTON_POINT_X = 6;

        /// <summary>
        /// [全て選択]ボタンの表示位置Y座標
        /// </summary>
        private const int THUMB_SELECT_BUTTON_POINT_Y = 10;

        /// <summary>
        /// [全て解除]ボタンの表示位置X座標
        /// </summary>
        private const int THUMB_CANCEL_BUTTON_POINT_X = 125;

        /// <summary>
        /// [全て解除]ボタンの表示位置Y座標
        /// </summary>
        private const int THUMB_CANCEL_BUTTON_POINT_Y = 10;

        /// <summary>
        /// [全て選択]ボタンの名前
        /// </summary>
        private const string THUMB_SELECT_BUTTON_NAME = "select";

        /// <summary>
        /// [全て解除]ボタンの名前
        /// </summary>
        private const string THUMB_CANCEL_BUTTON_NAME = "cancel";

        /// <summary>
        /// MAPデータ
        /// </summary>
        private MapData mapData;

        /// <summary>
        /// ルートURL
        /// </summary>
        private string rootUrl;

        /// <summary>
        /// SimpleWebServer
        /// </summary>
        private SimpleWebServer server;

        /// <summary>
        /// ネット接続チェック用スレッド
        /// </summary>
        private Thread workerThread;

        /// <summary>
        /// カウンター集計用スレッド
        /// </summary>
        private Thread workerThreadCountTraffic;

        /// <summary>
        /// Container created in InitializeComponent that owns the toolTip; Dispose releases it
        /// together with the form.
        /// </summary>
        private IContainer components;
        private Panel panelLeft;
        private Splitter splHorizontal;
        private Panel panelOption;
        private Panel panelGoogleMap;
        /// <summary>
        /// Hosts the generated map page. Every InvokeScript call below goes through its Document,
        /// so those calls expect the page to be loaded.
        /// </summary>
        private WebBrowser webBrowser;
        private Panel panelOptionTop;
        private Panel panelOptionFill;
        private Label label1;
        /// <summary>
        /// Toggles the all-routes polyline. Its CheckedChanged handler is detached while a newly
        /// opened file resets it, so the reset itself sends no script call.
        /// </summary>
        private CheckBox logAllCheckBox;
        private Panel panelBottom;
        private Panel panelVertical;
        private Panel panelThumbBottom;
        /// <summary>
        /// Scrolling container for the thumbnail grid. btnLog_CheckedChanged moves its
        /// AutoScrollPosition to bring a log's first thumbnail into view.
        /// </summary>
        private Panel panelThumb;
        /// <summary>
        /// Each cell holds a Label whose single child is the thumbnail PictureBox named after the
        /// marker Id. For that reason lookups use Controls.Find with searchAllChildren true, and
        /// the select loops walk two levels.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel;
        /// <summary>
        /// Supplies the hover text for the Open and Save buttons.
        /// </summary>
        private ToolTip toolTip;
        
        /// <summary>
        /// 各ボタンのサイズ
        /// </summary>
        private readonly Size COMMON_BUTTON_SIZE = new Size(COMMON_BUTTON_WIDTH, COMMON_BUTTON_HEIGHT);

        /// <summary>
        /// ヘルプボタンの表示位置X座標
        /// </summary>
        private readonly Point COMMON_HELP_BUTTON_POINT = new Point(COMMON_HELP_BUTTON_POINT_X, COMMON_HELP_BUTTON_POINT_Y);

        /// <summary>
        /// 読込ボタンの表示位置X座標
        /// </summary>
        private readonly Point COMMON_LOAD_BUTTON_POINT = new Point(COMMON_LOAD_BUTTON_POINT_X, COMMON_LOAD_BUTTON_POINT_Y);
        
        /// <summary>
        /// 保存ボタンの表示位置X座標
        /// </summary>
        private readonly Point COMMON_SAVE_BUTTON_POINT = new Point(COMMON_SAVE_BUTTON_POINT_X, COMMON_SAVE_BUTTON_POINT_Y);

        /// <summary>
        /// 閉じるボタンの表示位置X座標
        /// </summary>
        private readonly Point COMMON_CLOSE_BUTTON_POINT = new Point(COMMON_CLOSE_BUTTON_POINT_X, COMMON_CLOSE_BUTTON_POINT_Y);
        
        /// <summary>
        /// ボタンの通常画像
        /// </summary>
        private readonly Bitmap COMMON_BACKGROUND_IMAGE = 
            new Bitmap(Resources.Btn_common_up, new Size(COMMON_BUTTON_WIDTH, COMMON_BUTTON_HEIGHT));

        /// <summary>
        /// ボタンのMouseOver画像
        /// </summary>
        private readonly Bitmap COMMON_OVER_IMAGE =
            new Bitmap(Resources.Btn_common_over, new Size(COMMON_BUTTON_WIDTH, COMMON_BUTTON_HEIGHT));

        /// <summary>
        /// ボタンのMouseDown画像
        /// </summary>
        private readonly Bitmap COMMON_DOWN_IMAGE = 
            new Bitmap(Resources.Btn_common_down, new Size(COMMON_BUTTON_WIDTH, COMMON_BUTTON_HEIGHT));
        
        /// <summary>
        /// ボタンのDisable画像
        /// </summary>
        private readonly Bitmap COMMON_DISABLE_IMAGE =
            new Bitmap(Resources.Btn_common_disable, new Size(COMMON_BUTTON_WIDTH, COMMON_BUTTON_HEIGHT));

        /// <summary>
        /// ログボタンの表示余白
        /// </summary>
        private readonly Padding LOG_BUTTON_PADDING = new Padding(40, 5, 0, 0);
        
        /// <summary>
        /// ボタンの通常画像
        /// </summary>
        private readonly Bitmap LOG_BACKGROUND_IMAGE = 
            new Bitmap(Resources.Btn_log_up, new Size(LOG_BUTTON_WIDTH, LOG_BUTTON_HEIGHT));

        /// <summary>
        /// ボタンのMouseOver画像
        /// </summary>
        private readonly Bitmap LOG_OVER_IMAGE =
            new Bitmap(Resources.Btn_log_over, new Size(LOG_BUTTON_WIDTH, LOG_BUTTON_HEIGHT));

        /// <summary>
        /// ボタンのMouseDown画像
        /// </summary>
        private readonly Bitmap LOG_DOWN_IMAGE = 
            new Bitmap(Resources.Btn_log_down, new Size(LOG_BUTTON_WIDTH, LOG_BUTTON_HEIGHT));
        
        /// <summary>
        /// サムネイル囲い線の色
        /// </summary>
        private readonly string THUMB_LINE_COLOR = "#98b4e2";

        /// <summary>
        /// サムネイル囲い線の太さ
        /// </summary>
        private readonly int THUMB_LINE_WEIGHT = 3;
        
        /// <summary>
        /// サムネイルの横幅
        /// </summary>
        private readonly int THUMB_IMAGE_WIDTH = 96;
        
        /// <summary>
        /// サムネイルの縦幅
        /// </summary>
        private readonly int THUMB_IMAGE_HEIGHT = 72;
        
        /// <summary>
        /// サムネイルラベルの高さ
        /// </summary>
        private readonly int THUMB_LABEL_HEIGHT = 86;

        /// <summary>
        /// ボタンのサイズ
        /// </summary>
        private readonly Size THUMB_BUTTON_SIZE = new Size(THUMB_BUTTON_WIDTH, THUMB_BUTTON_HEIGHT);

        /// <summary>
        /// サムネイルのサイズ
        /// </summary>
        private readonly Size THUMB_IMAGE_SIZE = new Size(96, 72);

        /// <summary>
        /// [全て選択]ボタンの表示位置
        /// </summary>
        private readonly Point THUMB_SELECT_BUTTON_POINT = new Point(THUMB_SELECT_BUTTON_POINT_X, THUMB_SELECT_BUTTON_POINT_Y);

        /// <summary>
        /// [全て解除]ボタンの表示位置
        /// </summary>
        private readonly Point THUMB_CANCEL_BUTTON_POINT = new Point(THUMB_CANCEL_BUTTON_POINT_X, THUMB_CANCEL_BUTTON_POINT_Y);

        /// <summary>
        /// ラベルの表示余白
        /// </summary>
        private readonly Padding THUMB_LABEL_MARGIN = new Padding(0);
        
        /// <summary>
        /// ボタンの通常画像
        /// </summary>
        private readonly Bitmap THUMB_BACKGROUND_IMAGE = 
            new Bitmap(Resources.Btn_select_up, new Size(THUMB_BUTTON_WIDTH, THUMB_BUTTON_HEIGHT));

        /// <summary>
        /// ボタンのMouseOver画像
        /// </summary>
        private readonly Bitmap THUMB_OVER_IMAGE =
            new Bitmap(Resources.Btn_select_over, new Size(THUMB_BUTTON_WIDTH, THUMB_BUTTON_HEIGHT));

        /// <summary>
        /// ボタンのMouseDown画像
        /// </summary>
        private readonly Bitmap THUMB_DOWN_IMAGE =
            new Bitmap(Resources.Btn_select_down, new Size(THUMB_BUTTON_WIDTH, THUMB_BUTTON_HEIGHT));
            
        /// <summary>
        /// ボタンのDisable画像
        /// </summary>
        private readonly Bitmap THUMB_DISABLE_IMAGE =
            new Bitmap(Resources.Btn_select_disable, new Size(THUMB_BUTTON_WIDTH, THUMB_BUTTON_HEIGHT));

        /// <summary>
        /// 英語のカルチャ情報
        /// </summary>
        private readonly CultureInfo EN_CULTURE_INFO = new CultureInfo("en-US");

        /// <summary>
        /// サムネイル選択状態での囲い線とサムネイルの距離
        /// </summary>
        private readonly int THUMB_LINE_SPACE = 1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mapData">MAPデータ</param>
        /// <param name="server">SimpleWebServer</param>
        public MapViewer(MapData mapData, SimpleWebServer server)
        {
            // The designer controls must exist first, because Load and the handlers fill
            // panelOptionFill and tableLayoutPanel, which are created here.
            this.InitializeComponent();
            this.mapData = mapData;
            // The page address is later formed by appending "index.html" directly to this value,
            // so server.Url must already end with a path separator for the address to reach the
            // generated page.
            this.rootUrl = server.Url;
            // Kept so that webBrowser_DocumentCompleted can stop the server once the page has been
            // delivered.
            this.server = server;
        }

        /// <summary>
        /// MapViewerのLoadイベント
        /// </summary>
        /// <param name="sender">Eventの発生源</param>
        /// <param name="e">イベント発生時のデータ</param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // JavaScriptからのアクセスを許可する
            this.webBrowser.ObjectForScripting = this;

            // fmapにMapOptionsが無い場合は生成する
            if (this.mapData.MapOptions == null)
            {
                // Save always fills MapOptions, so its absence means the data carries no saved
                // viewer state. In that case default log and thumbnail selections are written into
                // MapData before any control reads them.
                this.SetDefaultSelectedMapData();
            }

            // 共通画像生成
            this.CreateCommonImage();

            // Google Mapのロード
            this.CreateGoogleMap();
            // Layout is suspended while many buttons and labels are added, so the panels are not
            // laid out again after each one.
            this.SuspendLayout();

            // 共通ボタンの生成
            this.CreateCommonControls();

            // ログボタン一覧の生成
            this.CreateLogControls();

            // サムネイル一覧の生成
            this.CreateThumbControls();
            // Navigation is set only after the page has been written and every control exists,
            // because LoadedGoogleMap looks the controls up by name.
            this.webBrowser.Url = new Uri(this.rootUrl + GOOGLE_MAP_HTML);
            // Passing false resumes normal layout without running the pending layout request at
            // once.
            this.ResumeLayout(false);
        }

        /// <summary>
        /// MapDataに、GAPSとワーキングビュー出力機能への初期制御値を設定する
        /// </summary>
        private void SetDefaultSelectedMapData()
        {
            // 選択中のフラグONのLOG
            // デフォルトでスタート地点のLOG選択状態とする
            int cntLog = 0;

            // 選択中のフラグONのサムネイル
            // デフォルトで選択状態とするサムネイルは、
            // Logの若い順に30個
            int cntThum = 0;

            // 最初に見つけた先頭ログのIsRouteがONならば、それをデフォルトで選択ステータスとする
            foreach (MapLog mapLog in this.mapData.MapLogs)
            {
                // Logs without IsRoute never get a button, so only route logs can be chosen. With
                // a limit of 1, the first route log in list order wins: for [non-route, A, B] only
                // A becomes selected.
                if (mapLog.IsRoute)
                {
                    mapLog.Selected = true;
                    cntLog++;
                }

                // The count is checked after every log, route or not, and the loop stops as soon
                // as one route is chosen. Flags already set on later logs are left unchanged.
                if (cntLog == MAX_DEFAULT_SELECTED_LOG_NUM)
                {
                    break;
                }
            }

            // Counting runs across all logs in list order and through their points in stored
            // order. With 45 markers, the first 30 met are selected and the other 15 keep their
            // current flags.
            foreach (MapLog mapLog in this.mapData.MapLogs)
            {
                foreach (MapPoint mapPoint in mapLog.MapPoints)
                {
                    if (mapPoint.MapMarker != null)
                    {
                        mapPoint.MapMarker.Selected = true;
                        cntThum++;
                    }

                    if (cntThum == MAX_DEFAULT_SELECTED_THUMB_NUM)
                    {
                        // Returning ends both loops at once. With fewer than 30 markers the loops
                        // simply finish, and every marker is selected.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 共通ボタンの生成
        /// </summary>
        private void CreateCommonControls()
        {
            // [すべて選択]ボタン
            PictureButton btnSelect = this.CreateThumbButton(this.THUMB_SELECT_BUTTON_POINT, Messages.UI_SELECT_ALL);
            // btnThumb_Click compares the sender's Name with this value to choose between
            // select-all and clear-all, so both buttons share one handler.
            btnSelect.Name = THUMB_SELECT_BUTTON_NAME;
            btnSelect.Click += new EventHandler(this.btnThumb_Click);
            // CreateThumbButton already parented the button to panelThumbBottom, so only handlers
            // are attached here. Control_MouseClick gives the clicked control focus.
            btnSelect.MouseClick += this.Control_MouseClick;

            // [すべてキャンセル]ボタン
            PictureButton btnCancel = this.CreateThumbButton(this.THUMB_CANCEL_BUTTON_POINT, Messages.UI_CANCEL_ALL);
            btnCancel.Name = THUMB_CANCEL_BUTTON_NAME;
            btnCancel.Click += new EventHandler(this.btnThumb_Click);
            btnCancel.MouseClick += this.Control_MouseClick;
            
            // [ヘルプ]ボタン
            PictureButton btnHelp = this.CreateCommonButton(this.COMMON_HELP_BUTTON_POINT, Messages.UI_HELP);
            // CreateCommonButton attaches each button to panelBottom, so the returned reference is
            // needed only to wire events and tooltips.
            btnHelp.Click += new EventHandler(this.btnHelp_Click);
            btnHelp.MouseClick += this.Control_MouseClick;

            // [開く]ボタン
            PictureButton btnLoad = this.CreateCommonButton(this.COMMON_LOAD_BUTTON_POINT, Messages.UI_LOAD);
            btnLoad.Click += new EventHandler(this.btnLoad_Click);
            btnLoad.MouseClick += this.Control_MouseClick;
            // Only the Open and Save buttons carry tooltips.
            this.toolTip.SetToolTip(btnLoad, Messages.UI_LOAD_MOUSE_OVER);

            // [保存]ボタン
            PictureButton btnSave = this.CreateCommonButton(this.COMMON_SAVE_BUTTON_POINT, Messages.UI_SAVE);
            btnSave.Click += new EventHandler(this.btnSave_Click);
            btnSave.MouseClick += this.Control_MouseClick;
            this.toolTip.SetToolTip(btnSave, Messages.UI_SAVE_MOUSE_OVER);

            // [閉じる]ボタン
            PictureButton btnClose = this.CreateCommonButton(this.COMMON_CLOSE_BUTTON_POINT, Messages.UI_CLOSE);
            btnClose.Click += new EventHandler(this.btnClose_Click);
            btnClose.MouseClick += this.Control_MouseClick;
        }

        /// <summary>
        /// ログボタン一覧の生成
        /// </summary>
        private void CreateLogControls()
        {
            // count advances only for route logs, so buttons stack without gaps where non-route
            // logs are skipped.
            int count = 0;
            foreach (MapLog mapLog in this.mapData.MapLogs)
            {
                // ルート名取得可能なもの（撮影可能なもの）のみ表示させる
                if (mapLog.IsRoute)
                {
                    // Rows are 23 pixels apart: the button height of 21 plus the spacing of 2. The
                    // third route log (count 2) lands at y = 12 + 46 = 58.
                    Point point = new Point(LOG_BUTTON_POINT_X, LOG_BUTTON_POINT_Y + (count * (LOG_BUTTON_HEIGHT + LOG_BUTTON_SPACE)));
                    var button = this.CreateLogButton(point, mapLog);
                    // CreateLogButton names the button with the log Id. PostProcessing relies on
                    // that name when it searches this panel's direct children.
                    this.panelOptionFill.Controls.Add(button);
                    count++;
                }
            }
        }

        /// <summary>
        /// サムネイル一覧の生成
        /// </summary>
        private void CreateThumbControls()
        {
            // Only points carrying a marker get a tile; the null test below still guards each
            // entry.
            List<MapPoint> mapPointList = this.mapData.GetMapPointListWithinMarker();
            foreach (MapPoint mapPoint in mapPointList)
            {
                if (mapPoint.MapMarker != null)
                {
                    // In a custom format, "/" and ":" are replaced by the current culture's date
                    // and time separators, so the caption's separators follow the user's locale.
                    string caption = string.Format("{0:yyyy/MM/dd HH:mm:ss}", mapPoint.LoggingDateTime);
                    var thumbLabel = this.CreateThumbLabel(caption, mapPoint.MapMarker);
                    this.tableLayoutPanel.Controls.Add(thumbLabel);

                    // 1列単位で行style指定する
                    if (tableLayoutPanel.Controls.Count % 2 == 1)
                    {
                        // After the add, an odd count means a new row has started, so one 90-pixel
                        // row style is added per pair of tiles. Tiles 1 and 3 add rows; tiles 2
                        // and 4 do not. btnLog_CheckedChanged scrolls by the first row's height,
                        // so all rows must share this height.
                        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 90));
                    }
                }
            }
        }

        /// <summary>
        /// 共通画像の生成
        /// </summary>
        private void CreateCommonImage()
        {
            // ピン画像
            using (Bitmap pin = Properties.Resources.Graphic_Pin)
            {
                // The pin is saved as a PNG in the work folder because the generated page refers
                // to it by file path through @graphicPin. Load calls this before the page is built
                // and navigated to.
                pin.Save(Path.Combine(Program.CreateWorkFolderPath(), PIN_FILE_NAME), ImageFormat.Png);
            }
        }

        /// <summary>
        /// Google Mapのロード
        /// </summary>
        private void CreateGoogleMap()
        {
            // Empty until one of the branches below supplies the coordinates that center the map
            // at start.
            string lat = "";
            string lng = "";
            
            // fmapにMapOptionsが存在する場合はその値を使用し、
            // 存在しない場合は位置情報が記録されたデータからlatとlngを取得する
            if (this.mapData.MapOptions != null)
            {
                // Reuses the view stored in a previously saved file.
                lat = this.mapData.MapOptions.Lat;
                lng = this.mapData.MapOptions.Lng;
            }
            else
            {
                // Without saved options, the start position comes from the point that
                // GetLastSelectedMapPoint returns.
                MapPoint mapPoint = this.mapData.GetLastSelectedMapPoint();
                lat = mapPoint.Lat;
                lng = mapPoint.Lng;
            }

            // 緯度経度は数値としてスクリプトに埋め込む
            lat = ToCoordinateLiteral(lat);
            // Both coordinates pass through ToCoordinateLiteral. Any text that does not parse as a
            // finite invariant-culture number becomes "0" before it reaches the script.
            lng = ToCoordinateLiteral(lng);

            // HTTPSとHTTPで使うURLを切り分け OSのレジストリを参照してSSL3.0を使用するサイトに接続できるかを調べる
            string url = CanConnectWithHTTPS() ? GOOGLE_HTTPS_URL : GOOGLE_HTTP_URL;

            // googleMaps.htmlのパス設定
            string pathGoogleHtml = Path.Combine(Program.CreateWorkFolderPath(), GOOGLE_MAP_HTML);
            // ピンのパス設定
            string pathPin = (Program.CreateWorkFolderPath() + Path.DirectorySeparatorChar + PIN_FILE_NAME).Replace(@"\", @"\\");

            // The template is the manifest resource named namespace + ".index.html". It is copied
            // line by line into the work folder, with each placeholder replaced; because
            // replacement works per line, a placeholder split across two lines would stay
            // untouched. The pin path had its backslashes doubled so it survives inside a script
            // string literal: C:\w\Graphic_Pin.png becomes C:\\w\\Graphic_Pin.png. Exceptions are
            // caught below, and loading continues.
            try
            {
                Assembly asm = Assembly.GetExecutingAssembly();
                using (StreamReader reader =
                    new StreamReader(asm.GetManifestResourceStream(this.GetType().Namespace + "." + GOOGLE_MAP_HTML)))
                {
                    // Passing false overwrites any page already in the work folder, and the text
                    // is written as UTF-8.
                    using (StreamWriter writer = new StreamWriter(pathGoogleHtml, false, Encoding.UTF8))
                    {
                        // 1行読み込み
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            // 置換文字列生成
                            string replaceLine = line.Replace("@googleApiUrl", url);
                            replaceLine = replaceLine.Replace("@initialLat", lat);
                            replaceLine = replaceLine.Replace("@initialLng", lng);
                            // Allポリラインと通常ポリラインの切り分け
                            replaceLine = replaceLine.Replace("@allPolylineStrokeWeight", MAP_ALL_POLYLINE_STROKE_WEIGHT.ToString());
                            // Colors are inserted as quoted string literals, while stroke weights
                            // are inserted as bare numbers.
                            replaceLine = replaceLine.Replace("@allPolylineStrokeColor", "\"" + MAP_ALL_POLYLINE_STROKE_COLOR + "\"");
                            replaceLine = replaceLine.Replace("@polylineStrokeWeight", MAP_POLYLINE_STROKE_WEIGHT.ToString());
                            replaceLine = replaceLine.Replace("@polylineStrokeColor", "\"" + MAP_POLYLINE_STROKE_COLOR + "\"");
                       
                            replaceLine = replaceLine.Replace("@graphicPin", "\"" + pathPin + "\"");
                            writer.WriteLine(replaceLine);
                        }
                        writer.Close();
                    }
                    reader.Close();
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// 緯度/経度の文字列を数値表記に変換する
        /// </summary>
        /// <param name="value">緯度/経度の文字列</param>
        /// <returns>数値表記の文字列</returns>
        private static string ToCoordinateLiteral(string value)
        {
            double number;
            // Parsing with the invariant culture and NumberStyles.Float accepts a sign, a '.'
            // decimal point and an exponent, but no thousands separator. So "35.681236" stays
            // "35.681236", "1e2" becomes "100", and "35,68" or null fails.
            if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                && !double.IsNaN(number) && !double.IsInfinity(number))
            {
                // The "R" format yields text that parses back to the same double, always with '.'
                // as the separator, whatever the user's culture.
                return number.ToString("R", CultureInfo.InvariantCulture);
            }

            // Unparsable, NaN and infinite input all fall back to "0", so the script always
            // receives a number.
            return "0";
        }

        /// <summary>
        /// Google Mapの破棄
        /// </summary>
        private void DisposeGoogleMap()
        {
            // The generated page is deleted once the map has loaded. The existence check makes a
            // repeated call do nothing.
            string pathGoogleHtml = Path.Combine(Program.CreateWorkFolderPath(), GOOGLE_MAP_HTML);
            if (File.Exists(pathGoogleHtml))
            {
                File.Delete(pathGoogleHtml);
            }
        }

        /// <summary>
        /// ボタンの生成
        /// </summary>
        /// <param name="point">座標</param>
        /// <param name="text">ボタンテキスト</param>
        /// <param name="enable">Enableにするかどうか</param>
        /// <returns>ボタンオブジェクト</returns>
        private PictureButton CreateCommonButton(Point point, string text, bool enable = true)
        {
            // All common buttons share the same four state bitmaps instead of getting copies.
            PictureButton button = new PictureButton();
            button.BackgroundImage = this.COMMON_BACKGROUND_IMAGE;
            button.DisableImage = this.COMMON_DISABLE_IMAGE;
            button.DownImage = this.COMMON_DOWN_IMAGE;
            button.Enabled = enable;
            button.Location = point;
            button.OverImage = this.COMMON_OVER_IMAGE;
            // Setting Parent adds the button to panelBottom's Controls, so callers do not add it
            // themselves.
            button.Parent = this.panelBottom;
            button.Size = this.COMMON_BUTTON_SIZE;
            button.Text = text;
            return button;
        }

        /// <summary>
        /// 左ざグリッドのログボタンの生成
        /// </summary>
        /// <param name="point">座標</param>
        /// <param name="log">ログデータ</param>
        /// <returns>ボタンオブジェクト</returns>
        private PictureButton CreateLogButton(Point point, MapLog log)
        {
            // Stays empty when the log has no marker; below, that empty value is stored as null.
            string firstMarkerName = "";
            // The sort and the search below run only when at least one point has a marker.
            int placingCount = log.MapPoints.Count(mapPoint => mapPoint.MapMarker != null);
            if (placingCount > 0)
            {
                // 評価のために、時刻の昇順で並び替える
                log.MapPoints.Sort(
                    delegate(MapPoint x, MapPoint y)
                    {
                        // The sort reorders the log's own MapPoints list in place by
                        // LoggingDateTime, so later loops over this log, such as those in
                        // PostProcessing and in saving, see the points in time order. List.Sort is
                        // not stable, so points with equal times may swap places.
                        return DateTime.Compare(x.LoggingDateTime, y.LoggingDateTime);
                    });
                // After sorting, the first point with a marker is the log's earliest photo. Its Id
                // names the thumbnail to scroll to.
                foreach (MapPoint mapPoint in log.MapPoints)
                {
                    if (mapPoint.MapMarker != null)
                    {
                        // 一致したら、マーカーIDを取り出す
                        firstMarkerName = mapPoint.MapMarker.Id;
                        break;
                    }
                }
            }

            LogTag logTag = new LogTag();
            logTag.id = log.Id;
            // An empty name is stored as null, which btnLog_CheckedChanged tests to skip
            // scrolling.
            logTag.firstMarkerName = firstMarkerName != "" ? firstMarkerName : null;
            
            PictureButton button = new PictureButton();
            button.BackgroundImage = this.LOG_BACKGROUND_IMAGE;
            button.DownImage = this.LOG_DOWN_IMAGE;
            // The CheckedChanged handler attached below reads Checked to decide between drawing
            // and deleting this log's polyline.
            button.EnableToggle = true;
            button.Location = point;
            // Using the log Id as Name lets PostProcessing find this button with Controls.Find.
            button.Name = log.Id;
            button.OverImage = this.LOG_OVER_IMAGE;
            button.Padding = this.LOG_BUTTON_PADDING;
            button.Size = new Size(LOG_BUTTON_WIDTH, LOG_BUTTON_HEIGHT);
            // The LogTag carries the log Id and the first marker Id to the handlers and to the
            // save step.
            button.Tag = logTag;
            // The caption is the log's start time, in the culture's date separators.
            button.Text = string.Format("{0:yyyy/MM/dd HH:mm:ss}", log.LoggingStartDateTime);
            button.CheckedChanged += new EventHandler(this.btnLog_CheckedChanged);
            button.MouseClick += this.Control_MouseClick;
            return button;
        }

        /// <summary>
        /// 右下の共通ボタンの生成
        /// </summary>
        /// <param name="point">座標</param>
        /// <param name="text">ボタンテキスト</param>
        /// <returns>ボタンオブジェクト</returns>
        private PictureButton CreateThumbButton(Point point, string text)
        {
            PictureButton button = new PictureButton();
            button.BackgroundImage = this.THUMB_BACKGROUND_IMAGE;
            button.DisableImage = this.THUMB_DISABLE_IMAGE;
            button.DownImage = this.THUMB_DOWN_IMAGE;
            button.Location = point;
            button.OverImage = this.THUMB_OVER_IMAGE;
            // Parenting to panelThumbBottom places the select and cancel buttons beneath the
            // thumbnail grid.
            button.Parent = this.panelThumbBottom;
            button.Size = this.THUMB_BUTTON_SIZE;
            button.Text = text;
            return button;
        }

        /// <summary>
        /// 右の写真一覧グリッドのラベルの生成
        /// </summary>
        /// <param name="caption">ラベル名</param>
        /// <param name="marker">マーカー情報</param>
        /// <returns>生成したラベル</returns>
        private Label CreateThumbLabel(string caption, MapMarker marker)
        {
            // ラベル生成
            Font font = this.Font;
            // Under the zh-CN culture the caption font is 2 points smaller than the form font;
            // other cultures use the form font as it is.
            if (CultureInfo.CurrentCulture.Name == "zh-CN")
            {
                font = new Font(this.Font.FontFamily, this.Font.Size - 2);
            }

            // The tag copies the marker's Selected flag. From here on the tag holds the live
            // state, which SetSelectStateThumbnailsToMapData writes back to the marker only on
            // save.
            ThumbnailTag thumbnailTag = new ThumbnailTag();
            thumbnailTag.id = marker.Id;
            // Width and height are the stored thumbnail size. pictureBox_Paint uses them to fit
            // the selection border around the image inside the 96 by 72 box.
            thumbnailTag.width = marker.Thumbnail.Size.Width;
            thumbnailTag.height = marker.Thumbnail.Size.Height;
            thumbnailTag.selected = marker.Selected;

            // The label is the grid cell: 86 pixels high with the caption at the bottom center,
            // leaving room for the image above it.
            Label label = new Label();
            label.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label.Font = font;
            label.Height = this.THUMB_LABEL_HEIGHT;
            label.Margin = this.THUMB_LABEL_MARGIN;
            label.TextAlign = ContentAlignment.BottomCenter;
            label.Text = caption;
            label.MouseClick += this.Control_MouseClick;

            // 画像の生成
            PictureBox pictureBox = new PictureBox();
            pictureBox.Anchor = AnchorStyles.None;
            // ImageLocation makes the PictureBox load its image from the thumbnail path.
            pictureBox.ImageLocation = marker.Thumbnail.Path;
            // Using the marker Id as Name lets Controls.Find locate the tile from a log button or
            // from PostProcessing.
            pictureBox.Name = marker.Id;
            // Setting Parent nests the picture inside the label, giving the two-level structure
            // that the select and save loops walk.
            pictureBox.Parent = label;
            pictureBox.Size = this.THUMB_IMAGE_SIZE;
            // Zoom scales the image to fit 96 by 72 while keeping its aspect ratio.
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox.Tag = thumbnailTag;
            pictureBox.Click += new EventHandler(this.pictureBox_Click);
            pictureBox.MouseClick += this.Control_MouseClick;
            // The Paint handler recenters the picture and draws the selection border.
            pictureBox.Paint += new PaintEventHandler(this.pictureBox_Paint);
            return label;
        }

        /// <summary>
        /// コントロールのMouseButtonのクリックイベント
        /// </summary>
        /// <param name="sender">Eventの発生源</param>
        /// <param name="e">イベント発生時のデータ</param>
        private void Control_MouseClick(object sender, MouseEventArgs e)
        {
            ((Control)sender).Focus();
        }

        /// <summary>
        /// ヘルプボタン(IEライク)
        /// </summary>
        /// <param name="sender">Eventの発生源</param>
        /// <param name="e">イベント発生時のデータ</param>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Process.Start with a URL opens it in the user's default browser through the shell.
            Process.Start(FF_ONLINE_HELP_URL);
        }

        /// <summary>
        /// 開くボタン(IEライク)
        /// </summary>
        /// <param name="sender">Eventの発生源</param>
        /// <param name="e">イベント発生時のデータ</param>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // File.Openダイアログ
            OpenFileDialog dialog = new OpenFileDialog();
            // The dialog starts in the default fmap folder, or in Documents when that folder is
            // missing.
            dialog.InitialDirectory = this.CreateFmapFolderPath();
            dialog.Filter = FMAP_OPEN_DIALOG_FILTER;
            dialog.Title = FMAP_OPEN_DIALOG_TITLE;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                MapData newMapData = null;
                // When loading fails, the method returns with the current data and controls
                // unchanged.
                if (!Program.LoadMapDataFromFmapFile(dialog.FileName, out newMapData))
                {
                    // FMAP読込み失敗の場合は以前のMapViewer表示状態を保持
                    return;
                }

                // MapDataの更新
                this.mapData = newMapData;

                // MapViewerを初期化する
                this.SuspendLayout();
                // The handler is detached so that resetting the check box sends no script call
                // against a map that InitializeMap is about to clear. It is reattached before
                // PostProcessing sets the new value.
                this.logAllCheckBox.CheckedChanged -= this.logAllCheckBox_CheckedChanged;
                this.logAllCheckBox.Checked = false;
                // Clearing both panels removes the old log buttons and thumbnails before they are
                // rebuilt from the new data.
                this.panelOptionFill.Controls.Clear();
                this.tableLayoutPanel.Controls.Clear();
                // Clears everything drawn on the map, so the page and the rebuilt controls start
                // from the same empty state.
                this.webBrowser.Document.InvokeScript(FUNCTION_INITIALIZE_MAP);
                this.logAllCheckBox.CheckedChanged += this.logAllCheckBox_CheckedChanged;

                // ログ一覧を更新
                this.CreateLogControls();

                // サムネイル一覧を更新
                this.CreateThumbControls();
                // Unlike Load, no default selections are applied here. The opened data's stored
                // Selected flags alone decide what PostProcessing draws.
                this.ResumeLayout(false);

                // 表示位置の調整、ログ・サムネイルの選択状態のレンダリングを行う
                this.PostProcessing();
            }
        }

        /// <summary>
        /// 保存ボタン(IEライク)
        /// </summary>
        /// <param name="sender">Eventの発生源</param>
        /// <param name="e">イベント発生時のデータ</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //// File.Saveダイアログ

            // 複数ファイルが存在する際は、fmapファイルが存在するフォルダを指定する
            string fmapFolder;

            // fmapファイルのファイルパス
            string fmapFilePath;

            // 一度でも開いたfmapが存在する場合は、そのフォルダ、パスを指定する
            string executeFmapFileName = this.mapData.ExecuteFmapFileName;
            // A null ExecuteFmapFileName means the data did not come from an opened file, so a
            // fresh name is proposed in the default folder.
            if (executeFmapFileName == null)
            {
                // 一度も開いたfmapが存在しない場合
                fmapFolder = this.CreateFmapFolderPath();
                // The proposed name has the form yyyy_MM_dd.fmap, or a numbered variant when that
                // name is taken.
                fmapFilePath = this.CreateFmapFilePath(fmapFolder);
            }
            else
            {
                fmapFolder = Path.GetDirectoryName(executeFmapFileName);
                // Otherwise the dialog opens on the existing file, so the user can overwrite it in
                // place.
                fmapFilePath = executeFmapFileName;
            }

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.FileName = Path.GetFileName(fmapFilePath);
            dialog.Filter = FMAP_OPEN_DIALOG_FILTER;
            dialog.InitialDirectory = fmapFolder;
            dialog.Title = FMAP_OPEN_DIALOG_TITLE;
            // MapData is updated only after OK; cancelling leaves it untouched.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // MapOptionsの更新
                this.SetMapOptionsToMapData(this.mapData);

                // 全ポイント選択フラグの更新
                this.mapData.AllPointsSelected = this.logAllCheckBox.Checked;
                this.mapData.MapViewerVersion = MAPVIEWER_VERSION_1_00;

                // ログ選択状態の更新
                this.SetSelectStateLogsToMapData(this.mapData);

                // サムネイル選択状態の更新
                this.SetSelectStateThumbnailsToMapData(this.mapData);

                // シリアライズ
                this.mapData.Serialize(dialog.FileName);
            }
        }
        
        /// <summary>
        /// MapDataのログ選択状態の更新
        /// </summary>
        /// <param name="mapData">MAPデータ</param>
        private void SetSelectStateLogsToMapData(MapData mapData)
        {
            // Every PictureButton in this panel comes from CreateLogButton, so its Tag is a
            // LogTag. The log with the matching Id receives the button's Checked state.
            foreach (Control control in this.panelOptionFill.Controls)
            {
                if (control is PictureButton)
                {
                    PictureButton button = (PictureButton)control;
                    LogTag logTag = (LogTag)control.Tag;
                    foreach (MapLog mapLog in mapData.MapLogs)
                    {
                        if (mapLog.Id == logTag.id)
                        {
                            mapLog.Selected = button.Checked;
                            // The first match ends the search. Logs without a button, such as
                            // non-route logs, keep their stored flag.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// MapDataのサムネイル選択状態の更新
        /// </summary>
        /// <param name="mapData">MAPデータ</param>
        private void SetSelectStateThumbnailsToMapData(MapData mapData)
        {
            // Each cell is a Label whose child PictureBox carries the ThumbnailTag.
            foreach (Control groupControl in this.tableLayoutPanel.Controls)
            {
                foreach (Control control in groupControl.Controls)
                {
                    if (control is PictureBox)
                    {
                        PictureBox pictureBox = (PictureBox)control;
                        ThumbnailTag thumbnailTag = (ThumbnailTag)pictureBox.Tag;
                        // isSelected records that the marker was found, so the outer loop over
                        // logs stops as well. Markers without a tile keep their stored flags.
                        bool isSelected = false;
                        foreach (MapLog mapLog in mapData.MapLogs)
                        {
                            foreach (MapPoint mapPoint in mapLog.MapPoints)
                            {
                                if (mapPoint.MapMarker != null && mapPoint.MapMarker.Id == thumbnailTag.id)
                                {
                                    // The tag's live selection is copied to the first marker that
                                    // has the same Id.
                                    mapPoint.MapMarker.Selected = thumbnailTag.selected;
                                    isSelected = true;
                                    break;
                                }
                            }

                            if (isSelected)
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// MapDataに、MapViewerのオプション情報(緯度/経度/ズームレベル)を設定する
        /// </summary>
        /// <param name="mapData">MAPデータ</param>
        private void SetMapOptionsToMapData(MapData mapData)
        {
            // Each save replaces MapOptions with a fresh object built from the page state.
            MapOptions mapOptions = new MapOptions();
            // The script returns a script object. Its lat, lng and zoom members are read by
            // late-bound property access through InvokeMember and converted to text.
            object json = this.webBrowser.Document.InvokeScript(FUNCTION_GET_MAP_OPTIONS);
            string lat = json.GetType().InvokeMember("lat", BindingFlags.GetProperty, null, json, null).ToString();
            string lng = json.GetType().InvokeMember("lng", BindingFlags.GetProperty, null, json, null).ToString();
            string zoom = json.GetType().InvokeMember("zoom", BindingFlags.GetProperty, null, json, null).ToString();

            double doubleLat;
            if (double.TryParse(lat, out doubleLat))
            {
                // Latitude is stored with six decimals and '.' as the separator, so 35.68123649
                // becomes "35.681236". Longitude below follows the same rule.
                mapOptions.Lat = string.Format(EN_CULTURE_INFO, "{0:f6}", doubleLat);
            }

            double doubleLng;
            if (double.TryParse(lng, out doubleLng))
            {
                mapOptions.Lng = string.Format(EN_CULTURE_INFO, "{0:f6}", doubleLng);
            }
            int intZoom;
            // Any field that fails to parse is left unset on the new MapOptions.
            if (int.TryParse(zoom, out intZoom))
            {
                mapOptions.Zoom = intZoom;
            }
            mapData.MapOptions = mapOptions;
        }

        /// <summary>
        /// 閉じるボタン(IEライク)
        /// </summary>
        /// <param name="sender">Eventの発生源</param>
        /// <param name="e">イベント発生時のデータ</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        /// <summary>
        /// すべてのログ表示チェックボックスのCheckedChangedイベント
        /// </summary>
        /// <param name="sender">Eventの発生源</param>
        /// <param name="e">イベント発生時のデータ</param>
        private void logAllCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The JSON for all routes is built on every change. When it is null or empty, the
            // method returns before either branch, so neither drawing nor deleting is sent.
            CheckBox button = (CheckBox)sender;
            string json = this.mapData.CreateJsonAllPolyline();
            if (String.IsNullOrEmpty(json))
            {
                return;
            }
            
            if (button.Checked)
            {
                // Draws all routes with a single script call.
                this.webBrowser.Document.InvokeScript(FUNCTION_CREATE_ALLPOLYLINE, new object[] { json });
            }
            else
            {
                this.webBrowser.Document.InvokeScript(FUNCTION_DELETE_ALLPOLYLINE);
            }
        }

        /// <summary>
        /// ログボタンのCheckedChangedイベント
        /// </summary>
        /// <param name="sender">Eventの発生源</param>
        /// <param name="e">イベント発生時のデータ</param>
        private void btnLog_CheckedChanged(object sender, EventArgs e)
        {
            PictureButton button = sender as PictureButton;
            // The Tag is the LogTag set by CreateLogButton.
            LogTag logTag = button.Tag as LogTag;
            if (button.Checked)
            {
                // ログボタンONの場合は、選択状態として、マーカー位置に遷移する
                if (logTag.firstMarkerName != null)
                {
                    // 画像が見つかったら、該当のマスまでスクロールする
                    var controls = tableLayoutPanel.Controls.Find(logTag.firstMarkerName, true);
                    // Find searches nested children because pictures sit inside labels. The
                    // picture's Parent label is the cell control whose row is looked up.
                    if (controls.Length > 0 && controls[0] is PictureBox)
                    {
                        TableLayoutPanelCellPosition cellPosition = this.tableLayoutPanel.GetPositionFromControl(controls[0].Parent);
                        // The scroll offset is the row index times the first row's height, so row
                        // 3 with 90-pixel rows scrolls to y = 270.
                        this.panelThumb.AutoScrollPosition = new Point(0, cellPosition.Row * (int)this.tableLayoutPanel.RowStyles[0].Height);
                    }
                }

                // Scrolling has already happened, so a log whose polyline JSON is empty still
                // moves the grid but draws nothing.
                string json = this.mapData.CreateJsonPolyline(logTag.id);
                if (String.IsNullOrEmpty(json))
                {
                    // マーカー無いのでなにもせず、ここで終了
                    return;
                }

                // The log Id travels with the JSON, and the same Id is what DeletePolyline
                // receives when the button is unchecked.
                this.webBrowser.Document.InvokeScript(FUNCTION_CREATE_POLYLINE, new object[] { logTag.id, json });
            }
            else
            {
                this.webBrowser.Document.InvokeScript(FUNCTION_DELETE_POLYLINE, new object[] { logTag.id });
            }
        }

        /// <summary>
        /// 水平スプリッタのPaintイベント
        /// </summary>
        /// <param name="sender">Eventの発生源</param>
        /// <param name="e">イベント発生時のデータ</param>
        private void splHorizontal_Paint(object sender, PaintEventArgs e)
        {
            // The bar image is drawn at its own size from the top-left corner on every paint.
            using (Bitmap image = Properties.Resources.Bar_horizontal)
            {
                e.Graphics.DrawImage(image, 0, 0, image.Width, image.Height);
            }
        }

        /// <summary>
        /// TableLayoutPanelのScrollイベント
        /// </summary>
        /// <param name="sender">Eventの発生源</param>
        /// <param name="e">イベント発生時のデータ</param>
        private void tableLayoutPanel_Scroll(object sender, ScrollEventArgs e)
        {
            // ラベルが表示されないため
            this.tableLayoutPanel.Refresh();
        }
        
        /// <summary>
        /// サムネイルのClickedイベント
        /// </summary>
        /// <param name="sender">Eventの発生源</param>
        /// <param name="e">イベント発生時のデータ</param>
        private void pictureBox_Click(object sender, EventArgs e)
        {
            PictureBox pictureBox = sender as PictureBox;
            ThumbnailTag thumbnailTag = pictureBox.Tag as ThumbnailTag;
            // The flag flips before the script call, so the tag changes even when the JSON below
            // is empty and no marker is added.
            thumbnailTag.selected = !thumbnailTag.selected;
            // Refresh repaints at once, so pictureBox_Paint draws or drops the border to match the
            // new state.
            pictureBox.Refresh();
            if (thumbnailTag.selected)
            {
                string json = this.mapData.CreateJsonMarker(thumbnailTag.id);
                if (String.IsNullOrEmpty(json))
                {
                    return;
                }

                this.webBrowser.Document.InvokeScript(FUNCTION_CREATE_MARKER, new object[] { json });
            }
            else
            {
                // Markers are removed by Id.
                this.webBrowser.Document.InvokeScript(FUNCTION_DELETE_MARKER, new object[] { thumbnailTag.id });
            }
        }

        /// <summary>
        /// サムネイルのPaintイベント
        /// </summary>
        /// <param name="sender">Eventの発生源</param>
        /// <param name="e">イベント発生時のデータ</param>
        private void pictureBox_Paint(object sender, PaintEventArgs e)
        {
            PictureBox pictureBox = sender as PictureBox;
            ThumbnailTag thumbnailTag = pictureBox.Tag as ThumbnailTag;
            // The picture is recentered horizontally in its label on every paint, following the
            // label's current width. A 120-pixel label gives x = (120 - 96) / 2 = 12.
            pictureBox.Location = new Point((pictureBox.Parent.Width - this.THUMB_IMAGE_WIDTH) / 2, 0);
            if (thumbnailTag.selected)
            {
                // blank / 2 is integer division, which truncates toward zero; THUMB_LINE_SPACE
                // adds 1.
                Func<int, int> createBlank = delegate(int blank) { return blank / 2 + this.THUMB_LINE_SPACE; };
                int left = createBlank(this.THUMB_IMAGE_WIDTH - thumbnailTag.width);
                // For a 96 by 54 thumbnail, left = 0 / 2 + 1 = 1 and top = 18 / 2 + 1 = 10. The
                // rectangle drawn at (1, 10) is then 93 by 51, each side reduced by the 3-pixel
                // pen width.
                int top = createBlank(this.THUMB_IMAGE_HEIGHT - thumbnailTag.height);
                var color = ColorTranslator.FromHtml(THUMB_LINE_COLOR);
                // The pen is created and disposed on every paint.
                using (Pen pen = new Pen(color, this.THUMB_LINE_WEIGHT))
                {
                    e.Graphics.DrawRectangle(pen, left, top, thumbnailTag.width -this.THUMB_LINE_WEIGHT, thumbnailTag.height - this.THUMB_LINE_WEIGHT);
                }
            }
        }

        /// <summary>
        /// サムネイル一括選択(すべて選択ボタン/すべてキャンセルボタン)
        /// </summary>
        /// <param name="sender">Eventの発生源</param>
        /// <param name="e">イベント発生時のデータ</param>
        private void btnThumb_Click(object sender, EventArgs e)
        {
            // The sender's Name tells the shared handler which of the two buttons was pressed.
            bool isSelect = (sender as PictureButton).Name.Equals(THUMB_SELECT_BUTTON_NAME);
            foreach (Control groupControl in this.tableLayoutPanel.Controls)
            {
                foreach (Control control in groupControl.Controls)
                {
                    if (control is PictureBox)
                    {
                        PictureBox pictureBox = control as PictureBox;
                        ThumbnailTag thumbnailTag = pictureBox.Tag as ThumbnailTag;
                        // Only tiles whose state differs from the target are flipped and
                        // repainted.
                        if (isSelect != thumbnailTag.selected)
                        {
                            thumbnailTag.selected = !thumbnailTag.selected;
                            pictureBox.Refresh();
                        }
                    }
                }
            }

            if (isSelect)
            {
                // The map receives every marker in one call, built from MapData rather than from
                // the tiles.
                string json = this.mapData.CreateJsonAllMarker();
                if (String.IsNullOrEmpty(json))
                {
                    return;
                }
                this.webBrowser.Document.InvokeScript(FUNCTION_CREATE_ALLMARKER, new object[] { json });
            }
            else
            {
                // Clearing passes the last point's coordinates to DeleteAllMarker. With no point,
                // nothing is sent, although the tiles above are already cleared.
                MapPoint mapPoint = this.mapData.GetLastMapPoint();
                if (mapPoint == null)
                {
                    return;
                }
                this.webBrowser.Document.InvokeScript(FUNCTION_DELETE_ALLMARKER, new object[] { mapPoint.Lat, mapPoint.Lng });
            }
        }

        /// <summary>
        /// FF2DViewerを実行する
        /// </summary>
        /// <param name="filePath">FMAPファイルのパス</param>
        public void ExecuteFF2DViewer(string filePath)
        {
            // FF2DView.exe is looked for in the same folder as this program's executable.
            string executableDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            string ff2DViewPath = Path.Combine(executableDirectory, FF2DVIEW_EXE_NAME);
            // The viewer is started only when both the program and the given file exist. The path
            // is quoted so that spaces stay within one argument.
            if (File.Exists(ff2DViewPath) && File.Exists(filePath))
            { 
                // File.Open相当
                Process.Start(ff2DViewPath, "\"" + filePath + "\"");
            }
        }

        /// <summary>
        /// Google Mapのロード完了イベント
        /// </summary>
        public void LoadedGoogleMap()
        {
            // Replays the selections stored in MapData onto the fresh controls and the map.
            this.PostProcessing();
            // ロード完了したら破棄する
            this.DisposeGoogleMap();
            // The counter request runs on a background thread so the form is not held up.
            this.StartThread(this.AccessCounter, ref this.workerThreadCountTraffic);
        }

        /// <summary>
        /// 表示位置の調整、ログ・サムネイルの選択状態の調整
        /// </summary>
        private void PostProcessing()
        {
            // For each route log marked selected, setting Checked on its button raises
            // btnLog_CheckedChanged, which scrolls the grid and draws the polyline.
            for (int i = 0; i < this.mapData.MapLogs.Count; i++)
            {
                MapLog mapLog = this.mapData.MapLogs[i];
                if (mapLog.IsRoute && mapLog.Selected)
                {
                    // searchAllChildren is false because log buttons are direct children of
                    // panelOptionFill.
                    var controls = this.panelOptionFill.Controls.Find(mapLog.Id, false); 
                    if (controls.Length > 0)
                    {
                        PictureButton button = controls[0] as PictureButton;
                        button.Checked = true;
                    }
                }

                foreach (MapPoint mapPoint in mapLog.MapPoints)
                {
                    if (mapPoint.MapMarker != null && mapPoint.MapMarker.Selected)
                    {
                        var controls = this.tableLayoutPanel.Controls.Find(mapPoint.MapMarker.Id, true);
                        if (controls.Length > 0)
                        {
                            PictureBox pictureBox = controls[0] as PictureBox;
                            ThumbnailTag thumbnailTag = pictureBox.Tag as ThumbnailTag;
                            // The tag is forced to false first, so pictureBox_Click flips it to
                            // true, repaints the border and sends CreateMarker. Reusing the click
                            // handler keeps one path for these steps. The handler never reads e,
                            // so passing null is harmless.
                            thumbnailTag.selected = false;
                            this.pictureBox_Click(pictureBox, null);
                        }
                    }
                }
            }
            // CheckedChanged fires only when the value actually changes. Setting true on an
            // unchecked box draws all routes, while false on an unchecked box does nothing.
            this.logAllCheckBox.Checked = this.mapData.AllPointsSelected;

            if (this.mapData.MapOptions != null)
            {
                string json = this.mapData.CreateJsonOptions();
                // An empty JSON returns here and also skips the focus step below.
                if (String.IsNullOrEmpty(json))
                {
                    return;
                }

                this.webBrowser.Document.InvokeScript(FUNCTION_SET_MAP_OPTIONS, new object[] { json });
            }

            // supportFMTにてFormが非アクティブ時にKeyで取得できないため、Formをアクティブにする
            this.webBrowser.Focus();           
        }

        /// <summary>
        /// ネットの接続をチェックする
        /// </summary>
        public void CheckInternetConnection()
        {
            // The check runs on a background thread so the form stays responsive meanwhile.
            this.StartThread(this.Worker, ref this.workerThread);
        }

        /// <summary>
        /// ワーカースレッド
        /// </summary>
        private void Worker()
        {
            // Invoke runs InvalidInternetConnection on the form's thread, because controls and
            // message boxes belong to that thread. The worker waits until it returns.
            if (!Program.IsInternetConnected())
            {
                // コントロールのスレッドから操作する必要があるため、呼出し元のスレッドで処理として呼出しを行う
                this.Invoke(new CheckNetworkDelegate(this.InvalidInternetConnection));
            }
        }

        /// <summary>
        /// ネットの接続をチェックメソッドを操作するための無効なデリゲート
        /// </summary>
        private delegate void CheckNetworkDelegate();

        /// <summary>
        /// ネットの接続が無い場合の処理
        /// </summary>
        private void InvalidInternetConnection()
        {
            Program.ShowErrorMessage(Messages.ERROR_INTERNET_CONNECTION);
            // Application.Exit follows the error message and closes every form.
            Application.Exit();
        }

        /// <summary>
        /// ファイルダイアログのFmapフォルダパス生成メソッド
        /// </summary>
        /// <returns>フォルダパス</returns>
        private string CreateFmapFolderPath()
        {
            // Personal is the user's Documents folder.
            string personal = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string fmapFolder = personal + FMAP_FOLDER_LOCAL_PART;
            // When the subfolder does not exist, the dialogs fall back to Documents itself.
            if (!Directory.Exists(fmapFolder))
            {
                fmapFolder = personal;
            }
            return fmapFolder;
        }

        /// <summary>
        /// FmapファイルパスのFile.Openダイアログの初期値を設定する
        /// </summary>
        /// <param name="fmapFolderPath">FmapFolderパス</param>
        /// <returns>Fmapファイルパス</returns>
        private string CreateFmapFilePath(string fmapFolderPath)
        {
            // Numbering starts at 2, so the names tried are "yyyy_MM_dd.fmap", then "yyyy_MM_dd
            // (2).fmap", "yyyy_MM_dd (3).fmap" and so on, until one does not exist.
            int i = 2;
            // The date comes from the local clock.
            string fmapFileName = string.Format("{0}{1}", DateTime.Now.ToString("yyyy_MM_dd"), FMAP_EXTENSION);
            string fmapFilePath = Path.Combine(fmapFolderPath, fmapFileName);
            while (File.Exists(fmapFilePath))
            {
                // 既に存在する場合は(2)、(3)とリネーム
                fmapFileName = string.Format("{0} ({1}){2}", DateTime.Now.ToString("yyyy_MM_dd"), i, FMAP_EXTENSION);
                fmapFilePath = Path.Combine(fmapFolderPath, fmapFileName);
                i++;
            }
            return fmapFilePath;
        }

        /// <summary>
        /// DirectXバージョン7未満(DirectX.dll Verが4.06.xxxx.xxxx未満)かどうか
        /// </summary>
        /// <returns>v6以下はtrue</returns>
        private bool IsDirectXLessThan7()
        {
            // レジストリから、DirectXのバージョンを取得する
            RegistryKey regkeyDirect = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\DirectX", false);
            // The DirectX Version value is read as text from the local machine registry.
            string directXVer = (string)regkeyDirect.GetValue("Version");

            // regkeyDirectX.GetValue("Version") では
            // 4.06.00.0324などを返す ※基礎ソフトが7のときは4.07.xx.xxxx
            // 正規表現で先頭が4.06以下ならDirectX 7未満と判定
            if (directXVer == null)
            {
                // A missing value counts as not older.
                return false;
            }
            // The pattern is unanchored, so a match anywhere in the string counts.
            return Regex.IsMatch(directXVer, @"4.0[0-6].[0-9]{4}");
        }

        /// <summary>
        /// カウンター集計用のリクエストを発行
        /// </summary>
        private void AccessCounter()
        {
            // Only the request matters here; its result is ignored.
            Program.IsInternetConnected(COUNTER_URL);
        }

        /// <summary>
        /// スレッド管理
        /// </summary>
        /// <param name="action">実行したいAction</param>
        /// <param name="thread">Actionを実行するスレッド</param>
        private void StartThread(Action action, ref Thread thread)
        {
            // When the thread field is null or its thread has finished, a new thread is created
            // for action, stored in the field and started.
            if (thread == null || (thread != null && !thread.IsAlive))
            {
                thread = new Thread(new ThreadStart(action));
                //バックグラウンドで処理を行うように
                thread.IsBackground = true;
                // A background thread does not keep the process alive after the forms close.
                thread.Start();
            }
        }

        /// <summary>
        /// httpsに接続できるかどうか
        /// </summary>
        /// <returns>TLSのバージョンによる値</returns>
        private bool CanConnectWithHTTPS()
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(REG_INTERNET_OPTION_KEY, false))
                {
                    // A missing value reads as -1. Values of 32 or more choose the HTTPS script
                    // address; anything lower chooses HTTP.
                    int value = (int)key.GetValue(REG_SECUREPROTOCOLS_VALUE, -1);
                    if (value >= 32)
                    {
                        return true;
                    }

                    return false;
                }
            }
            catch
            {
                // Any failure, including a missing key that leaves key null, falls back to the
                // HTTP address.
                return false;
            }
        }
        
        /// <summary>
        /// WebBrowserの読み込み完了イベント
        /// <para>ソケット通信により同期&gt;非同期でスレッドが切り替わるが</para>
        /// <para>webserver stopはスレッド内処理になるため、（FF Map Viewer起動時の動作理由：フリーズ）</para>
        /// <para>つじつまがあっているが非同期で処理する</para>
        /// </summary>
        /// <param name="sender">Eventの発生源</param>
        /// <param name="e">イベント発生時のデータ</param>
        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Stop is deferred through SetTimeout so it runs after this event handler has
            // returned. Each completion event schedules another Stop.
            this.SetTimeout(() => server.Stop(), 0);
        }

        /// <summary>
        /// 指定時間後に処理を実行
        /// </summary>
        /// <param name="fn">関数</param>
        /// <param name="time">TimeOut時間</param>
        private void SetTimeout(Action fn, int time)
        {
            // DoWork sleeps for time milliseconds on a worker thread. RunWorkerCompleted then runs
            // fn on the thread that called RunWorkerAsync, here the UI thread, so with time 0, fn
            // runs once the current message has finished.
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += (sender, e) =>
            {
                System.Threading.Thread.Sleep(time);
            };

            backgroundWorker.RunWorkerCompleted += (sender, e) =>
            {
                fn();
            };

            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Releases the unmanaged resources used by the Form and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip, which is released together with the form.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapViewer));
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelThumb = new System.Windows.Forms.Panel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelThumbBottom = new System.Windows.Forms.Panel();
            this.splHorizontal = new System.Windows.Forms.Splitter();
            this.panelOption = new System.Windows.Forms.Panel();
            this.panelOptionFill = new System.Windows.Forms.Panel();
            this.panelOptionTop = new System.Windows.Forms.Panel();
            this.logAllCheckBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelGoogleMap = new System.Windows.Forms.Panel();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelVertical = new System.Windows.Forms.Panel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelLeft.SuspendLayout();
            this.panelThumb.SuspendLayout();
            this.panelOption.SuspendLayout();
            this.panelOptionTop.SuspendLayout();
            this.panelGoogleMap.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.panelThumb);
            this.panelLeft.Controls.Add(this.panelThumbBottom);
            this.panelLeft.Controls.Add(this.splHorizontal);
            this.panelLeft.Controls.Add(this.panelOption);
            resources.ApplyResources(this.panelLeft, "panelLeft");
            this.panelLeft.Name = "panelLeft";
            // 
            // panelThumb
            // 
            resources.ApplyResources(this.panelThumb, "panelThumb");
            this.panelThumb.BackColor = System.Drawing.SystemColors.Window;
            this.panelThumb.Controls.Add(this.tableLayoutPanel);
            this.panelThumb.Name = "panelThumb";
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // panelThumbBottom
            // 
            resources.ApplyResources(this.panelThumbBottom, "panelThumbBottom");
            this.panelThumbBottom.Name = "panelThumbBottom";
            // 
            // splHorizontal
            // 
            resources.ApplyResources(this.splHorizontal, "splHorizontal");
            this.splHorizontal.Name = "splHorizontal";
            this.splHorizontal.TabStop = false;
            this.splHorizontal.Paint += new System.Windows.Forms.PaintEventHandler(this.splHorizontal_Paint);
            this.splHorizontal.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Control_MouseClick);
            // 
            // panelOption
            // 
            this.panelOption.BackColor = System.Drawing.SystemColors.Window;
            this.panelOption.Controls.Add(this.panelOptionFill);
            this.panelOption.Controls.Add(this.panelOptionTop);
            resources.ApplyResources(this.panelOption, "panelOption");
            this.panelOption.Name = "panelOption";
            // 
            // panelOptionFill
            // 
            resources.ApplyResources(this.panelOptionFill, "panelOptionFill");
            this.panelOptionFill.Name = "panelOptionFill";
            this.panelOptionFill.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Control_MouseClick);
            // 
            // panelOptionTop
            // 
            this.panelOptionTop.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.panelOptionTop, "panelOptionTop");
            this.panelOptionTop.Controls.Add(this.logAllCheckBox);
            this.panelOptionTop.Controls.Add(this.label1);
            this.panelOptionTop.Name = "panelOptionTop";
            // 
            // logAllCheckBox
            // 
            resources.ApplyResources(this.logAllCheckBox, "logAllCheckBox");
            this.logAllCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.logAllCheckBox.Name = "logAllCheckBox";
            this.logAllCheckBox.UseVisualStyleBackColor = false;
            this.logAllCheckBox.CheckedChanged += new System.EventHandler(this.logAllCheckBox_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // panelGoogleMap
            // 
            this.panelGoogleMap.BackColor = System.Drawing.SystemColors.Window;
            this.panelGoogleMap.Controls.Add(this.webBrowser);
            resources.ApplyResources(this.panelGoogleMap, "panelGoogleMap");
            this.panelGoogleMap.Name = "panelGoogleMap";
            // 
            // webBrowser
            // 
            this.webBrowser.AllowNavigation = false;
            this.webBrowser.AllowWebBrowserDrop = false;
            resources.ApplyResources(this.webBrowser, "webBrowser");
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScrollBarsEnabled = false;
            this.webBrowser.WebBrowserShortcutsEnabled = false;
            this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
            // 
            // panelVertical
            // 
            resources.ApplyResources(this.panelVertical, "panelVertical");
            this.panelVertical.Name = "panelVertical";
            // 
            // MapViewer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelGoogleMap);
            this.Controls.Add(this.panelVertical);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MapViewer";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.panelLeft.ResumeLayout(false);
            this.panelThumb.ResumeLayout(false);
            this.panelThumb.PerformLayout();
            this.panelOption.ResumeLayout(false);
            this.panelOptionTop.ResumeLayout(false);
            this.panelOptionTop.PerformLayout();
            this.panelGoogleMap.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
