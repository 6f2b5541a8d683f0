using System;
using System.Collections.Generic;
using System.Text;

namespace Services.StaticData
{
	/// <summary>
	/// Trial items live under one store string as "itemType:expiryTime:oneTimeValue" entries joined
	/// by commas. They are keyed by itemType, so saving a second trial of the same item replaces the
	/// first.
	/// </summary>
	public class SaleEventData
	{
		private const string TRIAL_ITEMS = "TrialItems";
		
		private Dictionary<string, TrialItem> trialItems;
		
		public IStoreDataService storeDataService { private get; set; }
		
		public SaleEventData()
		{
		
		}
		
		/// <summary>
		/// Loaded from the store on the first call only. Later calls return the same dictionary,
		/// which SaveTrialItem and DeleteTrialItem change in place.
		/// </summary>
		public Dictionary<string, TrialItem> GetTrialItems()
		{
			if(trialItems == null)
			{
				trialItems = new Dictionary<string, TrialItem>();
				
				string[] itemStrings = storeDataService.GetString(TRIAL_ITEMS).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
				foreach(string itemString in itemStrings)
				{
					string[] fields = itemString.Split(':');
					TrialItem item = new TrialItem();
					item.itemType = fields[0];
					item.expiryTime = long.Parse(fields[1]);
					item.oneTimeValue = int.Parse(fields[2]);
					trialItems[item.itemType] = item;
				}
			}
			return trialItems;
		}
		
		public void SaveTrialItem(TrialItem item)
		{
			GetTrialItems()[item.itemType] = item;
			SaveTrialItems();
		}
		
		public void DeleteTrialItem(TrialItem item)
		{
			GetTrialItems().Remove(item.itemType);
			SaveTrialItems();
		}
		
		/// <summary>
		/// Rewrites the whole list, so an empty dictionary is stored as "".
		/// </summary>
		private void SaveTrialItems()
		{
			var sb = new StringBuilder();
			foreach(var item in trialItems.Values)
			{
				sb.Append(item.itemType).Append(':').Append(item.expiryTime).Append(':').Append(item.oneTimeValue).Append(',');
			}
			storeDataService.SetString(TRIAL_ITEMS, sb.ToString().TrimEnd(','));
		}
	}
}
