using DigitalStorage.SQL.QM.ADD.Interface;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace DigitalStorage.SQL.QM.ADD.MapsConfig
{
    /// <summary>
    /// The tags of the dictionary, in file order. The file is a comma separated text, one tag a
    /// line: IdItem,Etiqueta,TipoDato,Orden,Descripcion,Agrupador,Visible,Suma,Documento,TablaADD,CampoADD[,CampoRelacion];
    /// a first line starting with "IdItem" is a header. CampoRelacion defaults to GuidDocument.
    /// </summary>
    public class DictionaryMap : List<IDiccionarioElement>
    {
        public static DictionaryMap Load(string path)
        {
            DictionaryMap map = new DictionaryMap();
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                if (string.IsNullOrWhiteSpace(line) || line.StartsWith("IdItem", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                string[] partes = line.Split(',').Select(p => p.Trim()).ToArray();
                if (partes.Length < 11)
                {
                    throw new FormatException(string.Format("La linea del diccionario '{0}' no tiene las 11 columnas", line));
                }
                map.Add(new DiccionarioElement()
                {
                    IdItem = int.Parse(partes[0]),
                    Etiqueta = partes[1],
                    TipoDato = partes[2],
                    Orden = int.Parse(partes[3]),
                    Descripcion = partes[4],
                    Agrupador = partes[5],
                    Visible = partes[6],
                    Suma = partes[7],
                    Documento = partes[8],
                    TablaADD = partes[9],
                    CampoADD = partes[10],
                    CampoRelacion = partes.Length > 11 && partes[11] != string.Empty ? partes[11] : "GuidDocument"
                });
            }
            return map;
        }

        /// <summary>The tag of that name, in any casing; null when the dictionary has none.</summary>
        public IDiccionarioElement Find(string etiqueta)
        {
            string name = (etiqueta ?? string.Empty).Trim();
            return this.FirstOrDefault(e => string.Equals(e.Etiqueta, name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
