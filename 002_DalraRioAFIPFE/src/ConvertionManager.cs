/*
 * Translates responses from the electronic invoicing web service proxy into the entity types used
 * by the rest of the program. Each Convert overload builds a fresh result object, copies the
 * header fields, then appends events and errors one by one, skipping any collection the response
 * leaves null. The CAE overload also routes per-detail observations into either Errors or Warnings
 * depending on that detail's result code. The static properties hold shared values that none of
 * the Convert overloads read.
 */
using System;
using DalraRio.AFIP.FE.WsFev1Afip;
using DalraRio.ARCA.Entities;

namespace DalraRio.AFIP.FE
{
    public class ConvertionManager
    {
        /// <summary>
        /// Static storage, so a value set here is seen by every caller in the process, not per
        /// instance.
        /// </summary>
        private static string _TipoRegistro_MiPyMEs;
        private static string _AliasCBU;
        private static string _CBU;
        private static string _CUIT_Emisor;


        public static string TipoRegistro_MiPyMEs
        {
            get { return _TipoRegistro_MiPyMEs; }
            set { _TipoRegistro_MiPyMEs = value; }
        }
        public static string AliasCBU
        {
            get { return _AliasCBU; }
            set { _AliasCBU = value; }
        }
        public static string CBU
        {
            get { return _CBU; }
            set { _CBU = value; }
        }
        public static string CUIT_Emisor
        {
            get { return _CUIT_Emisor; }
            set { _CUIT_Emisor = value; }
        }

        /// <summary>
        /// The private constructor blocks instances; the class is used only through its static
        /// members.
        /// </summary>
        private ConvertionManager() { }

        /// <summary>
        /// Maps a voucher query response; the response itself must not be null, since every branch
        /// dereferences it directly.
        /// </summary>
        public static FECompConsResultEnt Convert(FECompConsultaResponse response)
        {

            FECompConsResultEnt FECompConsResult = new FECompConsResultEnt();

            // When the service returns no ResultGet, FEResultGet is simply not assigned and keeps
            // whatever the new result object holds by default.
            if (response.ResultGet != null)
            {
                FECompConsResult.FEResultGet = new FEResultGetEnt()
                {
                    CbteDesde = response.ResultGet.CbteDesde,
                    CbteHasta = response.ResultGet.CbteHasta,
                    CbteFch = response.ResultGet.CbteFch,
                    CbteTipo = response.ResultGet.CbteTipo,
                    CodAutorizacion = response.ResultGet.CodAutorizacion,
                    Concepto = response.ResultGet.Concepto,
                    DocNro = response.ResultGet.DocNro,
                    DocTipo = response.ResultGet.DocTipo,
                    EmisionTipo = response.ResultGet.EmisionTipo,
                    FchProceso = response.ResultGet.FchProceso,
                    FchServDesde = response.ResultGet.FchServDesde,
                    FchServHasta = response.ResultGet.FchServHasta,
                    FchVto = response.ResultGet.FchVto,
                    FchVtoPago = response.ResultGet.FchVtoPago,
                    ImpIVA = response.ResultGet.ImpIVA,
                    ImpNeto = response.ResultGet.ImpNeto,
                    ImpOpEx = response.ResultGet.ImpOpEx,
                    ImpTotal = response.ResultGet.ImpTotal,
                    ImpTotConc = response.ResultGet.ImpTotConc,
                    ImpTrib = response.ResultGet.ImpTrib,
                    MonCotiz = response.ResultGet.MonCotiz,
                    MonId = response.ResultGet.MonId,
                    PtoVta = response.ResultGet.PtoVta,
                    Resultado = response.ResultGet.Resultado
                };
            }

            // Events and errors are copied in the order the service sent them, with the service's
            // Msg text stored as Message.
            if (response.Events != null)
            {
                foreach (Evt objEvent in response.Events)
                {
                    FECompConsResult.Events.Add(new FEEventEnt
                    {
                        Code = objEvent.Code,
                        Message = objEvent.Msg
                    });
                }
            }

            if (response.Errors != null)
            {
                foreach (Err objErr in response.Errors)
                {
                    FECompConsResult.Errors.Add(new FEErrorEnt
                    {
                        Code = objErr.Code,
                        Message = objErr.Msg
                    });
                }
            }

            return FECompConsResult;
        }

