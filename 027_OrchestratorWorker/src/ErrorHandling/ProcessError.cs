using System.ComponentModel;
namespace OrchestratorWorker.ErrorHandling
{
    /// <summary>
    /// Each member's numeric value equals the number in its Description and in the matching
    /// MSG_SSCI constant; changing one without the others breaks that mapping.
    /// </summary>
    public enum ProcessError
    {
        /// <summary>
        /// Error en el proceso de sincronización de información
        /// </summary>
        [Description("SSCi-100")]
        SSCi_100 = 100,
        /// <summary>
        /// Error de comunicación a los servicios nube
        /// </summary>
        [Description("SSCi-101")]
        SSCi_101 = 101,
        /// <summary>
        /// Description strings use a hyphen while member names use an underscore.
        /// </summary>
        [Description("SSCi-102")]
        SSCi_102 = 102,
        [Description("SSCi-103")]
        SSCi_103 = 103,
        /// <summary>
        /// Error al descargar la información del cfdi desde los servicios nube
        /// </summary>
        [Description("SSCi-104")]
        SSCi_104 = 104,
        [Description("SSCi-105")]
        SSCi_105 = 105,
        [Description("SSCi-106")]
        SSCi_106 = 106,
        [Description("SSCi-107")]
        SSCi_107 = 107,
        [Description("SSCi-108")]
        SSCi_108 = 108,
        [Description("SSCi-109")]
        SSCi_109 = 109,
        [Description("SSCi-110")]
        SSCi_110 = 110,

    }
}
