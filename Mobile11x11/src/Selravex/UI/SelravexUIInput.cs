/*
 * A UIInput subclass with no members of its own, so it acts as UIInput.
 */
namespace Selravex.UI
{
	public class SelravexUIInput : UIInput
	{
	}
}
