using System;

namespace DalraRio.ARCA.Entities
{
	/// <summary>
	/// Clase que se completa con el resultado de la consulta
	/// <para><see cref="FEResultGetEnt">FEResultGetEnt</see>:</para>
	/// <seealso cref="FEResultGetEnt.CbteDesde">CbteDesde</seealso>
	/// <seealso cref="FEResultGetEnt.CbteHasta">CbteHasta</seealso>
	/// <seealso cref="FEResultGetEnt.CbteFch">CbteFch</seealso>
	/// <seealso cref="FEResultGetEnt.CbteTipo">CbteTipo</seealso>
	/// <seealso cref="FEResultGetEnt.CodAutorizacion">CodAutorizacion</seealso>
	/// <seealso cref="FEResultGetEnt.Concepto">Concepto</seealso>
	/// <seealso cref="FEResultGetEnt.DocNro">DocNro</seealso>
	/// <seealso cref="FEResultGetEnt.DocTipo">DocTipo</seealso>
	/// <seealso cref="FEResultGetEnt.EmisionTipo">EmisionTipo</seealso>
	/// <seealso cref="FEResultGetEnt.FchProceso">FchProceso</seealso>
	/// <seealso cref="FEResultGetEnt.FchServDesde">FchServDesde</seealso>
	/// <seealso cref="FEResultGetEnt.FchServHasta">FchServHasta</seealso>
	/// <seealso cref="FEResultGetEnt.FchVto">FchVto</seealso>
	/// <seealso cref="FEResultGetEnt.FchVtoPago">FchVtoPago</seealso>
	/// <seealso cref="FEResultGetEnt.ImpIVA">ImpIVA</seealso>
	/// <seealso cref="FEResultGetEnt.ImpNeto">ImpNeto</seealso>
	/// <seealso cref="FEResultGetEnt.ImpOpEx">ImpOpEx</seealso>
	/// <seealso cref="FEResultGetEnt.ImpTotal">ImpTotal</seealso>
	/// <seealso cref="FEResultGetEnt.ImpTotConc">ImpTotConc</seealso>
	/// <seealso cref="FEResultGetEnt.ImpTrib">ImpTrib</seealso>
	/// <seealso cref="FEResultGetEnt.MonCotiz">MonCotiz</seealso>
	/// <seealso cref="FEResultGetEnt.MonId">MonId</seealso>
	/// <seealso cref="FEResultGetEnt.PtoVta">PtoVta</seealso>
	/// <seealso cref="FEResultGetEnt.Resultado">Resultado</seealso>
	/// </summary>
	public class FEResultGetEnt
	{
		/// <summary>
		/// The range bounds are long, while the CAE and other counters elsewhere are int or string.
		/// </summary>
		private long _CbteDesde;
		private long _CbteHasta;
		/// <summary>
		/// Dates are stored as yyyyMMdd strings. FechaComprob and FechaVtoCAE parse them on every
		/// read.
		/// </summary>
		private string _CbteFch;
		private int _CbteTipo;
		private string _CodAutorizacion;
		private int _Concepto;
		private long _DocNro;
		private int _DocTipo;
		private string _EmisionTipo;
		private string _FchProceso;
		private string _FchServDesde;
		private string _FchServHasta;
		private string _FchVto;
		private string _FchVtoPago;
		/// <summary>
		/// Amounts are double, so sums can carry binary rounding; convert to decimal before
		/// comparing totals.
		/// </summary>
		private double _ImpIVA;
		private double _ImpNeto;
		private double _ImpOpEx;
		private double _ImpTotal;
		private double _ImpTotConc;
		private double _ImpTrib;
		/// <summary>
		/// Zero means the value was never set. It does not signal a rate returned by the service.
		/// </summary>
		private double _MonCotiz;
		private string _MonId;
		private int _PtoVta;
		private string _Resultado;

		/// <summary>
		/// Número de comprobante desde
		/// </summary>
		public long CbteDesde
		{
			set { _CbteDesde = value; }
			get { return _CbteDesde; }
		}


		/// <summary>
		/// Número de comprobante hasta
		/// </summary>
		public long CbteHasta
		{
			set { _CbteHasta = value; }
			get { return _CbteHasta; }
		}

		/// <summary>
		/// Fecha del comprobante
		/// </summary>
		public string CbteFch
		{
			set { _CbteFch = value; }
			get { return _CbteFch; }
		}

		/// <summary>
		/// Código del comprobante
		/// </summary>
		public int CbteTipo
		{
			set { _CbteTipo = value; }
			get { return _CbteTipo; }
		}

		/// <summary>
		/// Código de Autorización Electrónico.
		/// </summary>
		public string CodAutorizacion
		{
			set { _CodAutorizacion = value; }
			get { return _CodAutorizacion; }
		}

