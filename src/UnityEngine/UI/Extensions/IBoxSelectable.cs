/*
 * Declares IBoxSelectable: read-write selected and preSelected flags plus a read-only transform.
 */
using UnityEngine;

namespace UnityEngine.UI.Extensions
{
	public interface IBoxSelectable
	{
		bool selected { get; set; }
		bool preSelected { get; set; }
		Transform transform { get; }
	}
}
