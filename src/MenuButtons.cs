/*
 * Seven static bool flags, open1 to open6 and fade, all false until set.
 */
using UnityEngine;

[System.Serializable]
public class MenuButtons : MonoBehaviour {

	public static bool open1;
	public static bool open2;
	public static bool open3;
	public static bool open4;
	public static bool open5;
	public static bool open6;
	public static bool fade;
}
