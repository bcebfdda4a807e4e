/// <summary>
/// Static facade over ExtraDataManager that uses a string namespace as the outer key. Each method
/// forwards its arguments unchanged, so null handling, overwrite on set and casting on get all
/// follow ExtraDataManager.
/// </summary>
public class DataCache {

	public static bool HasData(string nameSpace, string dataKey) {
		return ExtraDataManager.HasData (nameSpace, dataKey);
	}

	public static T GetData<T>(string nameSpace, string dataKey) {
		return ExtraDataManager.GetData<T> (nameSpace, dataKey);
	}

	public static void SetData<T>(string nameSpace, string dataKey, T dataVal) {
		ExtraDataManager.SetData<T> (nameSpace, dataKey, dataVal);
	}

	public static void DelData(string nameSpace, string dataKey) {
		ExtraDataManager.DelData (nameSpace, dataKey);
	}

	public static void DelData(string nameSpace) {
		ExtraDataManager.DelData (nameSpace);
	}

	public static T GetDataThenDel<T>(string nameSpace, string dataKey) {
		return ExtraDataManager.GetDataThenDel<T> (nameSpace, dataKey);
	}

}
