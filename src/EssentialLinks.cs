/*
 * Static store-page address strings. RateUs is built when the class is first initialized, by
 * appending Application.identifier to a fixed prefix.
 */
using UnityEngine;

public class EssentialLinks : MonoBehaviour {

	public static string RateUs = "https://play.google.com/store/apps/details?id=" + Application.identifier;
	public static string ZalreTra = "https://play.google.com/store/apps/developer?id=Example%20Publisher%20One&hl=en";
	public static string DorvaTix = "https://play.google.com/store/apps/developer?id=Example+Publisher+Two";
	public static string IxrelinStudio = "https://play.google.com/store/apps/developer?id=Example+Publisher+Three";

}
