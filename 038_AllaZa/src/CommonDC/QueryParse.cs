using Newtonsoft.Json;
using SaciLog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace AllaZa.CommonDC
{
    /// <summary>
    /// Clase que se encarga de realizar el parseo dinamico del json
    /// dado este json exter las qry necesarias para realizar el filtrado de contenidos
    /// </summary>
    public class QueryParse
    {
        /// <summary>
        /// Querys a ser evaluadas
        /// </summary>
        private string _querySet = string.Empty;
        /// <summary>
        /// Columnas o atributos a extraer
        /// ejm: atrr_[23071],Status
        /// </summary>
        private string _columns = string.Empty;

        /// <summary>
        /// Cosntructor con los parametros fundamentales
        /// </summary>
        /// <param name="columns">columnas separadas por comas que se necesitan extraer</param>
        /// <param name="querySet">querys a ser evaluadas</param>
        public QueryParse(string columns, string querySet)
        {
            _columns = columns;
            _querySet = querySet;
        }
        /// <summary>
        /// Incia el parseo de datos 
        /// </summary>
        /// <returns></returns>
        public string initParse()
        {
            string strTraceMessage = string.Format("{0} - {1}", MethodBase.GetCurrentMethod().Name, "Incia el parseo de datos para las consultas");
            Logger.Write(new LogEntry(strTraceMessage, "Trace", 3, 1, TraceEventType.Information, "QueryParse", null));

            List<string> conditions = new List<string>();
            
            //deserializa el _querySet en dynamic
            var result = JsonConvert.DeserializeObject<dynamic>(_querySet);

            //elementos con condicion y sin ordenacion
            IEnumerable<dynamic> qSet = ((IEnumerable)result).Cast<dynamic>().Where(p => p.C != null && p.S == null);
            //primer elemento con condicion y ordenacion
            dynamic vSort = ((IEnumerable)result).Cast<dynamic>().Where(p => p.C != null && p.S != null).FirstOrDefault();
            //primer elemento con subquery
            dynamic qSubQry = ((IEnumerable)result).Cast<dynamic>().Where(p => p.Q != null).FirstOrDefault();

            // String.Split always returns at least one element, so the ATTR part is always
            // emitted. For example, "atrr_[23071],Status" becomes 'ATTR':['atrr_[23071]','Status']
            // and an empty string becomes 'ATTR':['']. A null columns string throws here.
            string[] colms = _columns.Split(',');
            if (colms.Length > 0)
            {
                conditions.Add(createColumns(colms));
            }
            

            #region COND
            // Only elements with C and without S reach COND. Without this check an empty 'COND':[]
            // part would be added.
            if (qSet.Count() > 0)
            {
                //crea la parte de las condiciones
                string cond = string.Join(",", qSet);
                // Joining the dynamic elements calls ToString on each one, so every condition is
                // copied into COND as the JSON text Newtonsoft.Json produces for it, not as a
                // re-serialized value. Elements that carry S are left out of COND because they are
                // used only for SORT.
                conditions.Add(createCond(cond));
            } 
            #endregion
            
            #region SORT
            // Only the first element with both C and S is used for sorting. Any later ones are
            // ignored.
            if(vSort != null)
            {
                conditions.Add(createSort(vSort));
            }
            #endregion

            #region SUBQ
            // Only the first element that carries Q becomes a subquery, and it is appended after
            // COND and SORT, so the parts keep the order ATTR, COND, SORT, SUBQ.
            if (qSubQry != null)
            {
                //realiza la generacion de la subquery
                conditions.Add(createSubQuery(qSubQry));
            } 
            #endregion

            //retorna la lista de colunmnas, condiciones y ordenacion
            return (conditions.Count > 0) ? "{" + string.Join(",", conditions) + "}" : null;
        }
        /// <summary>
        /// Crea las condiciones de la qry
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private string createCond(string condition)
        {
            string strTraceMessage = string.Format("{0} - {1}", MethodBase.GetCurrentMethod().Name, "Generando la Condiciones para la consulta");
            Logger.Write(new LogEntry(strTraceMessage, "Trace", 3, 1, TraceEventType.Information, "QueryParse", null));

            return string.Format("'COND':[{0}]", condition);
        }
        /// <summary>
        /// Crea la parte de la ordenacion
        /// </summary>
        /// <param name="dynamicSort"></param>
        /// <returns></returns>
        private string createSort(dynamic dynamicSort)
        {
            string strTraceMessage = string.Format("{0} - {1}", MethodBase.GetCurrentMethod().Name, "Generando el Sort para la consulta");
            Logger.Write(new LogEntry(strTraceMessage, "Trace", 3, 1, TraceEventType.Information, "QueryParse", null));

            string sort = string.Empty;
            //ejm: A o D
            string initSort = (dynamicSort.S != null) ? (string)dynamicSort.S : null;
            //ejm: ["dprog.carga_fecha","dprog.carga_hora"] 
            IEnumerable<string> colSort = (dynamicSort.C != null) ? ((IEnumerable)dynamicSort.C).Cast<dynamic>().Select(p => (string)p) : null;

            // A missing direction or column list yields null, and the caller still adds that null
            // to its list.
            if(initSort == null || colSort == null)
            {
                return null;
            }

            // The match is case-sensitive and exact, so only "A" or "D" produce output. Any other
            // value returns an empty string.
            if(initSort.Equals("A"))
            {
                // For example, C ["f","h"] with S "A" gives 'SORT':{'A':['f','h']}.
                sort = "'SORT':{'A':['" + string.Join("','", colSort) + "']}";
            }
            else if (initSort.Equals("D"))
            {
                //se realiza este codigo para simular la sintaxis de c#
                //strAttrs: ["dprog.carga_fecha:","dprog.carga_hora:"]
                string strAttrs = (colSort.Count() == 1) 
                    ? string.Join(":", colSort) + ":" 
                    : string.Join(":", colSort);
                // Columns are joined with ':' into a single quoted item. For example, ["f","h"]
                // gives 'f:h' and a single ["f"] gives 'f:', so one column still carries the
                // trailing separator.
                sort = "'SORT':{'A':['" + strAttrs + "']}";
            }

            return sort;
        }
        /// <summary>
        /// Genera la subquery
        /// </summary>
        /// <param name="subquery"></param>
        /// <returns></returns>
        private string createSubQuery(dynamic subquery)
        {

            string strTraceMessage = string.Format("{0} - {1}", MethodBase.GetCurrentMethod().Name, "Generando el SubQuery");
            Logger.Write(new LogEntry(strTraceMessage, "Trace", 3, 1, TraceEventType.Information, "QueryParse", null));

            List<string> conditions = new List<string>();
            //elementos de la subquery
            dynamic strValuesSubq = (subquery.Q != null) ? subquery.Q : string.Empty;
            
            //elementos con condicion y sin valores
            IEnumerable<dynamic> dq = ((IEnumerable)strValuesSubq).Cast<dynamic>().Where(p => p.C != null && p.V == null);
            //primer elemento con condicion y ordenacion
            dynamic qs = ((IEnumerable)strValuesSubq).Cast<dynamic>().Where(p => p.C != null && p.S != null).FirstOrDefault();
            //primeras columnas a extraer
            dynamic qz = ((IEnumerable)strValuesSubq).Cast<dynamic>().Where(p => p.N != null).Select(p => p.N).FirstOrDefault();

            // qz is the N value of the first subquery element that has one, and it must expose
            // Count, as a JSON array does. An empty array adds no ATTR part.
            if (qz != null && qz.Count > 0)
            {
                conditions.Add(createColumns(qz));
            }

            //valida si el valor del COND de la consulta es mayor que 0"
            if (dq.Count() > 0)
            {
                //crea la parte de las condiciones
                string cond = string.Join(",", dq);
                // In the subquery, the filter excludes elements that carry V rather than elements
                // that carry S. Elements with both C and S without V therefore appear in COND and
                // also drive SORT.
                conditions.Add(createCond(cond));
            }

            if(qs != null)
            {
                conditions.Add(createSort(qs));
            }

            // The subquery parts are wrapped as a single object inside a list, for example
            // 'SUBQ':[{'ATTR':['x'],'COND':[...]}]. When no part is produced it returns null.
            return (conditions.Count > 0) ? "'SUBQ':[{" + string.Join(",", conditions) + "}]" : null;
        }
        /// <summary>
        /// Crea las columnas o atributos de la qry
        /// </summary>
        /// <param name="attr"> ejm: ["dprog.carga_fecha", "dprog.carga_hora"]</param>
        /// <returns></returns>
        private string createColumns(dynamic attr)
        {
            string strTraceMessage = string.Format("{0} - {1}", MethodBase.GetCurrentMethod().Name, "Generando las columnas desde una variable dynamic");
            Logger.Write(new LogEntry(strTraceMessage, "Trace", 3, 1, TraceEventType.Information, "QueryParse", null));

            // Each element is cast to string, so N must hold scalar values. The output format
            // matches the string[] overload.
            string attrs = string.Join("','", ((IEnumerable)attr).Cast<dynamic>().Select(p => (string)p)); 
            return "'ATTR':['" + attrs + "']";
        }

        /// <summary>
        /// Crea las columnas o atributos de la qry
        /// </summary>
        /// <param name="attr"> ejm: ["atrr_[23029]@1","atrr_[23067]","atrr_[23070]","atrr_[23069]"]</param>
        /// <returns></returns>
        private string createColumns(string[] attr)
        {
            string strTraceMessage = string.Format("{0} - {1}", MethodBase.GetCurrentMethod().Name, "Generando las columnas desde un arreglo de string");
            Logger.Write(new LogEntry(strTraceMessage, "Trace", 3, 1, TraceEventType.Information, "QueryParse", null));

            // Values are placed inside single quotes as they are, with no escaping.
            string attrs = string.Join("','", attr);
            return "'ATTR':['" + attrs + "']";
        }
    }
}
