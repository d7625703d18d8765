/*
 * Records employee commissions for voucher detail lines. The list overload walks the lines and,
 * for each one with an item, calls the per-employee overload for each of the two employee slots
 * that is set, with zero attention time. The per-employee overload opens its own context, reads
 * the item's category and the employee's rate for it, replaces any existing commission for that
 * employee and line, and saves at once. The list overload logs and swallows errors, so one failure
 * stops the remaining lines without reaching the caller; the per-employee overload logs and
 * rethrows.
 */
using DalraRio.Logging;
using DalraRio.Market.Entities;
using DalraRio.Market.Model;
using System;
using System.Collections.Generic;
using System.Data.Entity;

namespace DalraRio.Comprobantes.Logic
{
    public class ComisionesEmpleadosManager
    {
        public static void SaveComision(AutenticacionEnt Autenticacion, List<Comprobantes_Deudores_Detalles> Detalles)
        {
            try
            {
                foreach (Comprobantes_Deudores_Detalles detalle in Detalles)
                {
                    // Lines without an item are skipped.
                    if (detalle.GuidItem.HasValue)
                    {
                        if (detalle.GuidEmpleado1.HasValue)
                        {
                            // Both employees get a commission on the full TotalAComisionar, not a
                            // share of it.
                            SaveComision(Autenticacion, detalle.GuidEmpleado1.Value, detalle.Guid, detalle.GuidItem.Value, 
                                detalle.TotalAComisionar, 0);
                        }
                        if (detalle.GuidEmpleado2.HasValue)
                        {
                            SaveComision(Autenticacion, detalle.GuidEmpleado2.Value, detalle.Guid, detalle.GuidItem.Value, 
                                detalle.TotalAComisionar, 0);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write(e);
            }
        }

        public static void SaveComision(AutenticacionEnt Autenticacion, Guid GuidEmpleado, Guid GuidComprobDetalle,
            Guid GuidItem, decimal dImporte, decimal dTiempoAtencion=0)
        {
            try
            {
                using (var db = new MarketEntities())
                {
                    Items iItem = ItemsDataAccess.Find(db, GuidItem);
                    // Items without a category, or employees with no rate for it, get no
                    // commission, and any existing one is left in place.
                    if (iItem.GuidCategoria != null)
                    {
                        Entidades_Empleados_Categorias ecEnt = EntidadesEmpleadosCategoriasDataAccess.Find(db, GuidEmpleado, iItem);
                        if (ecEnt != null)
                        {
                            EntidadesEmpleadosComisionesDataAccess.Delete(db, GuidEmpleado, GuidComprobDetalle,
                                Autenticacion.GuidUsuario);

                            // A null rate counts as 0, so a zero commission is still stored.
                            // Example: 2000 at 15 gives 2000 * 15 / 100 = 300.
                            decimal dPorcComision = ecEnt.PorcComision!=null?ecEnt.PorcComision.Value:0;
                            decimal dComision = dImporte * dPorcComision / 100;
                            Entidades_Empleados_Comisiones eecEnt=new Entidades_Empleados_Comisiones
                            {
                                GuidEmpleado= GuidEmpleado,
                                GuidCategoria=iItem.GuidCategoria.Value,
                                GuidComprobDetalle=GuidComprobDetalle,
                                GuidItem=iItem.Guid,
                                PorcComision=dPorcComision,
                                Importe=dComision,
                                TiempoAtencion=dTiempoAtencion
                            };
                            EntidadesEmpleadosComisionesDataAccess.Create(db, eecEnt, Autenticacion.GuidUsuario);
                            db.SaveChanges();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write(e);
                throw;
            }
        }
    }
}
