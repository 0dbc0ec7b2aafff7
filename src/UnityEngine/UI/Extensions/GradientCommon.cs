namespace UnityEngine.UI.Extensions
{
	/// <summary>
	/// Gradient mode to be used
	/// </summary>
	public enum GradientMode
	{
		/// <summary>
		/// The colour set at 0 is the option on the left, and the colour set at 255 is the option at the right
		/// </summary>
		Global,
		/// <summary>
		/// The colour set at 0 is the colour at the bottom of the element, and 255 is the at the top
		/// </summary>
		Local
	}

	/// <summary>
	/// Direction of the gradient shading
	/// </summary>
	public enum GradientDir
	{
		/// <summary>
		/// The gradient runs from the bottom of the element (set as 0) upwards (set as 255)
		/// </summary>
		Vertical,
		/// <summary>
		/// The gradient runs from the left of the element (set as 0) to the right (set as 255)
		/// </summary>
		Horizontal,
		/// <summary>
		/// The gradient runs from bottom-left of the element (set as 0) upwards to top-right (set as 255)
		/// </summary>
		DiagonalLeftToRight,
		/// <summary>
		/// The gradient runs from bottom-right of the element (set as 0) upwards to top-left (set as 255)
		/// </summary>
		DiagonalRightToLeft
	}
}
