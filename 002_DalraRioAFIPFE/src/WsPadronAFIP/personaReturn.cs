// The type names are the ones the service's schema gives, in lower case.
#pragma warning disable CS8981
using System;

namespace DalraRio.AFIP.FE.WsPadronAFIP {

    // Data types of the taxpayer record service (padrón, constancia de inscripción): the reply
    // personaReturn and the parts ConvertionManagerPadronAFIP reads. No client calls it.

    public class personaReturn {
        /// <summary>
        /// Each member is named as its own type, which C# allows: within this class the name stands
        /// for the property where a value is expected and for the type where a type is expected.
        /// </summary>
        public metadata metadata { get; set; }
        public datosGenerales datosGenerales { get; set; }
        public datosMonotributo datosMonotributo { get; set; }
        public datosRegimenGeneral datosRegimenGeneral { get; set; }
        /// <summary>
        /// The three error parts are members apart from the data parts, and every reference member
        /// starts null, so a reader checks each part for null on its own.
        /// </summary>
        public errorConstancia errorConstancia { get; set; }
        public errorMonotributo errorMonotributo { get; set; }
        public errorRegimenGeneral errorRegimenGeneral { get; set; }
    }

    public class metadata {
        /// <summary>
        /// fechaHora and the other DateTime members are not nullable: one that nothing fills keeps
        /// default(DateTime), 0001-01-01 00:00:00, rather than null.
        /// </summary>
        public DateTime fechaHora { get; set; }
        public string servidor { get; set; }
    }

    public class datosGenerales {
        public string apellido { get; set; }
        public dependencia dependencia { get; set; }
        public domicilio domicilioFiscal { get; set; }
        public string estadoClave { get; set; }
        public DateTime fechaContratoSocial { get; set; }
        public long idPersona { get; set; }
        /// <summary>
        /// mesCierre and idPersona are numbers, so one left unfilled reads as 0, not as absent.
        /// </summary>
        public int mesCierre { get; set; }
        public string nombre { get; set; }
        public string razonSocial { get; set; }
        public string tipoClave { get; set; }
        public string tipoPersona { get; set; }
    }

    public class domicilio {
        /// <summary>
        /// codPostal is a string, which keeps leading zeros and letters that a number would lose.
        /// </summary>
        public string codPostal { get; set; }
        public string datoAdicional { get; set; }
        public string descripcionProvincia { get; set; }
        public string direccion { get; set; }
        public int idProvincia { get; set; }
        public string localidad { get; set; }
        public string tipoDatoAdicional { get; set; }
        public string tipoDomicilio { get; set; }
    }

    public class dependencia {
        public string codPostal { get; set; }
        public string descripcionDependencia { get; set; }
        public string descripcionProvincia { get; set; }
        public string direccion { get; set; }
        public int idDependencia { get; set; }
        public int idProvincia { get; set; }
        public string localidad { get; set; }
    }

    public class datosMonotributo {
        /// <summary>
        /// Here actividad and categoria are single objects, while datosRegimenGeneral holds
        /// actividad as an array; both parts share the impuesto array type.
        /// </summary>
        public actividad actividadMonotributista { get; set; }
        public categoria categoriaMonotributo { get; set; }
        public relacion[] componenteDeSociedad { get; set; }
        public impuesto[] impuesto { get; set; }
    }

    public class datosRegimenGeneral {
        public actividad[] actividad { get; set; }
        /// <summary>
        /// The categoria type serves here as categoriaAutonomo and in datosMonotributo as
        /// categoriaMonotributo, so one reader method can handle both.
        /// </summary>
        public categoria categoriaAutonomo { get; set; }
        public impuesto[] impuesto { get; set; }
        public regimen[] regimen { get; set; }
    }

    public class actividad {
        public string descripcionActividad { get; set; }
        public long idActividad { get; set; }
        public int nomenclador { get; set; }
        public int orden { get; set; }
        public int periodo { get; set; }
    }

    public class categoria {
        public string descripcionCategoria { get; set; }
        public int idCategoria { get; set; }
        public int idImpuesto { get; set; }
        public int periodo { get; set; }
    }

    public class impuesto {
        public string descripcionImpuesto { get; set; }
        public int idImpuesto { get; set; }
        public int periodo { get; set; }
    }

    public class relacion {
        public string apellidoPersonaAsociada { get; set; }
        public DateTime ffRelacion { get; set; }
        public DateTime ffVencimiento { get; set; }
        public long idPersonaAsociada { get; set; }
        public string nombrePersonaAsociada { get; set; }
        public string razonSocialPersonaAsociada { get; set; }
        public string tipoComponente { get; set; }
    }

    public class regimen {
        public string descripcionRegimen { get; set; }
        public int idImpuesto { get; set; }
        public int idRegimen { get; set; }
        public int periodo { get; set; }
        public string tipoRegimen { get; set; }
    }

    public class errorConstancia {
        public string apellido { get; set; }
        /// <summary>
        /// error is an array of message strings that stays null when unset, so a missing array and
        /// an empty one are two cases: test for null before reading Length.
        /// </summary>
        public string[] error { get; set; }
        public long idPersona { get; set; }
        public string nombre { get; set; }
    }

    public class errorMonotributo {
        public string[] error { get; set; }
        /// <summary>
        /// errorMonotributo and errorRegimenGeneral have the same shape, error plus mensaje, while
        /// errorConstancia names the person instead of carrying a mensaje.
        /// </summary>
        public string mensaje { get; set; }
    }

    public class errorRegimenGeneral {
        public string[] error { get; set; }
        public string mensaje { get; set; }
    }
}
