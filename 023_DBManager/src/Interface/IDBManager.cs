using System.Collections.Generic;
using System.Data;

namespace DBManager.Interface
{
    /// <summary>
    /// Contract for the local database layer; every operation builds SQL from caller-supplied text
    /// fragments.
    /// </summary>
    public interface IDBManager
    {
        #region "VARIABLES"
        /// <summary>
        /// Ruta de la BD
        /// </summary>
        string DataBasePath { set; get; }
        /// <summary>
        /// Establecer o capturar contraseña de la base de datos
        /// </summary>
        string Password { set; get; }
        /// <summary>
        /// Tamaño máximo permitido en MB por la base de datos
        /// </summary>
        int MaxSize { set; get; }
        /// <summary>
        /// Habilitar o deshabilitar encriptación de la base de datos
        /// </summary>
        bool Encrypt { set; get; }
        /// <summary>
        /// Habilitar o deshabilitar búsqueda por mayúsculas y minúsculas
        /// </summary>
        bool CaseSensitive { set; get; }
        /// <summary>
        /// Nombre de la BD
        /// </summary>
        string DataBaseName { get; set; }
        #endregion

        #region "METHODS
        /// <summary>
        /// Ejecución del INSERT
        /// </summary>
        /// <param name="Fields">Campos a llenar durante el INSERT</param>
        /// <param name="Values">Valores a asignar a los campos</param>
        /// <returns>True o False si se realizó correctamente</returns>
        bool Insert(string Fields, string Values);
        /// <summary>
        /// Ejecución del INSERT
        /// </summary>
        /// <param name="Fields">Campos a llenar durante el INSERT</param>
        /// <param name="Values">Valores a asignar a los campos</param>
        /// <param name="TableName">Nombre de la tabla</param>
        /// <returns>True o False si se realizó correctamente</returns>
        bool Insert(string Fields, string Values, string TableName);
        /// <summary>
        /// Ejecución del INSERT
        /// </summary>
        /// <param name="Fields">Campos a llenar durante el INSERT</param>
        /// <param name="Values">Valores a asignar a los campos</param>
        /// <returns>True o False si se realizó correctamente</returns>
        bool Insert(string Fields, List<string> Values);
        /// <summary>
        /// Ejecución del INSERT
        /// </summary>
        /// <param name="Fields">Campos a llenar durante el INSERT</param>
        /// <param name="Values">Valores a asignar a los campos</param>
        /// <param name="TableName">Nombre de la tabla</param>
        /// <returns>True o False si se realizó correctamente</returns>
        bool Insert(string Fields, List<string> Values, string TableName);
        /// <summary>
        ///  Ejecución del UPDATE
        /// </summary>
        /// <param name="FieldsAndValues">Campos y valores a asignar durante el UPDATE</param>
        /// <param name="Condition">Condición para ejecutar el UPDATE</param>
        /// <returns>True o False si se realizó correctamente</returns>
        bool Update(Dictionary<string, string> FieldsAndValues, string Condition);
        /// <summary>
        ///  Ejecución del UPDATE
        /// </summary>
        /// <param name="FieldsAndValues">Campos y valores a asignar durante el UPDATE</param>
        /// <param name="Condition">Condición para ejecutar el UPDATE</param>
        /// <param name="TableName">Nombre de la tabla</param>
        /// <returns>True o False si se realizó correctamente</returns>
        bool Update(Dictionary<string, string> FieldsAndValues, string Condition, string TableName);
        /// <summary>
        ///Ejecución de DELETE
        /// </summary>
        /// <param name="Condition">Condición para ejecutar el DELETE</param>
        /// <returns>True o False si se realizó correctamente</returns>
        bool Delete(string Condition);
        /// <summary>
        ///Ejecución de DELETE
        /// </summary>
        /// <param name="Condition">Condición para ejecutar el DELETE</param>
        /// <param name="TableName">Nombre de la tabla</param>
        /// <returns>True o False si se realizó correctamente</returns>
        bool Delete(string Condition, string TableName);
        /// <summary>
        ///Ejecución de SELECT
        /// </summary>
        /// <param name="Columns">Columnas a mostrar</param>
        /// <param name="Conditon">Conditon para ejecutar del SELECT</param>
        /// <returns>Datatable con registros encontrados por la consulta</returns>
        DataTable Select(string Columns, string Conditon);
        /// <summary>
        ///Ejecución de SELECT
        /// </summary>
        /// <param name="Columns">Columnas a mostrar</param>
        /// <param name="Conditon">Conditon para ejecutar del SELECT</param>
        /// <param name="TableName">Nombre de la tabla</param>
        /// <returns>Datatable con registros encontrados por la consulta</returns>
        DataTable Select(string Columns, string Conditon, string TableName);
        /// <summary>
        /// Comparar Schemas de las tablas con el nombre de las tablas
        /// </summary>
        /// <returns>true si se realizó correctamente</returns>
        bool CheckSchemas();
        /// <summary>
        /// Counterpart to CheckSchemas that alters the database schema; the result is true or false
        /// as with the other operations.
        /// </summary>
        bool UpdateSchemas();
    }
    #endregion
}
