/*
 * Builds a day's schedule times from stored clock values: for a given date, each Get method looks
 * at its day of the week, picks the matching property for that day, and keeps only its hour and
 * minute. They are placed on the date passed in, with seconds set to zero. The properties hold
 * four clock values per day, and their suffix decides which method reads them: _I for GetInicia,
 * _C for GetCorta, _R for GetRetoma and _F for GetFinaliza. The methods share no state and can be
 * called in any order. Nothing here checks that the four values of a day are in any sequence.
 */
using DalraRio.Market.Entities;
using System;

namespace DalraRio.Market.Model
{
    public class Horarios
    {
        /// <summary>
        /// Returns null when the property for that weekday is unset. Otherwise it returns a new
        /// DateTime with an unspecified Kind, so the date and time zone of the stored value play no
        /// part.
        /// </summary>
        public DateTime? GetInicia(DateTime today)
        {
            switch (today.DayOfWeek)
            {
                // Example: if today is a Monday and Lu_I holds 08:30:45 on any date, the result is
                // that same Monday at 08:30:00. The time of day in today is discarded.
                case System.DayOfWeek.Monday: return Lu_I != null ? (DateTime?)new DateTime(today.Year, today.Month, today.Day, Lu_I.Value.Hour, Lu_I.Value.Minute, 0) : null;
                case System.DayOfWeek.Tuesday: return Ma_I != null ? (DateTime?)new DateTime(today.Year, today.Month, today.Day, Ma_I.Value.Hour, Ma_I.Value.Minute, 0) : null;
                case System.DayOfWeek.Wednesday: return Mi_I != null ? (DateTime?)new DateTime(today.Year, today.Month, today.Day, Mi_I.Value.Hour, Mi_I.Value.Minute, 0) : null;
                case System.DayOfWeek.Thursday: return Ju_I != null ? (DateTime?)new DateTime(today.Year, today.Month, today.Day, Ju_I.Value.Hour, Ju_I.Value.Minute, 0) : null;
                case System.DayOfWeek.Friday: return Vi_I != null ? (DateTime?)new DateTime(today.Year, today.Month, today.Day, Vi_I.Value.Hour, Vi_I.Value.Minute, 0) : null;
                case System.DayOfWeek.Saturday: return Sa_I != null ? (DateTime?)new DateTime(today.Year, today.Month, today.Day, Sa_I.Value.Hour, Sa_I.Value.Minute, 0) : null;
                case System.DayOfWeek.Sunday: return Do_I != null ? (DateTime?)new DateTime(today.Year, today.Month, today.Day, Do_I.Value.Hour, Do_I.Value.Minute, 0) : null;
                // Only reached for a DayOfWeek value outside the seven named days.
                default: return null;
            }
        }

        /// <summary>
        /// Unlike GetInicia and GetCorta, the return type is not nullable. An unset value for the
        /// day comes back as default(DateTime), which is DateTime.MinValue at midnight. Callers
        /// must test for that value rather than for null.
        /// </summary>
        public DateTime GetFinaliza(DateTime today)
        {
            switch (today.DayOfWeek)
            {
                case System.DayOfWeek.Monday: return Lu_F != null ? new DateTime(today.Year, today.Month, today.Day, Lu_F.Value.Hour, Lu_F.Value.Minute, 0) : default(DateTime);
                case System.DayOfWeek.Tuesday: return Ma_F != null ? new DateTime(today.Year, today.Month, today.Day, Ma_F.Value.Hour, Ma_F.Value.Minute, 0) : default(DateTime);
                case System.DayOfWeek.Wednesday: return Mi_F != null ? new DateTime(today.Year, today.Month, today.Day, Mi_F.Value.Hour, Mi_F.Value.Minute, 0) : default(DateTime);
                case System.DayOfWeek.Thursday: return Ju_F != null ? new DateTime(today.Year, today.Month, today.Day, Ju_F.Value.Hour, Ju_F.Value.Minute, 0) : default(DateTime);
                case System.DayOfWeek.Friday: return Vi_F != null ? new DateTime(today.Year, today.Month, today.Day, Vi_F.Value.Hour, Vi_F.Value.Minute, 0) : default(DateTime);
                case System.DayOfWeek.Saturday: return Sa_F != null ? new DateTime(today.Year, today.Month, today.Day, Sa_F.Value.Hour, Sa_F.Value.Minute, 0) : default(DateTime);
                case System.DayOfWeek.Sunday: return Do_F != null ? new DateTime(today.Year, today.Month, today.Day, Do_F.Value.Hour, Do_F.Value.Minute, 0) : default(DateTime);
                // Gives the same MinValue result as an unset day, so callers cannot tell the two
                // cases apart.
                default: return default(DateTime);
            }
        }

