/*
 * Declares internal ITweenValue: TweenValue takes a float percentage, plus duration,
 * ignoreTimeScale, ValidTarget and Finished.
 */
namespace UnityEngine.UI.Extensions.Tweens
{
	interface ITweenValue
	{	
		void TweenValue(float floatPercentage);
		bool ignoreTimeScale { get; }
		float duration { get;}
		bool ValidTarget();
		void Finished();
	}
}