		/// <summary>
		/// Concepto (Productos, Servicios o mixto).
		/// </summary>
		public int Concepto
		{
			set { _Concepto = value; }
			get { return _Concepto; }
		}

		/// <summary>
		/// Número del documento del cliente.
		/// </summary>
		public long DocNro
		{
			set { _DocNro = value; }
			get { return _DocNro; }
		}

		/// <summary>
		/// Documento del tipo del cliente.
		/// </summary>
		public int DocTipo
		{
			set { _DocTipo = value; }
			get { return _DocTipo; }
		}

		/// <summary>
		/// Identificador del tipo de emisión.
		/// </summary>
		public string EmisionTipo
		{
			set { _EmisionTipo = value; }
			get { return _EmisionTipo; }
		}

		/// <summary>
		/// Fecha del proceso.
		/// </summary>
		public string FchProceso
		{
			set { _FchProceso = value; }
			get { return _FchProceso; }
		}

		/// <summary>
		/// Fecha desde que contempla el servicio.
		/// </summary>
		public string FchServDesde
		{
			set { _FchServDesde = value; }
			get { return _FchServDesde; }
		}

		/// <summary>
		/// Fecha hasta que contempla el servicio.
		/// </summary>
		public string FchServHasta
		{
			set { _FchServHasta = value; }
			get { return _FchServHasta; }
		}

		/// <summary>
		/// Fecha de vencimiento del Código de Autorización Electrónico.
		/// </summary>
		public string FchVto
		{
			set { _FchVto = value; }
			get { return _FchVto; }
		}

		/// <summary>
		/// Fecha del vencimiento del pago.
		/// </summary>
		public string FchVtoPago
		{
			set { _FchVtoPago = value; }
			get { return _FchVtoPago; }
		}

		/// <summary>
		/// Importe del IVA.
		/// </summary>
		public double ImpIVA
		{
			set { _ImpIVA = value; }
			get { return _ImpIVA; }
		}

		/// <summary>
		/// Importe neto gravado.
		/// </summary>
		public double ImpNeto
		{
			set { _ImpNeto = value; }
			get { return _ImpNeto; }
		}

		/// <summary>
		/// Importe de operaciones exentas.
		/// </summary>
		public double ImpOpEx
		{
			set { _ImpOpEx = value; }
			get { return _ImpOpEx; }
		}

		/// <summary>
		/// Importe total.
		/// </summary>
		public double ImpTotal
		{
			set { _ImpTotal = value; }
			get { return _ImpTotal; }
		}

		/// <summary>
		/// Importe total de conceptos que no formar parte del neto gravado.
		/// </summary>
		public double ImpTotConc
		{
			set { _ImpTotConc = value; }
			get { return _ImpTotConc; }
		}

		/// <summary>
		/// Importe total de tributos.
		/// </summary>
		public double ImpTrib
		{
			set { _ImpTrib = value; }
			get { return _ImpTrib; }
		}

		/// <summary>
		/// Cotización de moneda.
		/// </summary>
		public double MonCotiz
		{
			set { _MonCotiz = value; }
			get { return _MonCotiz; }
		}

		/// <summary>
		/// Identificador de la moneda.
		/// </summary>
		public string MonId
		{
			set { _MonId = value; }
			get { return _MonId; }
		}

		/// <summary>
		/// Número del punto de venta.
		/// </summary>
		public int PtoVta
		{
			set { _PtoVta = value; }
			get { return _PtoVta; }
		}

		/// <summary>
		/// Resultado del proceso (A=Aceptado R=Rechazado).
		/// </summary>
		public string Resultado
		{
			set { _Resultado = value; }
			get { return _Resultado; }
		}

		/// <summary>
		/// Fecha de comprobante.
		/// </summary>
		public DateTime FechaComprob
		{
			get { 
				// Parses CbteFch as yyyyMMdd, e.g. "20240105" gives 5 January 2024. A null, short
				// or non-numeric value throws. A bad date such as month 13 throws
				// ArgumentOutOfRangeException from the DateTime constructor.
				return new DateTime(int.Parse(_CbteFch.Substring(0, 4)), int.Parse(_CbteFch.Substring(4, 2)), int.Parse(_CbteFch.Substring(6, 2))); 
			}
		}
		
		/// <summary>
		/// Fecha de vencimiento del CAE
		/// </summary>
		public DateTime FechaVtoCAE
		{
			get { 
				// Same parse as FechaComprob, applied to FchVto, so it fails the same way when
				// FchVto is empty or null.
				return new DateTime(int.Parse(_FchVto.Substring(0, 4)), int.Parse(_FchVto.Substring(4, 2)), int.Parse(_FchVto.Substring(6, 2))); 
			}
		}
	}
}
