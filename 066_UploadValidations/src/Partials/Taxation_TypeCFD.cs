/*
 * Carries a single read-write flag, IsDeleted, backed by a private field.
 */
namespace UploadValidations.Partials
{
  public class Taxation_TypeCFD
	{
		private bool isDeleted;

		public bool IsDeleted {
			get { return this.isDeleted; }
			set { isDeleted = value; }
		}
	}
}
