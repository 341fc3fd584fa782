/*
 * Carries an IsAdded flag and a Guid, TypeCFDTaxPayerID, as plain read-write properties over
 * private fields.
 */
using System;
namespace UploadValidations.Partials
{
  public class TypeCFD
	{
		private bool isAdded;
		private Guid typeCFDTaxPayerID;

		public bool IsAdded {
			get { return this.isAdded; }
			set { isAdded = value; }
		}

		public Guid TypeCFDTaxPayerID {
			get { return this.typeCFDTaxPayerID; }
			set { typeCFDTaxPayerID = value; }
		}
	}
}
