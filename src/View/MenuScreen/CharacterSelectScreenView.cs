/*
 * Runs a horizontally scrolling character picker. It builds one grid cell per character, tracks
 * which character is being previewed, and fills the name, description, ability, collection count
 * and action button for that character. Clicks, drag movement, drag release, start and re-enable
 * all route through GridPirateSelected, which rescales the cells, springs the panel, rebuilds the
 * 3D preview and recomputes the button. The button then equips an owned or trial character through
 * the presentation, or broadcasts a purchase or like request. While the component is enabled, a
 * coroutine reapplies sale data every second.
 */
using com.ootii.Messages;
using Backend.Shared.Model;
using IoC;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

namespace View.MenuScreen {
	public class CharacterSelectScreenView : AbstractSelectScreenView {

		public GameObject grid;
		public GameObject dragPanel;
		public GameObject selectLabel;
		public GameObject nameLabel;
		public GameObject menuButton;
		public GameObject descriptionLabel;
		public GameObject specialAbilityLabel;
		public GameObject selectButton;
		public GameObject selectedAnchor;
		public GameObject encyclopediaButton;
		public GameObject softCurrencySprite;
		public GameObject premiumCurrencySprite;
		public GameObject lockSprite;
		public GameObject bambooTokenCurrencySprite;
		public GameObject collectedLabel;

		/// <summary>
		/// Last cell picked by DisplayClosestItem, kept so that repeated drag events over the same
		/// cell do not reselect it.
		/// </summary>
		private GameObject previousClosestItem;
		/// <summary>
		/// The single 3D preview instance under selectedAnchor, replaced on every selection.
		/// </summary>
		private GameObject character;

		/// <summary>
		/// Character currently previewed, which can differ from the equipped
		/// playerModel.playerCharacter; PositionGridSetDefaultPirate sets it when the hit object is
		/// a grid cell.
		/// </summary>
		private PlayerCharacter playerCharacter;
		/// <summary>
		/// Maps each character to its grid cell; PositionGridSetDefaultPirate counts positions in
		/// this dictionary's enumeration order.
		/// </summary>
		private Dictionary<PlayerCharacter, GameObject> gridCharacters  = new Dictionary<PlayerCharacter, GameObject>();

		[Inject]
		public CharacterSelectScreenPresentation presentation { private get; set; }

		[Inject]
		public PlayerModel playerModel { private get; set; }

		[Inject]
		public PlayerCharactersModel playerCharactersModel { private get; set; }

		[Inject]
		public UnlockTokenModel unlockTokenModel { private get; set; }

		[Inject]
		public AtlasModel atlasModel { private get; set; }

		[Inject]
		public IAnalytics analytics { private get; set; }

		/// <summary>
		/// The grid is populated before the lookup because the lookup needs the entries; the
		/// equipped character is then snapped into view at speed 20, and the one-second sale
		/// refresh loop starts.
		/// </summary>
		public override void Start() {
			base.Start();
			PopulateGrid();
			playerCharacter = playerModel.playerCharacter;
			GameObject pirateGO = gridCharacters[playerModel.playerCharacter];
			GridPirateSelected(pirateGO, 20, true);
			StartCoroutine(SaleEventData());
		}

		public void OnEnable() {
			// These handlers hang off the generic event handler, so they see every UI click, press
			// and drag, not only those on this screen's widgets.
			UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
			UIEventListener.Get(UICamera.genericEventHandler).onPress += OnPressDeletegate;
			UIEventListener.Get(UICamera.genericEventHandler).onDrag += OnDragDeletegate;
			Messenger.AddListener<InternalPaymentDetails>("CHARACTER_UNLOCKED", CharacterUnlocked);
			Messenger.AddListener("SALE_EVENTS_DATA_SORTED", CreateAlertIcons);
			if (playerModel != null) {
				GameObject pirateGO = gridCharacters[playerModel.playerCharacter];
				if(pirateGO != null) {
					GridPirateSelected(pirateGO, 20, true);
				}
			}
			// playerCharacter is set only by Start or a selection, so this branch runs on
			// re-enable. SaleEventData stops rescheduling itself once the component is disabled,
			// so it is restarted here.
			if(playerCharacter != null) {
				StartCoroutine(SaleEventData());
				CreateAlertIcons();
			}
		}

