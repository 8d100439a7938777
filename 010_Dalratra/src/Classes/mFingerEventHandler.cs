/*
 * Delegate for handlers that take one mFingerEventArgs argument and return nothing.
 */
namespace Dalratra.Classes
{
	public delegate void mFingerEventHandler(mFingerEventArgs Fngr);
}
