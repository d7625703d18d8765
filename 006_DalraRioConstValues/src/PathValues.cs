/*
 * Install locations kept as const strings in verbatim literals, so each backslash is taken
 * literally. Directory constants end in a backslash, so plain concatenation with a bare name forms
 * a full path. Const values are compiled into callers, so changing one means rebuilding every
 * assembly that reads it.
 */
namespace DalraRio.ConstValues
{
    /// <summary>
    /// Absolute paths assume the suite is installed under C:\DalraRio; full paths and bare names
    /// are mixed, so check each before joining.
    /// </summary>
    public class PathValues
    {
        /// <summary>
        /// This equals the install root itself: sConfigBackupFullPath + sConfigDesktopBackupSysName
        /// gives C:\DalraRio\DalraRio.Desktop.sys.
        /// </summary>
        public const string sConfigBackupFullPath = @"C:\DalraRio\";
        public const string sUpdatePath = @"C:\DalraRio\Update\";
        public const string sSyncUpdatePath = @"C:\DalraRio\SyncUpdate\";
        public const string sDatabasePath = @"C:\DalraRio\Database\";
        public const string sDriversPath = @"C:\DalraRio\Drivers\";
        public const string sDatabaseBackupPath = @"C:\DalraRio\DbBackups\";

        /// <summary>
        /// These are bare file names with no directory part, so a directory has to be joined on
        /// before use.
        /// </summary>
        public const string sConfigMarketFullName = @"DalraRio.Market.Desktop.exe.config";
        public const string sConfigMarketBackupSysName = @"DalraRio.Market.Desktop.sys";

        public const string sConfigSyncFullName = @"DalraRio.SyncApp.exe.config";
        public const string sConfigSyncBackupSysName = @"DalraRio.SyncApp.sys";

        public const string sConfigDesktopFullName = @"DalraRio.Desktop.exe.config";
        public const string sConfigDesktopBackupSysName = @"DalraRio.Desktop.sys";
        public const string sConfigDesktopBackupTxtName = @"DalraRio.Desktop.txt";

        /// <summary>
        /// Concatenated after sUpdatePath, this gives C:\DalraRio\Update\publish.zip.
        /// </summary>
        public const string sUpdateZipName = @"publish.zip";

        /// <summary>
        /// These four are complete file paths and can be used without any join.
        /// </summary>
        public const string sLicencyFileName = @"C:\DalraRio\DalraRio.lnc";
        public const string sDateTimeFileName = @"C:\DalraRio\DalraRio.dtm";
        public const string sDatabaseFileName = @"C:\DalraRio\Database\NMDatabase.mdf";
        public const string sDatabaseMarketFileName = @"C:\DalraRio\Database\MarketDB.mdf";

        public const string sImagesPath = @"C:\DalraRio\Images\";

        public const string sImportPath = @"C:\DalraRio\Import\";
        public const string sExportPath = @"C:\DalraRio\Export\";
        public const string sExportPathToSend = @"C:\DalraRio\Export\FilesToSend\";
        public const string sExportPathSentFiles = @"C:\DalraRio\Export\SentFiles\";
        public const string sExportPathToUpload = @"C:\DalraRio\Export\FilesToUpload\";
        public const string sExportPathReports = @"C:\DalraRio\Export\Reports\";
        public const string sImportPathToOpen = @"C:\DalraRio\Import\FilesToOpen\";

        public const string sTicketAccesoFileName = @"C:\DalraRio\RespTA.xml";
        /// <summary>
        /// This is a relative folder name with no root and a trailing backslash. Placed after a
        /// directory, as in sExportPath + sFarmanetPath, it gives C:\DalraRio\Export\Farmanet\.
        /// </summary>
        public const string sFarmanetPath = @"Farmanet\";

        public const string sDesktopMenuFileName = @"C:\DalraRio\DalraRio.Desktop.Menu";
        public const string sDesktopAuthFileName = @"C:\DalraRio\DalraRio.Desktop.Json";
        public const string sDesktopCredentialsFileName = @"C:\DalraRio\DalraRio.Credentials";
        public const string sLastUpdateFileName = @"C:\DalraRio\LastUpdate.date";
        public const string sDepositoDefaultFileName = @"C:\DalraRio\DepositoDefault.sys";
        public const string sEntidadSearchDefault = @"C:\DalraRio\EntidadSearchDefault.sys";

        /// <summary>
        /// The leading backslash makes Path.Combine treat this as rooted, so Path.Combine(dir,
        /// sValeFileName) returns only \ComprobanteVale.jpg and drops dir. Concatenation onto a
        /// folder path without a trailing backslash joins it correctly.
        /// </summary>
        public const string sValeFileName = @"\ComprobanteVale.jpg";

        public const string sCertificatePath = @"C:\DalraRio\certificado.pfx";

        public const string sDevelopmentFileName = @"C:\DalraRio\Development";

        public const string sPedidosYaToken = @"C:\DalraRio\PedidosYaToken.json";
    }
}
