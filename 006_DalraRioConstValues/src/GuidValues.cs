/*
 * Fixed GUID values, exposed as static read-only properties and grouped in blocks by name prefix.
 * Each getter runs Guid.Parse on its literal at every read, so nothing is cached and no static
 * initialisation is needed. Every read returns an equal value, and Guid compares by content, so
 * callers can test with == or Equals. A literal that failed to parse would throw FormatException
 * only when its property is read, not when the class loads.
 */
using System;

namespace DalraRio.ConstValues
{
    public class GuidValues
    {
        /// <summary>
        /// Guid.Parse reads the hyphenated 8-4-4-4-12 hex form without regard to letter case, so
        /// rewriting a literal in lower case leaves its value unchanged.
        /// </summary>
        public static Guid GuidSyncAdminUser { get { return Guid.Parse("D1FDC73D-A396-41A1-81B6-7C5D174B1C3B"); } }
        public static Guid GuidSysAdminUser { get { return Guid.Parse("19A1BDA1-8BF3-4CB0-B49E-B47CBAA550F4"); } }
        public static Guid GuidClientUser { get { return Guid.Parse("5C68D9B9-92D4-4B1D-95A8-E0AB393C2020"); } }
        public static Guid GuidWhatsAppUser { get { return Guid.Parse("59ECBC05-F879-40C0-89C1-F953FAEB2D86"); } }
        public static Guid GuidAdminRol { get { return Guid.Parse("2BBEF8E1-E36F-4A25-AE2D-555EE818C6EE"); } }
        public static Guid GuidClientOperRol { get { return Guid.Parse("33CD235B-6B59-4F35-983D-ACA8BA2D3A2E"); } }
        public static Guid GuidFarmanet { get { return Guid.Parse("846D6A6B-5AAB-48F9-8475-0004CA9D6DC9"); } }
        /// <summary>
        /// GuidArchivoFarmanet and GuidSalidaFarmanet differ only in their final hex digit, 7
        /// against 9. A one-character edit to either literal can make them equal.
        /// </summary>
        public static Guid GuidArchivoFarmanet { get { return Guid.Parse("7C79EE9D-D3D9-4FC7-8CF9-3F81D7F063C7"); } }
        public static Guid GuidSalidaFarmanet { get { return Guid.Parse("7C79EE9D-D3D9-4FC7-8CF9-3F81D7F063C9"); } }
        public static Guid GuidXMLValidarReceta2 { get { return Guid.Parse("43EAFF96-E9D2-412B-A3DA-CD0EF814E268"); } }

        public static Guid GuidSectorNotifCtaCte { get { return Guid.Parse("AF22659E-7ABD-4797-BD12-97CCD4EE9451"); } }
        public static Guid GuidSectorNotifDespacho { get { return Guid.Parse("EDE30D3B-99A5-4C8D-84C8-FF42E4661987"); } }
        public static Guid GuidSectorNotifCobranza { get { return Guid.Parse("EC19121A-0945-40FE-BDAF-D56B7EEB9FF5"); } }
        public static Guid GuidSectorNotifFactAuto { get { return Guid.Parse("38F3BC85-EE91-4EF9-B31B-335562A94579"); } }
        public static Guid GuidSectorNotifFactFtp { get { return Guid.Parse("21CA2790-323A-472D-8FF6-A3975DBAC9E9"); } }
        /// <summary>
        /// Vale, Recibo, Traza and Precios share every group but the last, and differ only in its
        /// final three digits: 009, 100, 200 and 300.
        /// </summary>
        public static Guid GuidSectorNotifVale { get { return Guid.Parse("E10FFF49-5B58-4126-8134-4986611FC009"); } }
        public static Guid GuidSectorNotifRecibo { get { return Guid.Parse("E10FFF49-5B58-4126-8134-4986611FC100"); } }
        public static Guid GuidSectorNotifTraza { get { return Guid.Parse("E10FFF49-5B58-4126-8134-4986611FC200"); } }
        public static Guid GuidSectorNotifPrecios { get { return Guid.Parse("E10FFF49-5B58-4126-8134-4986611FC300"); } }
        public static Guid GuidSectorNotifDevolucion { get { return Guid.Parse("140DFF33-EC96-4D11-84DE-1989C5DD5A05"); } }
        public static Guid GuidSectorUsuarioWeb { get { return Guid.Parse("E5D3D112-BF07-4186-9E88-7DA15E9CF327"); } }
        public static Guid GuidSectorNotifOrdenPago { get { return Guid.Parse("ECD8CE26-0EAD-4F30-B843-4087420D6DF6"); } }
        

