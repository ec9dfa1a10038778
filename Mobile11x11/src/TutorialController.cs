using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A tutorial chain: active while the player goes through it, done once finished.
/// </summary>
public class TutorialChain
{
	public eTutorChain Type;
	public bool Active;
	public bool Done;
	private int _step;

	public int GetCurrentStep()
	{
		return _step;
	}

	public bool IsFirst(int step)
	{
		return step == 0;
	}

	public void CurrentStepDone()
	{
		_step++;
	}
}

/// <summary>
/// The tutorial: its chains run in their order until FINISH, and those the profile lists are
/// done. The chain in progress ends when the trigger of the same name fires, and the server
/// is told.
/// </summary>
public class TutorialController : MonoBehaviourSingleton<TutorialController>
{
	private readonly Dictionary<eTutorChain, TutorialChain> _chains = new Dictionary<eTutorChain, TutorialChain>();

	public TutorialChain ChainForType(eTutorChain type)
	{
		TutorialChain chain;
		if (!_chains.TryGetValue(type, out chain))
		{
			chain = new TutorialChain { Type = type };
			_chains[type] = chain;
		}
		return chain;
	}

	/// <summary>The profile names the chains the player has finished.</summary>
	public void InitFromProfile(List<string> finished)
	{
		_chains.Clear();
		foreach (string name in finished)
		{
			eTutorChain type;
			if (Enum.TryParse(name, out type))
				ChainForType(type).Done = true;
		}
		UpdateCurrentChain();
	}

	/// <summary>The first chain not done yet, while the tutorial lasts; null after it.</summary>
	public TutorialChain GetCurrentChain()
	{
		foreach (eTutorChain type in Enum.GetValues(typeof(eTutorChain)))
		{
			if (type == eTutorChain.NONE || ChainForType(eTutorChain.FINISH).Done)
				continue;
			if (!ChainForType(type).Done)
				return ChainForType(type);
		}
		return null;
	}

	private void UpdateCurrentChain()
	{
		TutorialChain current = GetCurrentChain();
		foreach (TutorialChain chain in _chains.Values)
			chain.Active = chain == current;
	}

	public void OnTrigger(eTutorTrigger trigger, object data = null)
	{
		TutorialChain current = GetCurrentChain();
		if (current == null || current.Type.ToString() != trigger.ToString())
			return;
		current.Done = true;
		UpdateCurrentChain();
		SFSllxll.Instance.Send("TutorialProgress", new common.Str { value = current.Type.ToString() });
		EventManager.Instance.callEvent(InGameEvent.SFS_TUTORIAL_PROGRESS_UPDATE, current);
	}

	public void PlayerProfileClosed()
	{
		OnTrigger(eTutorTrigger.PLAYER_PROFILE);
	}

	public bool IsInTutorial() { return GetCurrentChain() != null; }
	public bool IsFirstStep() { return IsCurrent(eTutorChain.INIT_MONEY); }
	public bool IsInitMoney() { return IsCurrent(eTutorChain.INIT_MONEY); }
	public bool IsInitPosition() { return IsCurrent(eTutorChain.CHOOSE_FORM); }
	public bool IsSubstitution() { return IsCurrent(eTutorChain.SUBSTITUTION); }
	public bool IsAfterSkillsAdjustment() { return ChainForType(eTutorChain.TRAIN).Done; }
	public bool IsStarterPromoFinished() { return ChainForType(eTutorChain.STARTER_PROMO).Done; }
	public bool IsMiniPackPromoFinished() { return ChainForType(eTutorChain.MINI_PACK_PROMO).Done; }

	/// <summary>Past FINISH; with promos, their chains too.</summary>
	public bool IsFinished(bool withPromos)
	{
		return ChainForType(eTutorChain.FINISH).Done && (!withPromos || (IsStarterPromoFinished() && IsMiniPackPromoFinished()));
	}

	private bool IsCurrent(eTutorChain type)
	{
		TutorialChain current = GetCurrentChain();
		return current != null && current.Type == type;
	}
}
