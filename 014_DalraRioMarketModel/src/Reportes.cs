namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
/// <summary>
/// Printed report layout on a given sheet, with its field list.
/// </summary>
public class Reportes
{
    public Reportes()
    {
        this.Reportes_Campos = new HashSet<Reportes_Campos>();
    }

    public int Id { get; set; }
    /// <summary>
    /// Nombre del reporte
    /// </summary>
    public string Name { get; set; }
    /// <summary>
    /// Ancho del papel
    /// </summary>
    public Nullable<int> PaperWidth { get; set; }
    /// <summary>
    /// Largo del papel
    /// </summary>
    public Nullable<int> PaperHeight { get; set; }
    /// <summary>
    /// Separacion de los renglones del detalle
    /// </summary>
    public Nullable<int> DetailSeparation { get; set; }
    /// <summary>
    /// Id del reporte Hoja
    /// </summary>
    public int IdReporteHoja { get; set; }
    /// <summary>
    /// Nombre de la impresora
    /// </summary>
    public string PrinterName { get; set; }
    /// <summary>
    /// Largo maximo del renglon de detalle
    /// </summary>
    public Nullable<int> DetailMaxHeight { get; set; }

    public virtual ICollection<Reportes_Campos> Reportes_Campos { get; set; }
    /// <summary>
    /// Sheet matching IdReporteHoja.
    /// </summary>
    public virtual Reportes_Hojas Reportes_Hojas { get; set; }
}
}
