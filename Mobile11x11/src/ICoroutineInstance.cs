/*
 * Exposes one IEnumerator-returning check, the shape Unity coroutines expect.
 */
using System.Collections;

public interface ICoroutineInstance
{
	IEnumerator CoroutineCheck();
}
