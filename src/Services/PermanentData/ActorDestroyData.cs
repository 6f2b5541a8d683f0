/*
 * Counts destroyed actors per ActorType, both over all time and within the current mission,
 * persisting each count as an int under the enum name and under the name plus "_Mission". Each
 * count is cached in a dictionary after its first store read. Incrementing the lifetime count
 * always increments the mission count too, and ClearMissionData zeroes every mission key in the
 * store and empties the mission cache, so the next read reloads zero.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Services.PermanentData
{
	public class ActorDestroyData
	{
		Dictionary<ActorType,int> actorTypeDestroyedCount;
		Dictionary<ActorType,int> actorTypeDestroyedInMissionCount;
		
		public ActorDestroyData()
		{
			actorTypeDestroyedCount = new Dictionary<ActorType, int>(ActorTypeEnumComparer.dataInstance);
			actorTypeDestroyedInMissionCount = new Dictionary<ActorType, int>(ActorTypeEnumComparer.dataMissionInstance);
		}
		
		public IStoreDataService storeDataService {private get; set; }
		
		/// <summary>
		/// Example: stored 4 and not yet cached gives cache 4, incremented to 5, and 5 written
		/// back; the mission count then goes through the same load, increment and save.
		/// </summary>
		public void EnumerateActorDestroyedCount(ActorType actorType)
		{
			var dictionaryKey = actorType.ToString();
			
			if(!actorTypeDestroyedCount.ContainsKey(actorType))
			{
				actorTypeDestroyedCount[actorType] = storeDataService.GetInt(dictionaryKey);
			}
			actorTypeDestroyedCount[actorType]++;
			var valueToSave = actorTypeDestroyedCount[actorType];
			storeDataService.SetInt(dictionaryKey, valueToSave);
			EnumerateActorDestroyedInMissionCount(actorType);
		}
		
		/// <summary>
		/// Caches the stored value on a miss; later calls read only the cache.
		/// </summary>
		public int GetActorTypeDestroyedCount(ActorType actorType)
		{
			if(actorTypeDestroyedCount.ContainsKey(actorType))
			{
				return actorTypeDestroyedCount[actorType];
			}
			
			var dictionaryKey = actorType.ToString();
			var value = storeDataService.GetInt(dictionaryKey);
			actorTypeDestroyedCount[actorType] = value;
			return value;
		}
		
		void EnumerateActorDestroyedInMissionCount(ActorType actorType)
		{
			var dictionaryKey = actorType.ToString() + "_Mission";
			
			if(!actorTypeDestroyedInMissionCount.ContainsKey(actorType))
			{
				actorTypeDestroyedInMissionCount[actorType] = storeDataService.GetInt(dictionaryKey);
			}
			actorTypeDestroyedInMissionCount[actorType]++;
			var valueToSave = actorTypeDestroyedInMissionCount[actorType];
			storeDataService.SetInt(dictionaryKey, valueToSave);
		}
		
		public int GetActorTypeDestroyedInMissionCount(ActorType actorType)
		{
			if(actorTypeDestroyedInMissionCount.ContainsKey(actorType))
			{
				return actorTypeDestroyedInMissionCount[actorType];
			}
			
			var dictionaryKey = actorType.ToString() + "_Mission";
			var value = storeDataService.GetInt(dictionaryKey);
			actorTypeDestroyedInMissionCount[actorType] = value;
			return value;
		}

		/// <summary>
		/// Writes 0 for every ActorType value, not only the cached ones, before clearing the cache.
		/// </summary>
		public void ClearMissionData()
		{
			var enumValues = Enum.GetValues(typeof(ActorType));
			foreach (ActorType actorType in enumValues) 
			{
				var dictionaryKey = actorType.ToString() + "_Mission";
				storeDataService.SetInt(dictionaryKey, 0);
			}
			actorTypeDestroyedInMissionCount.Clear();
		}
	}
}
