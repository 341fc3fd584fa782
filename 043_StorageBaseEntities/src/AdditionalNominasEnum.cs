namespace StorageBaseEntities
{
    /// <summary>
    /// Enumerador de los atributos incluidos en los metadatos de la nómina.
    /// </summary>
    public class AdditionalNominasEnum
    {
        /// <summary>
        /// Descripción del atributo número de empleado en la nómina.
        /// </summary>
        public const string NOM_NUM_EMPLEADO = "NumEmpleadoRec";
        /// <summary>
        /// Descripción del atributo registro patronal en la nómina.
        /// </summary>
        public const string NOM_REGISTRO_PATRONAL = "RegistroPatronal";
        /// <summary>
        /// Descripción del atributo periodicidad de pago en la nómina.
        /// </summary>
        public const string NOM_PERIODICIDAD_PAGO = "PeriodicidadPago";
        /// <summary>
        /// Descripción del atributo departamento en la nómina.
        /// </summary>
        public const string NOM_DEPARTAMENTO = "DepartamentoRec";
        /// <summary>
        /// Descripción del atributo número de seguridad social del receptor.
        /// </summary>
        public const string NOM_NUM_SEGURO_SOCIAL = "NumSeguridadSocialRec";
        /// <summary>
        /// Descripción del atributo fecha de pago en la nómina.
        /// </summary>
        public const string NOM_FECHA_PAGO = "FechaPago";
        /// <summary>
        /// Descripción del atributo sub-total en la nómina.
        /// </summary>
        public const string NOM_SUB_TOTAL = "SubTotal";
        /// <summary>
        /// Descripción del atributo descuento en la nómina.
        /// </summary>
        public const string NOM_DESCUENTO = "Descuento";
        /// <summary>
        /// Descripción del atributo retención en la nómina.
        /// </summary>
        public const string NOM_RETENCION = "TotImpRetendido";
        /// <summary>
        /// Descripción del atributo fecha inicial de pago de la nómina.
        /// </summary>
        public const string NOM_FECHA_INICIAL_PAGO = "FechaInicialPago";
        /// <summary>
        /// Descripción del atributo fecha final de pago de la nómina.
        /// </summary>
        public const string NOM_FECHA_FINAL_PAGO = "FechaFinalPago";
        /// <summary>
        /// Descripción del atributo período de pago de la nómina.
        /// </summary>
        public const string NOM_PERIODO = "Period";
        /// <summary>
        /// Descripción del atributo año de pago de la nómina.
        /// </summary>
        public const string NOM_EJERCICIO = "Year";
        /// <summary>
        /// Descripción del atributo neto del recibo de la nómina.
        /// </summary>
        public const string NOM_NETO_RECIBO = "TotalPayRoll";
        /// <summary>
        /// Descripción del atributo tipo de salario en la nómina.
        /// </summary>
        public const string NOM_TIPO_SALARIO = "SalaryType";
        /// <summary>
        /// Descripción del atributo descripción de la periodicidad de pago en la nómina.
        /// </summary>
        public const string NOM_PERIODICIDAD_PAGO_DESC = "PeriodicidadPagoDesc";
    }
}
