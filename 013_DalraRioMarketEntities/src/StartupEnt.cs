/*
 * Groups an EmpresaEnt, SucursalEnt, ItemsDepositoEnt, PreciosListaEnt, EntidadesDireccionEnt,
 * UsuarioEnt and ContactoEnt under one Guid as plain auto-properties; each is null until assigned.
 */
using System;


namespace DalraRio.Market.Entities
{
    public class StartupEnt
    {
        public Guid Guid { get; set; }
        public EmpresaEnt empresaEnt { get; set; }
        public SucursalEnt sucursalEnt { get; set; }
        public ItemsDepositoEnt depositoEnt { get; set; }
        public PreciosListaEnt precioListaEnt { get; set; }
        public EntidadesDireccionEnt direccionEnt { get; set; }
        public UsuarioEnt usuarioEnt { get; set; }
        public ContactoEnt contactoEnt { get; set; }
    }
}
