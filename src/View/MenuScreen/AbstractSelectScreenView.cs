/*
 * Base for selection screens that put sale or trial alert badges on grid cells and fill in the
 * special-offer and trial panels for the chosen item. CreateAlertIcons first clears the existing
 * badges. For each grid cell it then reads the key's "type" field and passes it to CreateAlert,
 * which loads the badge prefab and parents it to the cell. Badges are tracked in two maps keyed by
 * type.ToString(), and RemoveSaleIcons uses those keys to hide them one type at a time.
 * SpecialOffer and Trial each show one panel and hide the other, and like SetTrialItem they read
 * the injected sale model.
 */
using UnityEngine;

using System;
using System.Collections.Generic;
using System.Reflection;

using Backend.Shared.Model;
using IoC;

namespace View.MenuScreen
{
	public abstract class AbstractSelectScreenView : MonoBehaviour
	{
		protected const string GREEN_BUTTON = "GreenButtonMaster_Big";
		protected const string GRAY_BUTTON = "CharacterSelection_GreyButton";
		
		/// <summary>
		/// Resources paths of the two badge prefabs; CreateAlert also compares against these
		/// strings to decide which map records the new badge.
		/// </summary>
		private const string SALE_ALERT = "Prefabs/UI/SaleComponents/SaleAlert";
		private const string TRIAL_ALERT = "Prefabs/UI/SaleComponents/TrialAlert";
		
		public GameObject specialOfferHolder;
		public GameObject specialOfferTimeRemaining;
		public GameObject specialOfferAmount;
		
		public GameObject trialHolder;
		public GameObject trialTimeRemaining;
		
		[Inject]
		public SaleEventsModel saleEventsModel
		{
			protected get;
			set;
		}
		
		/// <summary>
		/// Badge objects keyed by the item type's ToString() text, with sale and trial badges kept
		/// in separate maps.
		/// </summary>
		private Dictionary<string, GameObject> saleAlertGameObjects = new Dictionary<string, GameObject>();
		private Dictionary<string, GameObject> trialAlertGameObjects = new Dictionary<string, GameObject>();
		
		public virtual void Start()
		{
			// Fills the [Inject] properties such as saleEventsModel, which SpecialOffer, Trial and
			// SetTrialItem read, so a derived Start override needs to call this base first.
			MonoInjection.Inject(this);
		}
		
		protected void CreateAlertIcons<T, K>(SaleIcons<T, K> saleIcon)
		{
			ClearAlertIcons();
			
			foreach (var entry in saleIcon.grid)
			{
				K key = entry.Key;
				GameObject tmp = entry.Value;
				
				// Reflection reads a public field named "type" from each key and casts it to T, so
				// K must expose such a field holding a T; if there is none, GetField returns null
				// and the next line throws.
				Type keyType = key.GetType();
				
				FieldInfo typeInfo  = keyType.GetField("type");
	            T type = (T)typeInfo.GetValue(key);
				
				CreateAlert(tmp.transform, type, saleIcon.saleDic, saleIcon.trialDic);
			}
		}
		
		private void ClearAlertIcons()
		{
			//clear out game objects
			List<string> removeKeys = new List<string>();
			
			foreach (var entry in saleAlertGameObjects)
			{
				GameObject tmp = entry.Value;
				if (tmp != null)
				{
					tmp.SetActive(false);
					removeKeys.Add(entry.Key);
				}
			}
			
			for (int i = 0; i < removeKeys.Count; i++)
			{
				saleAlertGameObjects.Remove(removeKeys[i]);
			}
			removeKeys.Clear();
			
			foreach (var entry in trialAlertGameObjects)
			{
				GameObject tmp = entry.Value;
				if (tmp != null)
				{
					tmp.SetActive(false);
					removeKeys.Add(entry.Key);
				}
			}
			
			for (int i = 0; i < removeKeys.Count; i++)
			{
				trialAlertGameObjects.Remove(removeKeys[i]);
			}
		}
		
