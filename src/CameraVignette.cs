/*
 * Draws a full-screen vignette, blur and chromatic aberration effect and uses it as a scene
 * transition. Each fade method sets a flag and a starting fadePosition. FixedUpdate steps
 * fadePosition toward its target and copies it into intensity and blurSpread, which OnRenderImage
 * reads every frame. When a fade-out reaches 1, a scene load starts. While that load runs,
 * FixedUpdate shows the loading canvas, clears the effect and writes progress text unless the
 * target is a menu scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CameraVignette : MonoBehaviour {

  #region Inspector Parameters

  public float intensity     = 0.0f;
  public float blur          = 0.0f;
  public float blurSpread    = 1.0f;
  public float blurDistance  = 1.0f;
  public Shader  vignetteShader;
  public Shader  separableBlurShader;
  public Shader  chromAberrationShader;

  public bool fadeIn = false;
  public bool fadeIn40 = false;
  public bool fadeOut = false;
  public Canvas loadSceneCanvas;
  public Text loadingText;

  #endregion

  public float chromaticAberration = 0.2f;
  public float axialAberration = 0.5f;
  public float luminanceDependency = 0.25f;
  /// <summary>
  /// Effect strength: 0 means the screen is fully open and 1 means it is fully faded.
  /// </summary>
  float fadePosition = 0f;           // 0 -> 1
  float fadeSpeed = 5f;
  string scene2Load;
  private AsyncOperation async = null; // When assigned, load is in progress.
  private bool isMenuScene = false;

  #region Private Members

  private Material m_VignetteMaterial;
  private Material m_SeparableBlurMaterial;
  private Material m_ChromAberrationMaterial;

  #endregion

  void Awake()
  {
    CheckResources ();
    loadingText.font = LanguageManager.Instance.GetFont ();
  }

  /// <summary>
  /// A call made while a fade-in is already running is ignored. Starting at 0.99999 rather than 1
  /// keeps the 1/(1 - intensity) term in OnRenderImage finite.
  /// </summary>
  public void FadeIn()
  {
    if (!fadeIn) {
      fadePosition = 0.99999f;
      fadeIn = true;
    }
  }

  /// <summary>
  /// Fades down only to 0.4, leaving a partly darkened screen, and never changes blurSpread.
  /// </summary>
  public void FadeIn40()
  {
    if (!fadeIn40) {
      fadePosition = 0.99999f;
      fadeIn40 = true;
    }
  }

  /// <summary>
  /// Starts at 0.4, matching where FadeIn40 stops. It shares the fadeOut flag with FadeOut, so only
  /// one scene load can be requested at a time. Menu scene names turn off the percentage text.
  /// </summary>
  public void FadeOut40(string scene)
  {
    if (!fadeOut) {
      scene2Load = scene;
      fadePosition = 0.4f;
      isMenuScene = false;
      if (scene2Load == "AboutMenu" ||
        scene2Load == "LanguageMenu" ||
        scene2Load == "MainMenu" ||
        scene2Load == "OptionsMenu" ||
        scene2Load == "ResetGameMenu") {
        isMenuScene = true;
      }
      fadeOut = true;
    }
  }

  public void FadeOut(string scene)
  {
    if (!fadeOut) {
      scene2Load = scene;
      fadePosition = 0.0f;
      isMenuScene = false;
      if (scene2Load == "AboutMenu" ||
          scene2Load == "LanguageMenu" ||
          scene2Load == "MainMenu" ||
          scene2Load == "OptionsMenu" ||
          scene2Load == "ResetGameMenu") {
        isMenuScene = true;
      }
      fadeOut = true;
    }
  }

  /// <summary>
  /// Clears the effect at once without touching any fade flag.
  /// </summary>
  public void SetOpen()
  {
    fadePosition = 0.0f;
    intensity = fadePosition;
    blurSpread = fadePosition;
  }

  /// <summary>
  /// The branches exclude each other, and fadeIn takes priority; a fade-in also cancels a pending
  /// fade-out. With fadeSpeed 5 and a 0.02 s step, fadePosition moves 0.1 per step, so a full fade
  /// takes 10 steps.
  /// </summary>
  void FixedUpdate()
  {
    if (fadeIn) {
      fadeOut = false;
      fadePosition -= fadeSpeed * Time.deltaTime;
      blur = 1.0f;

      if (fadePosition <= 0f)   
      {
        fadePosition = 0f;
        blur = 0.0f;
        fadeIn = false;
      }
      intensity = fadePosition;
      blurSpread = fadePosition;
    }
	else if (fadeIn40)
	{
      fadeOut = false;
      fadePosition -= fadeSpeed * Time.deltaTime;

      if (fadePosition <= 0.4f)   
      {
        fadePosition = 0.4f;
        blur = 0.0f;
        fadeIn40 = false;
      }
      intensity = fadePosition;
    }
    else if (fadeOut) 
    {
      fadePosition += fadeSpeed * Time.deltaTime;
      blur = 1.0f;

      if (fadePosition >= 1f)
      {
        fadePosition = 1f;
        blur = 0.0f;
        fadeOut = false;
        // fadeOut is cleared just before this, so the load is started only once per FadeOut call.
        StartCoroutine(LoadALevel(scene2Load));
      }
      intensity = fadePosition;
      blurSpread = fadePosition;
    }

    // async stays set once the load begins. The canvas check lets the setup below run only on the
    // first step in which the canvas is inactive.
    if (async != null)
    {
      if(!loadSceneCanvas.isActiveAndEnabled) {
        loadSceneCanvas.gameObject.SetActive (true);
        SetOpen ();
        if (isMenuScene) {
          loadingText.text = string.Empty;
        }
      }
      if (!isMenuScene) {
        // Progress runs from 0 to 1. For example, 0.45 gives the localized "Loading" text followed
        // by "45%".
        loadingText.text = LanguageManager.Instance.GetTextItem ("Loading") + Mathf.RoundToInt (async.progress * 100).ToString () + "%";
      }
    }
  }

  #region Effect methods

  /// <summary>
  /// Rebuilds each material only when it is missing or its shader has changed. A missing shader
  /// disables this component.
  /// </summary>
  public bool CheckResources ()
  {
    m_VignetteMaterial = CheckShaderAndCreateMaterial (vignetteShader, m_VignetteMaterial);
    m_SeparableBlurMaterial = CheckShaderAndCreateMaterial (separableBlurShader, m_SeparableBlurMaterial);
    m_ChromAberrationMaterial = CheckShaderAndCreateMaterial (chromAberrationShader, m_ChromAberrationMaterial);
    return true;
  }

  void OnRenderImage(RenderTexture source, RenderTexture destination)
  {
    // Don't do anything if resources are not ready
    if (!CheckResources())
    {
      Graphics.Blit(source, destination);
      return;
    }

    int rtWidth = source.width;
    int rtHeight = source.height;

    // Apply blur if needed
    bool doPrepass = (Mathf.Abs(blur) > 0.0f || Mathf.Abs(intensity) > 0.0f);
    float widthOverHeight = (1.0f * rtWidth) / (1.0f * rtHeight);

    RenderTexture color = null;
    RenderTexture lowRez = null;

    // Downsample & blur
    if (doPrepass)
    {
      color = RenderTexture.GetTemporary (rtWidth, rtHeight, 0, source.format);

      if (Mathf.Abs(blur) > 0.0f)
      {
        // Works at half resolution. Pass 0 of the aberration material fills lowRez, and then two
        // rounds of vertical and horizontal blur follow. The horizontal offset is divided by the
        // aspect ratio, so with blurSpread 1 at 16:9 the vertical offset is about 0.00195 and the
        // horizontal one is about 0.0011.
        lowRez = RenderTexture.GetTemporary(rtWidth / 2, rtHeight / 2, 0, source.format);
        Graphics.Blit(source, lowRez, m_ChromAberrationMaterial, 0);
        for (int iter = 0; iter < 2; iter++) {
          m_SeparableBlurMaterial.SetVector ("offsets", new Vector4 (0, blurSpread * (0.5f/256.0f), 0, 0));
          RenderTexture tmp = RenderTexture.GetTemporary (rtWidth / 2, rtHeight / 2, 0, source.format);
          Graphics.Blit (lowRez, tmp, m_SeparableBlurMaterial);
          RenderTexture.ReleaseTemporary (lowRez);

          m_SeparableBlurMaterial.SetVector ("offsets", new Vector4 ((blurSpread * (0.5f/256.0f)) / widthOverHeight, 0, 0, 0));
          lowRez = RenderTexture.GetTemporary (rtWidth / 2, rtHeight / 2, 0, source.format);
          Graphics.Blit (tmp, lowRez, m_SeparableBlurMaterial);
          RenderTexture.ReleaseTemporary (tmp);
        }
      }

      // Maps 0..1 onto 0..unbounded. For example, an intensity of 0.4 gives about 0.667 and an
      // intensity of 0.5 gives 1.
      m_VignetteMaterial.SetFloat ("_Intensity", (1.0f / (1.0f - intensity)) - 1.0f);
      m_VignetteMaterial.SetFloat ("_Blur", (1.0f / (1.0f - blur)) - 1.0f);
      // lowRez is null when blur is 0, so the vignette pass then gets no blur texture.
      m_VignetteMaterial.SetTexture ("_VignetteTex", lowRez);

      Graphics.Blit (source, color, m_VignetteMaterial, 0);
    }

    // Chromatic aberration
    m_ChromAberrationMaterial.SetFloat ("_ChromaticAberration", chromaticAberration);
    m_ChromAberrationMaterial.SetFloat ("_AxialAberration", axialAberration);
    m_ChromAberrationMaterial.SetVector ("_BlurDistance", new Vector2 (-blurDistance, blurDistance));
    // Inverts the luminance dependency; the Epsilon floor stops a value of 0 from dividing by
    // zero.
    m_ChromAberrationMaterial.SetFloat ("_Luminance", 1.0f/Mathf.Max(Mathf.Epsilon, luminanceDependency));

    if (doPrepass)
      color.wrapMode = TextureWrapMode.Clamp;
    else
      source.wrapMode = TextureWrapMode.Clamp;

    // Pass 1 writes the final image, reading the vignetted copy when one was made and the raw
    // source otherwise.
    Graphics.Blit (doPrepass ? color : source, destination, m_ChromAberrationMaterial, 1);

    RenderTexture.ReleaseTemporary(color);
    RenderTexture.ReleaseTemporary(lowRez);
  }

  #endregion


  #region Helper functions

  /// <summary>
  /// Returns the existing material when its shader still matches. It returns null for an
  /// unsupported shader, and otherwise builds a new material marked DontSave.
  /// </summary>
  protected Material CheckShaderAndCreateMaterial (Shader s, Material m2Create)
  {
    if (!s)
    { 
      enabled = false;
      return null;
    }

    if (s.isSupported && m2Create && m2Create.shader == s)
      return m2Create;

    if (!s.isSupported)
    {
      return null;
    }
    else
    {
      m2Create = new Material (s);
      m2Create.hideFlags = HideFlags.DontSave;
      if (m2Create)
        return m2Create;
      else return null;
    }
  }

  #endregion

  /// <summary>
  /// Setting async is what FixedUpdate polls to show the loading canvas and progress.
  /// </summary>
  private IEnumerator LoadALevel(string levelName) {
    async = SceneManager.LoadSceneAsync(levelName);
    // Wait until the last operation completes

    yield return async;
  }
}
