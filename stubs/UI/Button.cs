// Stand-in for Unity's UI Button: only the enabled switch that the level selection sets. Not
// Unity's code.
namespace UnityEngine.UI
{
	public class Button : Behaviour { }
}
