/*
 * Base for data holders that read and write typed values through an IStoreDataService, caching
 * each key in a per-type dictionary so it is fetched at most once per cache until a setter
 * replaces it. Setters write the store first, then the cache; getters fill the cache on first use.
 * Bools are stored as ints 1 or 0 but cached apart from ints. Two helpers turn a dictionary into a
 * "key:value," string and parse such a string back into int pairs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Services.PermanentData;

namespace Services.PermanentData
{
	public abstract class AbstractData 
	{
		Dictionary<string, string> storeStrings = new Dictionary<string, string>(); 
		Dictionary<string, int> storeInts = new Dictionary<string, int>(); 
		Dictionary<string, bool> storeBools = new Dictionary<string, bool>();
		
		protected AbstractData () {}
		
		/// <summary>
		/// Must be assigned before any getter or setter runs, since each of them calls it.
		/// </summary>
		public IStoreDataService storeDataService { protected get; set; }
		
		public void SetString(string type, string value)
		{
			storeDataService.SetString(type, value);
			storeStrings[type] = value;
		}
		
		public string GetString(string type)
		{
			if(!storeStrings.ContainsKey(type))
			{
				storeStrings[type] = storeDataService.GetString(type);
			}
			return storeStrings[type];
		}
		
		public int GetInt(string type)
		{
			if(!storeInts.ContainsKey(type))
			{
				storeInts[type] = storeDataService.GetInt(type);
			}
			return storeInts[type];
		}
		
		/// <summary>
		/// Shares storeInts with GetInt(type), so once a key is cached the defaultValue passed on
		/// later calls is ignored.
		/// </summary>
		public int GetInt(string type, int defaultValue)
		{
			if(!storeInts.ContainsKey(type))
			{
				storeInts[type] = storeDataService.GetInt(type, defaultValue);
			}
			return storeInts[type];
		}
		
		public void SetInt(string type, int value)
		{
			storeDataService.SetInt(type, value);
			storeInts[type] = value;
		}
		
		public bool GetBool(string type)
		{
			if(!storeBools.ContainsKey(type))
			{
				// Filled from the int store but kept apart from storeInts, so SetInt on the same
				// key leaves an already cached bool unchanged.
				storeBools[type] = storeDataService.GetInt(type) != 0;
			}
			return storeBools[type];
		}
		
		public void SetBool(string type, bool value)
		{
			var intValue = value ? 1 : 0;
			storeDataService.SetInt(type, intValue);
			storeBools[type] = intValue != 0;
		}
		
		public string GetDictionaryString<T, K>(Dictionary<T, K> d)
		{
			var sb = new StringBuilder();
			foreach(var item in d)
			{
				sb.Append(item.Key).Append(":").Append(item.Value).Append(',');
			}
			var result = sb.ToString();
			result = result.TrimEnd(',');
			return result;
		}
		
		public Dictionary<int, int> GetDictionary(string dictionaryStr)
		{
			var dictionary = new Dictionary<int, int>();
			// Example: "3:12,4:7" splits into 3, 12, 4, 7 and yields {3:12, 4:7}; an odd token
			// count throws at i + 1, a repeated key throws in Add, and non-numeric text throws in
			// int.Parse.
			var rankStrings = dictionaryStr.Split(new char[] { ':', ',' }, StringSplitOptions.RemoveEmptyEntries);
			for(int i = 0; i < rankStrings.Length; i += 2)
			{
				var weekStr = rankStrings[i];
				var rankStr = rankStrings[i + 1];
				var week = int.Parse(weekStr);
				var rank = int.Parse(rankStr);
				dictionary.Add(week, rank);
			}
			return dictionary;
		}
	}
}
