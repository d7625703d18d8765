/*
 * Folder names kept as const strings. Const values are copied into calling assemblies at compile
 * time, so renaming a folder here means rebuilding those assemblies.
 */
namespace DalraRio.ConstValues
{
    public class FolderValues
    {
        public const string folderAltaEdicion = "AltaEdicion";
        public const string folderConsultas = "Consultas";
        public const string folderListados = "Listados";
        public const string folderPtosVtas = "PtosVtas";
        public const string folderOperaciones = "Operaciones";
        public const string folderComunes = "Comunes";
        public const string folderParametros = "Parametros";
    }
}
