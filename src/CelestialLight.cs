/*
 * Drives a light through a repeating arc. Update tilts the transform by a declination derived from
 * the phase t. The Cycle coroutine advances t and recolours the light, the lens flare and the
 * global cubemap shader values. t runs from 0 to 1 over cycleTime seconds for the visible arc,
 * then from 1 to 2 over sleepTime seconds for a dark interval with a fade at each end, then
 * resets; a Clamp wrapMode stops after the first arc. FadeIn can ramp intensity up alongside, and
 * UpdateShaderParameters reads the lightColor and intensity these routines write.
 */
using UnityEngine;
using System.Collections;

public class CelestialLight : MonoBehaviour 
{
	private SkyManager sky;
	private Transform me;
	public TextureWrapMode wrapMode;
	public Cubemap cubemap;
	/// <summary>
	/// Rotation captured in Start; every declination tilt from Update is applied on top of it as a
	/// local X rotation.
	/// </summary>
	private Quaternion asc;
	private Color lightColor;
	private LensFlare flare;

	public float ascension = 45.0f;
	public float initialTime = 0.0f;
	private float declination = 0.0f;

	public float intensity = 0.5f;
	public bool freeze = false;

	public float cycleTime = 60.0f;
	public float sleepTime = 60.0f;
	public float fadeTime = 10.0f;
	public Color horizonColor = Color.red;
	public Color zenithColor = Color.white;

	/// <summary>
	/// Cycle phase shared by Update and Cycle: 0..1 is the visible arc and 1..2 is the sleep
	/// interval.
	/// </summary>
	private float t;
	private float increment;
	private float sleepIncrement;
	private float fadeIncrement;
	public bool fadeIn = true;


	void Start()
	{
		sky = FindObjectOfType(typeof(SkyManager)) as SkyManager;

		me = transform;
		asc = me.rotation;

		declination = 0.0f;

		// cycleTime, sleepTime and fadeTime are divisors here, so each must be nonzero;
		// initialTime 30 with cycleTime 60 starts half-way through the arc.
		t = initialTime / cycleTime;
		increment = 1.0f / cycleTime;
		sleepIncrement = 1.0f / sleepTime;
		fadeIncrement = 1.0f / fadeTime;

		flare = GetComponent(typeof(LensFlare)) as LensFlare;

		if(flare)
		{
			flare.brightness = intensity;
		}

		if(light)
		{
			light.intensity = intensity;
		}

		if(fadeIn)
		{
			StartCoroutine(FadeIn ());
		}

		StartCoroutine(Cycle ());
	}

	IEnumerator FadeIn()
	{
		float saveIntensity = intensity;
		float lerp = 0.0f;
		intensity = 0.0f;
		// lerp grows by 0.5 per second, so intensity reaches its saved value after about two
		// seconds; a saved intensity of zero or less skips the loop.
		while(intensity < saveIntensity)
		{
			intensity = Mathf.Lerp(0.0f, saveIntensity, lerp);
			lerp += Time.deltaTime * 0.5f;

			if(flare) { flare.brightness = intensity; }
			if(light) { light.intensity = intensity; }

			yield return 0;
		}

		intensity = saveIntensity;

		if(flare) { flare.brightness = intensity; }
		if(light) { light.intensity = intensity; }
	}
	
	public void Update()
	{
		if(t <= 1.0f)
		{
			// A Hermite result of 0 gives declination 90 and a result of 1 gives -90, so the arc
			// sweeps 180 degrees; past t = 1 the call takes t-1 instead.
			declination = 90.0f - 180.0f*MathLib.Hermite(0.0f, 1.0f, t);
		}
		else
		{
			declination = 90.0f - 180.0f*MathLib.Hermite(1.0f, 2.0f, t-1.0f);
		}

		me.rotation = asc * Quaternion.Euler(new Vector3(declination, 0.0f, 0.0f));
	}