        /// <summary>
        /// Has the same shape as GetInicia but reads the _C property of the day. It returns null
        /// when that property is unset.
        /// </summary>
        public DateTime? GetCorta(DateTime today)
        {
            switch (today.DayOfWeek)
            {
                case System.DayOfWeek.Monday: return Lu_C != null ? (DateTime?)new DateTime(today.Year, today.Month, today.Day, Lu_C.Value.Hour, Lu_C.Value.Minute, 0) : null;
                case System.DayOfWeek.Tuesday: return Ma_C != null ? (DateTime?)new DateTime(today.Year, today.Month, today.Day, Ma_C.Value.Hour, Ma_C.Value.Minute, 0) : null;
                case System.DayOfWeek.Wednesday: return Mi_C != null ? (DateTime?)new DateTime(today.Year, today.Month, today.Day, Mi_C.Value.Hour, Mi_C.Value.Minute, 0) : null;
                case System.DayOfWeek.Thursday: return Ju_C != null ? (DateTime?)new DateTime(today.Year, today.Month, today.Day, Ju_C.Value.Hour, Ju_C.Value.Minute, 0) : null;
                case System.DayOfWeek.Friday: return Vi_C != null ? (DateTime?)new DateTime(today.Year, today.Month, today.Day, Vi_C.Value.Hour, Vi_C.Value.Minute, 0) : null;
                case System.DayOfWeek.Saturday: return Sa_C != null ? (DateTime?)new DateTime(today.Year, today.Month, today.Day, Sa_C.Value.Hour, Sa_C.Value.Minute, 0) : null;
                case System.DayOfWeek.Sunday: return Do_C != null ? (DateTime?)new DateTime(today.Year, today.Month, today.Day, Do_C.Value.Hour, Do_C.Value.Minute, 0) : null;
                default: return null;
            }
        }

        /// <summary>
        /// Precondition: the _R property for today's weekday must be set. This method does not
        /// check it, so reading .Value on a null property throws InvalidOperationException instead
        /// of returning a default.
        /// </summary>
        public DateTime GetRetoma(DateTime today)
        {
            switch (today.DayOfWeek)
            {
                case System.DayOfWeek.Monday: return new DateTime(today.Year, today.Month, today.Day, Lu_R.Value.Hour, Lu_R.Value.Minute, 0);
                case System.DayOfWeek.Tuesday: return new DateTime(today.Year, today.Month, today.Day, Ma_R.Value.Hour, Ma_R.Value.Minute, 0);
                case System.DayOfWeek.Wednesday: return new DateTime(today.Year, today.Month, today.Day, Mi_R.Value.Hour, Mi_R.Value.Minute, 0);
                case System.DayOfWeek.Thursday: return new DateTime(today.Year, today.Month, today.Day, Ju_R.Value.Hour, Ju_R.Value.Minute, 0);
                case System.DayOfWeek.Friday: return new DateTime(today.Year, today.Month, today.Day, Vi_R.Value.Hour, Vi_R.Value.Minute, 0);
                case System.DayOfWeek.Saturday: return new DateTime(today.Year, today.Month, today.Day, Sa_R.Value.Hour, Sa_R.Value.Minute, 0);
                case System.DayOfWeek.Sunday: return new DateTime(today.Year, today.Month, today.Day, Do_R.Value.Hour, Do_R.Value.Minute, 0);
                // Reached only for a DayOfWeek value outside the seven named days, and returns
                // DateTime.MinValue.
                default: return default(DateTime);
            }
        }

        #region Propiedades

        public Guid Guid { get; set; }

        public Guid GuidEmpresa { get; set; }

        /// <summary>
        /// Only Hour and Minute are read by GetInicia, so any date or seconds stored here have no
        /// effect on its result.
        /// </summary>
        public DateTime? Lu_I { get; set; }

        public DateTime? Lu_C { get; set; }

        public DateTime? Lu_R { get; set; }

        /// <summary>
        /// Read only by GetFinaliza. When null, that method returns DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime? Lu_F { get; set; }

        public DateTime? Ma_I { get; set; }

        public DateTime? Ma_C { get; set; }

        public DateTime? Ma_R { get; set; }

        public DateTime? Ma_F { get; set; }

        public DateTime? Mi_I { get; set; }

        public DateTime? Mi_C { get; set; }

        public DateTime? Mi_R { get; set; }

        public DateTime? Mi_F { get; set; }

        public DateTime? Ju_I { get; set; }

        public DateTime? Ju_C { get; set; }

        public DateTime? Ju_R { get; set; }

        public DateTime? Ju_F { get; set; }

        public DateTime? Vi_I { get; set; }

        public DateTime? Vi_C { get; set; }

        public DateTime? Vi_R { get; set; }

        public DateTime? Vi_F { get; set; }

        public DateTime? Sa_I { get; set; }

        public DateTime? Sa_C { get; set; }

        public DateTime? Sa_R { get; set; }

        public DateTime? Sa_F { get; set; }

        public DateTime? Do_I { get; set; }

        public DateTime? Do_C { get; set; }

        public DateTime? Do_R { get; set; }

        public DateTime? Do_F { get; set; }

        /// <summary>
        /// None of the Get methods read this property or the audit and status properties below it.
        /// </summary>
        public System.DateTime FechaAlta { get; set; }

        public System.Guid GuidUsuarioAlta { get; set; }

        public Nullable<System.DateTime> FechaBaja { get; set; }

        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }

        public System.DateTime FechaModif { get; set; }

        public System.Guid GuidUsuarioModif { get; set; }

        public bool Activo { get; set; }

        public int Secuencia { get; set; }

        public virtual Empresas Empresas { get; set; }

        #endregion
    }
}
