/*
 * Result holders for date/time and licence/environment checks. DateTimeResult turns its response
 * into IsValid and IsNotValid flags and reports whether a message is set. LicencyEnvironmentEnt
 * starts with a Missing licence, an Undefined environment and no scripts, and maps the environment
 * to a short label.
 */
using System;

namespace DalraRio.Security
{
    public class DateTimeResult
    {
        public DateTimeResponse Response { get; set; }
        public string Message { get; set; }
        public bool IsValid { get { return this.Response == DateTimeResponse.Valid; } }
        /// <summary>
        /// Always the opposite of IsValid, so only DateTimeResponse.Valid counts as valid.
        /// </summary>
        public bool IsNotValid { get { return this.Response != DateTimeResponse.Valid; } }
        /// <summary>
        /// A null or empty Message both count as no message.
        /// </summary>
        public bool HasMessage { get { return !String.IsNullOrEmpty(this.Message); } }
    }

    public class LicencyEnvironmentEnt
    {
        private LicencyResponse _LicencyResponse;
        private EnvironmentType _EnvironmentResponse;
        private bool _RunScripts;

        public LicencyResponse LicencyResponse
        {
            get
            {
                return _LicencyResponse;
            }

            set
            {
                _LicencyResponse = value;
            }
        }
        public EnvironmentType EnvironmentResponse
        {
            get
            {
                return _EnvironmentResponse;
            }

            set
            {
                _EnvironmentResponse = value;
            }
        }
        public bool RunScripts
        {
            get
            {
                return _RunScripts;
            }

            set
            {
                _RunScripts = value;
            }
        }

        /// <summary>
        /// Defaults until set: Missing licence, Undefined environment, scripts off.
        /// </summary>
        public LicencyEnvironmentEnt()
        {
            _LicencyResponse = LicencyResponse.Missing;
            _EnvironmentResponse = EnvironmentType.Undefined;
            _RunScripts = false;
        }

        /// <summary>
        /// Read from the backing field, which always holds the same value as EnvironmentResponse.
        /// </summary>
        public bool IsProduction { get { return this._EnvironmentResponse == EnvironmentType.Production; } }
        public bool IsDevelopment { get { return this._EnvironmentResponse == EnvironmentType.Development; } }
        /// <summary>
        /// Maps the environment to a label, for example Testing gives "TEST"; Undefined or any
        /// value not listed falls through to "ND".
        /// </summary>
        public string EnvironmentName
        {
            get
            {
                switch (EnvironmentResponse)
                {
                    case EnvironmentType.Production:
                        return "PROD";
                    case EnvironmentType.Development:
                        return "DESA";
                    case EnvironmentType.Testing:
                        return "TEST";
                }

                return "ND";
            }
        }
    }
}
