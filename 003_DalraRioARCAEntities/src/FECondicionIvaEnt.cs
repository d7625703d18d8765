namespace DalraRio.ARCA.Entities
{
	/// <summary>
	/// Clase que representa un item de AFIP con las condiciones de IVA
	/// <para><see cref="FECondicionIvaEnt">FECondicionIvaEnt</see></para>
	/// <seealso cref="FECondicionIvaEnt.Id">Id</seealso>
	/// <seealso cref="FECondicionIvaEnt.Clase_Comprobante">Clase_Comprobante</seealso>
	/// </summary>
	public class FECondicionIvaEnt
	{
		#region "Private Propiertis"

		/// <summary>
		/// Plain holder for a VAT condition item. No validation is done on any field.
		/// </summary>
		private int _Id;
		/// <summary>
		/// The name keeps its underscore, and it is exposed under the same name as the property.
		/// </summary>
		private string _Clase_Comprobante;   
        private string _Descripcion;

        #endregion

        #region "Propiedades públicas"

        public int Id
        {
            get => _Id;
            set => _Id = value;
        }
        public string Clase_Comprobante
        {
            get => _Clase_Comprobante;
            set => _Clase_Comprobante = value;
        }
        /// <summary>
        /// Descripcion is not listed in the class summary, but it is stored like the others.
        /// </summary>
        public string Descripcion
        {
            get => _Descripcion;
            set => _Descripcion = value;
        }
        #endregion
    }
}
