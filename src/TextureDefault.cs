/*
 * Default theme: instance points asset paths at the Default folder and fills the shared colors,
 * with star copying shining and light off.
 */
using UnityEngine;

public class TextureDefault : TextureInfo {
	//기본 텍스쳐 정보
	public TextureDefault()
	{}

	public override void instance()
	{
		folder = "PlayTexture/Default";
	
		// Must follow the folder assignment, since the paths are built from it.
		createPath ();
		COL_shell	   = new Color (88F/256,  81F/256,  229F/256, 255F/255);//껍질
		COL_shellInside= new Color (175F/256, 19F/256,  9F/256,   255F/255);//껍질안
		COL_frontNet   = new Color (45F/256,  63F/256,  158F/256, 255F/255);//그물-앞
		COL_sideNet    = new Color (45F/256,  63F/256,  158F/256, 255F/255);//그물-옆
		COL_shining    = new Color (255F/255, 255F/255, 26F/256,  255F/255);//빛나는것
		COL_star       = COL_shining;
		lightFlag = false;
	}
}