		public void OnDisable() {
			if (Messenger.eventTable.ContainsKey("CHARACTER_UNLOCKED"))
				Messenger.RemoveListener<InternalPaymentDetails>("CHARACTER_UNLOCKED", CharacterUnlocked);
			if (Messenger.eventTable.ContainsKey("SALE_EVENTS_DATA_SORTED"))
				Messenger.RemoveListener("SALE_EVENTS_DATA_SORTED", CreateAlertIcons);
			UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
			UIEventListener.Get(UICamera.genericEventHandler).onPress -= OnPressDeletegate;
			UIEventListener.Get(UICamera.genericEventHandler).onDrag -= OnDragDeletegate;
		}

		private void OnClickDelegate(GameObject obj) {
			// currentTouch.current is the object under the touch. Every click goes through
			// GridPirateSelected, which for non-cell objects only plays the tick and refreshes the
			// sale text.
			if(UICamera.currentTouch.current != null && enabled) {
				GameObject hit = UICamera.currentTouch.current;
				GridPirateSelected(hit, 20, true);
				if(hit == selectButton) {
					OnClickSelectButton(hit);
				}
				if(hit == menuButton) {
					Messenger.Broadcast("MENU_SCREEN");
				}
				if(hit == encyclopediaButton) {
					Messenger.Broadcast("ENCYCLOPEDIA_SCREEN");
				}
			}
		}

		private void OnDragDeletegate(GameObject obj, Vector2 delta) {
			// While dragging, speed 0 and no snap: the details follow the nearest cell, but the
			// panel is left where the finger put it.
			DisplayClosestItem(0, false);
		}

		private void OnPressDeletegate(GameObject obj, bool press) {
			if(!press) {
				// On release, the nearest cell is selected and the panel springs to it at speed 5.
				DisplayClosestItem(5, true);
			}
		}

		private void PopulateGrid() {
			int gridIndex = 0;
			foreach(PlayerCharacter gridPlayerCharacter in playerCharactersModel.GetAllPlayerCharacters()) {
				GameObject gameObject = CreateGridPirate(gridPlayerCharacter);
				gridIndex++;
				// Names carry the 1-based order, for example "1_playerCharacter",
				// "2_playerCharacter".
				gameObject.name = gridIndex.ToString() + "_playerCharacter";
				gridCharacters[gridPlayerCharacter] = gameObject;
			}
			// Alert icons are placed on the cells, so they can only be created after
			// gridCharacters is filled.
			CreateAlertIcons();
			UIGrid uiGrid = grid.GetComponent<UIGrid>();
			uiGrid.Reposition();
		}

		private GameObject CreateGridPirate(PlayerCharacter gridPlayerCharacter) {
			GameObject gridChild = new GameObject();
			gridChild.transform.parent = grid.transform;
			gridChild.transform.localScale = Vector3.one;
			gridChild.transform.localPosition = Vector3.zero;
			gridChild.layer = 12;
			gridChild.AddComponent<UIDragPanelContents>();
			// The collider lets the cell receive touches; its centre is raised by 50 to sit over
			// the sprite placed at y 50.
			BoxCollider boxCollider = gridChild.AddComponent<BoxCollider>();
			boxCollider.center = new Vector3(0, 50, -1);
			boxCollider.size = new Vector3(150, 100, 1);

			UISprite uiSprite = NGUITools.AddWidget<UISprite>(gridChild);
			uiSprite.atlas = atlasModel.graphicsReferenceAtlas;
			uiSprite.spriteName = gridPlayerCharacter.profileResource;
			uiSprite.transform.localPosition = new Vector3(0, 50, 0);

			return gridChild;
		}

		/// <summary>
		/// Bundles the sale and trial tables with the grid cells for the base-class overload that
		/// draws icons on them.
		/// </summary>
		private void CreateAlertIcons() {
			var saleIcons = new SaleIcons<PlayerCharacterType, PlayerCharacter>();
			saleIcons.saleDic = saleEventsModel.characterSale;
			saleIcons.trialDic = saleEventsModel.characterTrial;
			saleIcons.grid = gridCharacters;
			CreateAlertIcons(saleIcons);
		}

