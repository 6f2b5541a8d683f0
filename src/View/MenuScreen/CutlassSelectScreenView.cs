/*
 * Shows a horizontally scrolling grid of cutlasses, excluding the Hammer type, with a 3D preview
 * of the highlighted one, its labels and a buy or select button. Clicks, drags and releases on the
 * shared NGUI event handler all go through GridCutlassSelected, which sets the highlighted cutlass
 * as a side effect of positioning the grid and then rebuilds the preview, button and labels. The
 * grid must be populated in Start before any lookup in gridCutlasses can succeed. A one-second
 * coroutine keeps sale and trial text current, and listeners added in OnEnable are removed in
 * OnDisable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using Holoville.HOTween.Plugins;
using Backend.Shared.Model;
using IoC;
using EventHandlers;
using UnityEngine;

namespace View.MenuScreen
{
	public class CutlassSelectScreenView : AbstractSelectScreenView
	{
		
		public GameObject grid;
		public GameObject dragPanel;
		public GameObject menuButton;
		public GameObject selectLabel;
		public GameObject nameLabel;
		public GameObject descriptionLabel;
		public GameObject specialAbilityLabel;
		public GameObject selectButton;
		public GameObject selectedAnchor;
		public GameObject encyclopediaButton;
		public GameObject softCurrencySprite;
		public GameObject premiumCurrencySprite;
		public GameObject lockSprite;
		public GameObject cutlassTokenCurrencySprite;
		public GameObject collectedLabel;
		
		/// <summary>
		/// Grid widget picked on the last drag or release, so a full reselection only happens when
		/// the nearest widget changes.
		/// </summary>
		private GameObject previousClosestItem;
		/// <summary>
		/// Instantiated 3D preview of the highlighted cutlass, destroyed and rebuilt on every
		/// selection and on disable.
		/// </summary>
		private GameObject cutlass;
		/// <summary>
		/// Highlighted cutlass, which can differ from playerModel.playerCutlass, the one actually
		/// equipped.
		/// </summary>
		private PlayerCutlass playerCutlass;
		/// <summary>
		/// Maps each shown cutlass to its grid widget; lookups by widget scan the values linearly.
		/// </summary>
		private Dictionary<PlayerCutlass, GameObject> gridCutlasses = new Dictionary<PlayerCutlass, GameObject>();
		  
        [Inject]
        public CutlassSelectScreenPresentation presentation {private get; set;}
		
        [Inject]
        public PlayerModel playerModel {private get; set;}
		
		[Inject]
		public PlayerCutlassModel playerCutlassModel {private get; set;}
		
		[Inject]
		public UnlockTokenModel unlockTokenModel {private get; set;}
		
		[Inject]
		public AtlasModel atlasModel {private get; set;}
		
        [Inject]
        public IAnalytics analytics { private get; set; }
		
        override public void Start ()
		{
			base.Start();
			
			PopulateGrid();
			
			// GridCutlassSelected only finds widgets that PopulateGrid has already created, so
			// this has to run after it.
			playerCutlass = playerModel.playerCutlass;
			// Throws if the equipped cutlass has no widget, for example when its type is Hammer.
			GameObject hit = gridCutlasses[playerModel.playerCutlass];
			
			// Speed 20 with snap scrolls the panel to the equipped cutlass so it is centred on
			// opening.
			GridCutlassSelected(hit, 20f, true);
			
			StartCoroutine(SaleEventData());
		}
		
	    public void OnEnable ()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
			UIEventListener.Get(UICamera.genericEventHandler).onPress += OnPressDeletegate;
			UIEventListener.Get(UICamera.genericEventHandler).onDrag += OnDragDeletegate;
			
			Messenger.AddListener<InternalPaymentDetails>("CUTLASS_UNLOCKED", CutlassUnlocked);
			
			Messenger.AddListener("SALE_EVENTS_DATA_SORTED", CreateAlertIcons);
			
			if (playerModel != null)
			{
				GameObject hit = gridCutlasses[playerModel.playerCutlass];
				
				if (hit != null) 
				{
					GridCutlassSelected(hit, 20f, true);
				}
			}
			
			// playerCutlass is only set once Start has run, so this branch restarts the polling
			// coroutine on later enables only.
			if (playerCutlass != null)
			{
				StartCoroutine(SaleEventData());
				CreateAlertIcons();
			}
		}
		
		private void OnClickDelegate(GameObject obj)
		{
			if (UICamera.currentTouch.current != null && enabled)
			{
				GameObject hit = UICamera.currentTouch.current;
				
				// Runs for any hit, not only grid items; for a non-grid hit it still plays the
				// tick and refreshes sale text.
				GridCutlassSelected(hit, 20f, true);
				
				if (hit == selectButton)
				{
					OnClickSelectButton(hit);
				}
				
				if (hit == menuButton)
				{
					Messenger.Broadcast("MENU_SCREEN");
				}
				
				if (hit == encyclopediaButton)
				{
					Messenger.Broadcast("ENCYCLOPEDIA_SCREEN");
				}
			}
		}
		
		private void OnDragDeletegate(GameObject obj, Vector2 delta)
		{
			// While dragging, the nearest item is highlighted without snapping so the panel
			// follows the finger.
			DisplayClosestItem(0, false);
		}
			
		private void OnPressDeletegate(GameObject obj, bool press)
		{
			if(!press)
			{
				// On release the panel springs at speed 5 to centre the nearest item.
				DisplayClosestItem(5, true);
			}
		}
		
		private void PopulateGrid()
		{
			int i = 0;
			
			foreach (PlayerCutlass gridPlayermate in playerCutlassModel.GetAllPlayerCutlasses())
			{
				// Hammer cutlasses never get a widget, so gridCutlasses holds every other cutlass
				// from the model.
				if (gridPlayermate.type != PlayerCutlassType.Hammer)
				{
					GameObject playerCutlassResource = CreateGridCutlasses(gridPlayermate);
					
					i = i + 1;
					
					// Names are numbered from 1 in the order the model returns the cutlasses, e.g.
					// "1_playerCutlass", "2_playerCutlass".
					playerCutlassResource.name = i.ToString() + "_playerCutlass";
					
					gridCutlasses[gridPlayermate] = playerCutlassResource;
				}
			}
			
			CreateAlertIcons();
			
			UIGrid UIGrid = grid.GetComponent<UIGrid>();
			
			// Lays the new widgets out in cells of cellWidth, which PositionGridSetDefaultCutlass
			// uses to compute the scroll offset.
			UIGrid.Reposition();
		}
		
		private GameObject CreateGridCutlasses(PlayerCutlass gridPlayerCutlass)
		{
			GameObject widgetContainer = new GameObject();
			
			widgetContainer.transform.parent = grid.transform;
			widgetContainer.transform.localScale = Vector3.one;
			widgetContainer.transform.localPosition = Vector3.zero;
			
			widgetContainer.layer = 12;
			
			// Lets a drag that starts on an item move the panel it sits in.
			widgetContainer.AddComponent<UIDragPanelContents>();
			
			BoxCollider boxCollider = widgetContainer.AddComponent<BoxCollider>();
			
			// Collider centre and sprite are both raised 50 units so the 150 by 100 hit area lines
			// up with the sprite.
			boxCollider.center = new Vector3(0f, 50f, 0f);
			boxCollider.size = new Vector3(150f, 100f, 1f);
			
			UISprite playerCutlassSprite = NGUITools.AddWidget<UISprite>(widgetContainer);
			
			playerCutlassSprite.atlas = atlasModel.graphicsReferenceAtlas;
			playerCutlassSprite.spriteName = gridPlayerCutlass.profileResource;
			playerCutlassSprite.transform.localPosition = new Vector3(0f, 50f, 0f);
			
			return widgetContainer;
		}
		
		private void CreateAlertIcons()
		{
			var saleIcons = new SaleIcons<PlayerCutlassType, PlayerCutlass>();
			saleIcons.saleDic = saleEventsModel.cutlassSale;
			saleIcons.trialDic = saleEventsModel.cutlassTrial;
			saleIcons.grid =  gridCutlasses;
			
			CreateAlertIcons(saleIcons);
		}
		
		private void GridCutlassSelected(GameObject hit, float speed, bool snap)
		{
			bool foundPlayerCutlass = false;

			// Checks whether the hit object is one of the grid widgets; buttons and other objects
			// fall through.
			foreach (KeyValuePair<PlayerCutlass, GameObject> gridItemIndex in gridCutlasses)
			{
				if (hit == gridItemIndex.Value)
				{
					foundPlayerCutlass = true;
				}
			}

			Messenger.Broadcast("PLAY_AUDIO", AudioType.SelectTick);
			
			if (foundPlayerCutlass == true)
			{
				// Also assigns playerCutlass, which every step below reads, so it must come first.
				PositionGridSetDefaultCutlass(hit, speed, snap);

				CreateSelectedCutlass();
				
				SelectButton();
				
				UILabel nameUILabel = nameLabel.GetComponent<UILabel>();
				
				nameUILabel.text = playerCutlassModel.GetName(playerCutlass.type);
				
				UILabel descriptionUILabel = descriptionLabel.GetComponent<UILabel>();
				
				descriptionUILabel.text = playerCutlassModel.GetDescription(playerCutlass.type);
				
				UILabel specialAbilityUILabel = specialAbilityLabel.GetComponent<UILabel>();
				
				specialAbilityUILabel.text = playerCutlassModel.GetSpecialAbility(playerCutlass.type);
				
				var collected = playerCutlassModel.PlayerOwnCount();
				
				// Total is one less than the model's full list, so with 5 cutlasses and 3 owned
				// the format receives 3 and 4.
				var outOfTotal = playerCutlassModel.GetAllPlayerCutlasses().Count - 1;
				
				var collectedLocalizedText = Localization.instance.Get("playerCharactersCollected");
				
				UILabel collectedUILabel = collectedLabel.GetComponent<UILabel>();
				
				collectedUILabel.text = string.Format(collectedLocalizedText, collected, outOfTotal);
			}
			
			// Runs even for non-grid hits, refreshing sale or trial text for whichever cutlass is
			// still highlighted.
			UpdateTextSaleEventData();
		}
		
		private void PositionGridSetDefaultCutlass(GameObject hit, float speed, bool snap)
		{
			float defaultCharacterScale = 0.8f;
			
			float selectedCharacterScale = 1f;
			
			Vector3 defaultCharacterScaleVector = new Vector3(defaultCharacterScale, defaultCharacterScale, defaultCharacterScale);
			
			Vector3 selectedCharacterScaleVector = new Vector3(selectedCharacterScale, selectedCharacterScale, selectedCharacterScale);
			
			int selectedOrder = 0;
			
			// Counts items as they are enumerated so the hit item's 1-based position ends up in
			// selectedOrder.
			int repositionThreshold = 0;
			
			//set all non-selected back to default scale
			foreach (KeyValuePair<PlayerCutlass, GameObject> gridItemIndex in gridCutlasses)
			{
				GameObject gridItem = gridItemIndex.Value;
				
				gridItem.transform.localScale = defaultCharacterScaleVector;
				
				repositionThreshold = repositionThreshold + 1;
				
				if (hit == gridItem)
				{
					gridItem.transform.localScale = selectedCharacterScaleVector;
					
					playerCutlass = gridItemIndex.Key;
					
					selectedOrder = repositionThreshold;
				}
			}
			
			if (snap == true)
			{
				UIGrid UIGrid = grid.GetComponent<UIGrid>();
				
				float CellWidth = UIGrid.cellWidth;
				
				// With cellWidth 200 and the third item selected, CellX is 200*3-200 = 400 and the
				// panel springs to x = -400; the first item gives 0.
				float CellX = CellWidth * selectedOrder - CellWidth;
				
				Vector3 CellPosition = new Vector3((-CellX), 0f, 0f);

				SpringPanel.Begin(dragPanel, CellPosition, speed);
			}
		}
		
		private void DisplayClosestItem(float speed, bool snap)
		{
			// Keyed by x position, so two widgets at the same x keep only the last one written.
			Dictionary<float, GameObject> Positions = new Dictionary<float, GameObject>();
			
			foreach (KeyValuePair<PlayerCutlass, GameObject> gridItemIndex in gridCutlasses)
			{
				GameObject gridItem = gridItemIndex.Value;
				
				Positions[gridItem.transform.localPosition.x] = gridItem;
			}
			
			// The panel moves opposite to its content, which is why FindClosest negates each item
			// position before comparing.
			GameObject closestItem = FindClosest(Positions, dragPanel.transform.localPosition.x);
			
			// Reselection only happens when the nearest widget changes; on release over the same
			// widget the panel is only snapped back.
			if (previousClosestItem != closestItem)
			{
				GridCutlassSelected(closestItem, speed, snap);
				
				previousClosestItem = closestItem;
				
				Messenger.Broadcast("PLAY_AUDIO", AudioType.SelectTick);
			}
			else if (snap)
			{
				PositionGridSetDefaultCutlass(closestItem, speed, snap);
			}
		}
		
		private GameObject FindClosest(Dictionary<float, GameObject> positions, float dragPanelX)
		{
			// Starts at 0, so an item wins only if it is nearer to the panel than x 0; otherwise
			// the widget keyed at 0 is returned.
			float closestPosition = 0f;
			
			foreach (KeyValuePair<float, GameObject> positionIndex in positions)
			{
				//the values are inverted in localPosition.x
				float position = -positionIndex.Key;
				
				// Strict less-than keeps the earlier item on a tie. Example: items at 0, 200, 400
				// and panel at -330 give distances 330, 130, 70, so 400 wins.
				if (Math.Abs(position - dragPanelX) < Math.Abs(closestPosition - dragPanelX))
				{
					closestPosition = position;
				}
			}
			
			// Undoes the negation to get back the dictionary key of the chosen widget.
			float hashPosition = -closestPosition;
			
			return positions[hashPosition];
		}
		
		private void OnClickSelectButton(GameObject hit)
		{
			UISprite selectButtonSprite = selectButton.GetComponent<UISprite>();
			
			// A gray button marks the equipped cutlass, so clicking it does nothing.
			if (selectButtonSprite.spriteName != GRAY_BUTTON)
			{
				// An owned or trial cutlass that is not yet equipped gets equipped; anything else
				// falls through to a purchase request.
				if ((playerCutlass.OwnedOrTrail() == true) && (playerCutlass != playerModel.playerCutlass))
				{
					SetTrialItem();
				
					presentation.PlayerCutlassSelected(playerCutlass);
					
					PlayerCutlassSelected();
				}
				else if (playerCutlass.paymentType != InternalPaymentType.Other)
				{
					Messenger.Broadcast("PURCHASE_CUTLASS", playerCutlass);
				}
			}
		}
		
		private void SetTrialItem()
		{
			if ((playerCutlass.isOwned == false) && (playerCutlass.trial == true))
			{
				PlayerCutlassType playerCutlassType = playerCutlass.type;
				
				// Indexer throws if the cutlass is flagged as a trial but has no entry in
				// cutlassTrial.
				SaleEvent saleEvent = saleEventsModel.cutlassTrial[playerCutlassType];
				
				SetTrialItem(saleEvent);
			}
		}
		
		private void CutlassUnlocked(InternalPaymentDetails payment)
		{
			// After a successful unlock the button is refreshed and the player returns to the menu
			// screen.
			PlayerCutlassSelected();
		}
		
		private void PlayerCutlassSelected()
		{
			SelectButton();
			
			Messenger.Broadcast("MENU_SCREEN");
		}
		
		private void CreateSelectedCutlass()
		{
			if (cutlass != null) 
			{
				UnityEngine.Object.Destroy(cutlass);
			}
			
			cutlass = CreateResource(playerCutlass.resource);
			
			// Fixed pose for the preview; FirstTilt and SecondTilt then swing only the z angle
			// around it.
			cutlass.transform.localEulerAngles = new Vector3(308f, 102f, 90f);
			cutlass.transform.localPosition = new Vector3(-0.95f, -0.05f, -0.3f);
			cutlass.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
			
			FirstTilt();
		}
		
		private void FirstTilt()
		{
			Vector3 tiltVector3 = new Vector3(308f, 102f, 115f);
			
			// Rotates z to 115 over 1.5 s, then SecondTilt takes it to 65, and each one starts the
			// other on completion, so the swing loops until the preview is destroyed.
			TweenParms tweenParms = new TweenParms().Prop("localRotation", tiltVector3).Ease(EaseType.Linear).OnComplete(SecondTilt);
			
			HOTween.To(cutlass.transform, 1.5f, tweenParms);
		}
		
		private void SecondTilt()
		{
			Vector3 tiltVector3 = new Vector3(308f, 102f, 65f);
			
			TweenParms tweenParms = new TweenParms().Prop("localRotation", tiltVector3).Ease(EaseType.Linear).OnComplete(FirstTilt);
			
			HOTween.To(cutlass.transform, 1.5f, tweenParms);
		}
		
		private void SelectButton()
		{
			// Resets the button to its green, centred, all-currency-hidden state before choosing
			// what this cutlass needs.
			UISprite selectButtonSprite = selectButton.GetComponent<UISprite>();
			
			UILabel label = selectLabel.GetComponent<UILabel>();
			label.pivot = UIWidget.Pivot.Center;
			label.color = TextColortUtil.ConvertColor(255, 255, 255);
			label.effectColor = TextColortUtil.ConvertColor(31, 107, 0);
			selectLabel.transform.localPosition = new Vector3(0f, -8f, 0f);
			
			selectButtonSprite.spriteName = GREEN_BUTTON;
			
			softCurrencySprite.SetActive(false);
			premiumCurrencySprite.SetActive(false);
			cutlassTokenCurrencySprite.SetActive(false);
			
			lockSprite.SetActive(true);
			
			// Equipped cutlass: gray button, "selected" text, no lock.
			if (playerCutlass == playerModel.playerCutlass)
			{
				label.text = Localization.instance.Get("playerCharacterScreenSelected");
				
				label.effectColor = TextColortUtil.ConvertColor(105, 97, 91);
				
				selectButtonSprite.spriteName = GRAY_BUTTON;
				
				lockSprite.SetActive(false);
			}
			else if (playerCutlass.isOwned == true && playerCutlass != playerModel.playerCutlass)
			{
				label.text = Localization.instance.Get("playerCharacterScreenSelect");
				
				lockSprite.SetActive(false);
			}
			else if(playerCutlass.paymentType != InternalPaymentType.Other)
			{
				label.text = playerCutlassModel.GetOriginalCost(playerCutlass.type).ToString();
				
				label.pivot = UIWidget.Pivot.Left;
				
				selectLabel.transform.localPosition = new Vector3(-25f, -8f, 0f);
								
				if (playerCutlass.paymentType == InternalPaymentType.SoftCurrency)
				{
					softCurrencySprite.SetActive(true);

					label.color = TextColortUtil.ConvertColor(255, 220, 49);
					label.effectColor = TextColortUtil.ConvertColor(128, 57, 1);
				}
				
				if (playerCutlass.paymentType == InternalPaymentType.PremiumCurrency)
				{
					premiumCurrencySprite.SetActive(true);
				}
				
				if (playerCutlass.paymentType == InternalPaymentType.UnlockToken)
				{
					if (playerCutlass.unlockToken == UnlockToken.CutlassToken)
					{
						cutlassTokenCurrencySprite.SetActive(true);
					}
					
					int unlockTokens = unlockTokenModel.GetUnlockTokens(playerCutlass.unlockToken);
					
					int tokenCost = playerCutlassModel.GetOriginalCost(playerCutlass.type);
					
					// Caps the shown token count at the cost, so 7 tokens for a cost of 5 reads "5
					// / 5" and 3 tokens reads "3 / 5".
					if (unlockTokens > tokenCost)
					{
						unlockTokens = tokenCost;
					}
					
					label.text = unlockTokens.ToString() + " / " + tokenCost.ToString();
				}
			}
			
			// Trial cutlasses never show a currency sprite, whatever branch ran above.
			if (playerCutlass.trial == true)
			{
				softCurrencySprite.SetActive(false);
				premiumCurrencySprite.SetActive(false);
				cutlassTokenCurrencySprite.SetActive(false);
			}
		}

		private GameObject CreateResource(string resource)
		{
			GameObject resourceObject = (GameObject)Resources.Load(resource);
			
			GameObject resourceObjectInstance = (GameObject)UnityEngine.Object.Instantiate(resourceObject);

			return resourceObjectInstance;
		}
		
		private bool UpdateSaleEventData()
		{
			PlayerCutlassType playerCutlassType = playerCutlass.type;
			
			// A sale on an unowned cutlass takes priority over a trial; sale text is built from
			// GetCost while the plain button uses GetOriginalCost.
			if ((saleEventsModel.cutlassSale.ContainsKey(playerCutlassType)) && (playerCutlass.isOwned == false))
			{			
				string orginalText = playerCutlassModel.GetCost(playerCutlassType).ToString();
				
				var paymentType = playerCutlass.paymentType;
				
				SpecialOffer(playerCutlassType, selectLabel, orginalText, paymentType);

				return true;
			}
			else if (saleEventsModel.cutlassTrial.ContainsKey(playerCutlassType) && playerCutlass.trial == true)
			{
				Trial(playerCutlassType, selectLabel);
				
				return true;
			}

			// False means neither a sale nor a trial applies to the highlighted cutlass.
			return false;
		}
		
		private void UpdateTextSaleEventData()
		{
			var saleEventActive = UpdateSaleEventData();
			
			if (saleEventActive == false)
			{
				// Without an active event the button returns to its normal state and any sale icon
				// for this type, found by its type name, is removed.
				SelectButton();
				
				var playerCutlassType = playerCutlass.type;
				
				RemoveSaleIcons(playerCutlassType.ToString());
			} 
		}
		
		private IEnumerator SaleEventData()
		{
			UpdateSaleEventData();
			
			// Each pass waits one second and then starts a fresh coroutine, so the text is polled
			// about once per second.
			yield return new WaitForSeconds(1f);

			// The chain ends once the component is disabled; OnEnable starts it again.
			if (enabled == true)
			{
				StartCoroutine(SaleEventData());
			}
		}
		
		public void OnDisable()
		{
			// The preview is not part of the grid, so it is destroyed here and rebuilt on the next
			// selection.
			UnityEngine.Object.Destroy(cutlass);
			
			// Each removal only runs when the event table has an entry for that event name.
			if(Messenger.eventTable.ContainsKey("CUTLASS_UNLOCKED"))
			{
				Messenger.RemoveListener<InternalPaymentDetails>("CUTLASS_UNLOCKED", CutlassUnlocked);
			}
			
			if (Messenger.eventTable.ContainsKey("SALE_EVENTS_DATA_SORTED"))
			{
				Messenger.RemoveListener("SALE_EVENTS_DATA_SORTED", CreateAlertIcons);
			}
			
			UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
			UIEventListener.Get(UICamera.genericEventHandler).onPress -= OnPressDeletegate;
			UIEventListener.Get(UICamera.genericEventHandler).onDrag -= OnDragDeletegate;
		}
	}
}