        /// <summary>
        /// Maps an authorization request response: the header, one detail entry per returned
        /// voucher, observations, events and errors.
        /// </summary>
        public static FECAEResultEnt Convert(FECAEResponse response)
        {
            FECAEResultEnt FECAEResult = new FECAEResultEnt();

            if (response.FeCabResp != null)
            {
                FECAEResult.FeCabResp = new FECAECabEnt()
                {
                    Cuit = response.FeCabResp.Cuit,
                    PtoVta = response.FeCabResp.PtoVta,
                    CbteTipo = response.FeCabResp.CbteTipo,
                    FchProceso = response.FeCabResp.FchProceso,
                    CantReg = response.FeCabResp.CantReg,
                    Resultado = response.FeCabResp.Resultado,
                    Reproceso = response.FeCabResp.Reproceso
                };
            }

            if (response.FeDetResp != null)
            {
                foreach (FECAEDetResponse objFeDetResp in response.FeDetResp)
                {
                    // Detail entries keep the response order, so the n-th FeDetResp entry matches
                    // the n-th detail the service returned.
                    FECAEResult.FeDetResp.Add(new FECAEDetEnt
                    {
                        CAE = objFeDetResp.CAE,
                        CAEFchVto = objFeDetResp.CAEFchVto,
                        Resultado = objFeDetResp.Resultado
                    });
                    // Observations of all details are pooled into the same Errors or Warnings
                    // lists, so they are no longer tied to a detail index.
                    if (objFeDetResp.Observaciones != null)
                    {
                        foreach (Obs objObservaciones in objFeDetResp.Observaciones)
                        {
                            // A detail with Resultado "R" turns each of its observations into an
                            // error; any other code turns them into warnings. For example, a
                            // detail marked "A" with two observations adds two warnings, while one
                            // marked "R" adds two errors next to the top-level errors copied
                            // below.
                            if (objFeDetResp.Resultado == "R")
                            {
                                FECAEResult.Errors.Add(new FEErrorEnt
                                {
                                    Code = objObservaciones.Code,
                                    Message = objObservaciones.Msg
                                });
                            }
                            else
                            {
                                FECAEResult.Warnings.Add(new FEWarningEnt
                                {
                                    Code = objObservaciones.Code,
                                    Message = objObservaciones.Msg
                                });
                            }
                        }
                    }
                }
            }

            if (response.Events != null)
            {
                foreach (Evt objEvent in response.Events)
                {
                    FECAEResult.Events.Add(new FEEventEnt
                    {
                        Code = objEvent.Code,
                        Message = objEvent.Msg
                    });
                }
            }

            // Top-level service errors are appended after any errors taken from rejected details,
            // so Errors can mix both sources.
            if (response.Errors != null)
            {
                foreach (Err objErr in response.Errors)
                {
                    FECAEResult.Errors.Add(new FEErrorEnt
                    {
                        Code = objErr.Code,
                        Message = objErr.Msg
                    });
                }
            }

            return FECAEResult;
        }

        /// <summary>
        /// Maps the last authorized voucher query; PtoVta, CbteTipo and CbteNro are copied without
        /// a null check on the response.
        /// </summary>
        public static FERecuperaUltCbteResultEnt Convert(FERecuperaLastCbteResponse response)
        {
            FERecuperaUltCbteResultEnt FERecuperaUltCbteResult = new FERecuperaUltCbteResultEnt
            {
                PtoVta = response.PtoVta,
                CbteTipo = response.CbteTipo,
                CbteNro = response.CbteNro
            };

            if (response.Events != null)
            {
                foreach (Evt objEvent in response.Events)
                {
                    FERecuperaUltCbteResult.Events.Add(new FEEventEnt
                    {
                        Code = objEvent.Code,
                        Message = objEvent.Msg
                    });
                }
            }

            if (response.Errors != null)
            {
                foreach (Err objErr in response.Errors)
                {
                    FERecuperaUltCbteResult.Errors.Add(new FEErrorEnt
                    {
                        Code = objErr.Code,
                        Message = objErr.Msg
                    });
                }
            }

            return FERecuperaUltCbteResult;
        }
    }
}
