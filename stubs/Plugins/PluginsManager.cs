// Stands in for the RG plugins SDK's remote settings: no remote settings here, so every variable is unset (null).
public static class PluginsManager
{
	public static string GetVariableValue(string name)
	{
		return null;
	}
}