		private void CreateAlert<T>(Transform parent, T type, Dictionary<T, SaleEvent> saleDic, Dictionary<T, SaleEvent> trialDic)
		{
			// A type that already has a sale badge is skipped, so repeated calls do not stack sale
			// badges on the same cell.
			if (!saleAlertGameObjects.ContainsKey(type.ToString()))
			{
				
				bool putAlert = false;
				string attackAlert = string.Empty;
				// A type found in both dictionaries gets only the sale badge, because the sale
				// check comes first.
				if (saleDic.ContainsKey(type))
				{
					attackAlert = SALE_ALERT;
					putAlert = true;
				}
				else if (trialDic.ContainsKey(type))
				{
					attackAlert = TRIAL_ALERT;
					putAlert = true;
				}
				
				if (putAlert)
				{
					GameObject holder = (GameObject)Resources.Load(attackAlert);
					GameObject alert = (GameObject)Instantiate(holder);
					alert.transform.parent = parent;
					// Puts the badge and each of its direct children on layer 12; deeper
					// descendants keep the prefab's layer.
					alert.layer = 12;
					alert.transform.localPosition = new Vector3(50f, 110f, 0);
					alert.transform.localScale = new Vector3(1.25f, 1.25f, 1);
					
					for (int i = alert.transform.childCount, j = 0; j < i; j++)
					{
						Transform childTransform = alert.transform.GetChild(j);
						childTransform.gameObject.layer = 12;
					}
					
					// The chosen path string decides which map stores the badge, under the same
					// ToString() key the containment check above uses.
					if (attackAlert == SALE_ALERT) saleAlertGameObjects[type.ToString()] = alert;
					if (attackAlert == TRIAL_ALERT) trialAlertGameObjects[type.ToString()] = alert;
				}
			}
		}
		
		/// <summary>
		/// type is matched against the ToString() keys that CreateAlert used; both detail panels
		/// are hidden even when no badge matched.
		/// </summary>
		public void RemoveSaleIcons(string type)
		{
			if (saleAlertGameObjects.ContainsKey(type))
			{
				saleAlertGameObjects[type].SetActive(false);
				saleAlertGameObjects.Remove(type);
			}
			
			if (trialAlertGameObjects.ContainsKey(type))
			{
				trialAlertGameObjects[type].SetActive(false);
				trialAlertGameObjects.Remove(type);
			}
			
			specialOfferHolder.SetActive(false);
			trialHolder.SetActive(false);
		}
		
		/// <summary>
		/// Centres the select label and shifts it right, shows the offer's time left and cost, and
		/// hides the trial panel so only one of the two panels is visible.
		/// </summary>
		protected void SpecialOffer<T>(T type, GameObject selectLabel, string cost, InternalPaymentType paymentType)
		{
			UILabel label = selectLabel.GetComponent<UILabel>();
			label.pivot = UIWidget.Pivot.Center;
			selectLabel.transform.localPosition = new Vector3(30, 10, 0);
			specialOfferHolder.SetActive(true);
			
			UILabel duringEvent = specialOfferTimeRemaining.GetComponent<UILabel>();
			duringEvent.text = saleEventsModel.GetReadableTimeRemaining<T>(type);
			
			UILabel cashCost = specialOfferAmount.GetComponent<UILabel>();
			cashCost.text = cost;
			
			// Soft-currency costs get one text and outline colour pair; every other payment type
			// gets the other pair.
			if (paymentType == InternalPaymentType.SoftCurrency)
			{
				cashCost.color = TextColortUtil.ConvertColor(255, 220, 49);
				cashCost.effectColor = TextColortUtil.ConvertColor(128, 57, 1);
			}
			else 
			{
				cashCost.color = TextColortUtil.ConvertColor(255, 255, 255);
				cashCost.effectColor = TextColortUtil.ConvertColor(31, 107, 0);
			}
			
			trialHolder.SetActive(false);
		}
		
		/// <summary>
		/// Mirror of SpecialOffer: shows the trial panel with the localized "free" label and the
		/// time left, and hides the offer panel.
		/// </summary>
		protected void Trial<T>(T type, GameObject selectLabel)
		{
			UILabel label = selectLabel.GetComponent<UILabel>();
			label.text = Localization.instance.Get("free");
			label.pivot = UIWidget.Pivot.Center;
			label.color = TextColortUtil.ConvertColor(255, 255, 255);
			label.effectColor = TextColortUtil.ConvertColor(31, 107, 0);
			selectLabel.transform.localPosition = new Vector3(0, -8, 0);
			trialHolder.SetActive(true);
			
			UILabel duringEvent = trialTimeRemaining.GetComponent<UILabel>();
			duringEvent.text = saleEventsModel.GetReadableTimeRemaining<T>(type);
			specialOfferHolder.SetActive(false);
		}
		
		protected void SetTrialItem(SaleEvent saleEvent)
		{
			// timeRemaining is divided by 1000 with integer division before being added to
			// CurrentTime(), so a timeRemaining of 90500 adds 90.
			long cachedExpiryTime = Util.Time.TimeRemaining.CurrentTime() + (saleEvent.timeRemaining /1000);
			TrialItem trialItem = new TrialItem();
			trialItem.itemType = saleEvent.itemType;
			trialItem.expiryTime = cachedExpiryTime;
			trialItem.oneTimeValue = saleEvent.amount;
			
			saleEventsModel.SaveTrialItem(trialItem);
		}
	}
}
