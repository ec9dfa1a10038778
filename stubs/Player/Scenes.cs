// Stand-in for the Unity player's scenes: the root objects each scene of the build holds.
// Prefabs are not written: the engine stand-in fills each object's serialized references.
using System.Collections.Generic;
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
                // The chat's lines, five in view: a table growing upward inside a vertical scroll
                // view, whose drag area covers its clip.
                GameObject chatView = new GameObject("ChatLayout");
                Child(chatView, "_scrollViewMover").AddComponent<UIWidget>().height = 500;
                chatView.SetActive(false);
                ChatLayout chat = chatView.AddComponent<ChatLayout>();
                Transform scroll = chatView.transform.Find("_scrollView");
                scroll.GetComponent<UIScrollView>().movement = UIScrollView.Movement.Vertical;
                scroll.GetComponent<UIPanel>().baseClipRegion = new Vector4(0, 0, 300, 500);
                Transform table = chatView.transform.Find("_messagesTable");
                table.GetComponent<UITable>().direction = UITable.Direction.Up;
                table.SetParent(scroll, false);
                chatView.SetActive(true);
                Button(chat, "GlobalButton", "OnClickGlobalButton");
                Button(chat, "AllianceButton", "OnClickClanButton");
                Button(chat, "SendButton", "OnClickSendButton");
            });
            // The match viewer's scene: its controller and its messages' banner; the pitch is drawn by
            // the renderer, which is not rebuilt.
            EngineHost.RegisterScene(GameManager.ViewerScene, () =>
            {
                new GameObject("ViewerController").AddComponent<Viewer.ViewerController>();
                new GameObject("ViewerGameMessage").AddComponent<Viewer.UI.ViewerGameMessage>();
            });
            EngineHost.RegisterPrefab("PlayerProfileContent", prefab => Taps(prefab,
                "_actionBtnCreator", "OnActionClick", "_cancelSkillsBtnCreator", "OnCancelSkillsClick", "_sellOrBuyBtnCreator", "OnSellOrBuyClick"));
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
                Taps(prefab, "_countryName", "OnCountryClick");
            });
            EngineHost.RegisterPrefab("AllianceSelectRoleContent", prefab => Taps(prefab,
                "_role1", "OnMemberClick", "_role2", "OnAdminClick", "_role3", "OnModerClick"));
            EngineHost.RegisterPrefab("AllianceSettingsContent", prefab =>
            {
                // The background's and the two pattern colours' swatches, each with its selection mark.
                Parts<Selravex.UI.SelravexUISprite>(prefab, "_colorsSp", 3);
                Parts<Selravex.UI.SelravexUISprite>(prefab, "_colorsSelectedSp", 3);
            });
            EngineHost.RegisterPrefab("AllianceProfileContent", prefab =>
            {
                Child(prefab, "PlayButton");
                Taps(prefab, "_action", "OnTopButtonClick", "_JoinButtonAction", "OnTopButtonClick", "_LeaveButton", "LeaveFromAlliance", "PlayButton", "OnPlayButton");
            });
            // A badge's number sits on its back, hidden with it.
            EngineHost.RegisterPrefab("NotificationCntr", prefab => prefab.transform.Find("Label").SetParent(prefab.transform.Find("Back"), false));
            EngineHost.RegisterPrefab("PaymentItem", prefab => Taps(prefab, "_btnCreator", "OnItemClick"));
            EngineHost.RegisterPrefab("PaymentsContent", prefab => Taps(prefab, "_bonusesButtonCreator", "OnBonusesClick", "_freeBoostersButtonCreator", "OnFreeBoostersClick"));
            EngineHost.RegisterPrefab("PromoEuro2016Content", prefab => Taps(prefab, "_transferBtnCreator", "OnTransferClick"));
            // A transfer player's discount sits in a widget of its own, on the card.
            EngineHost.RegisterPrefab("TransferDiscountLabel", prefab => prefab.AddComponent<UIWidget>());
            // A players grid's scroll area is dragged by its collider.
            EngineHost.RegisterPrefab("PlayersGrid", prefab => prefab.AddComponent<PlayersGridScript>().ScrollViewMover.gameObject.AddComponent<BoxCollider>());
            EngineHost.RegisterPrefab("BuilderContent", prefab =>
            {
                Taps(prefab, "btnScheme", "SetSchemePanel", "btnTactics", "SetTacticsPanel", "btnRole", "SetRolePanel", "btnOpponent", "SetOpponentPanel",
                    "btnFindOpponent", "OnFindOpponentClick", "btnClose", "OnCloseClick", "btnBack", "OnBackClick", "btnInfo", "OnInfoClick");
                // The players grid sits in its place on the screen, which builds it.
                Transform place = prefab.transform.Find("_playerGrid");
                prefab.transform.Find("_playerGridControl").SetParent(place, false);
                place.gameObject.AddComponent<BuilderGridContent>().Grid = place.GetComponentInChildren<PlayersGrid>(true);
                // The opponent's name in the tabs carries his flag.
                Child(prefab.transform.Find("opponentLabel").gameObject, "Flag").AddComponent<Selravex.UI.SelravexUISprite>();
                Child(prefab.transform.Find("opponentPressedLabel").gameObject, "Flag").AddComponent<Selravex.UI.SelravexUISprite>();
                foreach (string tactic in new[] { "_generalTactic", "_attackStyle", "_tacklingStyle" })
                    Child(prefab.transform.Find("_tactics/" + tactic).gameObject, "Label").AddComponent<Selravex.UI.SelravexUILabel>();
                // The set-piece takers' places: two for free kicks and corners, five for penalties.
                Transform roles = prefab.transform.Find("_rolesContent");
                roles.gameObject.AddComponent<BoxCollider>();
                roles.Find("_freeKickGrid").GetComponent<UIGrid>().maxPerLine = 2;
                roles.Find("_cornerGrid").GetComponent<UIGrid>().maxPerLine = 2;
                roles.Find("_penaltyGrid").GetComponent<UIGrid>().maxPerLine = 5;
            });
            EngineHost.RegisterPrefab("PlayersGridSmallCell", prefab =>
            {
                // The builder's card: its shirt is what is pressed.
                ShirtInteraction shirt = prefab.GetComponent<PlayersGridSmallCell>().ShirtInteraction;
                shirt.Shirt = shirt.gameObject;
                shirt.gameObject.AddComponent<BoxCollider>();
                // The card itself is touched through its collider, as its event trigger needs.
                prefab.AddComponent<BoxCollider>();
            });
            EngineHost.RegisterPrefab("RolePlayerCell", prefab => prefab.AddComponent<BoxCollider>());
            EngineHost.RegisterPrefab("MatchResultContent", prefab =>
            {
                // The rewards are rows of the reward table, and each manager level sits in its box.
                foreach (string reward in new[] { "_xpLbl", "_moneyLbl", "_mgrLbl", "_ratingLbl" })
                    Boxed(prefab, reward, "_rewardTable");
                Boxed(prefab, "_homeManagerLevel", null);
                Boxed(prefab, "_opponentManagerLevel", null);
            });
            // The season's end: each reward a row of the reward's box, the record's outcome in the total's.
            EngineHost.RegisterPrefab("LeagueFinishContent", prefab =>
            {
                foreach (string reward in new[] { "rewardBoostersLabel", "rewardMoneyLabel", "rewardXpLabel" })
                    Boxed(prefab, reward, "rewardContainer");
                prefab.transform.Find("brokeRecordLabel").SetParent(prefab.transform.Find("totalContainer"), false);
                prefab.transform.Find("notBrokeRecordLabel").SetParent(prefab.transform.Find("totalContainer"), false);
            });
            EngineHost.RegisterPrefab("ReplaysDialogContent", prefab => Taps(prefab, "_playButtonCreator", "StartReplay"));
            // An alliance's row of the rating: its background is the row's sprite, and a tap opens the alliance.
            EngineHost.RegisterPrefab("AllianceRatingCell", prefab =>
            {
                prefab.AddComponent<UISprite>();
                prefab.AddComponent<UIButton>().onClick.Add(new EventDelegate(prefab.AddComponent<RatingCell>(), "OnCellClick"));
            });
            // A filter's tab is a button that takes its clicks on its own object.
            EngineHost.RegisterPrefab("AllianceGridFilterButton", prefab =>
            {
                prefab.AddComponent<UIButton>();
                TabFilterButton button = prefab.AddComponent<TabFilterButton>();
                Object.DestroyImmediate(button.EventListener.gameObject);
                button.EventListener = UIEventListener.Get(prefab);
            });
            // The ladder: a stage for each league of the parameters, and the panel of a league's three divisions.
            EngineHost.RegisterPrefab("LeagueInfoContent", prefab =>
            {
                Entries(prefab, "nodeList", 3);
                Entries(prefab, "divisions", 3, "divisionContainer");
            });
            EngineHost.RegisterPrefab("PlusButton", prefab =>
            {
                prefab.AddComponent<Selravex.UI.SelravexUISprite>();
                prefab.AddComponent<UIButton>();
            });
        }

        /// <summary>The parts a content's prefab holds in a list field, each a child carrying T.</summary>
        private static void Parts<T>(GameObject prefab, string field, int count) where T : Component
        {
            T[] parts = new T[count];
            for (int i = 0; i < count; i++)
                parts[i] = Child(prefab, field + i).AddComponent<T>();
            MonoBehaviour content = prefab.GetComponent<MonoBehaviour>();
            content.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).SetValue(content, parts);
        }

        /// <summary>The entries a content's prefab holds in a list of [Serializable] data, each with its parts under a child of its own.</summary>
        private static void Entries(GameObject prefab, string field, int count, string under = null)
        {
            MonoBehaviour content = prefab.GetComponent<MonoBehaviour>();
            System.Collections.IList list = (System.Collections.IList)content.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(content);
            for (int i = 0; i < count; i++)
                list.Add(EngineHost.NewEntry(list.GetType().GetGenericArguments()[0], Child(under != null ? prefab.transform.Find(under).gameObject : prefab, field + i).transform));
        }

        /// <summary>
        /// Parts of a content's prefab, each with the content's method it calls when tapped: a
        /// button place hands it to the button it makes, any other part is a button itself.
        /// </summary>
        private static void Taps(GameObject prefab, params string[] partsAndMethods)
        {
            MonoBehaviour content = prefab.GetComponent<MonoBehaviour>();
            for (int i = 0; i < partsAndMethods.Length; i += 2)
            {
                GameObject part = prefab.transform.Find(partsAndMethods[i]).gameObject;
                DialogButtonCreator creator = part.GetComponent<DialogButtonCreator>();
                List<EventDelegate> onClick = creator != null ? creator.onClick : (part.GetComponent<UIButton>() ?? part.AddComponent<UIButton>()).onClick;
                onClick.Add(new EventDelegate(content, partsAndMethods[i + 1]));
            }
        }

        /// <summary>A part of a prefab put in a widget of its own, in the part named box or the prefab.</summary>
        private static void Boxed(GameObject prefab, string part, string box)
        {
            GameObject holder = Child(box != null ? prefab.transform.Find(box).gameObject : prefab, part + "Box");
            holder.AddComponent<UIWidget>();
            prefab.transform.Find(part).SetParent(holder.transform, false);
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
            Child(view.gameObject, name).AddComponent<UIButton>().onClick.Add(new EventDelegate(view, method));
        }
    }
}
