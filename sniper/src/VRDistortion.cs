/*
 * Sets up one eye's lens-distortion pass. Start reads lens parameters from an Android Java class,
 * shifts the camera projection sideways by the lens offset, and loads the shader uniforms. Each
 * frame the camera renders into a 1024-square texture, which OnPostRender blits to the screen
 * through the distortion material.
 */
using UnityEngine;

public class VRDistortion : MonoBehaviour
{
	public Material material;
	public RenderTexture cameraTexture;
	public bool left;

	// Use this for initialization
	void Start ()
	{
		jc = new AndroidJavaClass ("net.unity.vr.fxvrsdk.vrdistortion.VRDistortion");

		material = new Material (Shader.Find ("Custom/VRShader"));
		float DistortionOffset = VRDistortion.DistortionOffset ();
		float baseLine = 1.0f;
		// The right eye mirrors the offset and uses baseline 0 instead of 1; for example, offset
		// 0.05 puts the lens center x at 0.55 on the left and 0.45 on the right.
		if (!left) {
			baseLine = 0.0f;
			DistortionOffset *= -1;
		}
		Vector2 LensCenter = new Vector2 (0.5f + DistortionOffset, 0.5f);
		Vector2 Scale = new Vector2 (0.5f * VRDistortion.DistortionScale (), 0.5f * VRDistortion.DistortionScale () * VRDistortion.Aspect ());
		Vector2 ScaleInverse = new Vector2 (2.0f, 2.0f / VRDistortion.Aspect ());
		// This is an identity matrix except for m03. Premultiplying it moves clip-space x by twice
		// the offset, because clip x spans -1 to 1 while LensCenter uses 0 to 1 viewport units.
		Matrix4x4 matrix1 = new Matrix4x4 ();
		matrix1.m00 = 1.0f;
		matrix1.m01 = 0.0f;
		matrix1.m02 = 0.0f;
		matrix1.m03 = DistortionOffset * 2.0f;
		matrix1.m10 = 0.0f;
		matrix1.m11 = 1.0f;
		matrix1.m12 = 0.0f;
		matrix1.m13 = 0.0f;
		matrix1.m20 = 0.0f;
		matrix1.m21 = 0.0f;
		matrix1.m22 = 1.0f;
		matrix1.m23 = 0.0f;
		matrix1.m30 = 0.0f;
		matrix1.m31 = 0.0f;
		matrix1.m32 = 0.0f;
		matrix1.m33 = 1.0f;
		
		Camera camera = this.GetComponent<Camera> ();
		camera.projectionMatrix = matrix1 * camera.projectionMatrix;

		material.SetFloat ("K0", VRDistortion.K0 ());
		material.SetFloat ("K1", VRDistortion.K1 ());
		material.SetFloat ("K2", VRDistortion.K2 ());
		material.SetVector ("LensCenter", LensCenter);
		material.SetVector ("Scale", Scale);
		material.SetVector ("ScaleInverse", ScaleInverse);
		material.SetFloat ("BaseLine", baseLine);
		material.SetFloat ("ScreenSizeScale", VRDistortion.ScreenSizeScale ());

		cameraTexture = new RenderTexture (1024, 1024, 16, RenderTextureFormat.RGB565);

	}

	static float K0 ()
	{
		return jc.CallStatic<float> ("getK0");
	}

	static float K1 ()
	{
		return jc.CallStatic<float> ("getK1");
	}

	static float K2 ()
	{
		return jc.CallStatic<float> ("getK2");
	}

	static float DistortionOffset ()
	{
		return jc.CallStatic<float> ("getDistortionOffset");
	}

	static float DistortionScale ()
	{
		return jc.CallStatic<float> ("getDistortionScale");
	}

	static float ScreenSizeScale ()
	{
		return jc.CallStatic<float> ("getScreenSizeScale");
	}

	static float Aspect ()
	{
		return jc.CallStatic<float> ("getAspect");
	}

	void OnPreRender ()
	{
		// Sends this camera's drawing into cameraTexture and clears colour and depth to the
		// background colour first.
		Graphics.SetRenderTarget (cameraTexture);
		GL.Clear (true, true, this.gameObject.camera.backgroundColor);
	}
	
	void OnPostRender ()
	{
		Graphics.Blit (this.cameraTexture, null, material);
	}

	static AndroidJavaClass jc;

}
