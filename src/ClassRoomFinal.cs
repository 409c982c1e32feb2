/*
 * Shows the finished classroom: on start the walls take the sprites for the stored PaintBack and
 * PaintSide choices, and after half a second a random particle effect and two random sounds play
 * while NextBtn moves in.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ClassRoomFinal : MonoBehaviour
{
    private iTweens ITween = new iTweens();

    void Start()

    {
        // Resources.Load returns null when no sprite matches the stored number.
        GameObject.Find("BackPaint").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/ClassPaint/back-wall/BackPaint" + GameManager.Instance.PaintBack);
        GameObject.Find("Side1Paint").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/ClassPaint/side-wall/SidePaint" + GameManager.Instance.PaintSide);
        GameObject.Find("Side2Paint").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Texture/ClassPaint/side-wall/RightSide" + GameManager.Instance.PaintSide);

        StartCoroutine(NextBtnM());
    }
    IEnumerator NextBtnM()
    {
        yield return new WaitForSeconds(0.5f);

        GameObject.Find("TaskP" + Random.Range(1, 18)).GetComponent<ParticleSystem>().Play();

        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("TaskBack" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();

        ITween.Moves("NextBtn", 3.23F, -1.97F, 1F, 0.5F, iTween.EaseType.easeOutElastic, string.Empty, this.gameObject);
    }
        void NextScene()
        {
        // Loads build index 13.
        SceneManager.LoadScene(13);

    }
    void Update()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }
}
