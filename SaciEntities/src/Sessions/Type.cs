/*
 * Lists the kinds of application a session can name. No member has an explicit value, so the
 * numbers run from Saci = 0 to CONTABILIDAD120 = 25 in the order written, and inserting or
 * reordering a member shifts every later number.
 */
namespace SaciEntities.Sessions
{
    /// <summary>
    /// Kind of application of a session.
    /// </summary>
    public enum Type
    {
        Saci,
        SYSTEM,
        ADD,
        Addenda,
        Administrativos,
        BO,
        Bancos,
        Cash,
        COI,
        Comercial,
        Desktop,
        Despachos,
        FactElec,
        Fiscal,
        GestionDocumental,
        Inventory,
        Mobile,
        NOM,
        OperacionesProceso,
        PNT,
        WebServices,
        COMERCIAL080,
        BANCOS100,
        INVENTARIOS030,
        LORLERELi,
        CONTABILIDAD120
    }
}
