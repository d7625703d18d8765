/*
 * Holds one parameter as a CommonTypes value, a field name and an untyped value; each property
 * reads and writes its backing field directly, with no validation.
 */
namespace DalraRio.Library

{
    /// <summary>
    /// Clase Common Parameter
    /// </summary>
    public class CommonParam
    {
        #region Variables
        private CommonTypes _CommonType;
        private string _FieldName;
        /// <summary>
        /// Typed as object, so it accepts null, and callers must cast the value back when reading
        /// it.
        /// </summary>
        private object _FieldValue;
        #endregion

        #region Propiedades
        public CommonTypes CommonType
        {
            get { return _CommonType; }
            set { _CommonType = value; }
        }
        public string FieldName
        {
            get { return _FieldName; }
            set { _FieldName = value; }
        }
        public object FieldValue
        {
            get { return _FieldValue; }
            set { _FieldValue = value; }
        }
        #endregion Propiedades
    }

}
