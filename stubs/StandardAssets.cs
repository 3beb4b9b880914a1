// Stand-in for the Standard Assets that src/ uses: the image effects are the renderer's, which is not
// rebuilt, so they only hold their settings; the first-person controller only holds its mouse look, as
// walking is the host's, which moves its transform.
namespace UnityStandardAssets.ImageEffects
{
	public class Twirl : UnityEngine.MonoBehaviour
	{
		public float angle;
	}

	public class VignetteAndChromaticAberration : UnityEngine.MonoBehaviour
	{
		public float intensity;
		public float chromaticAberration;
	}

	public class MotionBlur : UnityEngine.MonoBehaviour
	{
		public float blurAmount;
	}
}

namespace UnityStandardAssets.Characters.FirstPerson
{
	public class MouseLook
	{
		public float XSensitivity = 2;
		public float YSensitivity = 2;
	}

	public class FirstPersonController : UnityEngine.MonoBehaviour
	{
		public MouseLook m_MouseLook = new MouseLook();
	}
}
