/*
 * Process-wide, in-memory store of values grouped into spaces. An outer dictionary keyed by any
 * object maps to inner dictionaries of string keys and boxed values. SetData creates a space on
 * first use, and the getters return false or default(T) when anything is missing.
 */
using System.Collections.Generic;

public class ExtraDataManager {

	/// <summary>
	/// Outer keys match through Equals and GetHashCode, so string spaces match by value.
	/// </summary>
	private static Dictionary<object, Dictionary<string, object> > sData = new Dictionary<object, Dictionary<string, object> > ();

	public static bool HasData(object targetSpace, string dataKey) {
		if (targetSpace == null || dataKey == null) {
			return false;		
		}
		if (sData.ContainsKey (targetSpace) == false) {
			return false;
		}
		Dictionary<string, object> singleData;
		if (sData.TryGetValue (targetSpace, out singleData)
			&& singleData.ContainsKey(dataKey)) {
			return true;
		}
		return false;
	}

	public static T GetData<T>(object targetSpace, string dataKey) {
		if (targetSpace == null || dataKey == null) {
			return default(T);		
		}
		if (sData.ContainsKey (targetSpace) == false) {
			return default(T);
		}
		Dictionary<string, object> singleData;
		object dataVal;
		if (sData.TryGetValue (targetSpace, out singleData) 
            && singleData.TryGetValue(dataKey, out dataVal)) {
			// A stored value of a different type makes this cast throw InvalidCastException.
			return (T)dataVal;
		}
		return default(T);
	}

	public static void SetData<T>(object targetSpace, string dataKey, T dataVal) {
		if (targetSpace == null || dataKey == null) {
			return ;
		}
		if (sData.ContainsKey (targetSpace) == false) {
			sData.Add(targetSpace, new Dictionary<string, object>());
		}
		Dictionary<string, object> singleData;
		if (sData.TryGetValue (targetSpace, out singleData)) {
            if (singleData.ContainsKey(dataKey)) {
                // Removing the old entry first lets a repeated SetData on the same key overwrite
                // it instead of making Add throw.
                singleData.Remove(dataKey);
            }
			singleData.Add(dataKey, dataVal);
		}
	}

	public static void DelData(object targetSpace, string dataKey) {
		// There is no null check here, so a null targetSpace makes ContainsKey throw
		// ArgumentNullException. Removing the last key leaves an empty inner dictionary until
		// DelData(targetSpace) runs.
		if (sData.ContainsKey (targetSpace) == false) {
			return ;
		}
		Dictionary<string, object> singleData;
		if (sData.TryGetValue (targetSpace, out singleData) 
			 && singleData.ContainsKey(dataKey)) {
			singleData.Remove(dataKey);
		}
	}

	public static void DelData(object targetSpace) {
		if (sData.ContainsKey (targetSpace)) {
			sData.Remove(targetSpace);
		}
	}

	public static T GetDataThenDel<T>(object targetSpace, string dataKey) 
    {
        var data = GetData<T>(targetSpace, dataKey);
        // The delete runs only after the read succeeds, so a failing cast leaves the entry stored.
        DelData(targetSpace, dataKey);
        return data;
	}

}
