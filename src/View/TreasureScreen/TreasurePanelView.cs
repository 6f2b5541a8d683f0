/*
 * Shows one treasure's panel: a tick and the found background if the player has the treasure, a
 * question mark and the not-found background otherwise, plus its name and description from the
 * presentation.
 */
using UnityEngine;
using IoC;

namespace View.TreasureScreen
{
	public class TreasurePanelView : MonoBehaviour
	{
		public GameObject tick;
		public GameObject questionMark;
		public GameObject textLabel;
		public GameObject descriptionLabel;
		public GameObject notFoundBackground;
		public GameObject foundBackground;
		public UltimateMysteryBoxTreasure treasure;
		
		[Inject] public TreasureScreenPresentation presentation {private get;set;}

		private UILabel label;
		private UILabel description;

		public void Start()
		{
			MonoInjection.Inject(this);
			SetState();
			SetText();
		}
		
		public void OnEnable()
		{
			// On first activation OnEnable runs before Start, so presentation is still null and
			// Start does the setup; later enables refresh only the text, not the found state.
			if(presentation != null)
			{
				SetText();	
			}
		}

		private void SetState()
		{
			bool doesPlayerHave = presentation.GetDoesPlayerHaveTreasure(treasure);
			if(doesPlayerHave)
			{
				tick.SetActive(true);
				questionMark.SetActive(false);
				foundBackground.SetActive(true);
				notFoundBackground.SetActive(false);
			}
			else
			{
				tick.SetActive(false);
				questionMark.SetActive(true);
				foundBackground.SetActive(false);
				notFoundBackground.SetActive(true);
			}
		}
		
		private void SetText()
		{
			label = textLabel.GetComponent<UILabel>();
			label.text = presentation.GetTreasureName(treasure);
			description = descriptionLabel.GetComponent<UILabel>();
			description.text = presentation.GetTreasureDescription(treasure);
		}
	}
}
