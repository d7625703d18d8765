/*
 * Loads the view definitions for the company in Autenticacion.GuidEmpresa and turns them into
 * entity objects. GetForms converts each form row as it is. GetGrillas also fills each grid with
 * its active fields, joined to their field definitions and sorted by Orden, its buttons sorted by
 * Id, and the names of its visible fields. Both use the caller's MarketEntities context, so it
 * must stay open until they return.
 */
using DalraRio.Market.Entities;
using DalraRio.Market.Model;
using DalraRio.Market.Model.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Autentication
{
    public class VistasManager
    {
        public static List<VistasFormEnt> GetForms(MarketEntities db,AutenticacionEnt Autenticacion)
        {
            List<VistasFormEnt> forms = new List<VistasFormEnt>();

            List<Vistas_Forms> vistasForms = VistasFormsDataAccess.ListAll(db,Autenticacion.GuidEmpresa);

            foreach (var vistasForm in vistasForms)
            {
                var form = VistasFormsDataAccess.Convert(vistasForm);

                forms.Add(form);
            }

            return forms;
        }

        public static List<VistasGrillaEnt> GetGrillas(MarketEntities db, AutenticacionEnt Autenticacion)
        {
            List<VistasGrillaEnt> lGrillas = new List<VistasGrillaEnt>();
            List<Vistas_Grillas> vistasGrillas = VistasGrillasDataAccess.ListAll(db,Autenticacion.GuidEmpresa);

            VistasGrillaEnt grilla;
            // Each grid issues two more queries, one for fields and one for buttons, so the cost
            // grows with the number of grids.
            foreach (var vistasGrilla in vistasGrillas)
            {
                grilla = VistasGrillasDataAccess.Convert(vistasGrilla);

                // Keeps only active field-to-grid rows of this grid, and the inner join drops any
                // row whose GuidVistaCampo matches no Vistas_Campos row. Display settings come
                // from the grid row, while the name, type and join settings come from the field
                // definition.
                grilla.CamposGrilla = db.Vistas_Campos_Grillas
                    .Where(tcg => tcg.Activo && tcg.GuidGrilla.Equals(vistasGrilla.Guid))
                    .Join(db.Vistas_Campos, tcg => tcg.GuidVistaCampo, tc => tc.Guid, (tcg, tc) => new VistasCamposGrillaEnt()
                    {
                        Guid = tcg.Guid,
                        GuidVistaCampo = tc.Guid,
                        Nombre = tc.Nombre,
                        Etiqueta = tcg.Etiqueta,
                        IdTipo = tc.IdTipo,
                        Visible = tcg.Visible,
                        Orden = tcg.Orden,
                        AnchoCol = tcg.AnchoCol,
                        Filtra = tcg.Filtra,
                        AnchoFil = tcg.AnchoFil,
                        SoloLectura = tcg.SoloLectura,
                        GuidGrilla = tcg.GuidGrilla,
                        DisplayMember = tc.DisplayMember,
                        FilDesdeHasta = tcg.FilDesdeHasta,
                        Agrupa = tcg.Agrupa,
                        Cuenta = tcg.Cuenta,
                        Suma = tcg.Suma,
                        Promedia = tcg.Promedia,
                        Max = tcg.Max,
                        Min = tcg.Min,
                        ValorDefault = tcg.ValorDefault,
                        ActualWidth = tcg.AnchoCol,
                        SortOrder = 0,
                        SortIndex = -1,
                        GroupIndex = -1,
                        Ordena = tcg.Ordena,
                        OrdenaTipo = tcg.OrdenaTipo,
                        InnerJoin = tc.InnerJoin,
                        TableJoin = tc.TableJoin,
                        FieldJoin = tc.FieldJoin,
                        FieldJoinFK = tc.FieldJoinFK,
                        FieldToShowFK = tc.FieldToShowFK
                    }).OrderBy(p => p.Orden).ToList();

                // Button data is read through the Vistas_Botones navigation of each link row, and
                // a grid with no link rows gets an empty list.
                grilla.Botones = db.Vistas_Grillas_Botones
                    .Where(tvb => tvb.GuidVistaGrilla.Equals(vistasGrilla.Guid))
                    .Select(tvb => new VistasBotonEnt()
                    {
                        Id = tvb.Vistas_Botones.Id,
                        Etiqueta = tvb.Vistas_Botones.Etiqueta,
                        Imagen = tvb.Vistas_Botones.Imagen,
                        Evento = tvb.Vistas_Botones.Evento
                    }).OrderBy(p => p.Id).ToList();

                // Built from CamposGrilla after it is sorted, so the names keep Orden order; for
                // example, fields A (visible), B (hidden) and C (visible) give [A, C].
                grilla.CamposVisiblesGrilla = grilla.CamposGrilla.Where(s => s.Visible).Select(s => s.Nombre).ToList();

                lGrillas.Add(grilla);
            }
            return lGrillas;
        }
    }
}
