// Stand-in for the Unity player's scenes: the root objects each scene of the build holds.
// Prefabs are not written: the engine stand-in fills each object's serialized references.
using UnityEngine;

namespace Player
{
    public static class Scenes
    {
        public static void Register()
        {
            EngineHost.RegisterScene("InitScene", () =>
            {
                new GameObject("UI Root").AddComponent<UIRoot11x11>();
                new GameObject("GameApp").AddComponent<GameApp>();
            });
            EngineHost.RegisterScene("ReinitScene", () => new GameObject("ReinitGame").AddComponent<ReinitGame>());
            EngineHost.RegisterScene(GameManager.MainScene, () =>
            {
                new GameObject("MainGUI").AddComponent<MainGUI>();
                new GameObject("CenterMenu").AddComponent<CenterMenu>();
                GameObject topView = new GameObject("TopMenu");
                Counter(topView, "moneyLbl", "SetMoney");
                Counter(topView, "xpLbl", "SetExp");
                Counter(topView, "boosterLbl", "SetBooster");
                TopMenu top = topView.AddComponent<TopMenu>();
                Button(top, "LeagueButton", "OnPvPLeagueInfoClick");
                Button(top, "QuestsButton", "OnManagerXpBarClick");
                Button(top, "BoosterPlusButton", "ShowPaymentsBooster");
                BottomLeftMenu bottom = new GameObject("BottomLeftMenu").AddComponent<BottomLeftMenu>();
                Button(bottom, "TeamButton", "ShowPlayersList");
                Button(bottom, "ChatButton", "ShowMessages");
                GameObject chatView = new GameObject("ChatLayout");
                Child(chatView, "_scrollViewMover").AddComponent<UIWidget>();
                ChatLayout chat = chatView.AddComponent<ChatLayout>();
                Button(chat, "GlobalButton", "OnClickGlobalButton");
                Button(chat, "AllianceButton", "OnClickClanButton");
                Button(chat, "SendButton", "OnClickSendButton");
            });
            EngineHost.RegisterPrefab("PlayerProfileContent", prefab =>
            {
                Creator(prefab, "_actionBtnCreator", "OnActionClick");
                Creator(prefab, "_cancelSkillsBtnCreator", "OnCancelSkillsClick");
                Creator(prefab, "_sellOrBuyBtnCreator", "OnSellOrBuyClick");
            });
            EngineHost.RegisterPrefab("PvPPlayerProfileContent", prefab =>
            {
                prefab.transform.Find("cupsButton").gameObject.AddComponent<Selravex.UI.SelravexUISprite>();
                prefab.transform.Find("teamNameValue").localPosition = new Vector3(700, 0, 0);
            });
            EngineHost.RegisterPrefab("ChooseCommandContent", prefab =>
            {
                // A country of the drop-down: a prefab of its own, a button with its name and flag.
                GameObject country = prefab.transform.Find("_countryPrefab").gameObject;
                country.transform.SetParent(prefab.transform.parent, false);
                country.AddComponent<UIButton>();
                Child(country, "Name").AddComponent<Selravex.UI.SelravexUILabel>();
                Child(country, "Flag").AddComponent<Flag>();
                // The chosen country opens the drop-down.
                prefab.transform.Find("_countryName").gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(prefab.GetComponent<ChooseCommandContent>(), "OnCountryClick"));
            });
            EngineHost.RegisterPrefab("PlusButton", prefab =>
            {
                prefab.AddComponent<Selravex.UI.SelravexUISprite>();
                prefab.AddComponent<UIButton>();
            });
        }

        /// <summary>A button place of a content's prefab, calling the content's method when its button is clicked.</summary>
        private static void Creator(GameObject prefab, string name, string method)
        {
            MonoBehaviour content = prefab.GetComponent<MonoBehaviour>();
            prefab.transform.Find(name).GetComponent<DialogButtonCreator>().onClick.Add(new EventDelegate(content, method));
        }

        private static GameObject Child(GameObject parent, string name)
        {
            GameObject child = new GameObject(name);
            child.transform.SetParent(parent.transform, false);
            return child;
        }

        /// <summary>A counter of the top menu: its label, whose tween tells the menu as it counts.</summary>
        private static void Counter(GameObject view, string name, string method)
        {
            GameObject counter = Child(view, name);
            counter.AddComponent<Selravex.UI.SelravexUILabel>();
            counter.AddComponent<TweenDoubleValue>().onUpdate.Add(new EventDelegate(() => view.SendMessage(method)));
        }

        /// <summary>A button of the view, calling its method as the scene's button would.</summary>
        private static void Button(MonoBehaviour view, string name, string method)
        {
            GameObject button = new GameObject(name);
            button.transform.SetParent(view.transform, false);
            button.AddComponent<UIButton>().onClick.Add(new EventDelegate(view, method));
        }
    }
}