		/// <summary>
		/// The tick sound and the sale text refresh happen on every call. Only a hit that is one of
		/// the grid cells changes the selection, the preview and the labels.
		/// </summary>
		private void GridPirateSelected(GameObject hit, float speed, bool snap) {
			bool contains = false;
			foreach(KeyValuePair<PlayerCharacter, GameObject> entry in gridCharacters) {
				if(hit == entry.Value) {
					contains = true;
				}
			}
			Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.SelectTick);
			if(contains) {
				PositionGridSetDefaultPirate(hit, speed, snap);
				CreateSelectedPirate();
				SelectButton();
				PlayerCharacterType playerCharacterType = playerCharacter.type;
				var uiLabel = nameLabel.GetComponent<UILabel>();
				uiLabel.text = playerCharactersModel.GetName(playerCharacterType);
				var descriptionUILabel = descriptionLabel.GetComponent<UILabel>();
				descriptionUILabel.text = playerCharactersModel.GetDescription(playerCharacterType);
				var specialAbilityUILabel = specialAbilityLabel.GetComponent<UILabel>();
				specialAbilityUILabel.text = playerCharactersModel.GetSpecialAbility(playerCharacterType);
				int playerOwnedCount = playerCharactersModel.PlayerOwnCount();
				int allPlayerCharacterCount = playerCharactersModel.GetAllPlayerCharacters().Count;
				string collectedText = Localization.instance.Get("playerCharactersCollected");
				var collectedUILabel = collectedLabel.GetComponent<UILabel>();
				// The localized format receives the owned count and the total, for example 3 and
				// 12.
				collectedUILabel.text = string.Format(collectedText, playerOwnedCount, allPlayerCharacterCount);
			}
			UpdateTextSaleEventData();
		}

		/// <summary>
		/// Every cell is shrunk to 0.8 and only the hit cell is set to full size.
		/// pirateGridPosition is 1-based and stays 0 if nothing matched.
		/// </summary>
		private void PositionGridSetDefaultPirate(GameObject hit, float speed, bool snap) {
			float defaultScale = 0.8f;
			float positionScale = 1f;
			Vector3 vDefaultScale = new Vector3(defaultScale, defaultScale, defaultScale);
			Vector3 vPositionScale = new Vector3(positionScale, positionScale, positionScale);
			int pirateGridPosition = 0;
			int gridIndex = 0;
			foreach(var entry in gridCharacters) {
				GameObject gridPirate = entry.Value;
				gridPirate.transform.localScale = vDefaultScale;
				gridIndex++;
				if(hit == gridPirate) {
					gridPirate.transform.localScale = vPositionScale;
					playerCharacter = entry.Key;
					pirateGridPosition = gridIndex;
				}
			}
			if(snap) {
				var uiGrid = grid.GetComponent<UIGrid>();
				var cellWidth = uiGrid.cellWidth;
				// Offset equals cellWidth × (position − 1). With cellWidth 160 and the third cell,
				// the offset is 320, so the panel springs to x = −320, moving that cell to the
				// panel origin.
				var dragPanelOffset = cellWidth * pirateGridPosition - cellWidth;
				Vector3 panelPosition = new Vector3(-dragPanelOffset, 0, 0);
				SpringPanel.Begin(dragPanel, panelPosition, speed);
			}
		}

