/*
 * One callback taking a Unity Transform, named for showing that object's name.
 */
namespace Viewer {
    public interface IClickNameBroadcaster {
		void ShowMyName(UnityEngine.Transform myTr);
    }
}
