/*
 * Validates an XDocument against an XmlSchemaSet and reports the outcome as a ValidateXMLResponse.
 * The constructor compiles the set when needed and creates the response once. validate then runs
 * XDocument.Validate with a handler, so each schema error and warning is recorded by its message
 * instead of being thrown. Because the response lives in a field, calling validate again adds to
 * the messages already collected.
 */
using System;
using System.Xml.Linq;
using System.Xml.Schema;
using DSLCommon;
using DSLCommon.ErrorHandling;
using System.Reflection;

namespace UploadValidations.Utilities
{
  public class ValidationSchema
  {
    private readonly XDocument document;
    private readonly XmlSchemaSet schemaSet;
    private ValidateXMLResponse response;

    public ValidationSchema(XDocument document, XmlSchemaSet schemaSet)
    {
      this.document = document;
      this.schemaSet = schemaSet;
      this.response = new ValidateXMLResponse();

      // Compiling here prepares the set before validation, and it is skipped when the caller has
      // already compiled it.
      if (!this.schemaSet.IsCompiled)
        this.schemaSet.Compile();
    }

    public ValidateXMLResponse validate()
    {
      return ValidateXMLSchema();
    }

    private ValidateXMLResponse ValidateXMLSchema()
    {
      try
      {
        document.Validate(schemaSet, new ValidationEventHandler(ValidationEventHandler));
      }
      catch (Exception ex)
      {
        // Any exception escaping validation is recorded as error code 12021 and logged.
        response.AddError("12021");
        LoggerMessage<ValidationSchema>.loggerCritical(MethodBase.GetCurrentMethod().Name, ex.Message, this);
      }
      
      return response;
    }

    private void ValidationEventHandler(object sender, ValidationEventArgs e)
    {
      // Errors and warnings go into separate lists of the response.
      if (e.Severity == XmlSeverityType.Error)
      {
        response.AddError(e.Message);
      }
      else if (e.Severity == XmlSeverityType.Warning)
        response.AddWarning(e.Message);
    }

  }
}