		private void DisplayClosestItem(float speed, bool snap) {
			// Keyed by each cell's local x, so two cells at the same x would collapse into one
			// entry.
			Dictionary<float, GameObject> positions = new Dictionary<float, GameObject>();
			foreach(var entry in gridCharacters) {
				GameObject gameObject = entry.Value;
				positions[gameObject.transform.localPosition.x] = gameObject;
			}
			GameObject closestItem = FindClosest(positions, dragPanel.transform.localPosition.x);
			// Reselects only when the nearest cell changes, so a drag updates the preview once per
			// cell crossed rather than on every frame; a release on the same cell still snaps to it.
			if(previousClosestItem != closestItem) {
				GridPirateSelected(closestItem, speed, snap);
				previousClosestItem = closestItem;
				Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.SelectTick);
			} else if(snap) {
				PositionGridSetDefaultPirate(closestItem, speed, snap);
			}
		}

		/// <summary>
		/// A centred cell at local x has the panel at −x, so each key is negated before it is
		/// compared with the panel position. Example: panel at −300 and cells at 0, 160 and 320
		/// give negated keys 0, −160 and −320 with distances 300, 140 and 20; −320 wins and the
		/// cell at 320 is returned.
		/// </summary>
		private GameObject FindClosest(Dictionary<float, GameObject> positions, float dragPanelX) {
			float closest = 0;
			foreach(var entry in positions) {
				float floatKey = -entry.Key;
				if(Math.Abs(floatKey - dragPanelX) < Math.Abs(closest - dragPanelX)) {
					closest = floatKey;
				}
			}
			float positiveClosest = -closest;
			return positions[positiveClosest];
		}

		/// <summary>
		/// A gray button marks the already equipped character, so clicking it does nothing.
		/// Otherwise branch order decides the action: an owned or trial character is equipped, a
		/// priced one is sent to purchase, and a like-to-unlock one is sent to the like flow.
		/// </summary>
		private void OnClickSelectButton(GameObject hit) {
			var uiSprite = selectButton.GetComponent<UISprite>();
			if(uiSprite.spriteName != GRAY_BUTTON) {
				if(playerCharacter.OwnedOrTrail() && playerCharacter != playerModel.playerCharacter) {
					SetTrialItem();
					presentation.PlayerCharacterSelected(playerCharacter);
					PlayerCharacterSelected();
				} else if(playerCharacter.paymentType != InternalPaymentType.Other ) {
					Messenger.Broadcast<PlayerCharacter>("PURCHASE_CHARACTER", playerCharacter);
				} else if(playerCharacter.socialLikeToUnlock) {
					Messenger.Broadcast<PlayerCharacter>("FACEBOOK_LIKE_CHARACTER", playerCharacter);
				}
			}
		}

		/// <summary>
		/// A trial that is not owned needs an entry in characterTrial for its type, because the
		/// indexer is used directly here.
		/// </summary>
		private void SetTrialItem() {
			if(!playerCharacter.isOwned && playerCharacter.trial) {
				PlayerCharacterType playerCharacterType = playerCharacter.type;
				SaleEvent saleEvent = saleEventsModel.characterTrial[playerCharacterType];
				SetTrialItem(saleEvent);
			}
		}

		/// <summary>
		/// After a successful unlock payment, the button is refreshed and the screen returns to the
		/// menu.
		/// </summary>
		private void CharacterUnlocked(InternalPaymentDetails payment) {
			PlayerCharacterSelected();
		}

		private void PlayerCharacterSelected() {
			SelectButton();
			Messenger.Broadcast("MENU_SCREEN");
		}

		private void CreateSelectedPirate() {
			// The old preview is destroyed first so only one model exists under the anchor.
			if(character != null) {
				Destroy(character);
			}
			character = CreatePirate(playerCharacter, selectedAnchor.transform);
			float scale = 250;
			character.transform.localEulerAngles = Vector3.zero;
			character.transform.localScale = new Vector3(scale, scale, scale);
			character.transform.localPosition = new Vector3(-67.15865f, -68, -218.4163f);
			Messenger.Broadcast<PlayerAnimation, GameObject>("PLAY_CHARACTER_ANIMATION", PlayerAnimation.CharacterSelect, character);
		}

		/// <summary>
		/// Starts from the green, centred, white-text default with the lock shown, then each branch
		/// overrides it. The equipped character gets a gray button and the "selected" text, an
		/// owned one gets "select", a priced one shows its original cost with a currency icon, and
		/// a like-unlock one shows the like text.
		/// </summary>
		private void SelectButton() {
			var uiSprite = selectButton.GetComponent<UISprite>();
			var uiLabel = selectLabel.GetComponent<UILabel>();
			uiLabel.pivot = UIWidget.Pivot.Center;
			uiLabel.color = TextColortUtil.ConvertColor(255, 255, 255);
			uiLabel.effectColor = TextColortUtil.ConvertColor(31, 107, 0);
			selectLabel.transform.localPosition = new Vector3(0, -8, 0);
			uiSprite.spriteName = GREEN_BUTTON;
			softCurrencySprite.SetActive(false);
			premiumCurrencySprite.SetActive(false);
			bambooTokenCurrencySprite.SetActive(false);
			lockSprite.SetActive(true);
			if(playerCharacter == playerModel.playerCharacter) {
				uiLabel.text = Localization.instance.Get("playerCharacterScreenSelected");
				uiLabel.effectColor = TextColortUtil.ConvertColor(105, 97, 91);
				uiSprite.spriteName = GRAY_BUTTON;
				lockSprite.SetActive(false);
			} else if(playerCharacter.isOwned && playerCharacter != playerModel.playerCharacter) {
				uiLabel.text = Localization.instance.Get("playerCharacterScreenSelect");
				lockSprite.SetActive(false);
			} else if(playerCharacter.paymentType != InternalPaymentType.Other) {
				// This is the original cost; a discounted price comes from UpdateSaleEventData
				// through GetCost.
				uiLabel.text = playerCharactersModel.GetOriginalCost(playerCharacter.type).ToString();
				uiLabel.pivot = UIWidget.Pivot.Left;
				selectLabel.transform.localPosition = new Vector3(-25, -8, 0);
				if(playerCharacter.paymentType == InternalPaymentType.SoftCurrency) {
					softCurrencySprite.SetActive(true);
					uiLabel.color = TextColortUtil.ConvertColor(255, 220, 49);
					uiLabel.effectColor = TextColortUtil.ConvertColor(128, 57, 1);
				}
				if(playerCharacter.paymentType == InternalPaymentType.PremiumCurrency) {
					premiumCurrencySprite.SetActive(true);
				}
				if(playerCharacter.paymentType == InternalPaymentType.UnlockToken) {
					if (playerCharacter.unlockToken == UnlockToken.BambooToken) {
						bambooTokenCurrencySprite.SetActive(true);
						selectLabel.transform.localPosition = new Vector3(-110, -8, 0);
						uiLabel.pivot = UIWidget.Pivot.Center;	
					}
					int cost = playerCharactersModel.GetOriginalCost(playerCharacter.type);
					int value = unlockTokenModel.GetUnlockTokens(playerCharacter.unlockToken);
					// Token progress is capped at the cost, so 7 tokens against a cost of 5 shows
					// "5 / 5".
					if(value > cost) {
						value = cost;
					}
					uiLabel.text = value.ToString() + " / " + cost.ToString();
				}
			} else if(playerCharacter.socialLikeToUnlock) {
				uiLabel.text = Localization.instance.Get("playerCharacterScreenLike");
			}
			// Trial characters never show a currency icon, whichever payment branch ran above.
			if(playerCharacter.trial) {
				softCurrencySprite.SetActive(false);
				premiumCurrencySprite.SetActive(false);
				bambooTokenCurrencySprite.SetActive(false);
			}
		}

		private GameObject CreatePirate(PlayerCharacter pirate, Transform parent) {
			// The prefab is loaded by the character's resource path, and a fresh instance is
			// parented to the given transform.
			var resource = (GameObject)Resources.Load(pirate.resource);
			GameObject instance = (GameObject)Instantiate(resource);
			instance.transform.parent = parent;
			Messenger.Broadcast("HIDE_PISTOL");
			return instance;
		}

		/// <summary>
		/// Returns whether a sale or trial overlay was applied to the button. A sale takes
		/// precedence and applies only to characters the player does not own.
		/// </summary>
		private bool UpdateSaleEventData() {
			PlayerCharacterType playerCharacterType = playerCharacter.type;
			if(saleEventsModel.characterSale.ContainsKey(playerCharacterType) && 
				!playerCharacter.isOwned) {
				string cost = playerCharactersModel.GetCost(playerCharacterType).ToString();
				InternalPaymentType paymentType = playerCharacter.paymentType;
				SpecialOffer(playerCharacterType, selectLabel, cost, paymentType);
				return true;
			} else if(saleEventsModel.characterTrial.ContainsKey(playerCharacterType) && 
				playerCharacter.trial) {
				Trial(playerCharacterType, selectLabel);
				return true;
			}
			return false;
		}

		private void UpdateTextSaleEventData() {
			bool containsKey = UpdateSaleEventData();
			// When no sale or trial applies, the normal button is restored and any sale icons
			// stored under the type's name are removed.
			if(!containsKey) {
				SelectButton();
				PlayerCharacterType playerCharacterType = playerCharacter.type;
				RemoveSaleIcons(playerCharacterType.ToString());
			}
		}

		/// <summary>
		/// Reapplies sale data once a second and stops rescheduling once the component is disabled.
		/// It does not reset the button when an offer ends; that happens on the next selection.
		/// </summary>
		private IEnumerator SaleEventData() {
			UpdateSaleEventData();
			yield return new WaitForSeconds(1);
			if(enabled) {
				StartCoroutine(SaleEventData());
			}
		}  
	}
}