        /// <summary>
        /// These two share a prefix and count up in the last group, ending in 0001 for CambioCosto
        /// and 0002 for ReservaCompleta.
        /// </summary>
        public static Guid GuidFormTareaCambioCosto { get { return Guid.Parse("1AFD37F7-DFD3-4933-A998-2C0C185D0001"); } }
        public static Guid GuidFormTareaReservaCompleta { get { return Guid.Parse("1AFD37F7-DFD3-4933-A998-2C0C185D0002"); } }

        public static Guid GuidCotizTipoAltoCosto { get { return Guid.Parse("B1743BA6-84A3-48A0-86C1-40EBDC5B7C70"); } }
        public static Guid GuidCotizTipoFarmacia { get { return Guid.Parse("60F23EC2-4029-4976-948B-27AA175F4551"); } }
        public static Guid GuidCotizTipoPresupuesto { get { return Guid.Parse("790FB7F5-FF35-4DD0-A5D3-7E0F70EE207C"); } }

        public static Guid GuidErrorPreparacionUdsMenos { get { return Guid.Parse("70F295DF-681E-4C1E-AD22-4205DCE7D868"); } }

        /// <summary>
        /// The last group here is 000000000001 for GuidCompropTipoFactura and 000000000002 for
        /// GuidComprobTipoNotaCred; callers must spell the two property prefixes exactly as
        /// written.
        /// </summary>
        public static Guid GuidCompropTipoFactura { get { return Guid.Parse("DFEE7003-F990-4853-8109-000000000001"); } }
        public static Guid GuidComprobTipoNotaCred { get { return Guid.Parse("DFEE7003-F990-4853-8109-000000000002"); } }
        /// <summary>
        /// The lettered invoice and credit-note GUIDs share one prefix and use last two digits from
        /// 49 to 58. Invoices take odd endings (A 49, B 51, C 53, X 55, MP 57) and credit notes
        /// take the next even one (A 50, B 52, C 54, X 56, MP 58).
        /// </summary>
        public static Guid GuidComprobFactTipoA { get { return Guid.Parse("21F93D8B-0304-49A9-BE7A-1E88098CD249"); } }
        public static Guid GuidComprobFactTipoB { get { return Guid.Parse("21F93D8B-0304-49A9-BE7A-1E88098CD251"); } }
        public static Guid GuidComprobFactTipoC { get { return Guid.Parse("21F93D8B-0304-49A9-BE7A-1E88098CD253"); } }
        public static Guid GuidComprobFactTipoX { get { return Guid.Parse("21F93D8B-0304-49A9-BE7A-1E88098CD255"); } }
        public static Guid GuidComprobFactTipoMP { get { return Guid.Parse("21F93D8B-0304-49A9-BE7A-1E88098CD257"); } }
        public static Guid GuidComprobNotaCredA { get { return Guid.Parse("21F93D8B-0304-49A9-BE7A-1E88098CD250"); } }
        public static Guid GuidComprobNotaCredB { get { return Guid.Parse("21F93D8B-0304-49A9-BE7A-1E88098CD252"); } }
        public static Guid GuidComprobNotaCredC { get { return Guid.Parse("21F93D8B-0304-49A9-BE7A-1E88098CD254"); } }
        public static Guid GuidComprobNotaCredX { get { return Guid.Parse("21F93D8B-0304-49A9-BE7A-1E88098CD256"); } }
        public static Guid GuidComprobNotaCredMP { get { return Guid.Parse("21F93D8B-0304-49A9-BE7A-1E88098CD258"); } }

