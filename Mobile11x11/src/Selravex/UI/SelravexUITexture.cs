/*
 * A UITexture subclass with no members of its own, so it acts as UITexture.
 */
namespace Selravex.UI
{
	public class SelravexUITexture : UITexture
	{
	}
}
