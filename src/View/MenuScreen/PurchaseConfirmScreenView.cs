/*
 * Only injects itself and hands purchaseConfirmHolder to the presentation at Start.
 */
using UnityEngine;

namespace View.MenuScreen
{
	public class PurchaseConfirmScreenView : MonoBehaviour 
	{
		public GameObject purchaseConfirmHolder;
	
		[IoC.Inject]
		public PurchaseConfirmScreenPresentation presentation { private get; set; }
	
		public void Start()
		{
			MonoInjection.Inject ( this );
			presentation.purchaseConfirmHolder = purchaseConfirmHolder;
		}
	}
}
