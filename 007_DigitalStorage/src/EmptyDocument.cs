using DigitalStorage.Interface;

namespace DigitalStorage
{
	public partial class EmptyDocument:IDocument
	{
	}
}
