/*
 * Shows one camera animation keyframe in the UI; FrameKey links it to a key held by the camera
 * manager. The Type setter swaps the icon to match the type. Type changes go to the camera manager
 * first, then to the icon. DeleteKey removes the key everywhere before destroying this object.
 */
using UnityEngine;

public class UICameraAnimationKey : MonoBehaviour { 
	public UISprite ico;
	public string linerIco = string.Empty;
	public string pointIco = string.Empty;
	public string curveIco = string.Empty;
	/// <summary>
	/// Backing field for Type; set it through the property so the icon sprite stays in sync.
	/// </summary>
	private Viewer.CameraManager.eAnimationCameraKeyType _type;

	public int FrameKey { get; set; }
	public Viewer.CameraManager.eAnimationCameraKeyType Type { 
		get {
			return _type;
		}
		set {
			_type = value;
			// Each known type maps to one of three inspector-set sprite names; any other value
			// keeps the previous sprite and only logs a warning.
			switch(_type){
				case Viewer.CameraManager.eAnimationCameraKeyType.Liner:
				ico.spriteName = linerIco;
					break;
				case Viewer.CameraManager.eAnimationCameraKeyType.Teleport:
				ico.spriteName = pointIco;
					break;
				case Viewer.CameraManager.eAnimationCameraKeyType.Curve:
				ico.spriteName = curveIco;
					break;
				default:
					Debug.LogWarning("[UICameraAnimationKey] Unknown animation type !! ");
					break;
			}
		}
	}

	public void DeleteKey(){
		MonoBehaviourSingleton<Viewer.CameraManager>.Instance.Delete(FrameKey);
		ViewerReplay.ReplayMediaPlayerEventController.Instance.RemoveIco(FrameKey);
		AnimKeyCameraUIController.Instance.Reposition();
		Destroy(gameObject);
	}
	
	public void SetLinerType() {
		// Returning early skips a redundant camera manager update when the type is unchanged; the
		// other two setters use the same guard.
		if(Type == Viewer.CameraManager.eAnimationCameraKeyType.Liner){
			return;
		}
		MonoBehaviourSingleton<Viewer.CameraManager>.Instance.UpdateKeyType(FrameKey, Viewer.CameraManager.eAnimationCameraKeyType.Liner);
		Type = Viewer.CameraManager.eAnimationCameraKeyType.Liner;
	}
	
	public void SetTeleportType() {
		if(Type == Viewer.CameraManager.eAnimationCameraKeyType.Teleport){
			return;
		}
		MonoBehaviourSingleton<Viewer.CameraManager>.Instance.UpdateKeyType(FrameKey, Viewer.CameraManager.eAnimationCameraKeyType.Teleport);
		Type = Viewer.CameraManager.eAnimationCameraKeyType.Teleport;
	}
	
	public void SetCurveType() {
		if(Type == Viewer.CameraManager.eAnimationCameraKeyType.Curve){
			return;
		}
		MonoBehaviourSingleton<Viewer.CameraManager>.Instance.UpdateKeyType(FrameKey, Viewer.CameraManager.eAnimationCameraKeyType.Curve);
		Type = Viewer.CameraManager.eAnimationCameraKeyType.Curve;
	}

	public void SetTimeOnMe(){
		// Rewinds replay time to this key's frame first, then applies the camera transform stored
		// for that frame.
		ViewerReplay.ReplayTimeController.Instance.RewindOn(FrameKey);
		MonoBehaviourSingleton<Viewer.CameraManager>.Instance.UpdateCameraTransform(FrameKey);
	}
}
