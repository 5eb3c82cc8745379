/*
 * Static helpers: copying position and rotation, an inclusive random int, signed Euler angles,
 * sorting layers, the level number in a scene name, an on-screen test for the orthographic main
 * camera, and an on-screen text log that stays silent unless ukaz_log_txt is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class _moje
{
	public static GameObject log_txt = null;
	public static bool ukaz_log_txt;

	public static void kopiruj_transform(GameObject obj, GameObject kam)
	{
		obj.transform.position = kam.transform.position;
		obj.transform.rotation = kam.transform.rotation;
	}
	
	/// <summary>
	/// Unity's int Range excludes the maximum, hence +1: (1,6) yields 1 to 6.
	/// </summary>
	public static int random_range(int od_vratane , int do_vratane)
	{
		return UnityEngine.Random.Range(od_vratane,do_vratane + 1);
	}

	/// <summary>
	/// eulerAngles come as 0 to 360, and values over 180 are shifted down: 270 becomes -90.
	/// </summary>
	public static Vector3 uhol_inspector(GameObject go)
	{
		float fa = go.transform.rotation.eulerAngles.x;
		if(fa > 180) {fa = fa - 360;}
		if(fa < -180) {fa = fa + 360;}
		float fb = go.transform.rotation.eulerAngles.y;
		if(fb > 180) {fb = fb - 360;}
		if(fb < -180) {fb = fb + 360;}
		float fc = go.transform.rotation.eulerAngles.z;
		if(fc > 180) {fc = fc - 360;}
		if(fc < -180) {fc = fc + 360;}
		return new Vector3(fa,fb,fc);
	}

	/// <summary>
	/// With children, inactive renderers are included; without, only obj's own Renderer is changed.
	/// </summary>
	public static void nastav_sorting_layer(GameObject obj, string hladina, bool vratane_deti)
	{
		if (vratane_deti)
		{
		Renderer[] renderers = obj.GetComponentsInChildren<Renderer> (true);
		foreach (Renderer r in renderers) {
			r.sortingLayerName = hladina;
			}
		}
		if (vratane_deti == false)
		{
			obj.GetComponent<Renderer>().sortingLayerName = hladina;
		}
	}

	/// <summary>
	/// "level012" gives 12, and other scene names give 0.
	/// </summary>
	public static int levelka_podla_sceny()
	{
		int index = 0;
		string aktivna_scena = SceneManager.GetActiveScene().name;
		if (aktivna_scena.IndexOf("level") == 0)
		{
			index = int.Parse(aktivna_scena.Substring(5,3));
		}
		return index;
	}

	/// <summary>
	/// View height is 2 × orthographicSize and width is height × aspect: size 5 and aspect 2 give
	/// 20 × 10 around the camera. A positive offset widens the margin.
	/// </summary>
	public static bool on_screen(Transform target, float offset)
	{
		float vertical = 2 * Camera.main.orthographicSize;
		float horizontal = vertical * Camera.main.aspect;
		float cam_x = Camera.main.transform.position.x;
		float cam_y = Camera.main.transform.position.y;

		float rightBound = (cam_x + horizontal / 2);
		float leftBound = (cam_x - horizontal / 2);
		float topBound = (cam_y + vertical / 2);
		float bottomBound = (cam_y - vertical / 2);

		float tpr = rightBound - target.position.x + offset;
		float tpl = target.position.x - leftBound + offset;
		float tpt = topBound - target.position.y + offset;
		float tpb = target.position.y - bottomBound + offset;
		bool na_obrazovke = false;
		if (tpr > 0 && tpl > 0f && tpt > 0 && tpb > 0)
		{
			na_obrazovke = true;
		}
		return na_obrazovke;
	}

		/// <summary>
		/// Looks up log_txt under Canvas once and clears it; vymaz_stare clears the text before
		/// appending the new line.
		/// </summary>
		public static void log(string s, bool vymaz_stare)
    {
		if (ukaz_log_txt == false) {return;}
		if (log_txt == null) 
		{
			log_txt = GameObject.Find("Canvas").transform.Find("log_txt").gameObject;
			log_txt.SetActive(true);
			log_txt.GetComponent<Text>().text = string.Empty;
		}
		if (vymaz_stare == true)
		{
			log_txt.GetComponent<Text>().text = string.Empty;
		}
		Text txt = log_txt.GetComponent<Text>();
        txt.text = txt.text + s + "\n";
	}

	public static void log(string s)
    {
		if (ukaz_log_txt == false) {return;}
		if (log_txt == null) 
		{
			log_txt = GameObject.Find("Canvas").transform.Find("log_txt").gameObject;
			log_txt.SetActive(true);
			log_txt.GetComponent<Text>().text = string.Empty;
		}
		Text txt = log_txt.GetComponent<Text>();
        txt.text = txt.text + s + "\n";
	}


}
