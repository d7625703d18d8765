/*
 * Plain holder for one branch row, with Codigo nullable and both Guids and Activo taking their
 * type defaults until set.
 */
using System;

namespace DalraRio.Market.Entities
{
    public class SucursalEnt
    {
        private Guid _Guid;
        private Guid _GuidEmpresa;
        private int? _Codigo;
        private string _Nombre;
        private Guid _GuidDireccion;
        private bool _Activo;
        /// <summary>
        /// CertificatePath and NroImpositivo are stored as given; nothing here opens the path or
        /// checks the number.
        /// </summary>
        private string _CertificatePath;
        private string _NroImpositivo;

        public Guid Guid { get { return _Guid; } set { _Guid = value; } }
        public Guid GuidEmpresa { get { return _GuidEmpresa; } set { _GuidEmpresa = value; } }
        public int? Codigo { get { return _Codigo; } set { _Codigo = value; } }
        public string Nombre { get { return _Nombre; } set { _Nombre = value; } }
        public Guid GuidDireccion { get { return _GuidDireccion; } set { _GuidDireccion = value; } }
        public bool Activo { get { return _Activo; } set { _Activo = value; } }
        public string CertificatePath { get { return _CertificatePath; } set { _CertificatePath = value; } }
        public string NroImpositivo { get { return _NroImpositivo; } set { _NroImpositivo = value; } }
    }
}
