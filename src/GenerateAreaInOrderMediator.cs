/*
 * Gives the injected area model its output parent, area container, fixed area order and starting
 * area, then broadcasts GENERATE_NEW_AREA and removes this component. The model is filled first,
 * so listeners read complete settings.
 */
using UnityEngine;
using System.Collections.Generic;

public class GenerateAreaInOrderMediator : MonoBehaviour {

	public GameObject parent;
	public GameObject areas;
	public Transform startFromArea;
	public List<Transform> areaOrderList = new List<Transform>();

	[IoC.Inject]
	public IGenerateAreaModel model { private get; set; }

	public void Start()
	{
		MonoInjection.Inject(this);
		model.areaOutputObject = parent;
		model.areas = areas;
		model.areaOrderList = areaOrderList;
		model.startFromArea = startFromArea;	
		Messenger.Broadcast(AreaMessage.GENERATE_NEW_AREA);
		Destroy(this);
	}
}
