/*
 * Answers three questions about XML documents: whether an element exists, what value an attribute
 * has on the first matching element, and which values one attribute takes across the whole
 * document. Each public method picks a private scanner by two things: whether element names are
 * compared with their prefix (Name) or without it (LocalName), and whether the XML comes from a
 * file path or an XDocument. The byte-array overloads first parse the bytes into an XDocument.
 * Every scanner reads forward with an XmlReader. Failures are logged as critical and come back as
 * an empty result, false or null rather than an exception.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using DSLCommon.ErrorHandling;
using System.Linq;
using System.Reflection;
using DSLCommon;

namespace UploadValidations.Helper
{
  public class DocumentHelper
	{
		public static DocumentHelper Instance
		{
			get {
				// Double-checked lock: the outer null test skips locking once the instance exists,
				// and the inner test stops two threads that both passed the outer test from each
				// creating an instance.
				if (instance == null)
				{
					lock (syncInst)
					{
						if (instance == null)
						{
							instance = new DocumentHelper();
						}
					}
				}
				return instance;
			}
		}

		/// <summary>
		/// Volatile, so a thread that reads a non-null reference without taking the lock sees a
		/// fully constructed object.
		/// </summary>
		private static  volatile DocumentHelper instance = null;

		private static object syncInst = new object();

		string _typeOther = "Other";

		/// <summary>
		/// Obtencion del valor de un atributo del nodo XML seleccionado
		/// </summary>
		/// <param name="sourceFile"></param>
		/// <param name="node"></param>
		/// <param name="attr"></param>
		/// <returns></returns>
		public string getAttribute(string sourceFile, string node, string attr, bool isLocalName = true)
		{
			List<string> attrs = new List<string> { attr };
			// An empty attr throws here, outside any try block, because attr[0] is read. A name
			// starting with an upper-case letter is also tried with only that letter lowered, so
			// "Version" also looks for "version".
			if (char.IsUpper(attr[0])) {
				attrs.Add(string.Concat(char.ToLower(attr[0]).ToString(), attr.Substring(1)));
			}				
			// In this file-path overload isLocalName defaults to true, so prefixes on element
			// names are ignored unless the caller says otherwise.
			Dictionary<string, string> attrList = (isLocalName) ? getNodeAttributesByLocalName(sourceFile, node, attrs): getNodeAttributesByName(sourceFile, node, attrs);
			// When both spellings are present, the dictionary's first entry is returned. No
			// matching element, no matching attribute and a read failure all give string.Empty.
			return attrList.Count > 0 ? attrList.FirstOrDefault().Value : string.Empty;
		}

		/// <summary>
		/// Obtencion del valor de un atributo del nodo XML seleccionado
		/// </summary>
		/// <param name="byteXml"></param>
		/// <param name="node"></param>
		/// <param name="attr"></param>
		/// <returns></returns>
		public string getAttribute(byte[] byteXml, string node, string attr, bool isLocalName = false)
		{
			try
			{
				// Unlike the file-path overload, only the exact spelling of attr is looked up, and
				// isLocalName defaults to false.
				List<string> attrs = new List<string> { attr };
				using (MemoryStream memStream = new MemoryStream(byteXml))
				using (XmlReader safeReader = XmlReader.Create(memStream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
				{
					XDocument xmlDoc = XDocument.Load(safeReader);
					Dictionary<string, string> attrList = (isLocalName) ? getNodeAttributesByLocalName(xmlDoc, node, attrs) : getNodeAttributesByName(xmlDoc, node, attrs);

					// A missing element or attribute gives null here, whereas the file-path
					// overload returns string.Empty.
					return attrList.Count > 0 ? attrList.FirstOrDefault().Value : null;
				}
			}
			catch (System.Exception ex)
			{
				LoggerMessage<DocumentHelper>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
			}

			return null;
		}

		/// <summary>
		/// Obtención de los atributos del nodo XML seleccionado
		/// </summary>
		/// <param name="sourceFile"></param>
		/// <param name="node"></param>
		/// <param name="attrs"></param>
		/// <returns></returns>
		public Dictionary<string, string> getNodeAttributes(string sourceFile, string node, List<string> attrs, bool isLocalName = false)
		{
			// Defaults to matching by Name, the opposite of the file-path getAttribute and
			// existNodeXML.
			return (isLocalName) ? getNodeAttributesByLocalName(sourceFile, node, attrs) : getNodeAttributesByName(sourceFile, node, attrs);
		}

		/// <summary>
		/// Obtiene la existencia de un nodo en el archivo XML
		/// </summary>
		/// <param name="sourceFile"></param>
		/// <param name="node"></param>
		/// <returns></returns>
		public bool existNodeXML(string sourceFile, string node, bool isLocalName = true)
		{
			// Defaults to matching by LocalName, while the byte-array overload defaults to Name.
			return (isLocalName) ? existNodeByLocalName(sourceFile, node) : existNodeByName(sourceFile, node);
		}

		/// <summary>
		/// Obtiene la existencia de un nodo en el archivo XML
		/// </summary>
		/// <param name="byteXml"></param>
		/// <param name="node"></param>
		/// <returns></returns>
		public bool existNodeXML(byte[] byteXml, string node, bool isLocalName = false)
		{

			try
			{
				using (MemoryStream memStream = new MemoryStream(byteXml))
				using (XmlReader safeReader = XmlReader.Create(memStream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
				{
					XDocument xmlDoc = XDocument.Load(safeReader);
					return (isLocalName) ? existNodeByLocalName(xmlDoc, node) : existNodeByName(xmlDoc, node);
				}
			}
			catch (System.Exception ex)
			{
				LoggerMessage<DocumentHelper>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
			}

			// Unparsable bytes and an absent element both end here as false, so callers cannot
			// tell them apart.
			return false;
		}

		public List<string> getMultipleValueAttribute(XDocument source, string attributeName)
		{
			var values = new List<string>();
			try
			{
				// The document is serialized back to text and scanned as a stream, and every start
				// element is visited, not only the first one that carries the attribute.
				using (var xmlReader = XmlReader.Create(new StringReader(source.ToString())))
				{
					while (xmlReader.Read())
					{
						if (xmlReader.IsStartElement())
						{
							var attribute = xmlReader.GetAttribute(attributeName);
							// The fallback lowers the whole name, so "MyAttr" also matches
							// "myattr"; getAttribute lowers only the first letter.
							attribute = (attribute == null) ? xmlReader.GetAttribute(attributeName.ToLower()) : attribute;
							if (attribute != null)
							{
								values.Add(attribute);
							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				LoggerMessage<DocumentHelper>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
				// Values read before the failure are still returned.
				return values;
			}
			return values;
		}


		#region Private Methods

		/// <summary>
		/// Obtencion de los atributos del nodo XML seleccionado
		/// </summary>
		/// <param name="sourceFile"></param>
		/// <param name="node"></param>
		/// <param name="attrs"></param>
		/// <returns></returns>
		private Dictionary<string, string> getNodeAttributesByName(string sourceFile, string node, List<string> attrs)
		{
			Dictionary<string, string> attrList = new Dictionary<string, string>();

			try
			{
				using (XmlReader xmlReader = XmlReader.Create(sourceFile))
				{
					while (xmlReader.Read())
					{
						if (xmlReader.IsStartElement())
						{
							// Name includes any namespace prefix, so an element written as
							// "ns:Item" matches only when node is "ns:Item", not "Item".
							if (xmlReader.Name.Equals(node))
							{
								// Only the first element with this name is examined. If it lacks
								// the attributes, the result is empty even when a later element
								// has them.
								if (attrs.Count > 0)
								{
									foreach (var attr in attrs)
									{
										var attrValue = xmlReader.GetAttribute(attr);
										if (attrValue != null)
										{
											// A name repeated in attrs makes Add throw; the catch
											// then returns the entries collected so far.
											attrList.Add(attr, attrValue);
										}
									}
								}

								return attrList;
							}
						}
					}

					return attrList;
				}
			}
			catch (System.Exception ex)
			{
				LoggerMessage<DocumentHelper>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
				return attrList;
			}
		}

		private Dictionary<string, string> getNodeAttributesByLocalName(string sourceFile, string node, List<string> attrs)
		{
			Dictionary<string, string> attrList = new Dictionary<string, string>();

			try
			{
				using (XmlReader xmlReader = XmlReader.Create(sourceFile))
				{
					while (xmlReader.Read())
					{
						if (xmlReader.IsStartElement())
						{
							// LocalName drops the prefix, so node "Item" matches both "Item" and
							// "ns:Item".
							if (xmlReader.LocalName.Equals(node))
							{
								if (attrs.Count > 0)
								{
									foreach (var attr in attrs)
									{
										var attrValue = xmlReader.GetAttribute(attr);
										if (attrValue != null)
										{
											attrList.Add(attr, attrValue);
										}
									}
								}

								return attrList;
							}
						}
					}

					return attrList;
				}
			}
			catch (System.Exception ex)
			{
				LoggerMessage<DocumentHelper>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
				return attrList;
			}
		}

		private Dictionary<string, string> getNodeAttributesByName(XDocument sourceFile, string node, List<string> attrs)
		{
			Dictionary<string, string> attrList = new Dictionary<string, string>();

			try
			{
				// The XDocument is turned back into text so that the same forward XmlReader scan
				// used for files can run over it.
				using (var xmlReader = XmlReader.Create(new StringReader(sourceFile.ToString())))
				{
					while (xmlReader.Read())
					{
						if (xmlReader.IsStartElement())
						{
							if (xmlReader.Name.Equals(node))
							{
								if (attrs.Count > 0)
								{
									foreach (var attr in attrs)
									{
										var attrValue = xmlReader.GetAttribute(attr);
										if (attrValue != null)
										{
											attrList.Add(attr, attrValue);
										}
									}
								}

								return attrList;
							}
						}
					}

					return attrList;
				}
			}
			catch (System.Exception ex)
			{
				LoggerMessage<DocumentHelper>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
				return attrList;
			}
		}

		private Dictionary<string, string> getNodeAttributesByLocalName(XDocument sourceFile, string node, List<string> attrs)
		{
			Dictionary<string, string> attrList = new Dictionary<string, string>();

			try
			{
				using (var xmlReader = XmlReader.Create(new StringReader(sourceFile.ToString())))
				{
					while (xmlReader.Read())
					{
						if (xmlReader.IsStartElement())
						{
							if (xmlReader.LocalName.Equals(node))
							{
								if (attrs.Count > 0)
								{
									foreach (var attr in attrs)
									{
										var attrValue = xmlReader.GetAttribute(attr);
										if (attrValue != null)
										{
											attrList.Add(attr, attrValue);
										}
									}
								}

								return attrList;
							}
						}
					}

					return attrList;
				}
			}
			catch (System.Exception ex)
			{
				LoggerMessage<DocumentHelper>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
				return attrList;
			}
		}

		/// <summary>
		/// Obtiene si un nodo existe en el documento XML cargado
		/// </summary>
		/// <param name="sourceFile"></param>
		/// <param name="node"></param>
		/// <returns></returns>
		private bool existNodeByName(string sourceFile, string node)
		{
			try
			{
				using (XmlReader xmlReader = XmlReader.Create(sourceFile))
				{
					while (xmlReader.Read())
					{
						if (xmlReader.IsStartElement())
						{
							if (xmlReader.Name.Equals(node))
							{
								// Stops at the first start element whose name matches; attributes
								// and content are not looked at.
								return true;
							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				LoggerMessage<DocumentHelper>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
			}

			return false;
		}

		/// <summary>
		/// Obtiene si un nodo existe en el documento XML cargado
		/// </summary>
		/// <param name="sourceFile"></param>
		/// <param name="node"></param>
		/// <returns></returns>
		private bool existNodeByLocalName(string sourceFile, string node)
		{
			try
			{
				using (XmlReader xmlReader = XmlReader.Create(sourceFile))
				{
					while (xmlReader.Read())
					{
						if (xmlReader.IsStartElement())
						{
							if (xmlReader.LocalName.Equals(node))
							{
								// Same scan as existNodeByName but compared by LocalName, so any
								// prefix is ignored.
								return true;
							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				LoggerMessage<DocumentHelper>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
			}

			return false;
		}

		/// <summary>
		/// Obtiene si un nodo existe en el documento XML cargado
		/// </summary>
		/// <param name="document"></param>
		/// <param name="node"></param>
		/// <returns></returns>
		private bool existNodeByName(XDocument document, string node)
		{
			try
			{
				using (var xmlReader = XmlReader.Create(new StringReader(document.ToString())))
				{
					while (xmlReader.Read())
					{
						if (xmlReader.IsStartElement())
						{
							if (xmlReader.Name.Equals(node))
							{
								return true;
							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				LoggerMessage<DocumentHelper>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
			}

			return false;
		}

		/// <summary>
		/// Obtiene si un nodo existe en el documento XML cargado
		/// </summary>
		/// <param name="document"></param>
		/// <param name="node"></param>
		/// <returns></returns>
		private bool existNodeByLocalName(XDocument document, string node)
		{
			try
			{
				// An empty or unmatched node name reads the whole document and falls through to
				// false.
				using (var xmlReader = XmlReader.Create(new StringReader(document.ToString())))
				{
					while (xmlReader.Read())
					{
						if (xmlReader.IsStartElement())
						{
							if (xmlReader.LocalName.Equals(node))
							{
								return true;
							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				LoggerMessage<DocumentHelper>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
			}

			return false;
		}
		#endregion
	}
}
