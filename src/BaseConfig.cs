/// <summary>
/// Base for config tables; its byte-array ReadConfig does nothing, and derived tables hide it with
/// their own.
/// </summary>
public class BaseConfig
{
	public static void ReadConfig(byte[] bytes)
	{
	}
}
