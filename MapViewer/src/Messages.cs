namespace MapViewer
{
    /// <summary>
    /// 表示メッセージ
    /// </summary>
    public static class Messages
    {
        public const string ERROR_CURRENTLY_IN_USE = "FF Map Viewer is already running.";
        public const string ERROR_INTERNET_CONNECTION = "Cannot connect to the Internet. Check your network connection and try again.";
        public const string ERROR_SERVER_CONNECTION = "The map could not be prepared because the local web server did not start.";
        public const string ERROR_FILE_SELECT = "The file \"{0}\" cannot be read.";
        public const string ERROR_OVER_FILE_MAXIMUM_NUMBER = "Too many files were selected ({0}). Select up to 30 log files and 3000 images.";
        public const string ERROR_MAP_FILE_READ_FAILED = "The map file cannot be read because a log file it refers to is missing.";
        public const string ERROR_NOT_EXISTS_JPEG_FILE = "There is no photo to show on the map.";
        public const string ERROR_NOT_EXISTS_LOG_AND_JPG_FILE = "There is no photo or log file to show on the map.";
        public const string ERROR_NOT_EXISTS_LOG_AND_JPEG_WITH_GPS_INFO_FILE = "The photos have no location information and no log file was given.";
        public const string INFO_CLOSE_CURRENT_FILE = "FF Map Viewer is already open. Close the current map and open this file?";
        public const string UI_SELECT_ALL = "Select all";
        public const string UI_CANCEL_ALL = "Clear all";
        public const string UI_HELP = "Help";
        public const string UI_LOAD = "Open";
        public const string UI_LOAD_MOUSE_OVER = "Open a saved map file";
        public const string UI_SAVE = "Save";
        public const string UI_SAVE_MOUSE_OVER = "Save this map to a file";
        public const string UI_CLOSE = "Close";
    }
}
