/*
 * Declares three validation kinds, Recibido, Emitido and NA, with default numbering from zero.
 */
namespace AllaZa.CommonDC
{
    public enum TypeValidation
    {
        Recibido,
        Emitido,
        NA
    }
}
