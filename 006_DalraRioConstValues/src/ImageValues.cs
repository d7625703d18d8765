namespace DalraRio.ConstValues
{
    /// <summary>
    /// Image addresses use the WPF pack URI form, so they resolve only from resources inside the
    /// DalraRio.Desktop assembly.
    /// </summary>
    public class ImageValues
    {
        /// <summary>
        /// {0} is the file name without extension, for example "logo" gives Images/logo.png.
        /// </summary>
        public const string sSourcePngImage = "pack://application:,,,/DalraRio.Desktop;component/Images/{0}.png";
        /// <summary>
        /// {0} is the icon name and {1} a suffix placed before .gif, for example "chat" and "2"
        /// give chat_icon2.gif.
        /// </summary>
        public const string sChatIconImage = "pack://application:,,,/DalraRio.Desktop;component/Images/{0}_icon{1}.gif";

        public const string sSuccessImage = "pack://application:,,,/DalraRio.Desktop;component/Images/success-lg.gif";
        public const string sFailedImage = "pack://application:,,,/DalraRio.Desktop;component/Images/failed-lg.gif";
        public const string sWarningImage = "pack://application:,,,/DalraRio.Desktop;component/Images/warning-lg.gif";
    }
}
