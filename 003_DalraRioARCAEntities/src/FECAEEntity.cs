/*
 * Declares five int-backed code lists as enums. Each member pins its number explicitly, so casting
 * to int gives that exact number, and reordering members changes nothing. These enums live in
 * DalraRio.ARCA.Entities, not in the BrinoRia.ARCA.Entities namespace of the record classes, so
 * code using both needs both namespaces.
 */
namespace DalraRio.ARCA.Entities
{
    /// <summary>
    /// The numbers are sparse (5, 10 and 14 are among those with no member). Casting any int to
    /// this enum succeeds but may give a value with no name; Enum.IsDefined tells the two cases
    /// apart.
    /// </summary>
    public enum AFIP_Comprobantes_Tipos : int
    {
        FACTURAS_A = 1,
        NOTAS_DEBITO_A = 2,
        NOTAS_CREDITO_A = 3,
        RECIBOS_A = 4,
        FACTURAS_B = 6,
        NOTAS_DEBITO_B = 7,
        NOTAS_CREDITO_B = 8,
        RECIBOS_B = 9,
        FACTURAS_C = 11,
        NOTAS_DEBITO_C = 12,
        NOTAS_CREDITO_C = 13,
        RECIBOS_C = 15,
        FACTURAS_EXPORTACION = 19,
        NOTAS_DEBITO_OPERACIONES_EXTERIOR = 20,
        NOTAS_CREDITO_OPERACIONES_EXTERIOR = 21,
        FACTURAS_PERMISO_EXPORTACION_DTO_855_97023 = 22,
        RECIBO_FACTURA_A_REGIMEN_FACTURA_CREDITO = 50,
        FACTURAS_M = 51,
        NOTAS_DEBITO_M = 52,
        NOTAS_CREDITO_M = 53,
        RECIBOS_M = 54,
        RECIBOS_FACTURA_CREDITO = 70,
        TIQUE_FACTURA_A_CONTROLADORES_FISCALES = 81,
        TIQUE_FACTURA_B = 82,
        TIQUE = 83,
        TIQUE_NOTA_CREDITO = 110,
        TIQUE_FACTURA_C = 111,
        TIQUE_NOTA_CREDITO_A = 112,
        TIQUE_NOTA_CREDITO_B = 113,
        TIQUE_NOTA_CREDITO_C = 114,
        TIQUE_NOTA_DEBITO_A = 115,
        TIQUE_NOTA_DEBITO_B = 116,
        TIQUE_NOTA_DEBITO_C = 117,
        TIQUE_FACTURA_M = 118,
        TIQUE_NOTA_CREDITO_M = 119,
        TIQUE_NOTA_DEBITO_M = 120,
        FACTURA_CLASE_T = 195,
        NOTA_DEBITO_CLASE_T = 196,
        NOTA_CREDITO_CLASE_T = 197,
        FACTURA_CREDITO_ELECT_MiPyMEs_A = 201,
        NOTA_DEBITO_ELECT_MiPyMEs_A = 202,
        NOTA_CREDITO_ELECT_MiPyMEs_A = 203,
        FACTURA_CREDITO_ELECT_MiPyMEs_B = 206,
        NOTA_DEBITO_ELECT_MiPyMEs_B = 207,
        NOTA_CREDITO_ELECT_MiPyMEs_B = 208,
        FACTURA_CREDITO_ELECT_MiPyMEs_C = 211,
        NOTA_DEBITO_ELECT_MiPyMEs_C = 212,
        NOTA_CREDITO_ELECT_MiPyMEs_C = 213,
        /// <summary>
        /// Declared last, but its value 91 sorts between TIQUE and TIQUE_NOTA_CREDITO.
        /// Enum.GetValues, which orders by value, lists it there rather than at the end.
        /// </summary>
        REMITO = 91
    }

    public enum AFIP_Conceptos_Tipos : int
    {
        PRODUCTOS = 1,
        SERVICIOS = 2,
        PRODUCTOS_SERVICIOS = 3
    }

    /// <summary>
    /// Numbers repeat across enums (C_I_EXTRANJERA here and REMITO above are both 91), so a bare
    /// int only has meaning once it is cast to the right enum type.
    /// </summary>
    public enum AFIP_Documentos_Tipos : int
    {
        CUIT = 80,
        CUIL = 86,
        CDI = 87,
        LIBRETA_ENROLAMIENTO = 89,
        LIBRETA_CIVICA = 90,
        C_I_EXTRANJERA = 91,
        EN_TRAMITE = 92,
        ACTA_NACIMIENTO = 93,
        PASAPORTE = 94,
        C_I_BS_AS_R_N_P = 95,
        DOC_NACIONAL_IDENTIDAD = 96,
        SIN_IDENTIFICAR = 99
    }

    public enum AFIP_Responsables_Tipos : int
    {
        IVA_Responsable_Inscripto = 1,
        IVA_Sujeto_Exento = 4,
        Consumidor_Final = 5,
        Responsable_Monotributo = 6,
        Sujeto_No_Categorizado = 7,
        Proveedor_del_Exterior = 8,
        Cliente_del_Exterior = 9,
        IVA_Liberado_Ley_19640 = 10,
        Monotributista_Social = 13,
        IVA_No_Alcanzado = 15,
        Monotributo_Trabajador_Independiente_Promovido = 16
    }

    /// <summary>
    /// No member has the value 3, and the enum has no Flags attribute. Combining members with | or
    /// casting 3 therefore gives an unnamed value whose ToString prints the number.
    /// </summary>
    public enum AFIP_Tipos_Exportacion : int
    {
        Exportacion_Definitiva_Bienes = 1,
        Servicios = 2,
        Otros = 4
    }
    
}
