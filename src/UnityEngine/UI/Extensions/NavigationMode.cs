using UnityEngine;
using UnityEngine.EventSystems;

namespace UnityEngine.UI.Extensions
{
	/// <summary>
	/// Navigation mode for a Toggle Group
	/// </summary>
	public enum NavigationMode
	{
		/// <summary>
		/// Toggles are navigated in the order that they are added to the group
		/// </summary>
		Auto,
		/// <summary>
		/// Navigation references are set directly on the toggles in the Group by the user
		/// </summary>
		Manual
	}
}
