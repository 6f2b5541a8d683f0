using UnityEngine;

namespace View.NotEnoughRubiesScreen
{
	/// <summary>
	/// A pack of the store on a screen: a click buys it through the store.
	/// </summary>
	public class ExternalStoreItemButton : AbstractView
	{
		public ExternalStoreItemID externalStoreItemID;

		protected override void OnClick(GameObject hit)
		{
			if (hit == gameObject)
				Messenger.Broadcast<ExternalStoreItemID>("EXTERNAL_BUY_CURRENCY", externalStoreItemID);
		}
	}
}
