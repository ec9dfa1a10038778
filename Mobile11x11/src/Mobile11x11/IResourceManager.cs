/*
 * Reads and changes per-currency resource totals held as long; the changing methods return the
 * manager, so calls chain, e.g. rm.AddResourceCount(a, 5).SubResourceCount(b, 2).
 */
namespace Mobile11x11 {
    public interface IResourceManager {
        long GetResourceCount(eCurrency currency);
        IResourceManager SubResourceCount(eCurrency currency, long value);
        IResourceManager AddResourceCount(eCurrency currency, long value);
        IResourceManager SetResourceCount(eCurrency currency, long value);
	}
}
