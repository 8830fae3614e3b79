/*
 * Loads scene index 1 asynchronously and, once the shown progress reaches 15%, displays a loading
 * background, a growing bar and a percentage text.
 */
using UnityEngine;
using System.Collections;

public class GAME_LOADING_START_SCRIPT : MonoBehaviour
{
	AsyncOperation m_async;

	void Start()
	{
		GameObject.Find("loading_screen_bg").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("loading_screen_pred").GetComponent<SpriteRenderer>().enabled = false;

		Application.runInBackground = true;

		StartCoroutine(LoadScene(1));
	}

	IEnumerator LoadScene(int sceneIndex)
	{
		m_async = Application.LoadLevelAsync(sceneIndex);
		m_async.allowSceneActivation = false;
		yield return m_async;
	}
	
	float perc;

	void Update()
	{
		if(m_async != null) m_async.allowSceneActivation = true;


		// Adding 0.09 shifts the shown value, so a progress of 0.9 becomes a perc of 0.99.
		perc = m_async.progress + 0.09f;

		if(perc * 100 < 15)
		{
			GameObject.Find("txt_loading").GetComponent<TextMesh>().text = string.Empty;
			GameObject.Find("loading_screen_bg").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("loading_screen_pred").GetComponent<SpriteRenderer>().enabled = false;
		}
		else
		{
			GameObject.Find("loading_screen_bg").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("loading_screen_pred").GetComponent<SpriteRenderer>().enabled = true;
		
			GameObject.Find("txt_loading").GetComponent<TextMesh>().text = string.Empty + Mathf.Floor(perc * 100) + "%";

			// The bar's x-scale is 120 × perc and its x-position moves right by 4.76 × perc. At
			// perc 0.5 it is 60 wide and sits at x = -4.57 + 2.38 = -2.19.
			GameObject.Find("loading_screen_pred").transform.localScale = new Vector3(120 * perc, 0.7f, 1f);
			GameObject.Find("loading_screen_pred").transform.localPosition = new Vector3(-4.57f + (4.76f * perc), -1.14f, 0.27f);
		}
	}
}