        /// <summary>
        /// The caja GUIDs share no common prefix, so no ordering or pattern can be derived from
        /// them.
        /// </summary>
        public static Guid GuidCajaIngreso { get { return Guid.Parse("35B6135B-77F3-49C9-B221-281133D7816E"); } }
        public static Guid GuidCajaEgreso { get { return Guid.Parse("9B918FFA-7A0E-462C-BF0B-C6F4691BE7AD"); } }
        public static Guid GuidCajaVale { get { return Guid.Parse("A42B54D7-2BBF-41D9-A68A-003B8BEB5C42"); } }
        public static Guid GuidCajaArqueo { get { return Guid.Parse("66CC1429-505D-4DDB-9941-BC2AC8BC1E69"); } }
        public static Guid GuidCajaGasto { get { return Guid.Parse("6C4A811C-7266-4560-AD72-9DFA0A4F305D"); } }
        public static Guid GuidCajaAnulacion { get { return Guid.Parse("9CBA6CF8-14A6-48F5-BDCC-658ED70CE979"); } }
        public static Guid GuidCajaTransfer { get { return Guid.Parse("D9AE934B-64F1-49D7-963C-0B8D30DB436D"); } }

        /// <summary>
        /// This block is separate from the GuidCaja block above, so GuidCajaArqueo and
        /// GuidCptoCajaArqueo are different values that compare as unequal.
        /// </summary>
        public static Guid GuidCptoCajaVenta { get { return Guid.Parse("0AB39B96-E928-4952-8A3C-BCB1AAEE7F55"); } }
        public static Guid GuidCptoCajaCompra { get { return Guid.Parse("BDFAD3BB-D403-47ED-8778-87DD35A82699"); } }
        public static Guid GuidCptoCajaArqueo { get { return Guid.Parse("B9715792-A1BB-45B4-93AE-6E6325D861DD"); } }
        public static Guid GuidCptoCajaCierre { get { return Guid.Parse("AD3DE825-79AC-4AD6-9F52-3C18CA30A840"); } }

        public static Guid GuidClienteInactivo { get { return Guid.Parse("FEC18968-7310-4A97-B4DF-FEDF399DB984"); } }
        public static Guid GuidClienteObjOk { get { return Guid.Parse("6E8D2768-C7C4-45B9-AB10-218169EB4689"); } }
        public static Guid GuidClienteObjFalta { get { return Guid.Parse("5387E9FF-9F10-4223-970B-F66F527E770C"); } }

        /// <summary>
        /// These three share a prefix and end in 777, 778 and 779, with GuidRepartidorADefinir
        /// between the two transport entries.
        /// </summary>
        public static Guid GuidTransporteRepartidor { get { return Guid.Parse("EECC9C9A-B0DB-4CFB-B3D0-73B1EF160777"); } }
        public static Guid GuidRepartidorADefinir { get { return Guid.Parse("EECC9C9A-B0DB-4CFB-B3D0-73B1EF160778"); } }
        public static Guid GuidTransporteADefinir { get { return Guid.Parse("EECC9C9A-B0DB-4CFB-B3D0-73B1EF160779"); } }

        /// <summary>
        /// GuidMainEmpresa differs from GuidSysAdminUser only in its first digit (7 against 1) and
        /// its last (7 against 4). The two are easy to confuse when reading, but they compare as
        /// unequal.
        /// </summary>
        public static Guid GuidMainEmpresa { get { return Guid.Parse("79A1BDA1-8BF3-4CB0-B49E-B47CBAA550F7"); } }
    }
}