	IEnumerator Cycle()
	{
		bool cycling = true;
		while(cycling)
		{
			lightColor = horizonColor;
			if(light)
			{
				light.color = lightColor;
				light.enabled = true; 
			}

			if(flare)
			{
				flare.enabled = true;
			}

			while(t <= 1.0f)
			{
				if(!freeze) { t += Time.deltaTime * increment; }

				// Zenith colour holds for the middle half of the arc; the quarter at each end
				// blends toward horizonColor, which it reaches fully only at t of 0 and 1.
				float lerp = MathLib.Hermite(0.0f, 1.0f, MathLib.Clamp01(Mathf.Abs(t - 0.5f)*2.0f - 0.5f)*2.0f);
				// At t = 0.9: 0.4*2 - 0.5 = 0.3, doubled to 0.6 as Hermite's argument; at t = 0.5
				// the argument clamps to 0.
				lightColor = MathLib.LerpColor(zenithColor, horizonColor, lerp);
				// Ambient is subtracted here and added back in UpdateShaderParameters, so the tint
				// becomes (colour - ambient) * intensity + ambient.
				if(sky != null) { lightColor -= sky.Phase.ambientLight; }

				if(light)
				{
					light.color = lightColor;
				}

				if(flare)
				{
					flare.color = lightColor;
				}

				UpdateShaderParameters();

				yield return 0;
			}

			if(wrapMode == TextureWrapMode.Clamp)
			{
				cycling = false;
			}
			else
			{
				//	Second half of cycle
				while(t < 2.0f)
				{
					// (t-1)*sleepTime is the seconds elapsed in sleep. With sleepTime 60 and
					// fadeTime 10, the first 10 seconds fade horizonColor out and disable light
					// and flare once fade reaches 0.25 at 7.5 seconds. After 50 seconds they are
					// re-enabled and ramp back up, and nothing is updated in between.
					if((t-1.0f)*sleepTime <= fadeTime)
					{
						float fade =  MathLib.Clamp01(1.0f - (t-1.0f)*sleepTime * fadeIncrement);
						lightColor = horizonColor * fade;
						if(sky != null) { lightColor -= sky.Phase.ambientLight; }

						if(light)
						{
							light.color = lightColor;
						}

						if(fade <= 0.25f)
						{
							if(light)
							{
								light.enabled = false;
							}

							if(flare)
							{
								flare.enabled = false;
							}
						}

						UpdateShaderParameters();
					}
					else if((t-1.0f)*sleepTime > sleepTime-fadeTime)
					{
						if(light)
						{
							light.enabled = true;
						}
						
						if(flare)
						{
							flare.enabled = true;
						}

						float lerp = ((t-1.0f)*sleepTime - (sleepTime-fadeTime)) * fadeIncrement;
						lightColor = horizonColor * lerp;
						if(sky != null) { lightColor -= sky.Phase.ambientLight; }

						if(light)
						{
							light.color = lightColor;
						}

						UpdateShaderParameters();
					}

					if(!freeze) { t += Time.deltaTime * sleepIncrement; }

					yield return 0;
				}

				t = 0.0f;
			}

			yield return 0;
		}
	}

	void UpdateShaderParameters()
	{
		// Needs both a main camera and a SkyManager; otherwise the global shader values keep their
		// last setting.
		if(Camera.main && sky)
		{
			Matrix4x4 cam = Camera.main.cameraToWorldMatrix;
			// Zeroing the translation column leaves only rotation, so these matrices follow
			// orientation, not position.
			cam.SetColumn(3, new Vector4(0.0f, 0.0f, 0.0f, 1.0f));

			Matrix4x4 lightInv = me.worldToLocalMatrix;
			lightInv.SetColumn(3, new Vector4(0.0f, 0.0f, 0.0f, 1.0f));

			Shader.SetGlobalColor("_CubemapTint", lightColor*intensity + sky.Phase.ambientLight);
			Shader.SetGlobalMatrix("_CubeViewOrientation", lightInv * cam);
			// Same product as _CubeViewOrientation with a 180-degree turn about Y applied last.
			Shader.SetGlobalMatrix("_CubeViewInverse", Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(0.0f, 180.0f, 0.0f), Vector3.one) * lightInv * cam);
			Shader.SetGlobalMatrix("_CubemapOrientation", lightInv);
			Shader.SetGlobalTexture("_DiffuseCube", cubemap);
		}
	}
}
