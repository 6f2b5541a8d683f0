/*
 * Shows one treasure model at a time: the first one on start, then whichever treasure's panel is
 * clicked. Models of treasures the player lacks get a black texture and lose their
 * TouchRotateItem, so only owned treasures respond to drags.
 */
using UnityEngine;
using System.Collections.Generic;

namespace View.TreasureScreen
{
	public class TreasureScreenView : AbstractView
	{
		public GameObject backButton;
		public List<UltimateMysteryBoxTreasureView> treasures;
		public Texture blackTexture;
		
		[IoC.Inject] public TreasureScreenPresentation presentation {private get;set;}
		
		public override void Start()
		{
			base.Start();
			// Requires at least one entry in treasures.
			treasures[0].treasureAsset.SetActive(true);
			SetUpTreasureAssetTexture();
		}
		
		protected override void OnClick(GameObject hit)
		{	
			if(hit == backButton)
			{
				presentation.BackButton();
			}
			
			for(int i = 0; i < treasures.Count; i++)
			{
				if(hit == treasures[i].treasurePanel)
				{
					// Every model is hidden before the clicked one is shown, so only the clicked
					// treasure's model stays visible.
					for(int j = 0; j < treasures.Count; j++)
					{
						treasures[j].treasureAsset.SetActive(false);
					}
					treasures[i].treasureAsset.SetActive(true);
				}
			}
		}
		
		private void SetUpTreasureAssetTexture()
		{
			for(int i = 0; i < treasures.Count; i++)
			{
				UltimateMysteryBoxTreasure treasure = treasures[i].treasure;
				
				bool doesPlayerHave = presentation.GetDoesPlayerHaveTreasure(treasure);
				if(doesPlayerHave == false)
				{
					GameObject treasureAsset = treasures[i].treasureAsset;
					treasureAsset.renderer.material.mainTexture = blackTexture;
					TouchRotateItem touchComponent = treasureAsset.GetComponent<TouchRotateItem>();
					Destroy(touchComponent);
				}
			}
		}
	}
}
