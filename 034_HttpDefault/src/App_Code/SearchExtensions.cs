/*
 * Turns grid filter and sort requests into a query syntax made of quoted "field:value" terms,
 * separated by spaces. GetFilters deserializes a JSON list of Filters and maps each column name
 * through GetFilterNameByString. It then renders the term by field kind: a day range in ticks, a
 * numeric value or range, an include/NOT flag, or a prefix wildcard. Every method here takes
 * currentFilter, the active base filter string, and its contents decide which field names apply.
 * GetRange gives the end position for a page, and GetSortColumn and GetSortFieldType pick the sort
 * field and its type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Ext.Net;
using System.Text;
using System.Text.RegularExpressions;
using TorvoTo.DigitalStorageServices;

namespace HttpDefault.App_Code
{
    public static class SearchExtensions
    {
        public static string GetFilterNameByString(string filter, string currentFilter)
        {
            string filterName = "";
            string manyFilter = "";
            // Picks the party field that "rfc" and "razonsocial" map to. The checks run in order
            // and the first match wins. For example, a filter containing "appStatus:Recibido"
            // gives "emisor rfc". If nothing matches, manyFilter stays empty, and those two
            // columns map to an empty name.
            if (currentFilter.Contains("NOT Recibido"))
            { manyFilter = "receptor rfc"; }
            else if (currentFilter.Contains("receptor rfc"))
            { manyFilter = "emisor rfc"; }
            else if (currentFilter.Contains("appStatus:Recibido"))
            { manyFilter = "emisor rfc"; }
            else if (currentFilter.Contains("DocumentReferences"))
            { manyFilter = "emisor rfc"; }

            // This mapping is used when currentFilter contains "Nom NumEmpleado:[" and filter is
            // non-empty. Any unlisted column keeps its case and gains a "Nom " prefix, so
            // "Periodo" becomes "Nom Periodo", which GetFilters then treats as numeric.
            if (currentFilter.Contains("Nom NumEmpleado:[") && !String.IsNullOrEmpty(filter))
            {
                if (filter.ToLower() == "razonsocial")
                { filterName = manyFilter; filterName = filterName.Replace("rfc", "nombre"); }
                else if (filter.ToLower() == "rfc")
                { filterName = manyFilter; }
                else if (filter.ToLower() == "nombreempleado")
                { filterName = "receptor nombre"; }
                else if (filter.ToLower() == "total" || filter.ToLower() == "fecha" || filter.ToLower() == "observaciones")
                { filterName = filter.ToLower(); }
                else if (filter.ToLower() == "estatusdoc")
                { filterName = "appStatus"; }
                else if (filter.ToLower() == "uuid")
                { filterName = "uuid"; }
                else if (filter.ToLower() == "folio")
                { filterName = "folio"; }
                else if (filter.ToLower() == "chconta" || filter.ToLower() == "chbancos")
                { filterName = filter.ToLower(); }
                else { filterName = "Nom " + filter; }

                return filterName;
            }
            else
            {
                // In this branch filter is lowercased without a null check, so a null column name
                // throws.
                if (filter.ToLower() == "rfc")
                { filterName = manyFilter; }
                else if (filter.ToLower() == "razonsocial")
                { filterName = manyFilter; filterName = filterName.Replace("rfc", "nombre"); }
                else if (filter.ToLower() == "estatusdoc")
                { filterName = "appStatus"; }
                else if (filter.ToLower() == "tipocomplemento")
                { filterName = "ClaveDescripcion"; }
                else if (currentFilter.Contains("ClaveDescripcion:["))
                {
                    // In the ClaveDescripcion context "folio" maps to "folioStr", and other names
                    // are lowercased.
                    if (filter.ToLower() == "clavedescripcion")
                    { filterName = filter; }
                    else if (filter.ToLower() == "folio")
                    { filterName = "folioStr"; }
                    else { filterName = filter.ToLower(); }
                }
                else if (currentFilter.Contains("Mes:["))
                {
                    // In the "Mes:[" context several names map to mixed-case fields; for example,
                    // "fecha" becomes "EmisionDate".
                    if (filter.ToLower() == "anio" || filter.ToLower() == "mes")
                    { filterName = filter; }
                    else if (filter.ToLower() == "nooperacion")
                    { filterName = "noOperacion"; }
                    else if (filter.ToLower() == "tipo")
                    { filterName = "type"; }
                    else if (filter.ToLower() == "periododesc" || filter.ToLower() == "periododescripcion")
                    { filterName = "periodoDesc"; }
                    else if (filter.ToLower() == "fecha")
                    { filterName = "EmisionDate"; }
                    else { filterName = filter.ToLower(); }
                }
                else { filterName = filter.ToLower(); }

                // These ":Other" overrides run after the branches above, so they replace any
                // earlier mapping. For example, "fecha" becomes "timeStamp" even when "Mes:[" also
                // matched.
                if (currentFilter.Contains(":Other") && filter.ToLower() == "tipo")
                { filterName = "documentType"; }

                if (currentFilter.Contains(":Other") && filter.ToLower() == "fecha")
                { filterName = "timeStamp"; }

                if (currentFilter.Contains(":Other") && filter.ToLower() == "nombre")
                { filterName = "archivo origen"; }

                // These two renames apply whatever the context.
                if (filter.ToLower() == "validationstatus")
                { filterName = "estado validacion"; }

                if (filter.ToLower() == "responsable")
                { filterName = "usuarioresponsable"; }

                // A single leading double quote is stripped, so "\"folio" becomes "folio".
                return filterName.StartsWith("\"") ? filterName.Remove(0, 1) : filterName;
            }
        }

        public static int GetRange(int actualPage, int pageSize)
        {
            int range = 0;

            // This equals actualPage * pageSize, the end of the page. For example, page 3 with
            // size 20 gives 40 + 20 = 60. Page 0 gives 0, and a negative result falls back to
            // pageSize (page -1 with size 20 gives 20).
            range = ((actualPage - 1) * pageSize) + pageSize;

            if (range < 0)
                range = pageSize;

            return range;

        }

        public static string GetFilterDates(DateTime dt1, DateTime dt2)
        { 
            // The two-argument form uses "fecha" as the field.
            return GetFilterDates(dt1,dt2,"fecha"); 
        }

        public static string GetFilterDates(DateTime dt1, DateTime dt2, string strFilter)
        {
            string FilterDate = string.Empty;

            // The range runs from midnight of dt1 to 23:59:59 of dt2, in whole seconds, so any
            // time later than 23:59:59.000 on the last day falls outside it.
            DateTime dini = new DateTime(dt1.Year, dt1.Month, dt1.Day, 0, 0, 0);
            DateTime dfin = new DateTime(dt2.Year, dt2.Month, dt2.Day, 23, 59, 59);

            // The result has the shape ` "field:[startTicks TO endTicks]" ` with a space on each
            // side, so several terms can be concatenated directly.
            FilterDate = " \"" + strFilter + ":[" + dini.Ticks.ToString() + " TO " + dfin.Ticks.ToString() + "]\" ";

            return FilterDate;
        }

        public static string GetFilters(this string filtersJSON, string currentFilter)
        {
            string filter = "";
            List<Filters> listFilter = new List<Filters>();
            // A null or empty JSON string returns an empty filter.
            if (!string.IsNullOrEmpty(filtersJSON))
            {
                listFilter = Ext.Net.JSON.Deserialize<List<Filters>>(filtersJSON);

                StringBuilder sb = new StringBuilder();

                // Entries with an empty or null Value are skipped entirely.
                foreach (var f in listFilter.Where(w => !String.IsNullOrEmpty(w.Value)))
                {
                    var filterName = GetFilterNameByString(f.Filter, currentFilter);
                    // The switch works on the mapped field name, not on the grid column name.
                    switch (filterName)
                    {
                        case "fecha":
                        case "EmisionDate":
                        case "Nom FechaInicialPago":
                        case "Nom FechaFinalPago":
                        case "Nom FechaPago":
                        case "timeStamp":
                            DateTime date;
                            
                                // If parsing fails, date stays DateTime.MinValue and the term
                                // covers that day instead of being dropped.
                                DateTime.TryParse(f.Value, out date);
                                sb.Append(GetFilterDates(date, date, filterName));
                                break;
                            
                        case "total":
                        case "folio":
                        case "Nom NetoRecibo":
                        case "Nom SubTotal":
                        case "Nom Descuento":
                        case "Nom Retencion":
                        case "Nom Ejercicio":
                        case "Nom Periodo":
                            // Matches "N a M" with digits on both sides. For example, "100 a 200"
                            // gives ` "total#:[100 TO 200]"`, while "150" gives the exact term `
                            // "total#:150"`. Double quotes are removed from the value first.
                            var pattern = @"(?<ran1>\d+)(\s*)(a|A)(\s*)(?<ran2>\d+)";
                            if (Regex.IsMatch(f.Value,pattern))
                            {
                                string range = Regex.Replace(f.Value.Replace("\"", ""), pattern, "${ran1} TO ${ran2}");
                                sb.Append(" \"" + filterName + "#:[" + range + "]\"");
                            }
                            else
                            {
                                sb.Append(" \"" + filterName + "#:" + f.Value.Replace("\"", "") + "\"");
                            }
                            
                            break;
                        case "chconta":
                            // A value ending in "A" adds an include term and one ending in "N"
                            // adds a NOT term. Any other value adds nothing. The two cases that
                            // follow work the same way.
                            if (f.Value.EndsWith("A"))
                            {
                                sb.Append(" \"appTypeReference:Contabilidad\"");
                            }
                            else if (f.Value.EndsWith("N"))
                            {
                                sb.Append(" \"appTypeReference:NOT Contabilidad\"");
                            }
                            break;
                        case "chbancos":
                            if (f.Value.EndsWith("A"))
                            {
                                sb.Append(" \"appTypeReference:Bancos\"");
                            }
                            else if (f.Value.EndsWith("N"))
                            {
                                sb.Append(" \"appTypeReference:NOT Bancos\"");
                            }
                            break;
                        case "chcomer":
                            if (f.Value.EndsWith("A"))
                            {
                                sb.Append(" \"appTypeReference:Comercial\"");
                            }
                            else if (f.Value.EndsWith("N"))
                            {
                                sb.Append(" \"appTypeReference:NOT Comercial\"");
                            }
                            break;
                        // "V" maps to OK and "I" maps to Error; other endings add nothing.
                        case "validstatus":
                            if (f.Value.EndsWith("V"))
                            {
                                sb.Append(" \"estado validacion:OK\"");
                            }
                            else if (f.Value.EndsWith("I"))
                            {
                                sb.Append(" \"estado validacion:Error\"");
                            }
                            break;

                        default:
                            // Quotes are removed and & is escaped, and a trailing * makes the term
                            // a prefix match. For example, "A&B" gives ` "emisor
                            // nombre:A&amp;B*"`.
                            var valueFilter = PrepareStringValueFilter(f.Value.Replace("\"", ""));
                            sb.Append(" \"" + filterName + ":" + valueFilter + "*\"");
                            break;
                    }

                }
                filter = sb.ToString();
            }

            return filter;
        }

        public static string PrepareStringValueFilter(string aFilterValue) 
        {
            string filterPrepare = aFilterValue;
            // Only & is replaced; every other character passes through unchanged.
            filterPrepare = filterPrepare.Replace("&", "&amp;");
            
            return filterPrepare;
        }

        public static string GetSortColumn(string sortValue, string currentFilter)
        {
            string colName = string.Empty;
            if (!string.IsNullOrEmpty(sortValue))
            {
                // The field name is read from currentFilter, from index 1 up to the first colon,
                // which expects a leading quote. For example, "\"emisor rfc:X\"" gives "emisor
                // rfc". A currentFilter with no colon makes Substring throw.
                if (sortValue.ToLower().Contains("rfc")) { colName = currentFilter.ToLower().Substring(1, currentFilter.IndexOf(":") - 1); }
                else if (sortValue.ToLower().Contains("razonsocial"))
                {
                    colName = currentFilter.ToLower().Substring(1, currentFilter.IndexOf(":") - 1);
                    // The name column sorts on the matching nombre field, for example "emisor
                    // nombre".
                    colName = colName.Replace("rfc", "nombre");
                }
                else { colName = sortValue.ToLower(); }
            }
            return colName;
        }

        public static SortFieldType GetSortFieldType(string sortName)
        {
            var tipo = SortFieldType.STRING;
            // Only "folio" is compared ignoring case; the other names must match exactly to sort
            // as NUMERIC, and anything else sorts as STRING.
            if (sortName.ToLower() == "folio" || sortName == "total" || sortName == "Nom NetoRecibo" || sortName == "Nom SubTotal" || sortName == "Nom Descuento" || sortName == "Nom Retencion" || sortName == "Nom Periodo" || sortName == "Nom Ejercicio")
            { tipo = SortFieldType.NUMERIC; }
            return tipo;
        }
    }
}
