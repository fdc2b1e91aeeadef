// Stand-in for Standard Assets' touch pad control.
namespace UnityStandardAssets.CrossPlatformInput
{
	public class TouchPad : UnityEngine.MonoBehaviour { }
}
