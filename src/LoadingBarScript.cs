/*
 * Loads a scene by build index in the background after a one-second wait, and each frame shows its
 * progress on a fill image and a percentage label.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;

public class LoadingBarScript : MonoBehaviour
{
    private bool loadScene = false;
    public int LoadingSceneIndex;

    public Text loadingText;
    public Image sliderBar;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(LoadNewScene(LoadingSceneIndex));
    }

    IEnumerator LoadNewScene(int sceneIndex)
    {
        yield return new WaitForSeconds(1);

        AsyncOperation async = SceneManager.LoadSceneAsync(sceneIndex);

        while (!async.isDone)
        {
            // Unity reports at most 0.9 until the scene activates, so progress is rescaled: 0.45
            // becomes 0.5 and shows "50%".
            float progress = Mathf.Clamp01(async.progress / 0.9f);

            sliderBar.fillAmount = progress;
            loadingText.text = (int)(progress * 100) + "%";

            yield return null;
        }
    }
}
