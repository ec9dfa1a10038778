using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Selravex.UI;
using UnityEngine;

/// <summary>
/// The persistent "UI Root". It mounts views by name: each mount name stands for a view whose
/// component the mounts table (Resources/UI/Mounts) names, made on a new child object with the
/// parts it refers to. A view that is not a module itself gets a module beside it.
/// </summary>
public class SelravexUIRoot : MonoBehaviour
{
	private const string MountsPath = "UI/Mounts";

	private static SelravexUIRoot _instance;
	private static Dictionary<string, string> _mounts;

	private int _lastDialogDepth;

	public static SelravexUIRoot Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType<SelravexUIRoot>();
			}
			if (_instance == null)
			{
				GameObject root = new GameObject("UI Root");
				DontDestroyOnLoad(root);
				_instance = root.AddComponent<UIRoot11x11>();
			}
			return _instance;
		}
	}

	public int ScreenWidth
	{
		get { return Screen.width; }
	}

	/// <summary>
	/// The root persists; a new session's scene root takes over from one kept through a reload,
	/// whose screens and preloader go with it.
	/// </summary>
	protected virtual void Awake()
	{
		if (_instance != null && _instance != this)
		{
			Destroy(_instance.gameObject);
		}
		_instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public void Mount(string name)
	{
		Mount<SelravexUIModule>(name, null);
	}

	public void Mount(string name, object data)
	{
		Mount<SelravexUIModule>(name, data);
	}

	public TM Mount<TM>(string name) where TM : Component
	{
		return Mount<TM>(name, null);
	}

	/// <summary>
	/// Mounts the view named name on top of the others and gives its TM (null when it has none).
	/// Nothing is mounted while another mount is in process. data is what the caller hands the
	/// view; the game's views take none.
	/// </summary>
	public TM Mount<TM>(string name, object data) where TM : Component
	{
		if (UIRoot11x11.MountingInProcess)
		{
			Debug.LogWarning("Mount " + name + " skipped: another mount is in process");
			return null;
		}
		Type viewType = ViewType(name) ?? typeof(TM);
		if (viewType.IsAbstract)
		{
			Debug.LogError("Nothing to mount as " + name);
			return null;
		}
		UIRoot11x11.MountingInProcess = true;
		try
		{
			GameObject go = NGUITools.AddChild(gameObject);
			go.name = name;
			go.SetActive(false);
			SelravexUIModule module = null;
			if (!typeof(SelravexUIModule).IsAssignableFrom(viewType))
			{
				module = go.AddComponent<Module11x11>();
				module.ModuleName = name;
			}
			Component view = go.AddComponent(viewType);
			if (module == null)
			{
				module = (SelravexUIModule)view;
				module.ModuleName = name;
			}
			BaseDialog dialog = view as BaseDialog;
			if (dialog != null)
			{
				dialog.DialogPanelDepth = NextDialogDepth();
			}
			go.SetActive(true);
			return go.GetComponent<TM>();
		}
		finally
		{
			UIRoot11x11.MountingInProcess = false;
		}
	}

	public void Unmount(Component module)
	{
		Destroy(module.gameObject);
	}

	/// <summary>The mounted modules, the last mounted last.</summary>
	public List<SelravexUIModule> GetModules()
	{
		List<SelravexUIModule> modules = new List<SelravexUIModule>();
		foreach (Transform child in transform)
		{
			SelravexUIModule module = child.GetComponent<SelravexUIModule>();
			if (module != null)
			{
				modules.Add(module);
			}
		}
		return modules;
	}

	public List<TM> GetModulesComponent<TM>()
	{
		List<TM> result = new List<TM>();
		foreach (SelravexUIModule module in GetModules())
		{
			TM component = module.GetComponent<TM>();
			if (component != null)
			{
				result.Add(component);
			}
		}
		return result;
	}

	public TM GetModuleComponent<TM>()
	{
		List<TM> components = GetModulesComponent<TM>();
		return components.Count > 0 ? components[0] : default(TM);
	}

	internal int NextDialogDepth()
	{
		return ++_lastDialogDepth;
	}

	private static Type ViewType(string name)
	{
		if (_mounts == null)
		{
			TextAsset table = Resources.Load<TextAsset>(MountsPath);
			_mounts = table != null ? JsonConvert.DeserializeObject<Dictionary<string, string>>(table.text) : new Dictionary<string, string>();
		}
		string typeName;
		return _mounts.TryGetValue(name, out typeName) ? typeof(SelravexUIRoot).Assembly.GetType(typeName) : null;
	}
}
