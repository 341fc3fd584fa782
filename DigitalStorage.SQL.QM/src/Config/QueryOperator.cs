namespace DigitalStorage.SQL.QM.Config
{
    /// <summary>The operator codes of a condition ('O' of the JSON query).</summary>
    public enum QueryOperator
    {
        /// <summary>The field equals one of the values.</summary>
        Igual = 0,
        /// <summary>The field contains one of the values.</summary>
        Contiene = 1,
        /// <summary>The date field lies between the two dates (dd/MM/yyyy) of the value "desde|hasta", both days included.</summary>
        Rango = 2,
        /// <summary>The field is one of the values.</summary>
        EnLista = 3
    }
}
