/*
 * Two shapes of a named working zone with a last-update time and a polygon format string.
 * NMWorkingZones holds its polygon as a list of coordinate objects, while WorkingZones holds it as
 * nested lists of plain doubles.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Entities.PedidosYa
{
    public class NMWorkingZones
    {
        public DateTime lastUpdated { get; set; }

        public string name { get; set; }

        public NMPolygon polygon { get; set; }

        public string polygonFormat { get; set; }
    }

    public class NMPolygon
    {
        public List<NMCoordinate> coordinates { get; set; }

        public string type { get; set; }
    }

    /// <summary>
    /// A point as a pair of named doubles, unlike the bare number lists used in Polygon.
    /// </summary>
    public class NMCoordinate
    {
        private double _Latitude;
        private double _Longitude;

        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public class WorkingZones
    {
        public DateTime lastUpdated { get; set; }

        public string name { get; set; }

        public Polygon polygon { get; set; }

        public string polygonFormat { get; set; }
    }

    public class Polygon
    {
        /// <summary>
        /// Three levels of lists: an outer list of point lists, where each point is a list of
        /// doubles, e.g. [[[a,b],[c,d],[e,f]]] is one list of three points.
        /// </summary>
        public List<List<List<double>>> coordinates { get; set; }

        public string type { get; set; }
    }
}
