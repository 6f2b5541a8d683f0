/*
 * Configures random area generation at startup. It copies the Inspector's area objects, tutorial
 * list, siege and warp intervals and boss area counts into the injected area model, and copies
 * ground template names into the ground-template model. Only after both models are filled does it
 * broadcast STORE_ALL_AREA_INFO and the ground template request, so listeners read complete
 * settings. The component then removes itself.
 */
using UnityEngine;
using System.Collections.Generic;

public class GenerateRandomAreaMediator : MonoBehaviour 
{
	
	public GameObject areaOutputObject;
	public GroundTemplates startGameWithGroundTemplateType;

	public GameObject introArea;
	public GameObject warpArea;
	public GameObject cannonBossArea;
	public GameObject krakenBossArea;
	public GameObject siegeAreas;
	public GameObject areas;
	public GameObject dailyChallengeArea;
	
	public GameObject bossGroundTemplate;

	public List<GameObject> tutorialAreas;
	public List<GameObject> groundTemplates;

	[CommentInt("This will display a siege area at every 'siegeAreaMod' count, so if this is set to 7, then it will play the siege area every 7 areas.")]
	public int siegeAreaMod = 7;

	[CommentInt("This will display a warp area at every 'warpAreaMod' count, so if this is set to 7, then it will play the warp area every 7 areas.")]
	public int warpAreaMod = 2;
	
	[CommentInt("This will display the cannon boss but ONLY at for this area count")]
	public int cannonBossAtArea = 38;

	[CommentInt("This will display the kraken boss but ONLY at for this area count")]
	public int krakenBossAtArea = 2;

	[IoC.Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }

	[IoC.Inject]
	public GroundTemplatesModel groundTemplatesModel { private get; set; }
	
	public void Start ()
	{
		MonoInjection.Inject(this);

		generateAreaModel.areaOutputObject = areaOutputObject;
		generateAreaModel.areas = areas;
		generateAreaModel.warpArea = warpArea;
		generateAreaModel.cannonBossArea = cannonBossArea;
		generateAreaModel.krakenBossArea = krakenBossArea;
		generateAreaModel.introArea = introArea;
		generateAreaModel.siegeAreas = siegeAreas;
		generateAreaModel.tutorialAreas = tutorialAreas;
		generateAreaModel.siegeAreaMod = siegeAreaMod;
		generateAreaModel.warpAreaMod = warpAreaMod;
		generateAreaModel.displayCannonBossAtArea = cannonBossAtArea;
		generateAreaModel.displayKrakenBossAtArea = krakenBossAtArea;
		generateAreaModel.dailyChallengeArea = dailyChallengeArea;
		
		// bossGroundTemplate must be assigned; only its name is kept, not the object.
		groundTemplatesModel.bossGroundTemplateName = bossGroundTemplate.name;
		groundTemplatesModel.groundTemplates = startGameWithGroundTemplateType;
		// Names are appended in Inspector order to the model's existing list, which is not cleared
		// first; an empty list adds nothing.
		for(int i = 0; i < groundTemplates.Count; i++)
		{
			groundTemplatesModel.groundTemplateNames.Add( groundTemplates[i].name );
		}

		Messenger.Broadcast(AreaMessage.STORE_ALL_AREA_INFO);
		// Sent with a literal key, with the starting ground template type as its payload.
		Messenger.Broadcast("GENERATE_GROUND_TEMPLATES", startGameWithGroundTemplateType);
		
		Destroy(this);
	}
}
