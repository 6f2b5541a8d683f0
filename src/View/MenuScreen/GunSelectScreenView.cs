/*
 * Drives a carousel screen for choosing a gun: one grid item per gun, a rotating 3D model of the
 * highlighted gun, and a select button that equips, buys or shows the price. Start builds the grid
 * and highlights the equipped gun. Clicks, drags and releases then all feed GridGunSelected, which
 * sets the shared playerGun field and refreshes the model, labels and button. Purchases and
 * equipping go out as Messenger broadcasts, and a one-second coroutine keeps the sale and trial
 * labels current. OnEnable and OnDisable add and remove the input and message listeners in
 * matching pairs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;
using Backend.Shared.Model;


namespace View.MenuScreen
{
    public class GunSelectScreenView : AbstractSelectScreenView
    {
        [IoC.Inject]
        public GunSelectScreenPresentation presentation { private get; set; }

        [IoC.Inject]
        public PlayerModel playerModel { private get; set;}

        [IoC.Inject]
        public PlayerGunModel playerGunModel { private get; set;}

        [IoC.Inject]
        public UnlockTokenModel unlockTokenModel { private get; set;}

        [IoC.Inject]
        public AtlasModel atlasModel {private get;set;}

        [IoC.Inject]
        public IAnalytics analytics { private get; set; }

        public GameObject grid;
        public GameObject dragPanel;
        public GameObject menuButton;
        public GameObject selectLabel;
        public GameObject nameLabel;
        public GameObject specialAbilityLabel;
        public GameObject selectButton;
        public GameObject selectedAnchor;
        public GameObject encyclopediaButton;
        public GameObject softCurrencySprite;
        public GameObject premiumCurrencySprite;
        public GameObject lockSprite;
        public GameObject collectedLabel;
                
        /// <summary>
        /// Maps each gun to its grid item; its enumeration order sets the item index used to
        /// compute the snap position.
        /// </summary>
        Dictionary<PlayerGun, GameObject> gridGuns = new Dictionary<PlayerGun, GameObject>();
        /// <summary>
        /// Closest item found on the last drag or release, so that reselection happens only when it
        /// changes.
        /// </summary>
        GameObject previousClosestItem;
        /// <summary>
        /// The instantiated 3D model of the highlighted gun; it is destroyed and rebuilt on each
        /// selection.
        /// </summary>
        GameObject gun;
        /// <summary>
        /// The highlighted gun, which can differ from playerModel.playerGun, the one actually
        /// equipped.
        /// </summary>
        PlayerGun playerGun;

        public override void Start()
        {
            base.Start();
            PopulateGrid();

            // Set before GridGunSelected runs, because that method reads playerGun.type for its
            // labels.
            playerGun = playerModel.playerGun;
            GameObject hit = gridGuns[playerModel.playerGun];
            GridGunSelected( hit, 20f, true);
            StartCoroutine(SaleEventData());

        }

        public void OnEnable()
        {
            UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
            UIEventListener.Get(UICamera.genericEventHandler).onPress += OnPressDeletegate;
            UIEventListener.Get(UICamera.genericEventHandler).onDrag += OnDragDeletegate;
            Messenger.AddListener<InternalPaymentDetails>("GUN_UNLOCKED", GunUnlocked);
            Messenger.AddListener("SALE_EVENTS_DATA_SORTED", CreateAlertIcons);
            
            if( playerModel != null)
            {
                GameObject hit = gridGuns[playerModel.playerGun];
                if(hit != null)
                {
                    GridGunSelected( hit, 20f, true);
                }
            }

            // playerGun stays null until Start has run, so on the first enable Start alone starts
            // the sale coroutine.
            if(playerGun != null)
            {
                StartCoroutine(SaleEventData());
                CreateAlertIcons();
            }

        }


        void OnClickDelegate(GameObject obj)
        {
            if(UICamera.currentTouch.current != null && enabled)
            {
                GameObject hit = UICamera.currentTouch.current;
                // Every click goes here first; it changes the highlight only when the clicked
                // object is a grid item, but it always plays the tick sound.
                GridGunSelected( hit, 20f, true);

                if(hit == selectButton)
                {
                    OnClickSelectButton(hit);
                }
                
                if(hit == menuButton)
                {
                    Messenger.Broadcast("MENU_SCREEN");
                }
                if(hit == encyclopediaButton)
                {
                    Messenger.Broadcast("ENCYCLOPEDIA_SCREEN");
                }
            }
        }


        void OnDragDeletegate(GameObject obj, Vector2 delta)
        {
            // While dragging, the highlight follows the nearest item at speed 0 and without
            // snapping the panel.
            DisplayClosestItem(0, false);
        }

        void OnPressDeletegate(GameObject obj, bool press)
        {
            if (!press)
            {
                // On release, the nearest item is selected and the panel springs to its cell at
                // speed 5.
                DisplayClosestItem(5, true);
            }
        }


        void PopulateGrid()
        {
            int count = 0;
            foreach (PlayerGun gridPlayerGun in playerGunModel.GetAllPlayerGuns())
            {
                GameObject gridItem = CreateGridGuns(gridPlayerGun);
              
                count++;
                // Items are named "1_playerGun", "2_playerGun" and so on, in enumeration order.
                gridItem.name = count.ToString() + "_playerGun";

                gridGuns[gridPlayerGun] = gridItem;
            }
            
            // Runs before Reposition, once every grid item exists to carry an icon.
            CreateAlertIcons();
            
            UIGrid uiGird = grid.GetComponent<UIGrid>();
            uiGird.Reposition();
            
        }
        
        
        GameObject CreateGridGuns(PlayerGun gridPlayerGun)
        {
            GameObject parent = new GameObject();
            parent.transform.parent = grid.transform;
            parent.transform.localScale = Vector3.one;
            parent.transform.localPosition = Vector3.zero;
            parent.layer = 12;

            // Lets a drag that starts on an item move the scrollable panel.
            parent.AddComponent<UIDragPanelContents>();
            
            BoxCollider collider = (BoxCollider) parent.AddComponent(typeof(BoxCollider));
            // The collider is raised 50 units to match the sprite offset, which gives a 150 by 100
            // hit area over the icon.
            collider.center = new Vector3(0f, 50f, 0f);
            collider.size = new Vector3(150f, 100f, 1f);
            
            UISprite sprite = NGUITools.AddWidget<UISprite>(parent);
            sprite.atlas = atlasModel.graphicsReferenceAtlas;
            sprite.spriteName = gridPlayerGun.profileResource;
            sprite.transform.localPosition = new Vector3(0f, 50f, 0f);
            
            return parent;
        }


        void CreateAlertIcons()
        {
            SaleIcons<PlayerGunType, PlayerGun> saleIcons;
            saleIcons = new SaleIcons<PlayerGunType, PlayerGun>();
            saleIcons.saleDic = saleEventsModel.gunSale;
            saleIcons.trialDic = saleEventsModel.gunTrial;
            saleIcons.grid = gridGuns;
            CreateAlertIcons<PlayerGunType, PlayerGun> (saleIcons);
        }
        
        
        void GridGunSelected( GameObject hit, float speed, bool snap )
        {
            bool valid = false;
            
            // Checks whether the hit object is a grid item at all; buttons and other objects leave
            // valid false.
            foreach(KeyValuePair<PlayerGun, GameObject> it in gridGuns)
            {
                if(hit == it.Value)
                {
                    valid = true;
                }
            }
            
            Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.SelectTick);
            
            if(valid)
            {
                
                // Must run first, because it sets playerGun, which the model, button and labels
                // below all read.
                PositionGridSetDefaultGun(hit, speed, snap);
                CreateSelectedGun();
                SelectButton();
                
                UILabel nameLabelComp = nameLabel.GetComponent<UILabel>();
                nameLabelComp.text = playerGunModel.GetName( playerGun.type );
                
                UILabel specialAbilityLabelComp = specialAbilityLabel.GetComponent<UILabel>();
                specialAbilityLabelComp.text = playerGunModel.GetSpecialAbility( playerGun.type );

                int ownedCount = playerGunModel.PlayerOwnCount();
                int totalCount = playerGunModel.GetAllPlayerGuns().Count;
                string collectedCostStr = Localization.instance.Get("playerCharactersCollected");
                UILabel collectedLabelComp = collectedLabel.GetComponent<UILabel>();
                // The localized format string receives the owned count and the total, for example
                // 3 and 8.
                collectedLabelComp.text = string.Format( collectedCostStr, ownedCount, totalCount );
            }
            
            // Runs even for non-grid hits, so any click refreshes the sale or trial text.
            UpdateTextSaleEventData();
            
        }


        void PositionGridSetDefaultGun(GameObject hit, float speed, bool snap)
        {
            // Every item is shrunk to 0.8 and the hit item is then restored to full scale 1.
            float selectedScale = 0.8f;
            float unselectedScale = 1f;
            Vector3 selectedVector3 = new Vector3(selectedScale,selectedScale,selectedScale);
            Vector3 unselectedVector3 = new Vector3(unselectedScale,unselectedScale,unselectedScale);
            
            int count = 0;
            int hitCount = 0;
            foreach( KeyValuePair<PlayerGun, GameObject> it in gridGuns)
            {
                GameObject gridItem = it.Value;
                
                gridItem.transform.localScale = selectedVector3;
                count ++;
                
                if( hit == gridItem)
                {
                    gridItem.transform.localScale = unselectedVector3;
                    playerGun = it.Key;
                    // hitCount is the 1-based position of the hit item in gridGuns; it stays 0 if
                    // the hit item is absent.
                    hitCount = count;
                }
            }
            
            
            if(snap)
            {
                UIGrid uiGird = grid.GetComponent<UIGrid>();
                
                float cellWidth = uiGird.cellWidth;
                // Offset of the hit cell from the first: with cellWidth 150 and the third item,
                // 150*3-150 = 300, so the panel springs to x = -300.
                float width = cellWidth * hitCount - cellWidth;
                Vector3 targetPos = new Vector3( -width, 0f, 0f);
                SpringPanel.Begin(dragPanel, targetPos, speed);
            }
        }


        void DisplayClosestItem(float speed, bool snap)
        {
            // Keyed by each item's local x, so two items sharing an x keep only the later one.
            Dictionary<float, GameObject> positions = new Dictionary<float, GameObject>();

            foreach(KeyValuePair<PlayerGun, GameObject> it in gridGuns)
            {
                GameObject item = it.Value;
                positions[item.transform.localPosition.x] = item;
            }

            GameObject closestItem = FindClosest(positions, dragPanel.transform.localPosition.x);

            // Only a change of closest item triggers reselection, so small drags inside one cell
            // do no work; a release on the same item still snaps the panel to its cell.
            if(previousClosestItem != closestItem)
            {
                GridGunSelected(closestItem, speed, snap);
                previousClosestItem = closestItem;
                
                Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.SelectTick);
            }
            else if(snap)
            {
                // Same item as before but the finger was released: re-snap the panel without
                // reselecting.
                PositionGridSetDefaultGun(closestItem, speed, snap);
            }

        }

        /// <summary>
        /// Returns the item whose negated local x lies nearest the panel x, because the panel moves
        /// opposite to its content. For items at 0, 150 and 300 with the panel at -160, the
        /// candidates are 0, -150 and -300, so -150 wins and key 150 is returned. The search starts
        /// from 0, and the strict comparison lets the earliest candidate win a tie.
        /// </summary>
        GameObject FindClosest(Dictionary<float, GameObject> positions, float dragPanelX )
        {
            float closestX = 0;
  
            foreach(KeyValuePair<float, GameObject> it in positions)
            {
                float itemX = -it.Key;
                
                if (Mathf.Abs(itemX - dragPanelX) < Mathf.Abs(closestX - dragPanelX))
                {
                    closestX = itemX;
                }
            }
            
            float key = -closestX;
            return positions[key];
        }


        void OnClickSelectButton(GameObject hit)
        {
            UISprite sprite = selectButton.GetComponent<UISprite>();

            // A gray button means the highlighted gun is already equipped, so the click does
            // nothing.
            if(sprite.spriteName != GRAY_BUTTON)
            {
                // Owned or trial guns that are not already equipped are equipped directly; other
                // guns fall through to purchase.
                if(playerGun.OwnedOrTrail() && playerGun != playerModel.playerGun)
                {
                    SetTrialItem();
                    presentation.PlayerGunSelected( playerGun );
                    PlayerGunSelected();
                }
                else if(playerGun.paymentType != InternalPaymentType.Other)
                {
                    // Guns with payment type Other can be neither equipped nor bought here.
                    Messenger.Broadcast<PlayerGun>("PURCHASE_GUN", playerGun);
                }
            }
        }

        void SetTrialItem()
        {
             if(!playerGun.isOwned && playerGun.trial)
             {
                PlayerGunType type = playerGun.type;
                // The gunTrial indexer needs an entry for this type; it is reached only for trial
                // guns that are not owned.
                Backend.Shared.Model.SaleEvent saleEvent = saleEventsModel.gunTrial[type];

                SetTrialItem(saleEvent);
            }
        }

        void GunUnlocked(InternalPaymentDetails payment)
        {
            // After an unlock, refresh the button and return to the menu, just as after equipping.
            PlayerGunSelected();  
        }

        void PlayerGunSelected()
        {
            SelectButton();
            Messenger.Broadcast("MENU_SCREEN");
        }

        void CreateSelectedGun()
        {
            if(gun != null)
            {
                // Removes the previous model so that only one gun model exists at a time.
                Destroy(gun);
            }

            float gunScale = 0.75f;
            
            gun = CreateResource(playerGun.resource);
            gun.transform.localEulerAngles = new Vector3(280, 353, 36);
            gun.transform.localPosition = new Vector3(-0.7618585f, 0.188086f, -0.2658474f);
            gun.transform.localScale = new Vector3(gunScale, gunScale, gunScale);
            
            // Starts an endless tilt: each 1.5-second linear tween calls the other tween on
            // completion.
            FirstTilt();
        }


        void FirstTilt()
        {
            Vector3 vector3 = new Vector3 (280f, 350f, 30f);
            
            TweenParms tp = new TweenParms()
                .Prop("localRotation", vector3)
                    .Ease(EaseType.Linear)
                    .OnComplete(SecondTilt);
            
            HOTween.To(gun.transform, 1.5f, tp);
        }
        
        void SecondTilt()
        {
            Vector3 vector3 = new Vector3 (280f, 360f, 40f);
            
            TweenParms tp = new TweenParms()
                .Prop("localRotation", vector3)
                    .Ease(EaseType.Linear)
                    .OnComplete(FirstTilt);
            
            HOTween.To(gun.transform, 1.5f, tp);
        }
        
        void SelectButton()
        {
            UISprite buttonSprite = selectButton.GetComponent<UISprite>();
            UILabel selectButtonLabel = selectLabel.GetComponent<UILabel>();
            // Reset to the default green, centered, white-text state before the branches below
            // override parts of it.
            selectButtonLabel.pivot = UIWidget.Pivot.Center;
            selectButtonLabel.color = TextColortUtil.ConvertColor(255, 255, 255);
            selectButtonLabel.effectColor = TextColortUtil.ConvertColor(31, 107, 0);
            selectLabel.transform.localPosition = new Vector3(0f, -8f, 0f);

            buttonSprite.spriteName = GREEN_BUTTON;

            softCurrencySprite.SetActive(false);
            premiumCurrencySprite.SetActive(false);
            lockSprite.SetActive(true);;
            
            // The equipped gun shows a gray "selected" button with no lock.
            if(playerGun == playerModel.playerGun)
            {
                selectButtonLabel.text = Localization.instance.Get("playerCharacterScreenSelected");
                selectButtonLabel.effectColor = TextColortUtil.ConvertColor(105, 97, 91);
                buttonSprite.spriteName = GRAY_BUTTON;
                lockSprite.SetActive(false);
            }
            else if(playerGun.isOwned && playerGun != playerModel.playerGun)
            {
                selectButtonLabel.text = Localization.instance.Get("playerCharacterScreenSelect");
                lockSprite.SetActive(false);
            }
            else if(playerGun.paymentType != InternalPaymentType.Other)
            {
                // Purchasable guns show their original cost, left-aligned and shifted 25 units
                // left to leave room for the currency icon.
                selectButtonLabel.text = playerGunModel.GetOriginalCost(playerGun.type).ToString();
                selectButtonLabel.pivot = UIWidget.Pivot.Left;
                selectLabel.transform.localPosition = new Vector3(-25f, -8f, 0f);

                if(playerGun.paymentType == InternalPaymentType.SoftCurrency)
                {
                    softCurrencySprite.SetActive(true);
                    selectButtonLabel.color = TextColortUtil.ConvertColor(255, 220, 49);
                    selectButtonLabel.effectColor = TextColortUtil.ConvertColor(128, 57, 1);
                }
                    
                if(playerGun.paymentType == InternalPaymentType.PremiumCurrency)
                {
                    premiumCurrencySprite.SetActive(true);
                }
                
                if(playerGun.paymentType == InternalPaymentType.UnlockToken)
                {
                    int unlockTokens = unlockTokenModel.GetUnlockTokens( playerGun.unlockToken );
                    int cost = playerGunModel.GetOriginalCost( playerGun.type );
                    // The shown token count is capped at the cost: with 7 tokens and a cost of 5,
                    // the label reads "5 / 5".
                    if(unlockTokens > cost){
                        unlockTokens = cost;
                    }
                    selectButtonLabel.text = unlockTokens.ToString() + " / " + cost.ToString();
                }
            }
            
            // Trial guns never show a currency icon, whichever branch ran above.
            if(playerGun.trial)
            {
                softCurrencySprite.SetActive(false);
                premiumCurrencySprite.SetActive(false);
            }
        }


        GameObject CreateResource(string resource)
        {
            GameObject obj = (GameObject)Resources.Load (resource);
            GameObject objClone = (GameObject)Instantiate (obj);
            return objClone;
        }


        /// <summary>
        /// Returns true when a sale or trial label was written. A sale on an unowned gun takes
        /// precedence over a trial, and false means neither applies.
        /// </summary>
        bool UpdateSaleEventData()
        {
            PlayerGunType playerGunType = playerGun.type;

            if(saleEventsModel.gunSale.ContainsKey(playerGunType) && !playerGun.isOwned)
            {
                string cost = playerGunModel.GetCost(playerGunType).ToString();
                InternalPaymentType paymentType =  playerGun.paymentType;
                SpecialOffer(playerGunType, selectLabel, cost, paymentType);
                return true;
            }
            else if(saleEventsModel.gunTrial.ContainsKey(playerGunType) && playerGun.trial)
            {           
                Trial(playerGunType, selectLabel);
                return true;
            }
            
            return false;
        }
        
        
        void UpdateTextSaleEventData()
        {
            bool isSale = UpdateSaleEventData();

            // With no sale or trial, restore the normal button and remove this gun's sale icon,
            // which is found by the type name.
            if(!isSale)
            {
                SelectButton();
                PlayerGunType type = playerGun.type;
                RemoveSaleIcons(type.ToString());
            }
        }
        
        /// <summary>
        /// Rewrites the sale or trial label once a second. Each pass starts a new coroutine, and
        /// only while the component is enabled. It does not restore the normal button when a sale
        /// ends; GridGunSelected does that on the next selection.
        /// </summary>
        IEnumerator SaleEventData()
        {
            UpdateSaleEventData();
            yield return new WaitForSeconds(1f);
            if (enabled)
            {
                StartCoroutine(SaleEventData());
            }
        }
        
        public void OnDisable()
        {
            // The model is rebuilt by the selection in OnEnable or on the next click.
            Destroy(gun);
            
            // Each removal is attempted only when Messenger's event table holds that event name.
            if(Messenger.eventTable.ContainsKey("GUN_UNLOCKED"))
            {
                Messenger.RemoveListener<InternalPaymentDetails>("GUN_UNLOCKED", GunUnlocked);
            }
            if(Messenger.eventTable.ContainsKey("SALE_EVENTS_DATA_SORTED"))
            {
                Messenger.RemoveListener("SALE_EVENTS_DATA_SORTED", CreateAlertIcons);
            }


            // These mirror the additions in OnEnable, so a disabled screen no longer reacts to
            // global clicks, presses and drags.
            UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
            UIEventListener.Get(UICamera.genericEventHandler).onPress -= OnPressDeletegate;
            UIEventListener.Get(UICamera.genericEventHandler).onDrag -= OnDragDeletegate;
        }
    }
}
