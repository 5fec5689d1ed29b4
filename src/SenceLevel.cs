/*
 * Static integer ids for the start, playing, setting, shop and collection screens.
 */
using UnityEngine;

/*
 * SenceLevel
 */
public class SenceLevel : MonoBehaviour {
	//所有场景数组
	public static int SENCE_START = 0;
	public static int SENCE_PALYING = 1;
	public static int SENCE_SETTING = 2;
	public static int SENCE_SHOP = 3;
	public static int SENCE_COLLECTION = 4;		//进入collection界面
}
