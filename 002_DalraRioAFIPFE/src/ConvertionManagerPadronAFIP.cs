/*
 * Converts one reply from the WsPadronAFIP service proxy (`personaReturn`) into an
 * `FEConstanciaInscripcionEnt`. `Convert` first copies the metadata. Only when the reply has no
 * `errorConstancia` does it copy the general data, fiscal address, dependency and monotributo
 * data. It fills the regimen general section whenever that section is present, and it copies the
 * three error sections last. Each array element in the reply becomes one entry appended, in source
 * order, to a list on the result. The class keeps no state, so every call builds and returns a new
 * object.
 */
using System.Linq;
using BrinoRia.ARCA.Entities;

namespace DalraRio.AFIP.FE
{
    public class ConvertionManagerPadronAFIP
    {
        /// <summary>
        /// R and R.metadata are read with no null check, so both must be present. The method writes
        /// into nested members of oRetorno (MetaData, DomicilioFiscal, Monotributo lists, error
        /// holders) without creating them, so they must already exist once their parent is built.
        /// Any of these being null throws NullReferenceException.
        /// </summary>
        public FEConstanciaInscripcionEnt Convert(DalraRio.AFIP.FE.WsPadronAFIP.personaReturn R)
        {
            //'Armo el objeto de retorno
            FEConstanciaInscripcionEnt oRetorno = new FEConstanciaInscripcionEnt();

            //'Datos de la metadata
            oRetorno.ContribuyenteConsultado.MetaData.FechaHora = R.metadata.fechaHora;
            // Metadata is copied before any error test, so even a reply that carries only errors
            // keeps its timestamp and server.
            oRetorno.ContribuyenteConsultado.MetaData.ServidorProceso = R.metadata.servidor;

            //'Si no hay error en el servicio
            if (R.errorConstancia == null)
            {
                //'Datos generales
                oRetorno.ContribuyenteConsultado.DatosGenerales = new FEConstanciaInscripcionEnt.DatosGenerales();
                // The previous line replaces DatosGenerales with a new instance, so any value it
                // held before is discarded. In this branch R.datosGenerales and its
                // domicilioFiscal are dereferenced unchecked, so a reply without errorConstancia
                // must carry both.
                oRetorno.ContribuyenteConsultado.DatosGenerales.Apellido = R.datosGenerales.apellido;
                oRetorno.ContribuyenteConsultado.DatosGenerales.EstadoClave = R.datosGenerales.estadoClave;
                oRetorno.ContribuyenteConsultado.DatosGenerales.FechaContratoSocial = R.datosGenerales.fechaContratoSocial;
                oRetorno.ContribuyenteConsultado.DatosGenerales.IdPersona = R.datosGenerales.idPersona;
                oRetorno.ContribuyenteConsultado.DatosGenerales.MesCierre = R.datosGenerales.mesCierre;
                oRetorno.ContribuyenteConsultado.DatosGenerales.Nombre = R.datosGenerales.nombre;
                oRetorno.ContribuyenteConsultado.DatosGenerales.RazonSocial = R.datosGenerales.razonSocial;
                // Regimen is set to an empty string; nothing in this method fills it from the
                // reply.
                oRetorno.ContribuyenteConsultado.Regimen = "";
                oRetorno.ContribuyenteConsultado.DatosGenerales.Tipoclave = R.datosGenerales.tipoClave;
                oRetorno.ContribuyenteConsultado.DatosGenerales.TipoPersona = R.datosGenerales.tipoPersona;

                //'Domicilio fiscal
                oRetorno.ContribuyenteConsultado.DatosGenerales.DomicilioFiscal.CodPostal = R.datosGenerales.domicilioFiscal.codPostal;
                oRetorno.ContribuyenteConsultado.DatosGenerales.DomicilioFiscal.DatoAdicional = R.datosGenerales.domicilioFiscal.datoAdicional;
                oRetorno.ContribuyenteConsultado.DatosGenerales.DomicilioFiscal.Direccion = R.datosGenerales.domicilioFiscal.direccion;
                // Several source and target names differ here: IdDatoAdicional takes
                // tipoDatoAdicional, and Provincia takes descripcionProvincia rather than the
                // numeric idProvincia.
                oRetorno.ContribuyenteConsultado.DatosGenerales.DomicilioFiscal.IdDatoAdicional = R.datosGenerales.domicilioFiscal.tipoDatoAdicional;
                oRetorno.ContribuyenteConsultado.DatosGenerales.DomicilioFiscal.IdProvincia = R.datosGenerales.domicilioFiscal.idProvincia;
                oRetorno.ContribuyenteConsultado.DatosGenerales.DomicilioFiscal.Localidad = R.datosGenerales.domicilioFiscal.localidad;
                oRetorno.ContribuyenteConsultado.DatosGenerales.DomicilioFiscal.Provincia = R.datosGenerales.domicilioFiscal.descripcionProvincia;
                oRetorno.ContribuyenteConsultado.DatosGenerales.DomicilioFiscal.TipoDomicilio = R.datosGenerales.domicilioFiscal.tipoDomicilio;
                oRetorno.ContribuyenteConsultado.DatosGenerales.DomicilioFiscal.TipoDomicilio = R.datosGenerales.domicilioFiscal.tipoDomicilio;

                //'Dependencia
                if (R.datosGenerales.dependencia != null)
                {
                    // The dependency is optional in the reply. When it is null, DependenciaAFIP
                    // keeps whatever values the fresh DatosGenerales gave it.
                    oRetorno.ContribuyenteConsultado.DatosGenerales.DependenciaAFIP.CodPostal = R.datosGenerales.dependencia.codPostal;
                    oRetorno.ContribuyenteConsultado.DatosGenerales.DependenciaAFIP.Descripcion = R.datosGenerales.dependencia.descripcionDependencia;
                    oRetorno.ContribuyenteConsultado.DatosGenerales.DependenciaAFIP.Direccion = R.datosGenerales.dependencia.direccion;
                    oRetorno.ContribuyenteConsultado.DatosGenerales.DependenciaAFIP.Iddependencia = R.datosGenerales.dependencia.idDependencia;
                    oRetorno.ContribuyenteConsultado.DatosGenerales.DependenciaAFIP.IdProvincia = R.datosGenerales.dependencia.idProvincia;
                    oRetorno.ContribuyenteConsultado.DatosGenerales.DependenciaAFIP.Localidad = R.datosGenerales.dependencia.localidad;
                    oRetorno.ContribuyenteConsultado.DatosGenerales.DependenciaAFIP.Provincia = R.datosGenerales.dependencia.descripcionProvincia;
                }

                //'Datos de monotributistas
                if (R.datosMonotributo != null)
                {
                    //'Datos de actividades
                    FEConstanciaInscripcionEnt.Actividad oActividad = new FEConstanciaInscripcionEnt.Actividad();
                    // actividadMonotributista is a single object, not an array. Exactly one
                    // activity is appended per reply, and the object is read without a null check.
                    oActividad.ActividadDescripcion = R.datosMonotributo.actividadMonotributista.descripcionActividad;
                    oActividad.IdActividad = R.datosMonotributo.actividadMonotributista.idActividad;
                    oActividad.Nomenclador = R.datosMonotributo.actividadMonotributista.nomenclador;
                    oActividad.Orden = R.datosMonotributo.actividadMonotributista.orden;
                    // Periodo on the entity is a long, so the source value is cast explicitly.
                    oActividad.Periodo = (long)R.datosMonotributo.actividadMonotributista.periodo;
                    oRetorno.ContribuyenteConsultado.Monotributo.Actividades.Add(oActividad);

                    //'Datos de categorias
                    FEConstanciaInscripcionEnt.Categoria oCategoria = new FEConstanciaInscripcionEnt.Categoria();
                    // The monotributo category is also a single object, read unchecked, that adds
                    // exactly one entry to Categorias.
                    oCategoria.Descripcion = (R.datosMonotributo.categoriaMonotributo.descripcionCategoria);
                    oCategoria.IdCategoria = R.datosMonotributo.categoriaMonotributo.idCategoria;
                    oCategoria.IdImpuesto = R.datosMonotributo.categoriaMonotributo.idImpuesto;
                    oCategoria.Periodo =  R.datosMonotributo.categoriaMonotributo.periodo;

                    oRetorno.ContribuyenteConsultado.Monotributo.Categorias.Add(oCategoria);

                    //'Datos de impuestos
                    if (R.datosMonotributo.impuesto != null)
                    {
                        int i = 0;
                        // Count() comes from System.Linq, which is why that namespace is imported.
                        // Total is taken once, before the loop.
                        int Total = R.datosMonotributo.impuesto.Count();
                        for (i = 0; i < Total; i++)
                        {
                            FEConstanciaInscripcionEnt.Impuesto oImpuesto = new FEConstanciaInscripcionEnt.Impuesto();
                            oImpuesto.Descripcion = R.datosMonotributo.impuesto[i].descripcionImpuesto;
                            oImpuesto.IdImpuesto = R.datosMonotributo.impuesto[i].idImpuesto;
                            oImpuesto.Periodo = R.datosMonotributo.impuesto[i].periodo;
                            oRetorno.ContribuyenteConsultado.Monotributo.Impuestos.Add(oImpuesto);
                        }
                    }

                    //'Datos de componente de sociedad
                    if (R.datosMonotributo.componenteDeSociedad != null)
                    {
                        int i = 0;
                        int Total = R.datosMonotributo.componenteDeSociedad.Count();
                        // The bound i <= Total - 1 behaves like i < Total. With Total 0 the bound
                        // is -1, so an empty array adds nothing.
                        for (i = 0; i <= Total - 1; i++)
                        {
                            FEConstanciaInscripcionEnt.Relacion oRelacion = new FEConstanciaInscripcionEnt.Relacion();
                            oRelacion.ApellidoPersonaAsociada = R.datosMonotributo.componenteDeSociedad[i].apellidoPersonaAsociada;
                            oRelacion.FechaInicioSociedad = R.datosMonotributo.componenteDeSociedad[i].ffRelacion;
                            oRelacion.FechaVencimiento = R.datosMonotributo.componenteDeSociedad[i].ffVencimiento;
                            oRelacion.IdPersonaAsociada = R.datosMonotributo.componenteDeSociedad[i].idPersonaAsociada;
                            oRelacion.NombrePersonaAsociada = R.datosMonotributo.componenteDeSociedad[i].nombrePersonaAsociada;
                            oRelacion.RazonSocial = R.datosMonotributo.componenteDeSociedad[i].razonSocialPersonaAsociada;
                            oRelacion.TipoComponente = R.datosMonotributo.componenteDeSociedad[i].tipoComponente;
                            oRetorno.ContribuyenteConsultado.Monotributo.ComponentesSociedad.Add(oRelacion);
                        }
                    }
                }
            }


            //'Datos de contribuyentes inscriptos en regimen general
            if (R.datosRegimenGeneral != null)
            {
                // This block sits outside the errorConstancia test. Regimen general data is
                // therefore mapped even when the reply also reports a constancia error.
                oRetorno.ContribuyenteConsultado.RegimenGeneral = new FEConstanciaInscripcionEnt.RegimenGeneral();
                
                //'Datos de actividades
                if (R.datosRegimenGeneral.actividad != null)
                {
                    int i = 0;
                    int Total = R.datosRegimenGeneral.actividad.Count();
                    // Each activity is appended in the reply's order. For example, an array of
                    // three activities yields Actividades entries 0, 1 and 2.
                    for (i = 0; i < Total; i++)
                    {
                        FEConstanciaInscripcionEnt.Actividad oActividad = new FEConstanciaInscripcionEnt.Actividad();
                        oActividad.ActividadDescripcion = R.datosRegimenGeneral.actividad[i].descripcionActividad;
                        oActividad.IdActividad = R.datosRegimenGeneral.actividad[i].idActividad;
                        oActividad.Nomenclador = R.datosRegimenGeneral.actividad[i].nomenclador;
                        oActividad.Orden = R.datosRegimenGeneral.actividad[i].orden;
                        // The same long cast is applied to Periodo as in the monotributo activity.
                        oActividad.Periodo = (long)R.datosRegimenGeneral.actividad[i].periodo;

                        oRetorno.ContribuyenteConsultado.RegimenGeneral.Actividades.Add(oActividad);
                    }
                }
                
                //'Datos de categoria de autonomos
                if (R.datosRegimenGeneral.categoriaAutonomo != null)
                {
                    // The autonomous-worker category is optional. When it is present it adds one
                    // entry to Categorias, and when it is absent the list is left untouched.
                    FEConstanciaInscripcionEnt.Categoria oCategoria = new FEConstanciaInscripcionEnt.Categoria();
                    oCategoria.Descripcion = R.datosRegimenGeneral.categoriaAutonomo.descripcionCategoria;
                    oCategoria.IdCategoria = R.datosRegimenGeneral.categoriaAutonomo.idCategoria;
                    oCategoria.IdImpuesto = R.datosRegimenGeneral.categoriaAutonomo.idImpuesto;
                    oCategoria.Periodo =  R.datosRegimenGeneral.categoriaAutonomo.periodo;

                    oRetorno.ContribuyenteConsultado.RegimenGeneral.Categorias.Add(oCategoria);
                }
                
                //'Datos de impuestos
                if (R.datosRegimenGeneral.impuesto != null)
                {
                    int i = 0;
                    int Total = R.datosRegimenGeneral.impuesto.Count();
                    for (i = 0; i < Total; i++)
                    {
                        FEConstanciaInscripcionEnt.Impuesto oImpuesto = new FEConstanciaInscripcionEnt.Impuesto();
                        oImpuesto.Descripcion = R.datosRegimenGeneral.impuesto[i].descripcionImpuesto;
                        oImpuesto.IdImpuesto = R.datosRegimenGeneral.impuesto[i].idImpuesto;
                        oImpuesto.Periodo = R.datosRegimenGeneral.impuesto[i].periodo;

                        oRetorno.ContribuyenteConsultado.RegimenGeneral.Impuestos.Add(oImpuesto);
                    }
                }
            
                //'Datos de regimenes
                if (R.datosRegimenGeneral.regimen != null)
                {
                    int i;
                    int Total = R.datosRegimenGeneral.regimen.Count();
                    // Each reply regimen becomes one Regimen entry. TipoRegimen and IdImpuesto are
                    // copied alongside the identifiers.
                    for (i = 0; i < Total; i++)
                    {
                        FEConstanciaInscripcionEnt.Regimen oRegimen = new FEConstanciaInscripcionEnt.Regimen();
                        oRegimen.DescripcionRegimen = R.datosRegimenGeneral.regimen[i].descripcionRegimen;
                        oRegimen.IdImpuesto = R.datosRegimenGeneral.regimen[i].idImpuesto;
                        oRegimen.IdRegimen = R.datosRegimenGeneral.regimen[i].idRegimen;
                        oRegimen.Periodo = R.datosRegimenGeneral.regimen[i].periodo;
                        oRegimen.TipoRegimen = R.datosRegimenGeneral.regimen[i].tipoRegimen;
                        oRetorno.ContribuyenteConsultado.RegimenGeneral.Regimenes.Add(oRegimen);
                    }
                }
            }


            //'Retorno e analisis de errores.
            if (R.errorConstancia != null)
            {
                int i = 0;
                // errorConstancia.error is counted without a null check, so an errorConstancia
                // object must carry its error array.
                int Total = R.errorConstancia.error.Count();

                oRetorno.ContribuyenteConsultado.ErrorEnConstancia.Apellido = R.errorConstancia.apellido;
                oRetorno.ContribuyenteConsultado.ErrorEnConstancia.IdPersona = R.errorConstancia.idPersona;
                oRetorno.ContribuyenteConsultado.ErrorEnConstancia.Nombre = R.errorConstancia.nombre;
                for (i = 0; i <= Total - 1; i++)
                {
                    // Error strings are appended as they arrive, without translation or
                    // deduplication.
                    oRetorno.ContribuyenteConsultado.ErrorEnConstancia.Error.Add(R.errorConstancia.error[i]);
                }
            }

            // The monotributo and regimen general errors share ErrorEnRegimen. If both are
            // present, Mensaje ends with the regimen general message, and Error holds both lists
            // with the monotributo entries first. For example, two monotributo errors plus one
            // regimen general error give three entries.
            if (R.errorMonotributo != null)
            {
                int i = 0;
                int Total = R.errorMonotributo.error.Count();

                oRetorno.ContribuyenteConsultado.ErrorEnRegimen.Mensaje = R.errorMonotributo.mensaje;
                for (i = 0; i <= Total - 1; i++)
                {
                    oRetorno.ContribuyenteConsultado.ErrorEnRegimen.Error.Add(R.errorMonotributo.error[i]);
                }
            }

            // This block runs after the monotributo block, which is why its message overwrites the
            // earlier one.
            if (R.errorRegimenGeneral != null)
            {
                int i = 0;
                int Total = R.errorRegimenGeneral.error.Count();

                oRetorno.ContribuyenteConsultado.ErrorEnRegimen.Mensaje = R.errorRegimenGeneral.mensaje;
                for (i = 0; i <= Total - 1; i++)
                {
                    oRetorno.ContribuyenteConsultado.ErrorEnRegimen.Error.Add(R.errorRegimenGeneral.error[i]);
                }
            }

            
            // The result is returned even when only error sections were filled. Callers must
            // inspect ErrorEnConstancia and ErrorEnRegimen to tell success from failure.
            return oRetorno;
        }
    }
}
